using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OctoEditor;
using irr.scene;

/// <summary>
/// The viewports' side of the glue.
/// </summary>
internal static unsafe partial class OEditor
{
    /// <summary>
    /// The transform widget's block: its fields run up to the mouse position at +836/+840.
    /// </summary>
    private const uint WidgetSize = 844;

    /// <summary>
    /// Asks which of the node types to add: the chosen one, or null when cancelled.
    /// </summary>
    internal static Func<string[], string> AskNodeType = ChooseNodeType;

    /// <summary>
    /// The nodes that Copy, Cut or Clone took last, as the level file holds them.
    /// </summary>
    private static List<XElement> copiedNodes = new List<XElement>();

    /// <summary>
    /// The mouse position in the viewport's own coordinates.
    /// </summary>
    internal static void ConvertViewportMouse(SceneViewport viewport, int* x, int* y)
    {
        *x = viewport.MouseX;
        *y = viewport.MouseY;
    }

    static partial void RegisterViewportHandlers()
    {
        foreach (SceneViewport viewport in Editor.SceneViewport)
        {
            viewport.PointerCamera = (uint)Module1.@new(SceneGraph.NodeSize);
            ShowFace(viewport);
        }
        foreach (ToolStripButton tool in Tools())
            tool.Click += (sender, e) => ChooseTool(tool);
        SceneViewer viewer = Editor.SceneViewer;
        Editor.tool_Copy.Click += (sender, e) => CopySelection();
        Editor.tool_Paste.Click += (sender, e) => PasteCopies();
        Editor.tool_Clone.Click += (sender, e) => CloneSelection();
        foreach (ToolStripMenuItem item in new[] { viewer.cutToolStripMenuItem, viewer.cutToolStripMenuItem2 })
            item.Click += (sender, e) => CutSelection();
        foreach (ToolStripMenuItem item in new[] { viewer.copyToolStripMenuItem, viewer.copyToolStripMenuItem2 })
            item.Click += (sender, e) => CopySelection();
        foreach (ToolStripMenuItem item in new[] { viewer.pasteToolStripMenuItem, viewer.pasteToolStripMenuItem2 })
            item.Click += (sender, e) => PasteCopies();
        foreach (ToolStripMenuItem item in new[] { viewer.cloneToolStripMenuItem, viewer.cloneToolStripMenuItem2 })
            item.Click += (sender, e) => CloneSelection();
        foreach (ToolStripMenuItem item in new[] { viewer.addToolStripMenuItem, viewer.addToolStripMenuItem2 })
            item.Click += (sender, e) => AddNode(false);
        foreach (ToolStripMenuItem item in new[] { viewer.addAsChildToolStripMenuItem, viewer.addAsChildToolStripMenuItem2 })
            item.Click += (sender, e) => AddNode(true);
        Editor.makeInstanceToolStripMenuItem.Click += (sender, e) => MakeInstance();
        Editor.moveNodeChildrenCenterToolStripMenuItem.Click += (sender, e) => MoveNodeToChildrenCenter();
        Editor.moveNodeSceneOriginStripMenuItem.Click += (sender, e) => MoveNodeToSceneOrigin();
        Editor.FrameTimer.Tick += OnFrame;
        Editor.FrameTimer.Start();
    }

    /// <summary>
    /// The editor's frame, on each tick of the main form's timer: a viewport whose face changed
    /// shows it, each viewport's mouse states advance, the active level's transform widget moves
    /// the selected node, the renderer draws the scene view and the viewports, and play mode takes
    /// its step.
    /// </summary>
    internal static void OnFrame(object sender, EventArgs e)
    {
        foreach (SceneViewport viewport in Editor.SceneViewport)
        {
            if (viewport.ChangeFace)
            {
                viewport.ChangeFace = false;
                ShowFace(viewport);
            }
            viewport.UpdateInput();
        }
        SceneContext context = Editor.ActiveContext;
        if (context != null && context.IsLevel())
        {
            if (context.TransformTool == 0)
                context.TransformTool = (uint)Module1.@new(WidgetSize);
            Module1.WidgetUpdate((OEditorWidget*)context.TransformTool);
            Module1.WidgetUpdatePostPhysics((OEditorWidget*)context.TransformTool);
            irr.video.Renderer.DrawScene(context.SceneManager, context.MainCamera, Editor.GetPanel());
            foreach (SceneViewport viewport in Editor.SceneViewport)
                irr.video.Renderer.DrawScene(context.SceneManager, viewport.PointerCamera, viewport);
        }
        PlayFrame();
    }

    /// <summary>
    /// The viewport's title is its face, and its camera, named so, stands 1000 units out on that
    /// side of the scene.
    /// </summary>
    private static void ShowFace(SceneViewport viewport)
    {
        viewport.Text = viewport.Face.ToString();
        var camera = (ISceneNode*)viewport.PointerCamera;
        SceneGraph.SetStandardAttribute(camera, "Name", viewport.Face.ToString());
        string[] positions = { "0, 1000, 0", "0, -1000, 0", "0, 0, -1000", "0, 0, 1000", "-1000, 0, 0", "1000, 0, 0" };
        SceneGraph.SetStandardAttribute(camera, "Position", positions[(int)viewport.Face]);
    }

    private static ToolStripButton[] Tools()
    {
        return new[] { Editor.toolStripSelect, Editor.toolStripTranslate, Editor.toolStripRotate, Editor.toolStripScale };
    }

    /// <summary>
    /// Select, Translate, Rotate or Scale: the chosen tool is the one checked.
    /// </summary>
    private static void ChooseTool(ToolStripButton chosen)
    {
        foreach (ToolStripButton tool in Tools())
            tool.Checked = tool == chosen;
    }

    private static ActionManager Actions()
    {
        return Editor.ActiveContext.UndoSystem.ActionManager;
    }

    /// <summary>
    /// The nodes selected in the tree, but the root.
    /// </summary>
    private static List<uint> SelectedNodes()
    {
        var nodes = new List<uint>();
        foreach (Aga.Controls.Tree.TreeNodeAdv row in OSceneTree.GetSceneTree().SelectedNodes)
        {
            uint node = (uint)((Aga.Controls.Tree.Node)row.Tag).Tag;
            if ((ISceneNode*)node != GetRootSceneNode())
                nodes.Add(node);
        }
        return nodes;
    }

    /// <summary>
    /// Copy: the selected nodes with their children and attributes.
    /// </summary>
    private static void CopySelection()
    {
        if (!Editor.ActiveContext.IsLevel())
            return;
        SceneGraph scene = GetScene();
        copiedNodes = SelectedNodes().Select(node => scene.Copy((ISceneNode*)node)).ToList();
    }

    /// <summary>
    /// Cut: copies the selected nodes, then deletes them as one undo step.
    /// </summary>
    private static void CutSelection()
    {
        CopySelection();
        Module1.OnDeleteSelectedNode(Editor, EventArgs.Empty);
    }

    /// <summary>
    /// Paste: the copied nodes are added again, with new ids, under the selected node or the
    /// root, as one undo step.
    /// </summary>
    private static void PasteCopies()
    {
        if (!Editor.ActiveContext.IsLevel())
            return;
        SceneGraph scene = GetScene();
        ISceneNode* parent = SelectedOrRoot(scene);
        Actions().StartMultipleAction();
        foreach (XElement copy in copiedNodes)
            AddNodeStep(scene, parent, () => (uint)scene.Paste(copy, parent));
        Actions().EndMultipleAction();
    }

    /// <summary>
    /// The selected node, or the root when none is; a node that was cut or deleted stays
    /// selected, but is no longer in the scene, so the root is taken then too.
    /// </summary>
    private static ISceneNode* SelectedOrRoot(SceneGraph scene)
    {
        return Subtree(scene.Root).Contains((uint)GetSelectedNode()) ? GetSelectedNode() : scene.Root;
    }

    /// <summary>
    /// Clone: a copy of each selected node beside it, under the same parent, as one undo step;
    /// what Copy or Cut took stays.
    /// </summary>
    private static void CloneSelection()
    {
        if (!Editor.ActiveContext.IsLevel())
            return;
        SceneGraph scene = GetScene();
        Actions().StartMultipleAction();
        foreach (uint node in SelectedNodes())
        {
            ISceneNode* parent = SceneGraph.Parent((ISceneNode*)node);
            XElement copy = scene.Copy((ISceneNode*)node);
            AddNodeStep(scene, parent, () => (uint)scene.Paste(copy, parent));
        }
        Actions().EndMultipleAction();
    }

    /// <summary>
    /// Records adding a node made by the function under the parent: the node and its children
    /// get the next free ids; undoing takes it out, redoing puts it back.
    /// </summary>
    private static void AddNodeStep(SceneGraph scene, ISceneNode* parent, Func<uint> make)
    {
        ISceneNode* node = null;
        Actions().RecordAction(new DelegateAction(
            () =>
            {
                if (node == null)
                {
                    node = (ISceneNode*)make();
                    GiveNewIds(scene, node);
                }
                else
                    scene.Attach(node, parent, -1);
            },
            () => scene.Detach(node)));
    }

    private static void GiveNewIds(SceneGraph scene, ISceneNode* node)
    {
        foreach (uint added in Subtree(node))
            Module1.SceneNodeSetId((ISceneNode*)added, -1);
        foreach (uint added in Subtree(node))
            Module1.SceneNodeSetId((ISceneNode*)added, Subtree(scene.Root).Max(n => Module1.SceneNodeGetId((ISceneNode*)n)) + 1);
    }

    private static List<uint> Subtree(ISceneNode* node)
    {
        var nodes = new List<uint> { (uint)node };
        foreach (uint child in SceneGraph.Children(node))
            nodes.AddRange(Subtree((ISceneNode*)child));
        return nodes;
    }

    /// <summary>
    /// Add… (under the root) and Add As Child… (under the selected node): a new node of a type
    /// that ObjectFactory knows, named as its type, with the next free id, as one undo step.
    /// </summary>
    private static void AddNode(bool asChild)
    {
        if (!Editor.ActiveContext.IsLevel())
            return;
        SceneGraph scene = GetScene();
        string type = AskNodeType(NodeTypeNames());
        if (type == null)
            return;
        ISceneNode* parent = asChild ? SelectedOrRoot(scene) : scene.Root;
        AddNodeStep(scene, parent, () =>
        {
            ISceneNode* node = scene.AddNode(type, parent);
            SceneGraph.SetStandardAttribute(node, "Name", type);
            return (uint)node;
        });
    }

    /// <summary>
    /// The node type names (Module1's …TypeName) that ObjectFactory's ObjectFactoryGetTypeFromName knows, sorted.
    /// </summary>
    internal static string[] NodeTypeNames()
    {
        sbyte*[] typeNames =
        {
            Module1.AdvancedPhysicsObjectTypeName, Module1.BillboardObjectTypeName,
            Module1.CameraObjectTypeName, Module1.CameraPathObjectTypeName,
            Module1.CameraSplineObjectTypeName, Module1.CameraVolumeObjectTypeName,
            Module1.CharacterObjectTypeName, Module1.CheckpointObjectTypeName,
            Module1.ConditionalTriggerObjectTypeName, Module1.ConfigOctoMovementObjectTypeName,
            Module1.CutsceneObjectTypeName, Module1.DataBindingObjectTypeName,
            Module1.ForceVolumeObjectTypeName, Module1.InstancedObjectTypeName,
            Module1.JointObjectTypeName, Module1.LevelInfoTypeName, Module1.LightObjectTypeName,
            Module1.MarkerObjectTypeName, Module1.ObjectiveTypeName, Module1.ParticleObjectTypeName,
            Module1.PhysicsObjectTypeName, Module1.PlayerObjectTypeName,
            Module1.SoundObjectTypeName, Module1.SplineObjectTypeName,
            Module1.SubLevelObjectTypeName, Module1.TextObjectTypeName, Module1.TieObjectTypeName,
            Module1.TriggerObjectTypeName, Module1.TriggerEventObjectTypeName,
            Module1.VariableObjectTypeName, Module1.VolumeLightObjectTypeName,
            Module1.WaterObjectTypeName, Module1.WaypointObjectTypeName,
        };
        var names = new List<string>();
        foreach (sbyte* name in typeNames)
            if (Module1.ObjectFactoryGetTypeFromName(null, name) != ESCENE_NODE_TYPE.ESNT_UNKNOWN)
                names.Add(new string(name));
        names.Sort(StringComparer.Ordinal);
        return names.ToArray();
    }

    private static string ChooseNodeType(string[] names)
    {
        var dialog = new Form();
        dialog.Text = "Add";
        dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
        dialog.StartPosition = FormStartPosition.CenterParent;
        dialog.ClientSize = new System.Drawing.Size(240, 360);
        var list = new ListBox();
        list.Dock = DockStyle.Fill;
        list.Items.AddRange(names);
        list.SelectedIndex = 0;
        list.DoubleClick += (sender, e) => dialog.DialogResult = DialogResult.OK;
        var ok = new Button();
        ok.Text = "OK";
        ok.Dock = DockStyle.Bottom;
        ok.DialogResult = DialogResult.OK;
        dialog.Controls.Add(list);
        dialog.Controls.Add(ok);
        dialog.AcceptButton = ok;
        return dialog.ShowDialog(Editor) == DialogResult.OK ? (string)list.SelectedItem : null;
    }

    /// <summary>
    /// Make Instance: an InstancedObject beside the selected node, with its name and place, that
    /// holds the selected node's id as the object it instances (InstancedId; the engine's
    /// InstancedObject keeps that id, InstancedObjectSetInstancedId, and finds the object by it, InstancedObjectGetPhysicsObject), as one undo step.
    /// </summary>
    private static void MakeInstance()
    {
        SceneGraph scene = GetScene();
        ISceneNode* source = GetSelectedNode();
        if (!Editor.ActiveContext.IsLevel() || source == null || source == scene.Root)
            return;
        ISceneNode* parent = SceneGraph.Parent(source);
        AddNodeStep(scene, parent, () =>
        {
            ISceneNode* node = scene.AddNode(new string(Module1.InstancedObjectTypeName), parent);
            foreach (string[] attribute in SceneGraph.StandardAttributes(source))
                SceneGraph.SetStandardAttribute(node, attribute[1], attribute[2]);
            scene.Nodes[(uint)node].Attributes.Add(new XElement("int", new XAttribute("name", "InstancedId"), new XAttribute("value", Module1.SceneNodeGetId(source).ToString(CultureInfo.InvariantCulture))));
            return (uint)node;
        });
    }

    /// <summary>
    /// Move Node To Children's Center: the selected node moves to the centre of its children,
    /// which stay where they are, as one undo step.
    /// </summary>
    private static void MoveNodeToChildrenCenter()
    {
        ISceneNode* node = GetSelectedNode();
        if (!Editor.ActiveContext.IsLevel() || node == null || node == GetRootSceneNode() || SceneGraph.Children(node).Count == 0)
            return;
        List<uint> children = SceneGraph.Children(node);
        var center = new float[3];
        foreach (uint child in children)
            for (int i = 0; i < 3; i++)
                center[i] += Vector(Module1.SceneNodeGetPosition((ISceneNode*)child))[i] / children.Count;
        // Children's positions are in the node's space: the centre in the parent's is the node's
        // position plus the centre scaled and rotated as the node is.
        float[] scale = Vector(Module1.SceneNodeGetScale(node));
        float[] offset = Rotate(Vector(Module1.SceneNodeGetRotation(node)), new[] { center[0] * scale[0], center[1] * scale[1], center[2] * scale[2] }, false);
        var nodes = new List<uint> { (uint)node };
        var positions = new List<float[]> { Add(Vector(Module1.SceneNodeGetPosition(node)), offset, 1) };
        foreach (uint child in children)
        {
            nodes.Add(child);
            positions.Add(Add(Vector(Module1.SceneNodeGetPosition((ISceneNode*)child)), center, -1));
        }
        RecordPositions(nodes, positions);
    }

    /// <summary>
    /// Move Node To Scene Origin: the selected node moves to the scene's origin, whatever its
    /// parents' places, as one undo step.
    /// </summary>
    private static void MoveNodeToSceneOrigin()
    {
        ISceneNode* node = GetSelectedNode();
        if (!Editor.ActiveContext.IsLevel() || node == null || node == GetRootSceneNode())
            return;
        var parents = new List<uint>();
        for (ISceneNode* parent = SceneGraph.Parent(node); parent != null; parent = SceneGraph.Parent(parent))
            parents.Insert(0, (uint)parent);
        // The origin taken into each parent's space in turn, from the root down.
        var origin = new float[3];
        foreach (uint parent in parents)
        {
            float[] scale = Vector(Module1.SceneNodeGetScale((ISceneNode*)parent));
            float[] local = Rotate(Vector(Module1.SceneNodeGetRotation((ISceneNode*)parent)), Add(origin, Vector(Module1.SceneNodeGetPosition((ISceneNode*)parent)), -1), true);
            origin = new[] { local[0] / scale[0], local[1] / scale[1], local[2] / scale[2] };
        }
        RecordPositions(new List<uint> { (uint)node }, new List<float[]> { origin });
    }

    private static float[] Vector(irr.core.vector3df* vector)
    {
        return new[] { ((float*)vector)[0], ((float*)vector)[1], ((float*)vector)[2] };
    }

    private static float[] Add(float[] a, float[] b, float factor)
    {
        return new[] { a[0] + b[0] * factor, a[1] + b[1] * factor, a[2] + b[2] * factor };
    }

    /// <summary>
    /// Turns the vector by the rotation in degrees as the engine's nodes turn their children (the
    /// rotation matrix of irr::core::matrix4::setRotationDegrees), or back.
    /// </summary>
    private static float[] Rotate(float[] degrees, float[] v, bool back)
    {
        double cr = Math.Cos(degrees[0] * Math.PI / 180), sr = Math.Sin(degrees[0] * Math.PI / 180);
        double cp = Math.Cos(degrees[1] * Math.PI / 180), sp = Math.Sin(degrees[1] * Math.PI / 180);
        double cy = Math.Cos(degrees[2] * Math.PI / 180), sy = Math.Sin(degrees[2] * Math.PI / 180);
        double[] m =
        {
            cp * cy, cp * sy, -sp,
            sr * sp * cy - cr * sy, sr * sp * sy + cr * cy, sr * cp,
            cr * sp * cy + sr * sy, cr * sp * sy - sr * cy, cr * cp,
        };
        var result = new float[3];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                result[i] += (float)(back ? v[j] * m[i * 3 + j] : v[j] * m[j * 3 + i]);
        return result;
    }

    /// <summary>
    /// Gives the nodes the positions as one undo step; undoing gives back the ones they had.
    /// </summary>
    private static void RecordPositions(List<uint> nodes, List<float[]> positions)
    {
        List<float[]> old = nodes.Select(node => Vector(Module1.SceneNodeGetPosition((ISceneNode*)node))).ToList();
        Actions().RecordAction(new DelegateAction(() => SetPositions(nodes, positions), () => SetPositions(nodes, old)));
    }

    private static void SetPositions(List<uint> nodes, List<float[]> positions)
    {
        for (int i = 0; i < nodes.Count; i++)
            fixed (float* position = positions[i])
                Module1.SceneNodeSetPosition((ISceneNode*)nodes[i], (irr.core.vector3df*)position);
    }
}
