/*
 * Builds the panel from a top-docked list box with a one-item Remove menu and a grid filling the
 * rest, then routes the grid's row selection to SceneAttributes, which must already exist on
 * Editor.Instance.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The Animators panel: the list names the selected node's animators, the grid shows the one
    /// picked, and the list's menu removes it.
    /// </summary>
    public class SceneAnimators : DockContent
    {
        public ListBox animatorListBox;
        public TabbedPropertyGrid animatorPropertyGrid;
        public ContextMenuStrip animatorContextMenuStrip;
        public ToolStripMenuItem removeAnimatorMenuItem;

        public SceneAnimators()
        {
            this.InitializeComponent();
            this.animatorPropertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(Editor.Instance.SceneAttributes.OnPropertyGridItemChanged);
        }

        /// <summary>
        /// The grid is added before the list so the top-docked list claims its strip first and the
        /// grid fills only what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.animatorListBox = new ListBox();
            this.animatorPropertyGrid = new TabbedPropertyGrid();
            this.animatorContextMenuStrip = new ContextMenuStrip();
            this.removeAnimatorMenuItem = new ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // animatorContextMenuStrip
            // 
            this.animatorContextMenuStrip.Items.Add(this.removeAnimatorMenuItem);
            this.removeAnimatorMenuItem.Name = "removeAnimatorMenuItem";
            this.removeAnimatorMenuItem.Text = "Remove";
            // 
            // animatorListBox
            // 
            this.animatorListBox.ContextMenuStrip = this.animatorContextMenuStrip;
            this.animatorListBox.Dock = DockStyle.Top;
            this.animatorListBox.Height = 100;
            this.animatorListBox.Name = "animatorListBox";
            this.animatorListBox.TabIndex = 0;
            // 
            // animatorPropertyGrid
            // 
            this.animatorPropertyGrid.AllowDrop = true;
            this.animatorPropertyGrid.Dock = DockStyle.Fill;
            this.animatorPropertyGrid.Name = "animatorPropertyGrid";
            this.animatorPropertyGrid.PropertySort = PropertySort.Categorized;
            this.animatorPropertyGrid.TabIndex = 1;
            // 
            // SceneAnimators
            // 
            this.ClientSize = new System.Drawing.Size(272, 633);
            this.Controls.Add(this.animatorPropertyGrid);
            this.Controls.Add(this.animatorListBox);
            this.Name = "SceneAnimators";
            this.Text = "Animators";
            this.ResumeLayout(false);
        }
    }
}
