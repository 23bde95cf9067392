using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    public class SceneAttributes : DockContent
    {
        private System.ComponentModel.IContainer components;
        public TabbedPropertyGrid sceneNodePropertyGrid;

        public SceneAttributes()
        {
            this.InitializeComponent();
            this.sceneNodePropertyGrid.SelectedGridItemChanged += new SelectedGridItemChangedEventHandler(OnPropertyGridItemChanged);
        }

        //function to detect when a row is selected
        public void OnPropertyGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            CustomClass cc = Editor.Instance.ActiveContext.propAttribute;
            if (sender == Editor.Instance.SceneAttributes.sceneNodePropertyGrid)
                cc = Editor.Instance.ActiveContext.propAttribute;
            if (sender == Editor.Instance.SceneMaterials.materialsPropertyGrid)
                cc = Editor.Instance.ActiveContext.propMaterial;
            if (sender == Editor.Instance.SceneAnimators.animatorPropertyGrid)
                cc = Editor.Instance.ActiveContext.propAnimator;
            int selectedIndex = -1;
            for (int i = 0; i < cc.Count; i++)
            {
                if (cc[i].Name == e.NewSelection.Label)
                    selectedIndex = i;
            }
            if (selectedIndex != -1)
            {
                if (sender == Editor.Instance.SceneAttributes.sceneNodePropertyGrid)
                    Editor.Instance.ActiveContext.propAttribute.SelectedIndex = selectedIndex;
                if (sender == Editor.Instance.SceneMaterials.materialsPropertyGrid)
                    Editor.Instance.ActiveContext.propMaterial.SelectedIndex = selectedIndex;
                if (sender == Editor.Instance.SceneAnimators.animatorPropertyGrid)
                    Editor.Instance.ActiveContext.propAnimator.SelectedIndex = selectedIndex;
            }
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneAttributes));
            this.sceneNodePropertyGrid = new TabbedPropertyGrid();
            this.SuspendLayout();
			
            // sceneNodePropertyGrid
            // 
            this.sceneNodePropertyGrid.AllowDrop = true;
            this.sceneNodePropertyGrid.DescriptionAreaHeight = 60;
            this.sceneNodePropertyGrid.DescriptionAreaLineCount = 4;
            this.sceneNodePropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sceneNodePropertyGrid.Location = new System.Drawing.Point(0, 0);
            this.sceneNodePropertyGrid.Name = "sceneNodePropertyGrid";
            this.sceneNodePropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.sceneNodePropertyGrid.Size = new System.Drawing.Size(272, 633);
            this.sceneNodePropertyGrid.TabIndex = 2;
            // 
            // SceneAttributes
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 633);
            this.Controls.Add(this.sceneNodePropertyGrid);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "SceneAttributes";
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Text = "Attributes";
			
            this.ResumeLayout(false);
        }
        #endregion
    }
}
