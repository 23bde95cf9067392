// Stand-in for the TreeViewAdv library's TreeViewAdv control, written from the callers
// (SceneTreeAdv.cs, Module1.PlayerControls.cs). It mirrors a TreeModel as TreeNodeAdv rows, paints the
// visible rows with a fixed height and a vertical scroll bar, selects by click (Ctrl+click
// toggles in the Multi modes), expands by the +/- box or double-click, raises ItemDrag when a
// selected row is dragged, and tracks DropPosition during DragOver.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public class TreeViewAdv : Control
    {
        private const int Indent = 16;
        private readonly Dictionary<Node, TreeNodeAdv> _byModelNode = new Dictionary<Node, TreeNodeAdv>();
        private readonly List<TreeNodeAdv> _selection = new List<TreeNodeAdv>();
        private readonly List<TreeNodeAdv> _rows = new List<TreeNodeAdv>();
        /// <summary>
        /// Only this vertical scroll bar exists, so rows wider than the control are cut off; the
        /// library's TreeViewAdv also has a horizontal scroll bar.
        /// </summary>
        private readonly VScrollBar _vscroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private bool _rowsDirty = true;
        private int _updateCount;
        private TreeModel _model;
        private TreeNodeAdv _root, _current, _mouseDownNode;
        private Point _mouseDownPoint;
        private bool _selectOnMouseUp;
        private TreeSelectionMode _selectionMode;
        private DropPosition _dropPosition;

        public TreeViewAdv()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw |
                     ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            _root = new TreeNodeAdv(this, null, null);
            _vscroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(_vscroll);
        }

        public event EventHandler SelectionChanged;
        public event ItemDragEventHandler ItemDrag;

        public Collection<NodeControl> NodeControls { get; } = new Collection<NodeControl>();

        /// <summary>Stored only: rows have a fixed height.</summary>
        public bool AutoRowHeight { get; set; }
        /// <summary>Stored only: no tooltips are shown.</summary>
        public IToolTipProvider DefaultToolTipProvider { get; set; }
        /// <summary>Stored only: no drag image is drawn.</summary>
        public bool DisplayDraggingNodes { get; set; }
        public Color DragDropMarkColor { get; set; } = Color.Black;
        /// <summary>Colour of the +/- boxes.</summary>
        public Color LineColor { get; set; } = SystemColors.ControlDark;

        /// <summary>The invisible root; its Children are the top-level rows.</summary>
        public TreeNodeAdv Root => _root;

        /// <summary>Setting it rebuilds all rows (collapsed, nothing selected); from then on the
        /// rows follow the model's changes.</summary>
        public TreeModel Model
        {
            get => _model;
            set
            {
                if (value == _model) return;
                if (_model != null) { _model.StructureChanged -= OnStructureChanged; _model.NodesChanged -= OnNodesChanged; }
                bool hadSelection = _selection.Count > 0;
                foreach (TreeNodeAdv n in _byModelNode.Values) { n.Tree = null; n.Selected = false; }
                _byModelNode.Clear();
                _selection.Clear();
                _current = _mouseDownNode = null;
                _dropPosition = new DropPosition();
                _model = value;
                _root = new TreeNodeAdv(this, null, null);
                if (_model != null)
                {
                    _byModelNode[_model.Root] = _root;
                    foreach (Node child in _model.Root.Nodes) _root.ChildList.Add(Build(_root, child));
                    _model.StructureChanged += OnStructureChanged;
                    _model.NodesChanged += OnNodesChanged;
                }
                OnExpandedChanged();
                if (hadSelection) OnSelectionChanged();
            }
        }

        public TreeSelectionMode SelectionMode
        {
            get => _selectionMode;
            set
            {
                _selectionMode = value;
                if (value == TreeSelectionMode.Single && _selection.Count > 1) SelectedNode = SelectedNode;
            }
        }

        /// <summary>The last node added to the selection if still selected, else the first
        /// selected, else null. Setting replaces the selection (null clears it).</summary>
        public TreeNodeAdv SelectedNode
        {
            get => _current != null && _current.Selected ? _current : _selection.Count > 0 ? _selection[0] : null;
            set
            {
                if (value != null && (value.Tree != this || value.Parent == null))
                    throw new ArgumentException("The node is not a row of this TreeViewAdv.", nameof(value));
                _current = value;
                if (value == null ? _selection.Count == 0 : _selection.Count == 1 && _selection[0] == value) return;
                ClearSelectionQuiet();
                if (value != null) { value.Selected = true; _selection.Add(value); }
                OnSelectionChanged();
            }
        }

        /// <summary>The selected rows in the order they were selected (a live view).</summary>
        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes => _selection.AsReadOnly();

        /// <summary>Set from the mouse during DragOver; kept through the DragDrop handlers.</summary>
        public DropPosition DropPosition => _dropPosition;

        /// <summary>The row for path (Root for the empty path), or null.</summary>
        public TreeNodeAdv FindNode(TreePath path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            if (path.IsEmpty()) return _root;
            TreeNodeAdv found = FindNodeByTag(path.LastNode);
            TreeNodeAdv n = found;
            for (int i = path.FullPath.Length - 1; i >= 0; i--, n = n.Parent)
                if (n == null || n.Tag != path.FullPath[i]) return null;
            return n == _root ? found : null;
        }

        /// <summary>The row whose Tag is this model node (Root for the model's Root), or null.</summary>
        public TreeNodeAdv FindNodeByTag(object tag) =>
            tag is Node node && _byModelNode.TryGetValue(node, out TreeNodeAdv n) ? n : null;

        public void CollapseAll() => SetAllExpanded(_root, false);

        public void ExpandAll() => SetAllExpanded(_root, true);

        /// <summary>Expands the node's ancestors and scrolls its row into view.</summary>
        public void EnsureVisible(TreeNodeAdv node)
        {
            if (node == null || node.Tree != this) return;
            for (TreeNodeAdv p = node.Parent; p != null; p = p.Parent) p.SetExpandedQuiet(true);
            OnExpandedChanged();
            int index = Rows.IndexOf(node);
            if (index < 0 || !_vscroll.Visible) return;
            int visible = VisibleRowCount;
            if (index < _vscroll.Value) ScrollTo(index);
            else if (index >= _vscroll.Value + visible) ScrollTo(index - visible + 1);
        }

        /// <summary>Painting is held until the matching EndUpdate; rows still follow the model.</summary>
        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0 && --_updateCount == 0) { UpdateScrollBar(); Invalidate(); }
        }

        /// <summary>Starts a drag of the selected rows, as a TreeNodeAdv[].</summary>
        public void DoDragDropSelectedNodes(DragDropEffects allowedEffects)
        {
            if (_selection.Count > 0) DoDragDrop(_selection.ToArray(), allowedEffects);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _model != null) { _model.StructureChanged -= OnStructureChanged; _model.NodesChanged -= OnNodesChanged; }
            base.Dispose(disposing);
        }

        // ---- model following ----

        private TreeNodeAdv Build(TreeNodeAdv parent, Node node)
        {
            var row = new TreeNodeAdv(this, parent, node);
            _byModelNode[node] = row;
            foreach (Node child in node.Nodes) row.ChildList.Add(Build(row, child));
            return row;
        }

        private void OnStructureChanged(object sender, TreeModelEventArgs e)
        {
            if (!_byModelNode.TryGetValue(e.Node, out TreeNodeAdv row)) return;
            var kept = new Dictionary<Node, TreeNodeAdv>();
            var inModel = new HashSet<Node>(e.Node.Nodes);
            bool selectionChanged = false;
            foreach (TreeNodeAdv child in row.ChildList)
            {
                if (inModel.Contains((Node)child.Tag)) kept[(Node)child.Tag] = child;
                else Forget(child, ref selectionChanged);
            }
            row.ChildList.Clear();
            foreach (Node child in e.Node.Nodes)
                row.ChildList.Add(kept.TryGetValue(child, out TreeNodeAdv old) ? old : Build(row, child));
            OnExpandedChanged();
            if (selectionChanged) OnSelectionChanged();
        }

        private void Forget(TreeNodeAdv row, ref bool selectionChanged)
        {
            _byModelNode.Remove((Node)row.Tag);
            row.Tree = null;
            if (row.Selected) { row.Selected = false; _selection.Remove(row); selectionChanged = true; }
            if (_current == row) _current = null;
            if (_mouseDownNode == row) _mouseDownNode = null;
            foreach (TreeNodeAdv child in row.ChildList) Forget(child, ref selectionChanged);
        }

        private void OnNodesChanged(object sender, TreeModelEventArgs e) { if (_updateCount == 0) Invalidate(); }

        private void SetAllExpanded(TreeNodeAdv node, bool value)
        {
            node.SetExpandedQuiet(value);
            foreach (TreeNodeAdv child in node.ChildList) SetAllExpanded(child, value);
            if (node == _root) OnExpandedChanged();
        }

        internal void OnExpandedChanged()
        {
            _rowsDirty = true;
            if (_updateCount == 0) { UpdateScrollBar(); Invalidate(); }
        }

        // ---- selection ----

        internal void SetSelected(TreeNodeAdv node, bool value)
        {
            if (node.Selected == value) return;
            if (value)
            {
                if (_selectionMode == TreeSelectionMode.Single ||
                    (_selectionMode == TreeSelectionMode.MultiSameParent && _selection.Count > 0 && _selection[0].Parent != node.Parent))
                    ClearSelectionQuiet();
                node.Selected = true;
                _selection.Add(node);
                _current = node;
            }
            else
            {
                node.Selected = false;
                _selection.Remove(node);
            }
            OnSelectionChanged();
        }

        private void ClearSelectionQuiet()
        {
            foreach (TreeNodeAdv n in _selection) n.Selected = false;
            _selection.Clear();
        }

        private void OnSelectionChanged()
        {
            if (_updateCount == 0) Invalidate();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        // ---- layout and painting ----

        private int RowHeight => Math.Max(16, Font.Height + 2);

        private int VisibleRowCount => Math.Max(1, ClientSize.Height / RowHeight);

        private int FirstRow => _vscroll.Visible ? _vscroll.Value : 0;

        private List<TreeNodeAdv> Rows
        {
            get
            {
                if (_rowsDirty)
                {
                    _rows.Clear();
                    AddRows(_root);
                    _rowsDirty = false;
                }
                return _rows;
            }
        }

        private void AddRows(TreeNodeAdv node)
        {
            foreach (TreeNodeAdv child in node.ChildList)
            {
                _rows.Add(child);
                if (child.IsExpanded) AddRows(child);
            }
        }

        private void UpdateScrollBar()
        {
            if (_root == null) return; // called from the base constructor
            int count = Rows.Count, visible = VisibleRowCount;
            if (count <= visible) { _vscroll.Value = 0; _vscroll.Visible = false; return; }
            int value = Math.Min(_vscroll.Value, count - visible);
            _vscroll.Value = 0;
            _vscroll.Maximum = count - 1;
            _vscroll.LargeChange = visible;
            _vscroll.SmallChange = 1;
            _vscroll.Value = value;
            _vscroll.Visible = true;
        }

        private void ScrollTo(int firstRow)
        {
            if (!_vscroll.Visible) return;
            _vscroll.Value = Math.Max(0, Math.Min(firstRow, _vscroll.Maximum - _vscroll.LargeChange + 1));
        }

        private TreeNodeAdv RowAt(int y)
        {
            if (y < 0) return null;
            int index = FirstRow + y / RowHeight;
            return index < Rows.Count ? Rows[index] : null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBar();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateScrollBar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<TreeNodeAdv> rows = Rows;
            int height = RowHeight, first = FirstRow;
            for (int i = first; i < rows.Count && (i - first) * height < ClientSize.Height; i++)
                DrawRow(e.Graphics, rows[i], (i - first) * height, height);

            int markRow = _dropPosition.Node == null ? -1 : rows.IndexOf(_dropPosition.Node);
            if (markRow >= first)
            {
                int y = (markRow - first) * height, x = (_dropPosition.Node.Level - 1) * Indent + Indent;
                int right = ClientSize.Width - (_vscroll.Visible ? _vscroll.Width : 0) - 1;
                using (var pen = new Pen(DragDropMarkColor, 2))
                {
                    if (_dropPosition.Position == NodePosition.Before) e.Graphics.DrawLine(pen, x, y + 1, right, y + 1);
                    else if (_dropPosition.Position == NodePosition.After) e.Graphics.DrawLine(pen, x, y + height - 1, right, y + height - 1);
                    else e.Graphics.DrawRectangle(pen, x, y + 1, right - x, height - 2);
                }
            }
        }

        private void DrawRow(Graphics g, TreeNodeAdv row, int y, int height)
        {
            int x = (row.Level - 1) * Indent;
            if (row.ChildList.Count > 0)
            {
                var box = new Rectangle(x + 4, y + (height - 9) / 2, 8, 8);
                using (var pen = new Pen(LineColor))
                {
                    g.FillRectangle(SystemBrushes.Window, box);
                    g.DrawRectangle(pen, box);
                    g.DrawLine(Pens.Black, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
                    if (!row.IsExpanded) g.DrawLine(Pens.Black, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
                }
            }
            x += Indent;
            // With no node controls, this stub draws each row's Tag as text. The library's
            // TreeViewAdv draws no node content of its own and relies on its NodeControls for
            // that.
            if (NodeControls.Count == 0)
            {
                NodeTextBox.DrawString(this, g, Convert.ToString(row.Tag), x, y, height, row.Selected);
                return;
            }
            foreach (NodeControl control in NodeControls)
            {
                x += control.LeftMargin;
                x += control.Draw(this, row, g, x, y, height, row.Selected);
            }
        }

        // ---- mouse ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            _mouseDownNode = null;
            _selectOnMouseUp = false;
            TreeNodeAdv row = RowAt(e.Y);
            if (row == null)
            {
                if (e.Button == MouseButtons.Left) SelectedNode = null;
                return;
            }
            int boxLeft = (row.Level - 1) * Indent;
            if (e.Button == MouseButtons.Left && row.ChildList.Count > 0 && e.X >= boxLeft && e.X < boxLeft + Indent)
            {
                row.IsExpanded = !row.IsExpanded;
                return;
            }
            bool multi = _selectionMode != TreeSelectionMode.Single;
            if (e.Button == MouseButtons.Left)
            {
                if (multi && (ModifierKeys & Keys.Control) != 0) { SetSelected(row, !row.Selected); return; }
                _mouseDownNode = row;
                _mouseDownPoint = e.Location;
                // A press on an already selected row keeps a multi-selection for dragging;
                // the release narrows it to this row.
                if (row.Selected) { _current = row; _selectOnMouseUp = _selection.Count > 1; }
                else SelectedNode = row;
            }
            else if (e.Button == MouseButtons.Right && !row.Selected)
                SelectedNode = row;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_mouseDownNode == null || (e.Button & MouseButtons.Left) == 0) return;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - _mouseDownPoint.X) < drag.Width && Math.Abs(e.Y - _mouseDownPoint.Y) < drag.Height) return;
            _mouseDownNode = null;
            _selectOnMouseUp = false;
            if (_selection.Count > 0) ItemDrag?.Invoke(this, new ItemDragEventArgs(MouseButtons.Left, _selection.ToArray()));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_selectOnMouseUp && _mouseDownNode != null && _mouseDownNode.Tree == this) SelectedNode = _mouseDownNode;
            _mouseDownNode = null;
            _selectOnMouseUp = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeNodeAdv row = RowAt(e.Y);
            if (row == null || row.ChildList.Count == 0 || e.Button != MouseButtons.Left) return;
            int boxLeft = (row.Level - 1) * Indent;
            if (e.X >= boxLeft && e.X < boxLeft + Indent) return; // the box already toggled it
            row.IsExpanded = !row.IsExpanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_vscroll.Visible) ScrollTo(_vscroll.Value - e.Delta / 120 * 3);
        }

        // ---- drag and drop target ----

        protected override void OnDragEnter(DragEventArgs e)
        {
            UpdateDropPosition(e);
            base.OnDragEnter(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            UpdateDropPosition(e);
            base.OnDragOver(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            SetDropPosition(new DropPosition());
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            SetDropPosition(new DropPosition());
        }

        private void UpdateDropPosition(DragEventArgs e)
        {
            Point p = PointToClient(new Point(e.X, e.Y));
            int height = RowHeight;
            if (p.Y < height / 2) ScrollTo(FirstRow - 1);
            else if (p.Y > ClientSize.Height - height / 2) ScrollTo(FirstRow + 1);
            var position = new DropPosition { Node = RowAt(p.Y) };
            if (position.Node != null)
            {
                int offset = p.Y % height;
                position.Position = offset < height / 4 ? NodePosition.Before
                    : offset >= height - height / 4 ? NodePosition.After : NodePosition.Inside;
            }
            SetDropPosition(position);
        }

        private void SetDropPosition(DropPosition position)
        {
            if (position.Node == _dropPosition.Node && position.Position == _dropPosition.Position) return;
            _dropPosition = position;
            if (_updateCount == 0) Invalidate();
        }
    }
}
