using System;
using System.Windows.Forms;
using OctoEditor;
using irr.scene;

/// <summary>
/// The glue between the main form and the engine: it makes the form, registers Module1's
/// handlers on it and answers the handlers' questions about the editor's state.
/// </summary>
internal static unsafe class OEditor
{
    internal static Editor Editor;

    /// <summary>
    /// Set to switch between editing and playing; the editor's frame reads it.
    /// </summary>
    internal static bool GotoEditModeChange;

    private static int contextCount;

    /// <summary>
    /// Makes the main form with its first level, as Main runs it.
    /// </summary>
    internal static Editor Start()
    {
        contextCount = 0;
        Editor = new Editor();
        Module1.OnLevelNew(Editor, EventArgs.Empty);
        return Editor;
    }

    internal static SceneContext GetActiveContext()
    {
        return Editor.ActiveContext;
    }

    internal static Control GetPanel()
    {
        return Editor.GetPanel();
    }

    /// <summary>
    /// Opens a new context of the given kind in its own tab, named "UnsavedLevel" and its number
    /// until it is saved, and shows it.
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
        Editor.SceneContexts.Add(context);
        Editor.SceneViewer.currentLevels.TabPages.Add(context.Tool);
        context.SwitchContext();
        OSceneTree.Refresh();
        return context;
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
    /// Asks whether to save an unsaved level. True means the user cancelled.
    /// </summary>
    internal static bool CheckLevelSave()
    {
        SceneContext context = Editor.ActiveContext;
        if (context == null || !context.UndoSystem.ActionManager.Unsaved)
            return false;
        DialogResult answer = MessageBox.Show("Save changes to " + context.ContextName + "?", Editor.Text, MessageBoxButtons.YesNoCancel);
        if (answer == DialogResult.Cancel)
            return true;
        if (answer == DialogResult.Yes)
            Module1.OnLevelSave(Editor, EventArgs.Empty);
        return false;
    }

    /// <summary>
    /// Takes the node out of the scene as one undo step; undoing puts it back with its children.
    /// </summary>
    internal static void DeleteNode(uint node)
    {
        SceneGraph scene = GetScene();
        ISceneNode* sceneNode = (ISceneNode*)node;
        if (scene == null || sceneNode == scene.Root)
            return;
        ISceneNode* parent = SceneGraph.Parent(sceneNode);
        int index = -1;
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
            () => { index = scene.Detach(sceneNode); OSceneTree.Refresh(); },
            () => { scene.Attach(sceneNode, parent, index); OSceneTree.Refresh(); }));
    }

    /// <summary>
    /// Opens a level file (a path as StripFullPath gives it) in the active context or a new tab.
    /// </summary>
    internal static void LoadContextPath(string path, bool inNewTab)
    {
        SceneContext context = inNewTab || Editor.ActiveContext == null ? CreateContext(eContext.Level) : Editor.ActiveContext;
        SceneGraph scene = SceneGraph.Create();
        context.ContextName = path;
        scene.Load(context.CurrentFilePath);
        context.SceneManager = scene.Manager;
        context.SelectedNode = 0;
        context.UndoSystem = new UndoSystem();
        context.SwitchContext();
        OSceneTree.Refresh();
        Editor.UserSettings.AddRecentFile(path);
    }

    /// <summary>
    /// Writes the active level to the file.
    /// </summary>
    internal static void SaveContextPath(string path)
    {
        GetScene().Save(path);
    }

    internal static void RefreshSceneSearch()
    {
        OSceneTree.Refresh();
    }

    internal static void SetMaterialGrid(ISceneNode* node, uint index)
    {
    }

    internal static void SetAnimatorListBox(ISceneNode* node)
    {
    }

    internal static void SetAnimatorPropertyGridIndex(int index)
    {
    }

    internal static void RemoveAnimator(uint node, int index)
    {
    }

    internal static void QueueGoToEditMode()
    {
        GotoEditModeChange = true;
    }

    /// <summary>
    /// The mouse position in the viewport's own coordinates.
    /// </summary>
    internal static void ConvertViewportMouse(SceneViewport viewport, int* x, int* y)
    {
        *x = viewport.MouseX;
        *y = viewport.MouseY;
    }
}
