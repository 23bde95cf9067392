using OctoEditor;

/// <summary>
/// The viewports' side of the glue.
/// </summary>
internal static unsafe partial class OEditor
{
    /// <summary>
    /// The mouse position in the viewport's own coordinates.
    /// </summary>
    internal static void ConvertViewportMouse(SceneViewport viewport, int* x, int* y)
    {
        *x = viewport.MouseX;
        *y = viewport.MouseY;
    }
}
