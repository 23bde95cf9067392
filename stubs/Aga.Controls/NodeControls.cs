// Stand-in for the TreeViewAdv library's node control types (NodeControl, BindableControl,
// NodeStateIcon, NodeTextBox, DrawEventArgs), written from the callers (SceneTreeAdv.cs). They
// draw one part of a row each; TreeViewAdv calls them in NodeControls order while painting.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl
    {
        /// <summary>Unused here: this stand-in has no columns.</summary>
        public TreeColumn ParentColumn { get; set; }

        /// <summary>Pixels left empty before this control's part of the row.</summary>
        public int LeftMargin { get; set; }

        /// <summary>Draws the part at x and returns its width.</summary>
        internal virtual int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, int x, int y, int height, bool selected) => 0;
    }

    public abstract class BindableControl : NodeControl
    {
        /// <summary>Name of the property read from the row's model node.</summary>
        public string DataPropertyName { get; set; }

        internal object GetValue(TreeNodeAdv node)
        {
            object tag = node.Tag;
            if (tag == null || string.IsNullOrEmpty(DataPropertyName)) return null;
            var prop = tag.GetType().GetProperty(DataPropertyName);
            return prop != null && prop.GetIndexParameters().Length == 0 ? prop.GetValue(tag, null) : null;
        }
    }

    /// <summary>Draws the Image found under DataPropertyName (Node has none, so usually
    /// nothing and no width). ScaleMode is stored only; images are drawn at row height.</summary>
    public class NodeStateIcon : BindableControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, int x, int y, int height, bool selected)
        {
            if (!(GetValue(node) is Image image)) return 0;
            g.DrawImage(image, new Rectangle(x, y, height, height));
            return height;
        }
    }

    /// <summary>Draws the text found under DataPropertyName, raising DrawText first.
    /// Editing is not implemented: EditEnabled and IncrementalSearchEnabled are stored only.</summary>
    public class NodeTextBox : BindableControl
    {
        public bool EditEnabled { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        public event EventHandler<DrawEventArgs> DrawText;

        internal override int Draw(TreeViewAdv tree, TreeNodeAdv node, Graphics g, int x, int y, int height, bool selected)
        {
            DrawText?.Invoke(this, new DrawEventArgs(node));
            return DrawString(tree, g, Convert.ToString(GetValue(node)), x, y, height, selected);
        }

        internal static int DrawString(TreeViewAdv tree, Graphics g, string text, int x, int y, int height, bool selected)
        {
            const TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding;
            int width = TextRenderer.MeasureText(g, text, tree.Font, new Size(int.MaxValue, height), flags).Width + 2;
            var bounds = new Rectangle(x, y, width, height);
            if (selected) g.FillRectangle(SystemBrushes.Highlight, bounds);
            TextRenderer.DrawText(g, text, tree.Font, bounds, selected ? SystemColors.HighlightText : tree.ForeColor, flags);
            return width;
        }
    }

    public class DrawEventArgs : EventArgs
    {
        internal DrawEventArgs(TreeNodeAdv node) { Node = node; }

        /// <summary>The row being drawn; its Tag is the model Node.</summary>
        public TreeNodeAdv Node { get; }
    }
}
