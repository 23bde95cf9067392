// Stand-in for the TreeViewAdv library's small types (TreeSelectionMode, NodePosition,
// DropPosition, ImageScaleMode, IToolTipProvider, TreeColumn), written from the callers
// (SceneTreeAdv.cs).
namespace Aga.Controls.Tree
{
    public enum TreeSelectionMode { Single, Multi, MultiSameParent }

    public enum NodePosition { Inside, Before, After }

    public enum ImageScaleMode { Clip, ScaleDown, ScaleUp, AlwaysScale, Fit }

    /// <summary>Where a drag would drop: on, above or below the row Node (null: no row).</summary>
    public struct DropPosition
    {
        public TreeNodeAdv Node { get; set; }
        public NodePosition Position { get; set; }
    }

    /// <summary>Empty: this stand-in shows no tooltips.</summary>
    public interface IToolTipProvider { }

    /// <summary>Empty: this stand-in has no columns.</summary>
    public class TreeColumn { }
}
