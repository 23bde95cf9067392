// Stand-in for the engine's scene manager and scene graph (a renderer and its scene manager are not
// rebuilt). Nodes live in engine memory from Module1.@new, below 4 GB, laid out as Module1's node
// accessors read them: name +8, position, rotation and scale +152/+164/+176, parent +188, children
// list +192 (list nodes: next +0, previous +4, node +8), scene manager +224, id +232, visible +244.
// The level file is the engine's .irr scene XML; attributes that Module1 does not read, and each
// node's materials and animators, are kept as the file holds them so that saving writes them back;
// the animators also run (Animate) when the level is played.
// An enumeration attribute (<enum name= value=>) names only its value: the engine knows its
// literals from the code that writes it, which EnumLiterals stands in for, by attribute name.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace irr.scene
{
    internal unsafe class SceneGraph
    {
        internal const uint NodeSize = 256;

        internal class NodeData
        {
            internal string Type;
            internal List<XElement> Attributes = new List<XElement>();
            internal List<XElement> Materials = new List<XElement>();
            internal List<XElement> Animators = new List<XElement>();
        }

        /// <summary>
        /// The literals of the engine's enumeration attributes, by attribute name: a material's
        /// Type and a node's AutomaticCulling.
        /// </summary>
        internal static readonly Dictionary<string, string[]> EnumLiterals = new Dictionary<string, string[]>
        {
            { "Type", new[] { "solid", "solid_2layer", "lightmap", "lightmap_add", "lightmap_m2", "lightmap_m4", "lightmap_light", "lightmap_light_m2", "lightmap_light_m4", "detail_map", "sphere_map", "reflection_2layer", "trans_add", "trans_alphach", "trans_alphach_ref", "trans_vertex_alpha", "trans_reflection_2layer", "normalmap_solid", "normalmap_trans_add", "normalmap_trans_vertexalpha", "parallaxmap_solid", "parallaxmap_trans_add", "parallaxmap_trans_vertexalpha", "onetexture_blend" } },
            { "AutomaticCulling", new[] { "false", "box", "frustum_box", "frustum_sphere", "occ_query" } },
        };

        private static Dictionary<uint, SceneGraph> graphs = new Dictionary<uint, SceneGraph>();

        internal uint Manager;
        internal ISceneNode* Root;
        internal Dictionary<uint, NodeData> Nodes = new Dictionary<uint, NodeData>();
        private XElement sceneAttributes;

        internal static SceneGraph Create()
        {
            var graph = new SceneGraph();
            graph.Manager = (uint)Module1.@new(4);
            graphs[graph.Manager] = graph;
            graph.Root = graph.AddNode("empty", null);
            Module1.SceneNodeSetName(graph.Root, Name("root"));
            return graph;
        }

        internal static SceneGraph Of(uint manager)
        {
            SceneGraph graph;
            return graphs.TryGetValue(manager, out graph) ? graph : null;
        }

        internal static sbyte* Name(string text)
        {
            return (sbyte*)Marshal.StringToHGlobalAnsi(text);
        }

        internal static string Name(ISceneNode* node)
        {
            sbyte* name = Module1.SceneNodeGetName(node);
            return name == null ? "" : new string(name);
        }

        internal static ISceneNode* Parent(ISceneNode* node)
        {
            return (ISceneNode*)*(uint*)((byte*)node + 188);
        }

        internal static List<uint> Children(ISceneNode* node)
        {
            var children = new List<uint>();
            for (byte* link = (byte*)*(uint*)((byte*)node + 192); link != null; link = (byte*)*(uint*)link)
                children.Add(*(uint*)(link + 8));
            return children;
        }

        /// <summary>
        /// A new node of the type under the parent (none for the root): id -1, scale 1, visible.
        /// </summary>
        internal ISceneNode* AddNode(string type, ISceneNode* parent)
        {
            var node = (ISceneNode*)Module1.@new(NodeSize);
            *(uint*)((byte*)node + 224) = Manager;
            Module1.SceneNodeSetId(node, -1);
            Module1.SceneNodeSetVisible(node, true);
            float* scale = stackalloc float[] { 1, 1, 1 };
            Module1.SceneNodeSetScale(node, (irr.core.vector3df*)scale);
            Nodes[(uint)node] = new NodeData { Type = type };
            if (parent != null)
                Attach(node, parent, -1);
            return node;
        }

        /// <summary>
        /// Links the node as the parent's child at the index, or last when the index is -1 or past
        /// the end.
        /// </summary>
        internal void Attach(ISceneNode* node, ISceneNode* parent, int index)
        {
            *(uint*)((byte*)node + 188) = (uint)parent;
            uint* slot = (uint*)((byte*)parent + 192);
            byte* previous = null;
            for (int i = 0; *slot != 0 && i != index; i++)
            {
                previous = (byte*)*slot;
                slot = (uint*)previous;
            }
            byte* link = (byte*)Module1.@new(12);
            *(uint*)link = *slot;
            *(uint*)(link + 4) = (uint)previous;
            *(uint*)(link + 8) = (uint)node;
            if (*slot != 0)
                *(uint*)((byte*)*slot + 4) = (uint)link;
            *slot = (uint)link;
        }

        /// <summary>
        /// Unlinks the node from its parent and returns the index it had there, or -1.
        /// </summary>
        internal int Detach(ISceneNode* node)
        {
            ISceneNode* parent = Parent(node);
            if (parent == null)
                return -1;
            uint* slot = (uint*)((byte*)parent + 192);
            for (int i = 0; *slot != 0; i++)
            {
                byte* link = (byte*)*slot;
                if (*(uint*)(link + 8) == (uint)node)
                {
                    *slot = *(uint*)link;
                    if (*slot != 0)
                        *(uint*)((byte*)*slot + 4) = *(uint*)(link + 4);
                    Module1.delete(link);
                    *(uint*)((byte*)node + 188) = 0;
                    return i;
                }
                slot = (uint*)link;
            }
            return -1;
        }

        /// <summary>
        /// Reads a level file: its nodes go under the root, nested as in the file. Each node's type
        /// name goes through ObjectFactory's ObjectFactoryGetTypeFromName.
        /// </summary>
        internal void Load(string path)
        {
            XElement scene = XDocument.Load(path).Root;
            sceneAttributes = scene.Element("attributes");
            foreach (XElement element in scene.Elements("node"))
                LoadNode(element, Root);
        }

        private void LoadNode(XElement element, ISceneNode* parent)
        {
            string type = (string)element.Attribute("type") ?? "empty";
            sbyte* typeName = Name(type);
            Module1.ObjectFactoryGetTypeFromName(null, typeName);
            Marshal.FreeHGlobal((System.IntPtr)typeName);
            ISceneNode* node = AddNode(type, parent);
            NodeData data = Nodes[(uint)node];
            XElement attributes = element.Element("attributes");
            if (attributes != null)
            {
                foreach (XElement attribute in attributes.Elements())
                {
                    if (!SetStandardAttribute(node, (string)attribute.Attribute("name"), (string)attribute.Attribute("value")))
                        data.Attributes.Add(new XElement(attribute));
                }
            }
            if (element.Element("materials") != null)
                data.Materials.AddRange(element.Element("materials").Elements("attributes").Select(e => new XElement(e)));
            if (element.Element("animators") != null)
                data.Animators.AddRange(element.Element("animators").Elements("attributes").Select(e => new XElement(e)));
            foreach (XElement child in element.Elements("node"))
                LoadNode(child, node);
        }

        /// <summary>
        /// Writes a standard attribute (Name, Id, Position, Rotation, Scale, Visible) to the node
        /// through Module1's accessors; false for any other name.
        /// </summary>
        internal static bool SetStandardAttribute(ISceneNode* node, string name, string value)
        {
            switch (name)
            {
                case "Name":
                    sbyte* text = Name(value);
                    Module1.SceneNodeSetName(node, text);
                    Marshal.FreeHGlobal((System.IntPtr)text);
                    return true;
                case "Id":
                    Module1.SceneNodeSetId(node, int.Parse(value, CultureInfo.InvariantCulture));
                    return true;
                case "Visible":
                    Module1.SceneNodeSetVisible(node, value.Trim().ToLowerInvariant() == "true");
                    return true;
                case "Position":
                case "Rotation":
                case "Scale":
                    float* vector = stackalloc float[3];
                    string[] parts = value.Split(',');
                    for (int i = 0; i < 3; i++)
                        vector[i] = float.Parse(parts[i], CultureInfo.InvariantCulture);
                    if (name == "Position")
                        Module1.SceneNodeSetPosition(node, (irr.core.vector3df*)vector);
                    else if (name == "Rotation")
                        Module1.SceneNodeSetRotation(node, (irr.core.vector3df*)vector);
                    else
                        Module1.SceneNodeSetScale(node, (irr.core.vector3df*)vector);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The standard attributes as the file writes them: element kind, name and value.
        /// </summary>
        internal static List<string[]> StandardAttributes(ISceneNode* node)
        {
            return new List<string[]>
            {
                new[] { "string", "Name", Name(node) },
                new[] { "int", "Id", Module1.SceneNodeGetId(node).ToString(CultureInfo.InvariantCulture) },
                new[] { "vector3d", "Position", Vector((float*)Module1.SceneNodeGetPosition(node)) },
                new[] { "vector3d", "Rotation", Vector((float*)Module1.SceneNodeGetRotation(node)) },
                new[] { "vector3d", "Scale", Vector((float*)Module1.SceneNodeGetScale(node)) },
                new[] { "bool", "Visible", Module1.SceneNodeIsVisible(node) ? "true" : "false" },
            };
        }

        internal static string Vector(float* vector)
        {
            return string.Join(", ", new[] { vector[0], vector[1], vector[2] }.Select(v => v.ToString("0.000000", CultureInfo.InvariantCulture)));
        }

        private Dictionary<XElement, uint> animatorStarts = new Dictionary<XElement, uint>();

        /// <summary>
        /// Runs the node's animators at the time, as the engine's do: "rotation" turns the node by
        /// its Rotation per 10 ms since its last run; "flyStraight" moves it from Start to End in
        /// TimeForWay ms, then stays at End, or starts again with Loop. An animator's clock starts
        /// at its first run; RestartAnimators starts them all again.
        /// </summary>
        internal void Animate(ISceneNode* node, uint timeMs)
        {
            foreach (XElement animator in Nodes[(uint)node].Animators)
            {
                uint start;
                if (!animatorStarts.TryGetValue(animator, out start))
                    animatorStarts[animator] = start = timeMs;
                float* vector = stackalloc float[3];
                string type = AnimatorValue(animator, "Type");
                if (type == "rotation")
                {
                    float[] speed = AnimatorVector(animator, "Rotation");
                    for (int i = 0; i < 3; i++)
                        vector[i] = ((float*)Module1.SceneNodeGetRotation(node))[i] + speed[i] * (timeMs - start) * 0.1f;
                    Module1.SceneNodeSetRotation(node, (irr.core.vector3df*)vector);
                    animatorStarts[animator] = timeMs;
                }
                else if (type == "flyStraight")
                {
                    float[] from = AnimatorVector(animator, "Start");
                    float[] to = AnimatorVector(animator, "End");
                    uint way = uint.Parse(AnimatorValue(animator, "TimeForWay"), CultureInfo.InvariantCulture);
                    uint time = timeMs - start;
                    float phase = AnimatorValue(animator, "Loop") != "true" && time >= way ? 1f : (float)(time % way) / way;
                    for (int i = 0; i < 3; i++)
                        vector[i] = from[i] + (to[i] - from[i]) * phase;
                    Module1.SceneNodeSetPosition(node, (irr.core.vector3df*)vector);
                }
            }
        }

        internal void RestartAnimators()
        {
            animatorStarts.Clear();
        }

        private static string AnimatorValue(XElement animator, string name)
        {
            XElement attribute = animator.Elements().FirstOrDefault(e => (string)e.Attribute("name") == name);
            return attribute == null ? null : (string)attribute.Attribute("value");
        }

        private static float[] AnimatorVector(XElement animator, string name)
        {
            return AnimatorValue(animator, name).Split(',').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();
        }

        /// <summary>
        /// The node with its children, attributes, materials and animators, as the level file
        /// holds them, apart from the scene.
        /// </summary>
        internal XElement Copy(ISceneNode* node)
        {
            return new XElement(SaveNode(node));
        }

        /// <summary>
        /// Adds a copy's nodes under the parent, last, as the level file would load them; returns
        /// the copy's top node.
        /// </summary>
        internal ISceneNode* Paste(XElement copy, ISceneNode* parent)
        {
            LoadNode(copy, parent);
            List<uint> children = Children(parent);
            return (ISceneNode*)children[children.Count - 1];
        }

        internal void Save(string path)
        {
            var scene = new XElement("irr_scene");
            if (sceneAttributes != null)
                scene.Add(sceneAttributes);
            foreach (uint child in Children(Root))
                scene.Add(SaveNode((ISceneNode*)child));
            new XDocument(new XDeclaration("1.0", null, null), scene).Save(path);
        }

        private XElement SaveNode(ISceneNode* node)
        {
            NodeData data = Nodes[(uint)node];
            var attributes = new XElement("attributes");
            foreach (string[] attribute in StandardAttributes(node))
                attributes.Add(new XElement(attribute[0], new XAttribute("name", attribute[1]), new XAttribute("value", attribute[2])));
            attributes.Add(data.Attributes);
            var element = new XElement("node", new XAttribute("type", data.Type), attributes);
            if (data.Materials.Count > 0)
                element.Add(new XElement("materials", data.Materials));
            if (data.Animators.Count > 0)
                element.Add(new XElement("animators", data.Animators));
            foreach (uint child in Children(node))
                element.Add(SaveNode((ISceneNode*)child));
            return element;
        }
    }
}
