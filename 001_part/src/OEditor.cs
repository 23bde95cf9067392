using System;
using System.Windows.Forms;
using OctoEditor;

/// <summary>
/// The glue between the main form and the engine: it makes the form, registers Module1's
/// handlers on it and answers the handlers' questions about the editor's state.
/// </summary>
internal static class OEditor
{
    internal static Editor Editor;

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
        Editor.SceneContexts.Add(context);
        Editor.SceneViewer.currentLevels.TabPages.Add(context.Tool);
        context.SwitchContext();
        return context;
    }
}
