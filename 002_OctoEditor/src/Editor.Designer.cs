using System.Windows.Forms;

namespace OctoEditor
{
    partial class Editor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new MenuStripEx();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.openFileToolStripMenuItem = new ToolStripMenuItem();
            this.openTabMenuItem = new ToolStripMenuItem();
            this.openFileTabMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.submitToWorkshopToolStripMenuItem = new ToolStripMenuItem();
            this.refreshSceneTreeToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.makeInstanceToolStripMenuItem = new ToolStripMenuItem();
            this.moveNodeChildrenCenterToolStripMenuItem = new ToolStripMenuItem();
            this.moveNodeSceneOriginStripMenuItem = new ToolStripMenuItem();
            this.settingsToolStripMenuItem = new ToolStripMenuItem();
            this.controlsToolStripMenuItem = new ToolStripMenuItem();
            this.defaultToolStripMenuItem = new ToolStripMenuItem();
            this.useUnrealControlsToolStripMenuItem = new ToolStripMenuItem();
            this.triggersDebugModeToolStripMenuItem = new ToolStripMenuItem();
            this.logTriggerEventsToolStripMenuItem = new ToolStripMenuItem();
            this.keepObjectPositionToolStripMenuItem = new ToolStripMenuItem();
            this.highlightHoveredObjectsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip1 = new ToolStripEx();
            this.tool_Undo = new ToolStripButton();
            this.tool_Redo = new ToolStripButton();
            this.tool_Copy = new ToolStripButton();
            this.tool_Paste = new ToolStripButton();
            this.tool_Clone = new ToolStripButton();
            this.tool_NavBack = new ToolStripButton();
            this.tool_NavForward = new ToolStripButton();
            this.toolStripSelect = new ToolStripButton();
            this.toolStripTranslate = new ToolStripButton();
            this.toolStripRotate = new ToolStripButton();
            this.toolStripScale = new ToolStripButton();
            this.tool_Play = new ToolStripButton();
            this.mainSplit = new SplitContainer();
            this.rightSplit = new SplitContainer();
            this.centerSplit = new SplitContainer();
            this.bottomTabs = new TabControl();
            this.propertyTabs = new TabControl();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.rightSplit.Panel1.SuspendLayout();
            this.rightSplit.Panel2.SuspendLayout();
            this.rightSplit.SuspendLayout();
            this.centerSplit.Panel2.SuspendLayout();
            this.centerSplit.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openTabMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.submitToWorkshopToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newToolStripMenuItem.Text = "New";
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Text = "Save";
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.submitToWorkshopToolStripMenuItem.Name = "submitToWorkshopToolStripMenuItem";
            this.submitToWorkshopToolStripMenuItem.Text = "Submit to Workshop...";
            // 
            // openToolStripMenuItem: its first two items are fixed, the recent files follow
            // 
            this.openToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openFileToolStripMenuItem,
            new ToolStripSeparator()});
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "Open";
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Text = "Open...";
            // 
            // openTabMenuItem
            // 
            this.openTabMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openFileTabMenuItem,
            new ToolStripSeparator()});
            this.openTabMenuItem.Name = "openTabMenuItem";
            this.openTabMenuItem.Text = "Open in New Tab";
            this.openFileTabMenuItem.Name = "openFileTabMenuItem";
            this.openFileTabMenuItem.Text = "Open...";
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.refreshSceneTreeToolStripMenuItem,
            this.makeInstanceToolStripMenuItem,
            this.moveNodeChildrenCenterToolStripMenuItem,
            this.moveNodeSceneOriginStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "Edit";
            this.refreshSceneTreeToolStripMenuItem.Name = "refreshSceneTreeToolStripMenuItem";
            this.refreshSceneTreeToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.refreshSceneTreeToolStripMenuItem.Text = "Refresh Scene Tree";
            this.makeInstanceToolStripMenuItem.Name = "makeInstanceToolStripMenuItem";
            this.makeInstanceToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+D";
            this.makeInstanceToolStripMenuItem.Text = "Make Instance";
            this.moveNodeChildrenCenterToolStripMenuItem.Name = "moveNodeChildrenCenterToolStripMenuItem";
            this.moveNodeChildrenCenterToolStripMenuItem.ShortcutKeyDisplayString = "Ctrl+G";
            this.moveNodeChildrenCenterToolStripMenuItem.Text = "Move Node To Children's Center";
            this.moveNodeSceneOriginStripMenuItem.Name = "moveNodeSceneOriginStripMenuItem";
            this.moveNodeSceneOriginStripMenuItem.ShortcutKeyDisplayString = "Ctrl+H";
            this.moveNodeSceneOriginStripMenuItem.Text = "Move Node To Scene Origin";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.controlsToolStripMenuItem,
            this.triggersDebugModeToolStripMenuItem,
            this.logTriggerEventsToolStripMenuItem,
            this.keepObjectPositionToolStripMenuItem,
            this.highlightHoveredObjectsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Text = "Settings";
            this.controlsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.useUnrealControlsToolStripMenuItem});
            this.controlsToolStripMenuItem.Name = "controlsToolStripMenuItem";
            this.controlsToolStripMenuItem.Text = "Camera Controls";
            this.defaultToolStripMenuItem.Checked = true;
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Text = "Default";
            this.useUnrealControlsToolStripMenuItem.Name = "useUnrealControlsToolStripMenuItem";
            this.useUnrealControlsToolStripMenuItem.Text = "Unreal";
            this.triggersDebugModeToolStripMenuItem.CheckOnClick = true;
            this.triggersDebugModeToolStripMenuItem.Name = "triggersDebugModeToolStripMenuItem";
            this.triggersDebugModeToolStripMenuItem.Text = "Triggers Debug Mode";
            this.logTriggerEventsToolStripMenuItem.CheckOnClick = true;
            this.logTriggerEventsToolStripMenuItem.Name = "logTriggerEventsToolStripMenuItem";
            this.logTriggerEventsToolStripMenuItem.Text = "Log Trigger Events";
            this.keepObjectPositionToolStripMenuItem.CheckOnClick = true;
            this.keepObjectPositionToolStripMenuItem.Name = "keepObjectPositionToolStripMenuItem";
            this.keepObjectPositionToolStripMenuItem.Text = "Keep Object Position";
            this.highlightHoveredObjectsToolStripMenuItem.CheckOnClick = true;
            this.highlightHoveredObjectsToolStripMenuItem.Name = "highlightHoveredObjectsToolStripMenuItem";
            this.highlightHoveredObjectsToolStripMenuItem.Text = "Highlight Hovered Objects";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tool_Undo,
            this.tool_Redo,
            new ToolStripSeparator(),
            this.tool_Copy,
            this.tool_Paste,
            this.tool_Clone,
            new ToolStripSeparator(),
            this.tool_NavBack,
            this.tool_NavForward,
            new ToolStripSeparator(),
            this.toolStripSelect,
            this.toolStripTranslate,
            this.toolStripRotate,
            this.toolStripScale,
            new ToolStripSeparator(),
            this.tool_Play});
            this.toolStrip1.Name = "toolStrip1";
            this.tool_Undo.Enabled = false;
            this.tool_Undo.Name = "tool_Undo";
            this.tool_Undo.Text = "Undo";
            this.tool_Redo.Enabled = false;
            this.tool_Redo.Name = "tool_Redo";
            this.tool_Redo.Text = "Redo";
            this.tool_Copy.Name = "tool_Copy";
            this.tool_Copy.Text = "Copy";
            this.tool_Paste.Name = "tool_Paste";
            this.tool_Paste.Text = "Paste";
            this.tool_Clone.Name = "tool_Clone";
            this.tool_Clone.Text = "Clone";
            this.tool_NavBack.Enabled = false;
            this.tool_NavBack.Name = "tool_NavBack";
            this.tool_NavBack.Text = "Back";
            this.tool_NavForward.Enabled = false;
            this.tool_NavForward.Name = "tool_NavForward";
            this.tool_NavForward.Text = "Forward";
            this.toolStripSelect.Checked = true;
            this.toolStripSelect.Name = "toolStripSelect";
            this.toolStripSelect.Text = "Select";
            this.toolStripTranslate.Name = "toolStripTranslate";
            this.toolStripTranslate.Text = "Translate";
            this.toolStripRotate.Name = "toolStripRotate";
            this.toolStripRotate.Text = "Rotate";
            this.toolStripScale.Name = "toolStripScale";
            this.toolStripScale.Text = "Scale";
            this.tool_Play.Name = "tool_Play";
            this.tool_Play.Text = "Play";
            // 
            // mainSplit: the scene tree on the left, the rest on the right
            // 
            this.mainSplit.Dock = DockStyle.Fill;
            this.mainSplit.Name = "mainSplit";
            this.mainSplit.Panel2.Controls.Add(this.rightSplit);
            this.mainSplit.Size = new System.Drawing.Size(1180, 670);
            this.mainSplit.SplitterDistance = 260;
            // 
            // rightSplit: the scene view and bottom panels, then the property grids
            // 
            this.rightSplit.Dock = DockStyle.Fill;
            this.rightSplit.FixedPanel = FixedPanel.Panel2;
            this.rightSplit.Name = "rightSplit";
            this.rightSplit.Panel1.Controls.Add(this.centerSplit);
            this.rightSplit.Panel2.Controls.Add(this.propertyTabs);
            this.rightSplit.Size = new System.Drawing.Size(916, 670);
            this.rightSplit.SplitterDistance = 600;
            // 
            // centerSplit: the scene view above the notes, to-do and asset library
            // 
            this.centerSplit.Dock = DockStyle.Fill;
            this.centerSplit.FixedPanel = FixedPanel.Panel2;
            this.centerSplit.Name = "centerSplit";
            this.centerSplit.Orientation = Orientation.Horizontal;
            this.centerSplit.Panel2.Controls.Add(this.bottomTabs);
            this.centerSplit.Size = new System.Drawing.Size(600, 670);
            this.centerSplit.SplitterDistance = 460;
            this.bottomTabs.Dock = DockStyle.Fill;
            this.bottomTabs.Name = "bottomTabs";
            this.propertyTabs.Dock = DockStyle.Fill;
            this.propertyTabs.Name = "propertyTabs";
            // 
            // Editor
            // 
            this.ClientSize = new System.Drawing.Size(1180, 720);
            this.Controls.Add(this.mainSplit);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Editor";
            this.Text = "Editor";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.rightSplit.Panel1.ResumeLayout(false);
            this.rightSplit.Panel2.ResumeLayout(false);
            this.rightSplit.ResumeLayout(false);
            this.centerSplit.Panel2.ResumeLayout(false);
            this.centerSplit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MenuStripEx menuStrip1;
        private ToolStripEx toolStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem controlsToolStripMenuItem;
        private SplitContainer mainSplit;
        private SplitContainer rightSplit;
        private SplitContainer centerSplit;
        private TabControl bottomTabs;
        private TabControl propertyTabs;
        public ToolStripMenuItem newToolStripMenuItem;
        public ToolStripMenuItem saveToolStripMenuItem;
        public ToolStripMenuItem saveAsToolStripMenuItem;
        public ToolStripMenuItem refreshSceneTreeToolStripMenuItem;
        public ToolStripMenuItem openToolStripMenuItem;
        public ToolStripMenuItem openFileToolStripMenuItem;
        public ToolStripMenuItem openTabMenuItem;
        public ToolStripMenuItem openFileTabMenuItem;
        public ToolStripMenuItem makeInstanceToolStripMenuItem;
        public ToolStripMenuItem moveNodeChildrenCenterToolStripMenuItem;
        public ToolStripMenuItem moveNodeSceneOriginStripMenuItem;
        public ToolStripMenuItem defaultToolStripMenuItem;
        public ToolStripMenuItem useUnrealControlsToolStripMenuItem;
        public ToolStripMenuItem triggersDebugModeToolStripMenuItem;
        public ToolStripMenuItem logTriggerEventsToolStripMenuItem;
        public ToolStripMenuItem keepObjectPositionToolStripMenuItem;
        public ToolStripMenuItem highlightHoveredObjectsToolStripMenuItem;
        public ToolStripButton tool_Undo;
        public ToolStripButton tool_Redo;
        public ToolStripButton tool_Copy;
        public ToolStripButton tool_Paste;
        public ToolStripButton tool_Clone;
        public ToolStripButton tool_NavBack;
        public ToolStripButton tool_NavForward;
        public ToolStripButton toolStripSelect;
        public ToolStripButton toolStripTranslate;
        public ToolStripButton toolStripRotate;
        public ToolStripButton toolStripScale;
        public ToolStripButton tool_Play;
        public ToolStripMenuItem submitToWorkshopToolStripMenuItem;
    }
}
