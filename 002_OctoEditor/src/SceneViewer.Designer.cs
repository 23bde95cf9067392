using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Design;

using WeifenLuo.WinFormsUI.Docking;
using System.Data.Sql;
using Aga.Controls;
using Aga.Controls.Tree;

namespace OctoEditor
{
    public class SceneViewer : DockContent
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Panel panel1;

        public System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;

        public System.Windows.Forms.ToolStripMenuItem addAsChildToolStripMenuItem;

        public System.Windows.Forms.ContextMenuStrip rightClickContextMenuStrip1;

        public System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        public System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.TabControl currentLevels;

        //SUBLEVEL
        public System.Windows.Forms.ContextMenuStrip subLevelcontextMenuStrip;
        public System.Windows.Forms.ToolStripMenuItem openNewTabMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem addAsChildToolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem2;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        public SceneViewer()
        {
            this.InitializeComponent();
            this.currentLevels.SelectedIndexChanged += new EventHandler(currentLevels_SelectedIndexChanged);
        }
        void currentLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentLevels.SelectedIndex >= 0 && currentLevels.SelectedIndex < currentLevels.TabPages.Count)
            {
                TabPage te = this.currentLevels.TabPages[this.currentLevels.SelectedIndex];
                if(te != null)
                {
                    Editor.Instance.SwitchContext(te.Text);
                }
                Editor.Instance.GetPanel().Focus();
            }
        }
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }



        public Point ActualLocation()
        {
            return FindLocation(this);
        }

        private Point FindLocation(Control ctrl)
        {
            Point p = ctrl.Location;
            while (ctrl.Parent != null)
            {
                p.Offset(ctrl.Parent.Location);
                ctrl = ctrl.Parent;
            }
            p.Y += 30;
            p.X += 10;
            return p;
        }

        public string GetDroppedName(DragEventArgs e)
        {
            String[] nameList = (String[])e.Data.GetData(DataFormats.FileDrop);

            if (nameList != null && nameList.Length > 0)
            {
                return Editor.Instance.UserSettings.StripFullPath(nameList[0]);
            }
            return null;
        }

        //Custom Right Click
        public void ChangeContextMenu(eContextMenuType type)
        {
            if (type == eContextMenuType.Sublevel)
            {
                panel1.ContextMenuStrip = subLevelcontextMenuStrip;
                Editor.Instance.SceneTreeAdv.GetTreeView().ContextMenuStrip = subLevelcontextMenuStrip;
            }
            if (type == eContextMenuType.Default)
            {
                panel1.ContextMenuStrip = rightClickContextMenuStrip1;
                Editor.Instance.SceneTreeAdv.GetTreeView().ContextMenuStrip = rightClickContextMenuStrip1;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneViewer));
            this.panel1 = new System.Windows.Forms.Panel();
            this.rightClickContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAsChildToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.currentLevels = new System.Windows.Forms.TabControl();
            this.subLevelcontextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openNewTabMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.addToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addAsChildToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cloneToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tabMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightClickContextMenuStrip1.SuspendLayout();
            this.subLevelcontextMenuStrip.SuspendLayout();
            this.tabMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.ContextMenuStrip = this.rightClickContextMenuStrip1;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(448, 369);
            this.panel1.TabIndex = 2;
            this.panel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // rightClickContextMenuStrip1
            // 
            this.rightClickContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.addAsChildToolStripMenuItem,
            this.toolStripSeparator2,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.cloneToolStripMenuItem,
            this.toolStripSeparator1});
            this.rightClickContextMenuStrip1.Name = "rightClickContextMenuStrip1";
            this.rightClickContextMenuStrip1.Size = new System.Drawing.Size(153, 170);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addToolStripMenuItem.Text = "Add...";
            // 
            // addAsChildToolStripMenuItem
            // 
            this.addAsChildToolStripMenuItem.Name = "addAsChildToolStripMenuItem";
            this.addAsChildToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.addAsChildToolStripMenuItem.Text = "Add As Child...";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Enabled = true;
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Visible = true;
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // currentLevels
            // 
            this.currentLevels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.currentLevels.Location = new System.Drawing.Point(2, 3);
            this.currentLevels.Name = "currentLevels";
            this.currentLevels.SelectedIndex = 0;
            this.currentLevels.Size = new System.Drawing.Size(443, 64);
            this.currentLevels.TabIndex = 3;
            this.currentLevels.TabStop = false;
            // 
            // subLevelcontextMenuStrip
            // 
            this.subLevelcontextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openNewTabMenuItem,
            this.toolStripSeparator4,
            this.addToolStripMenuItem2,
            this.addAsChildToolStripMenuItem2,
            this.toolStripSeparator5,
            this.cutToolStripMenuItem2,
            this.copyToolStripMenuItem2,
            this.pasteToolStripMenuItem2,
            this.deleteToolStripMenuItem2,
            this.cloneToolStripMenuItem2,
            this.toolStripSeparator6});
            this.subLevelcontextMenuStrip.Name = "subLevelcontextMenuStrip";
            this.subLevelcontextMenuStrip.Size = new System.Drawing.Size(167, 198);
            // 
            // openNewTabMenuItem
            // 
            this.openNewTabMenuItem.Name = "openNewTabMenuItem";
            this.openNewTabMenuItem.Size = new System.Drawing.Size(166, 22);
            this.openNewTabMenuItem.Text = "Open in New Tab";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(163, 6);
            // 
            // addToolStripMenuItem2
            // 
            this.addToolStripMenuItem2.Name = "addToolStripMenuItem2";
            this.addToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.addToolStripMenuItem2.Text = "Add...";
            // 
            // addAsChildToolStripMenuItem2
            // 
            this.addAsChildToolStripMenuItem2.Name = "addAsChildToolStripMenuItem2";
            this.addAsChildToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.addAsChildToolStripMenuItem2.Text = "Add As Child...";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(163, 6);
            // 
            // cutToolStripMenuItem2
            // 
            this.cutToolStripMenuItem2.Enabled = true;
            this.cutToolStripMenuItem2.Name = "cutToolStripMenuItem2";
            this.cutToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.cutToolStripMenuItem2.Text = "Cut";
            this.cutToolStripMenuItem2.Visible = true;
            // 
            // copyToolStripMenuItem2
            // 
            this.copyToolStripMenuItem2.Name = "copyToolStripMenuItem2";
            this.copyToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.copyToolStripMenuItem2.Text = "Copy";
            // 
            // pasteToolStripMenuItem2
            // 
            this.pasteToolStripMenuItem2.Name = "pasteToolStripMenuItem2";
            this.pasteToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.pasteToolStripMenuItem2.Text = "Paste";
            // 
            // deleteToolStripMenuItem2
            // 
            this.deleteToolStripMenuItem2.Name = "deleteToolStripMenuItem2";
            this.deleteToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.deleteToolStripMenuItem2.Text = "Delete";
            // 
            // cloneToolStripMenuItem2
            // 
            this.cloneToolStripMenuItem2.Name = "cloneToolStripMenuItem2";
            this.cloneToolStripMenuItem2.Size = new System.Drawing.Size(166, 22);
            this.cloneToolStripMenuItem2.Text = "Clone";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
            // 
            // tabMenuStrip1
            // 
            this.tabMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeTabToolStripMenuItem});
            this.tabMenuStrip1.Name = "tabMenuStrip1";
            this.tabMenuStrip1.Size = new System.Drawing.Size(104, 26);
            // 
            // closeTabToolStripMenuItem
            // 
            this.closeTabToolStripMenuItem.Name = "closeTabToolStripMenuItem";
            this.closeTabToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.closeTabToolStripMenuItem.Text = "Close";
            // 
            // SceneViewer
            // 
            this.AllowEndUserDocking = false;
            this.ClientSize = new System.Drawing.Size(448, 393);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.currentLevels);
            this.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SceneViewer";
            this.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Text = "Scene Viewer";
            this.rightClickContextMenuStrip1.ResumeLayout(false);
            this.subLevelcontextMenuStrip.ResumeLayout(false);
            this.tabMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ToolStripMenuItem closeTabToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip tabMenuStrip1;

    }
}
