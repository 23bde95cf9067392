namespace OctoEditor
{
    /// <summary>
    /// The kind of file a context edits. Module1 tests Level as 0.
    /// </summary>
    public enum eContext
    {
        Level = 0,
        GUI = 1
    }

    public enum eContextMenuType
    {
        Default,
        Sublevel
    }

    /// <summary>
    /// Per-frame state of a mouse button, advanced by SceneViewport.UpdateInput.
    /// </summary>
    public enum MouseState
    {
        Up,
        Pressed,
        Down,
        Released
    }

    /// <summary>
    /// The side of the scene a viewport looks from. The View menu shows these names and parses
    /// them back.
    /// </summary>
    public enum CubeFace
    {
        Top,
        Bottom,
        Front,
        Back,
        Left,
        Right
    }
}
