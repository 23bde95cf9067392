using System;

internal partial class Module1
{
    /// <summary>
    /// File › New: the window's first level is made here; after that, the active tab's level is
    /// replaced by a new empty one once the unsaved check lets it go.
    /// </summary>
    internal static void OnLevelNew(object sender, EventArgs e)
    {
        if (OEditor.GetActiveContext() == null)
            OEditor.CreateContext(OctoEditor.eContext.Level);
        else if (!OEditor.CheckLevelSave())
            OEditor.ResetContext();
    }
}
