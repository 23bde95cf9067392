using System;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Linq;
using OctoEditor;
using irr.scene;

/// <summary>
/// The glue between the main form and the engine: it makes the form, registers Module1's
/// handlers on it and answers the handlers' questions about the editor's state.
/// </summary>
internal static unsafe partial class OEditor
{
    internal static Editor Editor;

    private static int contextCount;

    /// <summary>
    /// Asks whether to save the named level: Yes, No or Cancel.
    /// </summary>
    internal static Func<string, DialogResult> AskSave = name => MessageBox.Show("Save changes to " + name + "?", Editor.Text, MessageBoxButtons.YesNoCancel);

    /// <summary>
    /// Makes the main form with its first level, as Main runs it.
    /// </summary>
    internal static Editor Start()
    {
        contextCount = 0;
        Editor = new Editor();
        RegisterLevelHandlers();
        RegisterPanelHandlers();
        RegisterViewportHandlers();
        RegisterPlayHandlers();
        ActionManager.StepDone = OnSceneChanged;
        Editor.UserSettings.Load();
        Module1.OnLevelNew(Editor, EventArgs.Empty);
        return Editor;
    }

    /// <summary>
    /// Joins the level-editing commands of the menus, tool buttons, tree and grids to their
    /// handlers.
    /// </summary>
    private static void RegisterLevelHandlers()
    {
        Editor.newToolStripMenuItem.Click += Module1.OnLevelNew;
        Editor.openFileToolStripMenuItem.Click += (sender, e) => OpenLevel(false);
        Editor.openFileTabMenuItem.Click += (sender, e) => OpenLevel(true);
        Editor.UserSettings.LoadLevelClick += Module1.OnLoadRecentLevel;
        Editor.saveToolStripMenuItem.Click += Module1.OnLevelSave;
        Editor.saveAsToolStripMenuItem.Click += Module1.OnLevelSaveAs;
        Editor.SceneViewer.currentLevels.ContextMenuStrip = Editor.SceneViewer.tabMenuStrip1;
        Editor.SceneViewer.tabMenuStrip1.Items[0].Click += Module1.OnCloseContext;
        Editor.SceneViewer.deleteToolStripMenuItem.Click += Module1.OnDeleteSelectedNode;
        Editor.SceneViewer.deleteToolStripMenuItem2.Click += Module1.OnDeleteSelectedNode;
        Editor.SceneTreeAdv.collapseButton.Click += Module1.OnCollapseTree;
        Editor.SceneTreeAdv.gotoIDButton.Click += (sender, e) => SelectNode(FindNode(GetScene().Root, Editor.SceneTreeAdv.GetTextboxID()));
        Editor.refreshSceneTreeToolStripMenuItem.Click += Module1.OnSearchRefresh;
        Editor.SceneTreeAdv.NodeParentChanged += OnNodeParentChanged;
        Editor.tool_Undo.Click += (sender, e) => Editor.ActiveContext.UndoSystem.ActionManager.Undo();
        Editor.tool_Redo.Click += (sender, e) => Editor.ActiveContext.UndoSystem.ActionManager.Redo();
        Editor.tool_NavBack.Click += (sender, e) => SelectFromHistory(Editor.ActiveContext.GetBackwardNode());
        Editor.tool_NavForward.Click += (sender, e) => SelectFromHistory(Editor.ActiveContext.GetForwardNode());
        foreach (ToolStripMenuItem item in new[] { Editor.triggersDebugModeToolStripMenuItem, Editor.logTriggerEventsToolStripMenuItem, Editor.keepObjectPositionToolStripMenuItem, Editor.highlightHoveredObjectsToolStripMenuItem, Editor.defaultToolStripMenuItem, Editor.useUnrealControlsToolStripMenuItem })
            item.CheckedChanged += Editor.UserSettings.SaveEvent;
        // The two camera-control items are a pair: the one clicked is checked.
        Editor.defaultToolStripMenuItem.Click += (sender, e) => CheckControls(false);
        Editor.useUnrealControlsToolStripMenuItem.Click += (sender, e) => CheckControls(true);
    }

    /// <summary>The Materials and Animators panels, the grids' keys and the asset drop (OEditor.Panels.cs).</summary>
    static partial void RegisterPanelHandlers();

    /// <summary>The viewports, the frame, the transform tools and the scene menus' commands (OEditor.Viewports.cs).</summary>
    static partial void RegisterViewportHandlers();

    /// <summary>Play mode, Workshop submission, GUI files and sub-levels (OEditor.Play.cs).</summary>
    static partial void RegisterPlayHandlers();

    /// <summary>The play step of each frame: the frame calls it every tick (OEditor.Play.cs).</summary>
    static partial void PlayFrame();

    /// <summary>Fills the Materials and Animators panels for the selected node (OEditor.Panels.cs).</summary>
    static partial void FillPanels();

    /// <summary>Shows the scene menus that fit the selected node (OEditor.Play.cs).</summary>
    static partial void ChangeContextMenu();

    private static void CheckControls(bool unreal)
    {
        Editor.useUnrealControlsToolStripMenuItem.Checked = unreal;
        Editor.defaultToolStripMenuItem.Checked = !unreal;
    }

    internal static SceneContext GetActiveContext()
    {
        return Editor.ActiveContext;
    }

    internal static Control GetPanel()
    {
        return Editor.GetPanel();
    }

    internal static SceneGraph GetScene()
    {
        return Editor.ActiveContext == null ? null : SceneGraph.Of(Editor.ActiveContext.SceneManager);
    }

    internal static ISceneNode* GetSelectedNode()
    {
        return Editor.ActiveContext == null ? null : Module1.ToSceneNode(Editor.ActiveContext.SelectedNode);
    }

    internal static ISceneNode* GetRootSceneNode()
    {
        SceneGraph scene = GetScene();
        return scene == null ? null : scene.Root;
    }

    /// <summary>
    /// Opens a new context of the given kind in its own tab, named "UnsavedLevel" and its number
    /// until it is saved, with an empty scene, and shows it.
    /// </summary>
    internal static SceneContext CreateContext(eContext kind)
    {
        var context = new SceneContext();
        context.Number = ++contextCount;
        context.Context = kind;
        // The tab does not exist yet, so this only keeps the name.
        context.ContextName = "UnsavedLevel" + context.Number;
        context.Tool = new TabPage(context.ContextName);
        context.SceneManager = SceneGraph.Create().Manager;
        context.propAttribute.ValueChanged += OnAttributeChanged;
        context.propMaterial.ValueChanged += OnAttributeChanged;
        context.propAnimator.ValueChanged += OnAttributeChanged;
        Editor.SceneContexts.Add(context);
        Editor.SceneViewer.currentLevels.TabPages.Add(context.Tool);
        context.SwitchContext();
        OSceneTree.GetSceneTree().SelectionChanged += OnTreeSelectionChanged;
        OSceneTree.Refresh();
        return context;
    }

    /// <summary>
    /// Gives the active context a new empty level, "UnsavedLevel" and a new number, with no undo
    /// history, notes or to-do.
    /// </summary>
    internal static void ResetContext()
    {
        SceneContext context = Editor.ActiveContext;
        context.Number = ++contextCount;
        if (!context.IsLevel())
            context.Context = eContext.Level;
        ShowScene(context, SceneGraph.Create(), "UnsavedLevel" + context.Number);
    }

    private static void ShowScene(SceneContext context, SceneGraph scene, string name)
    {
        context.SceneManager = scene.Manager;
        context.SelectedNode = 0;
        context.NodeList.Clear();
        context.NodeListIndex = 0;
        context.UndoSystem = new UndoSystem();
        context.SceneNotes = null;
        context.SceneToDo = null;
        context.ContextName = name;
        // Showing it again (the outgoing save is its own) takes the new name, history and
        // notes into the title, buttons and panels.
        Editor.ActiveContext = null;
        context.SwitchContext();
        OSceneTree.Refresh();
        FillAttributeGrid();
    }

    /// <summary>
    /// Asks whether to save an unsaved level. True means the user cancelled.
    /// </summary>
    internal static bool CheckLevelSave()
    {
        SceneContext context = Editor.ActiveContext;
        if (context == null || !context.UndoSystem.ActionManager.Unsaved)
            return false;
        DialogResult answer = AskSave(context.ContextName);
        if (answer == DialogResult.Cancel)
            return true;
        if (answer == DialogResult.Yes)
            Module1.OnLevelSave(Editor, EventArgs.Empty);
        return false;
    }

    /// <summary>
    /// File › Open…: a level file from the working directory, in the active tab after the unsaved
    /// check, or in a new tab.
    /// </summary>
    private static void OpenLevel(bool inNewTab)
    {
        var dialog = new OpenFileDialog();
        dialog.InitialDirectory = Editor.AssetLibrary.WorkingDirectory;
        dialog.Filter = "Level Files|*.irr|GUI Files|*.xml";
        if ((inNewTab || !CheckLevelSave()) && dialog.ShowDialog() == DialogResult.OK)
        {
            string path = Editor.UserSettings.StripFullPath(dialog.FileName);
            if (Editor.SwitchContext(path) == null)
                LoadContextPath(path, inNewTab);
        }
    }

    /// <summary>
    /// Opens a level file (a path as StripFullPath gives it) in the active context or a new tab,
    /// and puts it at the top of the recent files. A .xml file is a GUI file, opened in a context
    /// of the GUI kind.
    /// </summary>
    internal static void LoadContextPath(string path, bool inNewTab)
    {
        SceneContext context = inNewTab || Editor.ActiveContext == null ? CreateContext(eContext.Level) : Editor.ActiveContext;
        eContext kind = path.EndsWith(".xml") ? eContext.GUI : eContext.Level;
        if (context.Context != kind)
            context.Context = kind;
        var scene = SceneGraph.Create();
        if (context.IsLevel())
            scene.Load(Editor.AssetLibrary.WorkingDirectory + "/" + path);
        else
            LoadGui(context, Editor.AssetLibrary.WorkingDirectory + "/" + path);
        ShowScene(context, scene, path);
        Editor.UserSettings.AddRecentFile(path);
    }

    /// <summary>
    /// Writes the active level, or GUI file, to the file.
    /// </summary>
    internal static void SaveContextPath(string path)
    {
        if (!Editor.ActiveContext.IsLevel())
        {
            GetGui().Save(path, GuiWriter);
            return;
        }
        GetScene().Save(path);
    }

    /// <summary>
    /// Takes the node out of the scene as one undo step; undoing puts it back with its children.
    /// </summary>
    internal static void DeleteNode(uint node)
    {
        SceneGraph scene = GetScene();
        ISceneNode* sceneNode = (ISceneNode*)node;
        if (scene == null || sceneNode == scene.Root || SceneGraph.Parent(sceneNode) == null)
            return;
        ISceneNode* parent = SceneGraph.Parent(sceneNode);
        int index = -1;
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
            () => index = scene.Detach(sceneNode),
            () => scene.Attach(sceneNode, parent, index)));
    }

    /// <summary>
    /// A node dropped in the tree moves under its new parent, at the given position or last, as
    /// one undo step.
    /// </summary>
    internal static void OnNodeParentChanged(object sender, ParentChangeEventArgs e)
    {
        SceneGraph scene = GetScene();
        var node = (ISceneNode*)e.Node;
        var newParent = (ISceneNode*)e.NewParent;
        ISceneNode* oldParent = SceneGraph.Parent(node);
        if (oldParent == null || node == newParent)
            return;
        int oldIndex = -1;
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
            () =>
            {
                oldIndex = scene.Detach(node);
                // The position was counted with the node still in place.
                scene.Attach(node, newParent, oldParent == newParent && oldIndex < e.NewPosition ? e.NewPosition - 1 : e.NewPosition);
            },
            () =>
            {
                scene.Detach(node);
                scene.Attach(node, oldParent, oldIndex);
            }));
    }

    internal static void RefreshSceneSearch()
    {
        OSceneTree.Refresh();
    }

    /// <summary>
    /// After each undo step: the tree is rebuilt from the scene, keeping the selection while its
    /// node is still in the scene, and the grid shows the selected node's values.
    /// </summary>
    internal static void OnSceneChanged()
    {
        OSceneTree.Refresh();
        SelectFromHistory(Editor.ActiveContext.SelectedNode);
        if (OSceneTree.GetSceneTree().SelectedNode == null)
            Editor.ActiveContext.SelectedNode = 0;
        FillAttributeGrid();
    }

    private static ISceneNode* FindNode(ISceneNode* node, int id)
    {
        if (Module1.SceneNodeGetId(node) == id)
            return node;
        foreach (uint child in SceneGraph.Children(node))
        {
            ISceneNode* found = FindNode((ISceneNode*)child, id);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// Selects the node in the tree, which selects it in the editor (Go To ID).
    /// </summary>
    internal static void SelectNode(ISceneNode* node)
    {
        if (node != null)
            OSceneTree.Select((uint)node);
    }

    private static void SelectFromHistory(uint node)
    {
        if (node == 0)
            return;
        Editor.ActiveContext.NodeListMuted = true;
        OSceneTree.Select(node);
        Editor.ActiveContext.NodeListMuted = false;
    }

    /// <summary>
    /// The tree's selection is the editor's: the first selected node is recorded in the history
    /// and its attributes fill the grid.
    /// </summary>
    private static void OnTreeSelectionChanged(object sender, EventArgs e)
    {
        SceneContext context = Editor.ActiveContext;
        Aga.Controls.Tree.TreeNodeAdv selected = OSceneTree.GetSceneTree().SelectedNode;
        if (context == null || OSceneTree.Refreshing)
            return;
        context.SelectedNode = selected == null ? 0 : (uint)((Aga.Controls.Tree.Node)selected.Tag).Tag;
        context.AddNodeHistory(context.SelectedNode);
        FillAttributeGrid();
    }

    /// <summary>
    /// Fills the Attributes grid with the selected node's attributes: the standard ones through
    /// Module1's node accessors, then the others that the level file holds for it.
    /// </summary>
    internal static void FillAttributeGrid()
    {
        if (!Editor.ActiveContext.IsLevel())
        {
            FillGuiGrid();
            return;
        }
        CustomClass grid = Editor.ActiveContext.propAttribute;
        grid.Clear();
        ISceneNode* node = GetSelectedNode();
        if (node != null)
        {
            foreach (string[] attribute in SceneGraph.StandardAttributes(node))
                grid.Add(NewProperty(attribute[0], attribute[1], attribute[2], null));
            foreach (XElement attribute in GetScene().Nodes[(uint)node].Attributes)
                grid.Add(NewProperty(attribute.Name.LocalName, (string)attribute.Attribute("name"), (string)attribute.Attribute("value"), attribute));
        }
        // The grid reads the rows again only when it is given its object anew.
        Editor.SceneAttributes.sceneNodePropertyGrid.SelectedObject = null;
        Editor.SceneAttributes.sceneNodePropertyGrid.SelectedObject = grid;
        FillPanels();
        ChangeContextMenu();
    }

    /// <summary>
    /// A grid row for an attribute of the file's kind (int, float, bool, enum, else text).
    /// </summary>
    private static CustomProperty NewProperty(string kind, string name, string value, XElement element)
    {
        object typed = value;
        Type type = typeof(string);
        if (kind == "int")
        {
            typed = int.Parse(value, CultureInfo.InvariantCulture);
            type = typeof(int);
        }
        else if (kind == "float")
        {
            typed = float.Parse(value, CultureInfo.InvariantCulture);
            type = typeof(float);
        }
        else if (kind == "bool")
        {
            typed = value == "true";
            type = typeof(bool);
        }
        else if (kind == "enum")
        {
            // The literals that the scene knows for the name, or only the value for one it does not.
            string[] literals;
            if (!SceneGraph.EnumLiterals.TryGetValue(name, out literals))
                literals = new[] { value };
            typed = new EnumLiteral(literals, value);
            type = typeof(EnumLiteral);
        }
        var property = new CustomProperty(name, typed, type, element == null ? "Scene Node" : "Attributes");
        property.Tag = element;
        return property;
    }

    private static string ToText(object value)
    {
        if (value is bool)
            return (bool)value ? "true" : "false";
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A value edited in the Attributes grid is written to the node as one undo step.
    /// </summary>
    private static void OnAttributeChanged(CustomProperty property, object oldValue)
    {
        if (!Editor.ActiveContext.IsLevel())
        {
            OnGuiAttributeChanged(property, oldValue);
            return;
        }
        var node = GetSelectedNode();
        var element = property.Tag as XElement;
        string name = property.Name;
        string newText = ToText(property.Value);
        string oldText = ToText(oldValue);
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
            () => SetAttribute(node, element, name, newText),
            () => SetAttribute(node, element, name, oldText)));
    }

    private static void SetAttribute(ISceneNode* node, XElement element, string name, string value)
    {
        if (element != null)
            element.SetAttributeValue("value", value);
        else
            SceneGraph.SetStandardAttribute(node, name, value);
        Editor.ActiveContext.SelectedNode = (uint)node;
    }
}
