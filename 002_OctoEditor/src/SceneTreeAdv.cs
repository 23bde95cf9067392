/*
 * A dockable scene tree panel: a multi-select TreeViewAdv of model Node objects whose Tag values
 * are uint IDs, with an ID text box and two buttons above it. A drag of selected rows is checked
 * in _tree_DragOver. On drop, each row raises one NodeParentChanged event carrying the new
 * parent's ID, the row's ID, a target index and the row's old index; the drop handler moves no
 * node itself. GenerateNewTree builds more hidden trees with the same settings and handlers inside
 * the editor's scene tree panel. SetTree chooses which tree is shown and which one _tree, used by
 * every drag handler, points to.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    public class SceneTreeAdv : DockContent
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The active tree: it starts as the designer-made treeViewAdv1 and SetTree replaces it.
        /// </summary>
        private Aga.Controls.Tree.TreeViewAdv _tree;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this._timer = new System.Windows.Forms.Timer(this.components);
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.gotoIDButton = new System.Windows.Forms.Button();
            this.treeViewAdv1 = new Aga.Controls.Tree.TreeViewAdv();
            this.nodeStateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            this.nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();
            this.collapseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _timer
            // 
            this._timer.Interval = 1;
            this._timer.Tick += new System.EventHandler(this._timer_Tick);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(78, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(133, 20);
            this.textBox1.TabIndex = 1;
            // 
            // gotoIDButton
            // 
            this.gotoIDButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gotoIDButton.Location = new System.Drawing.Point(214, 3);
            this.gotoIDButton.Name = "gotoIDButton";
            this.gotoIDButton.Size = new System.Drawing.Size(76, 22);
            this.gotoIDButton.TabIndex = 2;
            this.gotoIDButton.Text = "Go To ID";
            this.gotoIDButton.UseVisualStyleBackColor = true;
            // 
            // treeViewAdv1
            // 
            this.treeViewAdv1.AllowDrop = true;
            this.treeViewAdv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewAdv1.AutoRowHeight = true;
            this.treeViewAdv1.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.DisplayDraggingNodes = true;
            this.treeViewAdv1.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeViewAdv1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeViewAdv1.Location = new System.Drawing.Point(0, 29);
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.NodeControls.Add(this.nodeStateIcon1);
            this.treeViewAdv1.NodeControls.Add(this.nodeTextBox1);
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            this.treeViewAdv1.Size = new System.Drawing.Size(294, 347);
            this.treeViewAdv1.TabIndex = 0;
            this.treeViewAdv1.Text = "treeViewAdv1";
            // 
            // nodeStateIcon1
            // 
            this.nodeStateIcon1.DataPropertyName = "Image";
            this.nodeStateIcon1.LeftMargin = 1;
            this.nodeStateIcon1.ParentColumn = null;
            this.nodeStateIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.EditEnabled = true;
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            // 
            // collapseButton
            // 
            this.collapseButton.Image = global::OctoEditor.Properties.Resources.collapse;
            this.collapseButton.Location = new System.Drawing.Point(3, 3);
            this.collapseButton.Name = "collapseButton";
            this.collapseButton.Size = new System.Drawing.Size(72, 22);
            this.collapseButton.TabIndex = 3;
            this.collapseButton.Text = "Collapse";
            this.collapseButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.collapseButton.UseVisualStyleBackColor = true;
            // 
            // SceneTreeAdv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(293, 376);
            this.Controls.Add(this.collapseButton);
            this.Controls.Add(this.gotoIDButton);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.treeViewAdv1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SceneTreeAdv";
            this.Text = "Scene Tree";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ToolTip toolTip1;
        private Timer _timer;
        private TreeViewAdv treeViewAdv1;
        public NodeTextBox nodeTextBox1;
        public NodeStateIcon nodeStateIcon1;
        public TextBox textBox1;
        public Button gotoIDButton;
        public Button collapseButton;

        /// <summary>
        /// Empty text gives 0. Text that Convert.ToInt32 cannot parse, such as "12a" or a number
        /// outside int range, throws.
        /// </summary>
        public int GetTextboxID()
        {
            if (textBox1.Text != "" && textBox1.Text != null)
                return Convert.ToInt32(textBox1.Text);
            else
                return 0;
        }

        public SceneTreeAdv()
        {
            // Must run first, because it creates treeViewAdv1 and nodeTextBox1, which the lines
            // below use.
            InitializeComponent();

            _tree = treeViewAdv1;

            _tree.Font = new Font(_tree.Font.FontFamily, 8.0f);
            _tree.DragOver += new DragEventHandler(_tree_DragOver);
            _tree.DragDrop += new DragEventHandler(_tree_DragDrop);

            _tree.ItemDrag += new ItemDragEventHandler(_tree_ItemDrag);

            nodeTextBox1.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(_nodeTextBox_DrawText);
            // Each tree gets its own empty TreeModel. GetModel returns null if a model of another
            // type is set later.
            _tree.Model = new TreeModel();
        }

        public TreeViewAdv GetTreeView()
        {
            return _tree;
        }

        public Aga.Controls.Tree.TreeModel GetModel()
        {
            return _tree.Model as Aga.Controls.Tree.TreeModel;
        }

        /// <summary>
        /// Hides the current tree and shows the given one, which from then on gets drag handling
        /// through _tree. The old tree stays in the panel, only hidden.
        /// </summary>
        internal void SetTree(TreeViewAdv treeView)
        {
            _tree.Visible = false;
            _tree = treeView;
            _tree.Visible = true;
        }

        /// <summary>
        /// Builds a tree with the same node controls and settings as treeViewAdv1, except that
        /// incremental search is off. The tree is added hidden to Editor.Instance.SceneTreeAdv, so
        /// that panel must already exist, and is returned for a later SetTree.
        /// </summary>
        public Aga.Controls.Tree.TreeViewAdv GenerateNewTree()
        {
            // 
            // nodeStateIcon1
            // 
            Aga.Controls.Tree.NodeControls.NodeStateIcon nodeStateIcon1 = new Aga.Controls.Tree.NodeControls.NodeStateIcon();
            Aga.Controls.Tree.NodeControls.NodeTextBox nodeTextBox1;

            nodeTextBox1 = new Aga.Controls.Tree.NodeControls.NodeTextBox();

            nodeStateIcon1.DataPropertyName = "Image";
            nodeStateIcon1.LeftMargin = 1;
            nodeStateIcon1.ParentColumn = null;
            nodeStateIcon1.ScaleMode = Aga.Controls.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            nodeTextBox1.DataPropertyName = "Text";
            nodeTextBox1.EditEnabled = true;
            nodeTextBox1.LeftMargin = 3;
            nodeTextBox1.ParentColumn = null;
            nodeTextBox1.IncrementalSearchEnabled = false;

            Aga.Controls.Tree.TreeViewAdv treeViewAdv2 = new Aga.Controls.Tree.TreeViewAdv();

            treeViewAdv2.AllowDrop = true;
            treeViewAdv2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            treeViewAdv2.AutoRowHeight = true;
            treeViewAdv2.BackColor = System.Drawing.SystemColors.Window;
            treeViewAdv2.DefaultToolTipProvider = null;
            treeViewAdv2.DisplayDraggingNodes = true;
            treeViewAdv2.DragDropMarkColor = System.Drawing.Color.Black;
            treeViewAdv2.LineColor = System.Drawing.SystemColors.ControlDark;
            treeViewAdv2.Location = new System.Drawing.Point(0, 29);
            treeViewAdv2.Model = null;
            treeViewAdv2.Name = "treeViewAdv1";
            treeViewAdv2.NodeControls.Add(nodeStateIcon1);
            treeViewAdv2.NodeControls.Add(nodeTextBox1);
            treeViewAdv2.SelectedNode = null;
            treeViewAdv2.SelectionMode = Aga.Controls.Tree.TreeSelectionMode.Multi;
            // The height leaves out the 29-pixel row at the top that holds the text box and
            // buttons, matching Location Y of 29. For example, a panel 400 high gives a tree 371
            // high.
            treeViewAdv2.Size = new System.Drawing.Size(Editor.Instance.SceneTreeAdv.Width, Editor.Instance.SceneTreeAdv.Height - 29);
            treeViewAdv2.TabIndex = 0;
            treeViewAdv2.Text = "treeViewAdv1";

            Editor.Instance.SceneTreeAdv.Controls.Add(treeViewAdv2);
            treeViewAdv2.Visible = false;

            Aga.Controls.Tree.TreeModel model = new Aga.Controls.Tree.TreeModel();
            treeViewAdv2.Model = model;

            treeViewAdv2.Font = new Font(treeViewAdv2.Font.FontFamily, 8.0f);

            // These are the same handlers as on the designer tree, and they act on _tree, not on
            // sender.
            treeViewAdv2.DragOver += new DragEventHandler(_tree_DragOver);
            treeViewAdv2.DragDrop += new DragEventHandler(_tree_DragDrop);

            treeViewAdv2.ItemDrag += new ItemDragEventHandler(_tree_ItemDrag);

            nodeTextBox1.DrawText += new EventHandler<Aga.Controls.Tree.NodeControls.DrawEventArgs>(_nodeTextBox_DrawText);


            return treeViewAdv2;

        }

        private void _nodeTextBox_DrawText(object sender, Aga.Controls.Tree.NodeControls.DrawEventArgs e)
        {
            Node node = e.Node.Tag as Node;
            node.Text.StartsWith("Child");
        }

        /// <summary>
        /// Repaints treeViewAdv1, the designer-made tree, on each tick of the 1 ms timer.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            treeViewAdv1.Refresh();
        }

        /// <summary>
        /// Starts a Move drag of _tree's selected nodes; _tree_DragOver reads them back as a
        /// TreeNodeAdv[].
        /// </summary>
        private void _tree_ItemDrag(object sender, ItemDragEventArgs e)
        {
            _tree.DoDragDropSelectedNodes(DragDropEffects.Move);
        }

        private void _tree_DragOver(object sender, DragEventArgs e)
        {
            // Other data, or a drop position with no node, leaves e.Effect unchanged.
            if (e.Data.GetDataPresent(typeof(TreeNodeAdv[])))
            {
                if (_tree.DropPosition.Node != null)
                {
                    
                    TreeNodeAdv[] nodes = e.Data.GetData(typeof(TreeNodeAdv[])) as TreeNodeAdv[];
                    TreeNodeAdv parentNode = _tree.DropPosition.Node;
                    // Before or After a node means a drop beside it, so the real new parent is
                    // that node's parent.
                    if (_tree.DropPosition.Position != NodePosition.Inside)
                        parentNode = parentNode.Parent;

                    // A dragged node that is the new parent, or one of its ancestors, would end up
                    // inside itself, so the drop is refused.
                    foreach (TreeNodeAdv node in nodes)
                        if (!CheckNodeParent(parentNode, node))
                        {
                            e.Effect = DragDropEffects.None;
                            return;
                        }

                    e.Effect = e.AllowedEffect;
                }
            }
        }

        /// <summary>
        /// Walks from parent up through each ancestor and returns false as soon as one equals node.
        /// Example: with A above B above C, dropping A inside C checks C, then B, then A, which
        /// matches, so the result is false.
        /// </summary>
        private bool CheckNodeParent(TreeNodeAdv parent, TreeNodeAdv node)
        {
            while (parent != null)
            {
                if (node == parent)
                    return false;
                else
                    parent = parent.Parent;
            }
            return true;
        }

        private void _tree_DragDrop(object sender, DragEventArgs e)
        {
            // Holds repaints until EndUpdate, after every event has been raised.
            _tree.BeginUpdate();

            TreeNodeAdv[] dragRows = (TreeNodeAdv[])e.Data.GetData(typeof(TreeNodeAdv[]));
            // After the loop this holds the position of each row in dragRows within its own
            // parent, taken before any row moves, and each row is sent with its own.
            int[] old_pos = new int[dragRows.Length];
            foreach (TreeNodeAdv row in dragRows)
            {
                Node node = row.Tag as Node;
                // Scans the model parent's children for this node. The index found is stored at
                // the row's own place in dragRows.
                for (int i = 0; i < node.Parent.Nodes.Count; ++i)
                {
                    if (node.Parent.Nodes[i] == node)
                        old_pos[Array.IndexOf(dragRows, row)] = i;
                }
            }

            // The tree node's Tag is the model Node, and that Node's Tag is the uint ID passed in
            // the events.
            Node new_parent = _tree.DropPosition.Node.Tag as Node;
            // Inside: each row is reported with index -1 and the drop node as its parent, and the
            // drop node is then expanded.
            if (_tree.DropPosition.Position == NodePosition.Inside)
            {
                foreach (TreeNodeAdv row in dragRows)
                {
                    NodeParentChanged(this, new ParentChangeEventArgs((uint)new_parent.Tag, (uint)(row.Tag as Node).Tag, -1, old_pos[Array.IndexOf(dragRows, row)]));
                }
                _tree.DropPosition.Node.IsExpanded = true;
            }
            else
            {
                Node parent = new_parent.Parent;
                Node next_node = new_parent;

                if (_tree.DropPosition.Position == NodePosition.After)
                    next_node = new_parent.NextNode;

                // next_node is the drop node for Before and the node after it for After. Example:
                // dropping After the child at 1 gives index 2. When next_node is not among
                // parent's children, as after the last child, index is -1.
                int index = parent.Nodes.IndexOf(next_node);

                // Rows are visited in reverse with the same index. If the receiver inserts each
                // one at index, the result keeps the selection order: with A and B at 2, B goes
                // in first and then A, giving A, B.
                for (int i = dragRows.Length - 1; i >= 0; --i)
                {
                    TreeNodeAdv row = dragRows[i];
                    Node theNode = row.Tag as Node;

                    if(index == -1)
                        NodeParentChanged(this, new ParentChangeEventArgs((uint)parent.Tag, (uint)theNode.Tag, -1, old_pos[i]));
                    else
                        NodeParentChanged(this, new ParentChangeEventArgs((uint)parent.Tag, (uint)theNode.Tag, index, old_pos[i]));
                }
            }

            _tree.EndUpdate();
        }

        /// <summary>
        /// Parent tag changed event.
        /// </summary>
        public event EventHandler<ParentChangeEventArgs> NodeParentChanged;
    }
}
