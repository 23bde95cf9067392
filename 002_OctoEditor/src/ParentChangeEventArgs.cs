using System;

namespace OctoEditor
{
    /// <summary>
    /// Raised by SceneTreeAdv when a node is dropped on a new parent. A position of -1 means none
    /// was given.
    /// </summary>
    public class ParentChangeEventArgs : EventArgs
    {
        public uint NewParent;
        public uint Node;
        public int NewPosition;
        public int OldPosition;

        public ParentChangeEventArgs(uint newParent, uint node, int newPosition, int oldPosition)
        {
            NewParent = newParent;
            Node = node;
            NewPosition = newPosition;
            OldPosition = oldPosition;
        }
    }
}
