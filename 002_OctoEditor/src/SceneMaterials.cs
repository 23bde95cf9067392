/*
 * Builds the panel from a slider docked on top and a grid filling the rest, sending the grid's row
 * selection to SceneAttributes, which must already exist on Editor.Instance.
 */
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The Materials panel: the slider picks one of the selected node's materials, and the grid
    /// shows that material's attributes.
    /// </summary>
    public class SceneMaterials : DockContent
    {
        /// <summary>
        /// With Maximum 0 the slider has only position 0 until its range is raised.
        /// </summary>
        public TrackBar materialSlider;
        public TabbedPropertyGrid materialsPropertyGrid;

        public SceneMaterials()
        {
            this.InitializeComponent();
            this.materialsPropertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(Editor.Instance.SceneAttributes.OnPropertyGridItemChanged);
        }

        private void InitializeComponent()
        {
            this.materialSlider = new TrackBar();
            this.materialsPropertyGrid = new TabbedPropertyGrid();
            this.SuspendLayout();
            // 
            // materialSlider
            // 
            this.materialSlider.Dock = DockStyle.Top;
            this.materialSlider.Maximum = 0;
            this.materialSlider.Name = "materialSlider";
            this.materialSlider.TabIndex = 0;
            // 
            // materialsPropertyGrid
            // 
            this.materialsPropertyGrid.AllowDrop = true;
            this.materialsPropertyGrid.Dock = DockStyle.Fill;
            this.materialsPropertyGrid.Name = "materialsPropertyGrid";
            this.materialsPropertyGrid.PropertySort = PropertySort.Categorized;
            this.materialsPropertyGrid.TabIndex = 1;
            // 
            // SceneMaterials
            // 
            this.ClientSize = new System.Drawing.Size(272, 633);
            this.Controls.Add(this.materialsPropertyGrid);
            this.Controls.Add(this.materialSlider);
            this.Name = "SceneMaterials";
            this.Text = "Materials";
            this.ResumeLayout(false);
        }
    }
}
