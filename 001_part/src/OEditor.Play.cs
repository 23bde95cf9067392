/// <summary>
/// Play mode's side of the glue.
/// </summary>
internal static unsafe partial class OEditor
{
    /// <summary>
    /// Set to switch between editing and playing; the editor's frame reads it.
    /// </summary>
    internal static bool GotoEditModeChange;

    internal static void QueueGoToEditMode()
    {
        GotoEditModeChange = true;
    }
}
