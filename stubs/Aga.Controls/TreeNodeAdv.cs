// Stand-in for the TreeViewAdv library's TreeNodeAdv type (the view node), written from the
// callers (SceneTreeAdv.cs, Module1.PlayerControls.cs): Tag, Parent, Children, IsExpanded, Expand, Collapse,
// IsSelected.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdv
    {
        internal readonly List<TreeNodeAdv> ChildList = new List<TreeNodeAdv>();
        internal TreeViewAdv Tree; // null once the node left its view
        internal bool Selected;
        private bool _expanded;

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag)
        {
            Tree = tree;
            Parent = parent;
            Tag = tag;
            Children = ChildList.AsReadOnly();
            _expanded = parent == null; // the root is always expanded
        }

        /// <summary>The model Node this row shows (null for the view's Root).</summary>
        public object Tag { get; }

        /// <summary>Null for the view's Root; the Root for a top-level row.</summary>
        public TreeNodeAdv Parent { get; }

        public ReadOnlyCollection<TreeNodeAdv> Children { get; }

        internal int Level => Parent == null ? 0 : Parent.Level + 1;

        public bool IsExpanded
        {
            get => _expanded;
            set
            {
                if (Parent == null || _expanded == value) return;
                _expanded = value;
                Tree?.OnExpandedChanged();
            }
        }

        internal void SetExpandedQuiet(bool value) { if (Parent != null) _expanded = value; }

        public void Expand() => IsExpanded = true;

        public void Collapse() => IsExpanded = false;

        /// <summary>Setting true adds the node to its view's selection (replacing it in Single
        /// mode, or when the parent differs in MultiSameParent mode); false removes it.</summary>
        public bool IsSelected
        {
            get => Selected;
            set { if (Tree != null && Parent != null) Tree.SetSelected(this, value); }
        }

        public override string ToString() => Tag?.ToString() ?? "(root)";
    }
}
