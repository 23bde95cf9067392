using System;

internal partial class Module1
{
    /// <summary>
    /// File › New. The window's first level is made here too.
    /// </summary>
    internal static void OnLevelNew(object sender, EventArgs e)
    {
        OEditor.CreateContext(OctoEditor.eContext.Level);
    }
}
