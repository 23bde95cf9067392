// Stand-in for the engine's GUI environment (Irrlicht's loadGUI and saveGUI, its IGUIElement base
// attributes and its IAttributes; no renderer). A GUI file is the engine's GUI XML: <irr_gui>
// holding <element type="…"> elements, each with its <attributes> (<string name="Name" …/>,
// <bool name="Visible" …/>, …) and its child elements. Elements live in engine memory from
// Module1.@new, below 4 GB, with the visible flag at +140 as Module1's screens read it; each
// element's other attributes are kept as the file holds them. Loading hands each element's
// attributes to the element's own reader, saving asks its own writer (the readers and writers of
// the types are given by the caller, as the element factory would make them); the element base
// (GuiElementSerializeAttributes/GuiElementDeserializeAttributes) moves the attributes between the element and the IAttributes.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace irr.gui
{
    internal unsafe delegate void AttributeExchange(IGUIElement* element, irr.io.IAttributes* attributes, irr.io.SAttributeReadWriteOptions* options);

    internal unsafe class GuiWorkspace
    {
        internal const uint ElementSize = 512;

        internal class ElementData
        {
            internal string Type;
            internal List<XElement> Attributes = new List<XElement>();
            internal List<uint> Children = new List<uint>();
        }

        private static Dictionary<uint, GuiWorkspace> workspaces = new Dictionary<uint, GuiWorkspace>();
        private static Dictionary<uint, ElementData> elements = new Dictionary<uint, ElementData>();
        private static Dictionary<uint, List<XElement>> attributeLists = new Dictionary<uint, List<XElement>>();

        /// <summary>The handle a context keeps (SceneContext.GUIWorkspace).</summary>
        internal uint Handle;

        /// <summary>The root element (the file's irr_gui).</summary>
        internal IGUIElement* Root;

        internal static GuiWorkspace Create()
        {
            var workspace = new GuiWorkspace();
            workspace.Handle = (uint)Module1.@new(4);
            workspaces[workspace.Handle] = workspace;
            workspace.Root = NewElement("RootGUIElement");
            return workspace;
        }

        internal static GuiWorkspace Of(uint handle)
        {
            GuiWorkspace workspace;
            return workspaces.TryGetValue(handle, out workspace) ? workspace : null;
        }

        private static IGUIElement* NewElement(string type)
        {
            var element = (IGUIElement*)Module1.@new(ElementSize);
            for (int i = 0; i < ElementSize; i++)
                ((byte*)element)[i] = 0;
            elements[(uint)element] = new ElementData { Type = type };
            return element;
        }

        internal static string Type(IGUIElement* element)
        {
            return elements[(uint)element].Type;
        }

        internal static List<uint> Children(IGUIElement* element)
        {
            return elements[(uint)element].Children;
        }

        /// <summary>The element's Name attribute, or its type when it has none.</summary>
        internal static string Name(IGUIElement* element)
        {
            XElement name = elements[(uint)element].Attributes.FirstOrDefault(a => (string)a.Attribute("name") == "Name");
            string text = name == null ? null : (string)name.Attribute("value");
            return string.IsNullOrEmpty(text) ? Type(element) : text;
        }

        // ---- IAttributes ----

        /// <summary>A new, empty attribute set in engine memory.</summary>
        internal static irr.io.IAttributes* NewAttributes()
        {
            var attributes = (irr.io.IAttributes*)Module1.@new(4);
            attributeLists[(uint)attributes] = new List<XElement>();
            return attributes;
        }

        /// <summary>The attributes of the set: kind, name and value, as the file writes them.</summary>
        internal static List<XElement> Attributes(irr.io.IAttributes* attributes)
        {
            return attributeLists[(uint)attributes];
        }

        internal static void DropAttributes(irr.io.IAttributes* attributes)
        {
            attributeLists.Remove((uint)attributes);
            Module1.delete(attributes);
        }

        // ---- the element base ----

        /// <summary>Writes the element's attributes, Visible from +140, to the set.</summary>
        internal static void SerializeElement(IGUIElement* element, irr.io.IAttributes* @out)
        {
            foreach (XElement attribute in elements[(uint)element].Attributes)
            {
                var copy = new XElement(attribute);
                if ((string)copy.Attribute("name") == "Visible")
                    copy.SetAttributeValue("value", *((byte*)element + 140) != 0 ? "true" : "false");
                Attributes(@out).Add(copy);
            }
        }

        /// <summary>Reads the element's attributes from the set, Visible into +140.</summary>
        internal static void DeserializeElement(IGUIElement* element, irr.io.IAttributes* @in)
        {
            List<XElement> kept = elements[(uint)element].Attributes;
            foreach (XElement attribute in Attributes(@in))
            {
                string name = (string)attribute.Attribute("name");
                if (name == "Visible")
                    *((byte*)element + 140) = (byte)(((string)attribute.Attribute("value")).Trim().ToLowerInvariant() == "true" ? 1 : 0);
                int index = kept.FindIndex(a => (string)a.Attribute("name") == name);
                if (index < 0)
                    kept.Add(new XElement(attribute));
                else
                    kept[index] = new XElement(attribute);
            }
        }

        // ---- the file ----

        /// <summary>
        /// Reads a GUI file: its elements go under the root, nested as in the file, each given its
        /// attributes through the reader of its type.
        /// </summary>
        internal void Load(string path, System.Func<string, AttributeExchange> reader)
        {
            XElement gui = XDocument.Load(path).Root;
            Read(gui, Root, reader);
            LoadChildren(gui, Root, reader);
        }

        private static void LoadChildren(XElement parent, IGUIElement* parentElement, System.Func<string, AttributeExchange> reader)
        {
            foreach (XElement child in parent.Elements("element"))
            {
                IGUIElement* element = NewElement((string)child.Attribute("type"));
                Children(parentElement).Add((uint)element);
                Read(child, element, reader);
                LoadChildren(child, element, reader);
            }
        }

        private static void Read(XElement source, IGUIElement* element, System.Func<string, AttributeExchange> reader)
        {
            XElement attributes = source.Element("attributes");
            if (attributes == null)
                return;
            irr.io.IAttributes* @in = NewAttributes();
            Attributes(@in).AddRange(attributes.Elements().Select(a => new XElement(a)));
            reader(Type(element))(element, @in, null);
            DropAttributes(@in);
        }

        /// <summary>Writes the GUI file, each element's attributes through the writer of its type.</summary>
        internal void Save(string path, System.Func<string, AttributeExchange> writer)
        {
            XElement gui = Write("irr_gui", Root, writer);
            new XDocument(new XDeclaration("1.0", null, null), gui).Save(path);
        }

        private static XElement Write(string tag, IGUIElement* element, System.Func<string, AttributeExchange> writer)
        {
            var result = new XElement(tag);
            if (tag == "element")
                result.Add(new XAttribute("type", Type(element)));
            irr.io.IAttributes* @out = NewAttributes();
            writer(Type(element))(element, @out, null);
            if (Attributes(@out).Count > 0)
                result.Add(new XElement("attributes", Attributes(@out)));
            DropAttributes(@out);
            foreach (uint child in Children(element))
                result.Add(Write("element", (IGUIElement*)child, writer));
            return result;
        }
    }
}
