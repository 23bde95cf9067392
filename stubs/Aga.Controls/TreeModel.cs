// Stand-in for the TreeViewAdv library's TreeModel and TreePath types, written from the callers
// (SceneTreeAdv.cs, Module1.PlayerControls.cs): Root, Nodes, GetPath, and change events the views follow.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class TreeModel
    {
        public TreeModel()
        {
            Root = new Node { Model = this };
        }

        /// <summary>The invisible root; its children are the top-level rows.</summary>
        public Node Root { get; }

        public Collection<Node> Nodes => Root.Nodes;

        /// <summary>Raised after the children of Node changed (insert, remove, clear).</summary>
        public event EventHandler<TreeModelEventArgs> StructureChanged;

        /// <summary>Raised after Node's Text changed.</summary>
        public event EventHandler<TreeModelEventArgs> NodesChanged;

        /// <summary>The chain from a child of Root down to node. Root or null give the empty
        /// path. For a node outside this model the chain starts at its topmost ancestor, which
        /// FindNode will not find.</summary>
        public TreePath GetPath(Node node)
        {
            if (node == null || node == Root) return TreePath.Empty;
            var chain = new List<object>();
            for (Node n = node; n != null && n != Root; n = n.Parent) chain.Add(n);
            chain.Reverse();
            return new TreePath(chain.ToArray());
        }

        internal void RaiseStructureChanged(Node node) => StructureChanged?.Invoke(this, new TreeModelEventArgs(node));
        internal void RaiseNodesChanged(Node node) => NodesChanged?.Invoke(this, new TreeModelEventArgs(node));
    }

    public class TreeModelEventArgs : EventArgs
    {
        public TreeModelEventArgs(Node node) { Node = node; }
        public Node Node { get; }
    }

    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath();

        public TreePath() : this(new object[0]) { }

        public TreePath(object[] path) { FullPath = path ?? new object[0]; }

        public object[] FullPath { get; }

        public object LastNode => FullPath.Length > 0 ? FullPath[FullPath.Length - 1] : null;

        public bool IsEmpty() => FullPath.Length == 0;
    }
}
