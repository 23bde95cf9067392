// Stand-in for the TreeViewAdv library's Node type (the model node), written from the callers
// (SceneTreeAdv.cs, Module1.PlayerControls.cs): Text, Tag, Parent, Nodes, NextNode, Index.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    public class Node
    {
        private string _text;
        private Node _parent;
        internal TreeModel Model; // set only on a TreeModel's Root

        public Node() : this(string.Empty) { }

        public Node(string text)
        {
            _text = text;
            Nodes = new NodeCollection(this);
        }

        public string Text
        {
            get => _text;
            set
            {
                if (_text == value) return;
                _text = value;
                FindModel()?.RaiseNodesChanged(this);
            }
        }

        public object Tag { get; set; }

        /// <summary>The children. Adding a node sets its Parent (taking it out of its old parent
        /// first); removing one clears it. Each change tells the owning TreeModel.</summary>
        public Collection<Node> Nodes { get; }

        /// <summary>Setting it moves the node to the end of the new parent's Nodes.</summary>
        public Node Parent
        {
            get => _parent;
            set
            {
                if (value == _parent) return;
                if (value != null) value.Nodes.Add(this);
                else _parent.Nodes.Remove(this);
            }
        }

        public int Index => _parent == null ? -1 : _parent.Nodes.IndexOf(this);

        public Node NextNode
        {
            get
            {
                int i = Index;
                return i >= 0 && i + 1 < _parent.Nodes.Count ? _parent.Nodes[i + 1] : null;
            }
        }

        public override string ToString() => _text ?? string.Empty;

        internal TreeModel FindModel()
        {
            Node n = this;
            while (n._parent != null) n = n._parent;
            return n.Model;
        }

        private sealed class NodeCollection : Collection<Node>
        {
            private readonly Node _owner;

            public NodeCollection(Node owner) { _owner = owner; }

            protected override void InsertItem(int index, Node item)
            {
                Check(item);
                if (item._parent != null)
                {
                    Node old = item._parent;
                    int oldIndex = old.Nodes.IndexOf(item);
                    old.Nodes.RemoveAt(oldIndex);
                    if (old == _owner && oldIndex < index) index--;
                }
                base.InsertItem(index, item);
                item._parent = _owner;
                Changed();
            }

            protected override void SetItem(int index, Node item)
            {
                if (this[index] == item) return;
                RemoveAt(index);
                Insert(Math.Min(index, Count), item);
            }

            protected override void RemoveItem(int index)
            {
                this[index]._parent = null;
                base.RemoveItem(index);
                Changed();
            }

            protected override void ClearItems()
            {
                foreach (Node n in this) n._parent = null;
                base.ClearItems();
                Changed();
            }

            private void Check(Node item)
            {
                if (item == null) throw new ArgumentNullException(nameof(item));
                for (Node p = _owner; p != null; p = p._parent)
                    if (p == item) throw new InvalidOperationException("A node cannot be added under itself or its descendants.");
                if (item.Model != null) throw new InvalidOperationException("A model's root cannot be added to another node.");
            }

            private void Changed() => _owner.FindModel()?.RaiseStructureChanged(_owner);
        }
    }
}
