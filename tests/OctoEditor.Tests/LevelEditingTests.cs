/*
 * End-to-end tests of level editing through the editor's menu handlers, tool buttons, attribute
 * grid and scene tree. Every test starts from Open, which runs a fresh editor in a temporary copy
 * of the example game folder and loads Example.irr, whose tree is Sun, Crate holding Handle, and
 * Annex. Edits go through EditorFixture.Edit, so each one is recorded as an undo step and marks
 * the level unsaved. Save questions go through OEditor.AskSave, and the settings file sits beside
 * the executable, so it outlives any one test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree;
using irr.scene;
using OctoEditor;
using Xunit;

public unsafe class LevelEditingTests
{
    private const string Level = "levels/Example.irr";

    /// <summary>
    /// EditorFixture.Start makes AskSave throw, so a test that does not set AskSave fails on any
    /// question about saving.
    /// </summary>
    private static Editor Open()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Level, false);
        return editor;
    }

    [Fact]
    public void NewGivesAnEmptyUnsavedLevel()
    {
        var editor = Open();

        // After New, the context and its tab are both expected to be called UnsavedLevel2, and the
        // root is expected to have no children.
        Module1.OnLevelNew(editor.newToolStripMenuItem, EventArgs.Empty);

        Assert.Equal("UnsavedLevel2", editor.ActiveContext.ContextName);
        Assert.Equal("UnsavedLevel2", editor.SceneViewer.currentLevels.SelectedTab.Text);
        Assert.Empty(SceneGraph.Children(OEditor.GetRootSceneNode()));
    }

    [Fact]
    public void OpeningALevelShowsItsNodesAndRecordsItAsRecent()
    {
        var editor = Open();

        // Root children come in file order, with Crate's child Handle in brackets.
        Assert.Equal("Sun,Crate(Handle),Annex", EditorFixture.TreeText());
        Assert.Equal(Level, editor.SceneViewer.currentLevels.SelectedTab.Text);
        Assert.EndsWith(" - " + Level, editor.Text);
        // The newest recent file is expected at drop-down index 2 in both the Open menu and the
        // Open-in-tab menu.
        Assert.Equal(Level, editor.openToolStripMenuItem.DropDownItems[2].Text);
        Assert.Equal(Level, editor.openTabMenuItem.DropDownItems[2].Text);
        // The file sits beside the executable, not in the temporary folder, so the recent list
        // persists across tests.
        string settings = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "OctodadEditorSettings.config");
        Assert.Contains(Level, File.ReadAllText(settings));
    }

    [Fact]
    public void RecentItemsOpenInANewTabOrSwitchToTheOpenOne()
    {
        var editor = Open();
        // The sender here is the form itself rather than the menu item.
        Module1.OnLevelNew(editor, EventArgs.Empty);

        // Opening the recent level from the tab menu adds a second context and makes it active.
        editor.openTabMenuItem.DropDownItems[2].PerformClick();
        Assert.Equal(2, editor.SceneContexts.Count);
        Assert.Equal(Level, editor.ActiveContext.ContextName);

        // The count staying at 2 shows that opening a level already in a tab switches to that tab
        // rather than adding a third.
        editor.SwitchContext(editor.SceneContexts[0].ContextName);
        editor.openToolStripMenuItem.DropDownItems[2].PerformClick();
        Assert.Equal(2, editor.SceneContexts.Count);
        Assert.Equal(Level, editor.ActiveContext.ContextName);
    }

    [Fact]
    public void EditingAttributesChangesTheNodeAndUndoesStepByStep()
    {
        var editor = Open();
        var crate = EditorFixture.Find("Crate");
        // Selection is by the node's engine address, and it fills the Attributes grid.
        OSceneTree.Select((uint)crate);
        Assert.Equal("Crate", editor.ActiveContext.propAttribute["Name"].Value);

        // Three separate undo steps: the name, the position parsed from "1, 2, 3" (so Y is 2), and
        // the Grabbable flag.
        EditorFixture.Edit("Name", "Box");
        EditorFixture.Edit("Position", "1, 2, 3");
        EditorFixture.Edit("Grabbable", false);

        Assert.Equal("Sun,Box(Handle),Annex", EditorFixture.TreeText());
        Assert.Equal(2f, ((float*)Module1.SceneNodeGetPosition(crate))[1]);
        Assert.Equal(false, editor.ActiveContext.propAttribute["Grabbable"].Value);
        // A changed level's tab gets a trailing "*".
        Assert.Equal(Level + "*", editor.SceneViewer.currentLevels.SelectedTab.Text);

        // Two undos take back Grabbable and then Position, so X returns to the file's 10 while the
        // rename to Box stays. A redo puts X back to 1.
        editor.tool_Undo.PerformClick();
        editor.tool_Undo.PerformClick();
        Assert.Equal(10f, ((float*)Module1.SceneNodeGetPosition(crate))[0]);
        Assert.Equal("Box", SceneGraph.Name(crate));
        editor.tool_Redo.PerformClick();
        Assert.Equal(1f, ((float*)Module1.SceneNodeGetPosition(crate))[0]);
    }

    [Fact]
    public void SavedLevelsReopenToTheSameTreeAndValues()
    {
        var editor = Open();
        OSceneTree.Select((uint)EditorFixture.Find("Handle"));
        EditorFixture.Edit("Visible", true);
        EditorFixture.Edit("Id", 7);

        // Save As with the dialog's answer: the new name, then Save.
        editor.ActiveContext.ContextName = "levels/ExampleCopy.irr";
        // Saving under the changed ContextName writes the new file, and the tab and title follow
        // the new name.
        Module1.OnLevelSave(editor.saveToolStripMenuItem, EventArgs.Empty);
        Assert.Equal("levels/ExampleCopy.irr", editor.SceneViewer.currentLevels.SelectedTab.Text);
        Assert.EndsWith(" - levels/ExampleCopy.irr", editor.Text);
        // New and then a reload from disk make the checks read the saved file, not the scene in
        // memory.
        Module1.OnLevelNew(editor, EventArgs.Empty);
        OEditor.LoadContextPath("levels/ExampleCopy.irr", false);

        Assert.Equal("Sun,Crate(Handle),Annex", EditorFixture.TreeText());
        var handle = EditorFixture.Find("Handle");
        Assert.True(Module1.SceneNodeIsVisible(handle));
        Assert.Equal(7, Module1.SceneNodeGetId(handle));
        // Handle's Y is never edited here, so 2 shows that untouched values survive the save as
        // well.
        Assert.Equal(2f, ((float*)Module1.SceneNodeGetPosition(handle))[1]);
    }

    [Fact]
    public void CheckLevelSaveAsksOnlyForUnsavedLevelsAndTellsCancel()
    {
        var editor = Open();
        string asked = null;
        // The level is unmodified, so no question is asked. After the rename, Cancel makes
        // CheckLevelSave return true, No returns false without saving (the file still says Sun),
        // and Yes returns false after saving (Moon).
        OEditor.AskSave = name => { asked = name; return DialogResult.Cancel; };
        Assert.False(OEditor.CheckLevelSave());
        Assert.Null(asked);

        OSceneTree.Select((uint)EditorFixture.Find("Sun"));
        EditorFixture.Edit("Name", "Moon");
        Assert.True(OEditor.CheckLevelSave());
        Assert.Equal(Level, asked);

        OEditor.AskSave = name => DialogResult.No;
        Assert.False(OEditor.CheckLevelSave());
        Assert.Contains("Sun", File.ReadAllText(editor.ActiveContext.CurrentFilePath));

        OEditor.AskSave = name => DialogResult.Yes;
        Assert.False(OEditor.CheckLevelSave());
        Assert.Contains("Moon", File.ReadAllText(editor.ActiveContext.CurrentFilePath));
    }

    [Fact]
    public void ClosingATabAsksForAnUnsavedLevelAndTheLastLeavesANewLevel()
    {
        var editor = Open();
        Module1.OnLevelNew(editor, EventArgs.Empty);
        // Two tabs: the new level and Example.irr, reopened from the recent menu. The rename makes
        // Example.irr unsaved.
        editor.openTabMenuItem.DropDownItems[2].PerformClick();
        OSceneTree.Select((uint)EditorFixture.Find("Sun"));
        EditorFixture.Edit("Name", "Moon");

        OEditor.AskSave = name => DialogResult.Cancel;
        // Cancel keeps both tabs, and No closes the active one unsaved. Closing the last one
        // leaves a fresh UnsavedLevel context, so there is never no context.
        Module1.OnCloseContext(editor, EventArgs.Empty);
        Assert.Equal(2, editor.SceneViewer.currentLevels.TabPages.Count);

        OEditor.AskSave = name => DialogResult.No;
        Module1.OnCloseContext(editor, EventArgs.Empty);
        Assert.Single(editor.SceneContexts);
        Assert.Single(editor.SceneViewer.currentLevels.TabPages.Cast<TabPage>());

        Module1.OnCloseContext(editor, EventArgs.Empty);
        Assert.Single(editor.SceneContexts);
        Assert.StartsWith("UnsavedLevel", editor.ActiveContext.ContextName);
    }

    [Fact]
    public void EachTabKeepsItsOwnSceneNotesAndHistory()
    {
        var editor = Open();
        // Notes, a checked to-do row and an unsaved rename, all held by the level's context.
        editor.SceneNotes.richTextBox1.Text = "level notes";
        editor.SceneToDo.dataGridView1.Rows.Add(true, "light the crate");
        OSceneTree.Select((uint)EditorFixture.Find("Sun"));
        EditorFixture.Edit("Name", "Moon");
        var level = editor.ActiveContext;

        // The new context becomes active, with empty panels, an empty tree and no undo history.
        var other = OEditor.CreateContext(eContext.Level);
        Assert.Equal("", editor.SceneNotes.richTextBox1.Text);
        Assert.Equal("", editor.SceneToDo.DataGridToString());
        Assert.Equal("", EditorFixture.TreeText());
        Assert.False(editor.tool_Undo.Enabled);

        editor.SwitchContext(level.ContextName);
        Assert.Equal("level notes", editor.SceneNotes.richTextBox1.Text);
        // A checked row is written as 1, with a tab before its text.
        Assert.Equal("1\tlight the crate", editor.SceneToDo.DataGridToString());
        Assert.Equal("Moon,Crate(Handle),Annex", EditorFixture.TreeText());
        Assert.True(editor.tool_Undo.Enabled);
        Assert.EndsWith(Level + "*", editor.Text);
    }

    [Fact]
    public void DeletingTheSelectionIsOneUndoStep()
    {
        var editor = Open();
        var tree = OSceneTree.GetSceneTree();
        OSceneTree.Select((uint)EditorFixture.Find("Sun"));
        // The tree node of Crate (root child 1) is selected on top of Sun, so both are in the
        // selection.
        tree.FindNodeByTag(OSceneTree.GetRootTreeViewNode().Nodes[1]).IsSelected = true;

        // The delete takes Sun and Crate, with Handle under it, and leaves nothing selected and an
        // empty grid. One undo restores all three and empties the history.
        editor.SceneViewer.deleteToolStripMenuItem.PerformClick();
        Assert.Equal("Annex", EditorFixture.TreeText());
        Assert.Equal(0u, editor.ActiveContext.SelectedNode);
        Assert.Empty(editor.ActiveContext.propAttribute);

        editor.tool_Undo.PerformClick();
        Assert.Equal("Sun,Crate(Handle),Annex", EditorFixture.TreeText());
        Assert.False(editor.tool_Undo.Enabled);
    }

    /// <summary>Drags the tree's rows to the given row, at a fraction of its height, as the user drops them.</summary>
    private static void Drop(TreeViewAdv tree, int to, double at, params int[] from)
    {
        // Reads the tree's non-public row height by reflection and aims at x 40 in row to, at the
        // fraction at of its height. The dragged rows are root children picked by row minus 1,
        // because row 0 is the root. Drag-over then drop are raised, in that order.
        int height = (int)typeof(TreeViewAdv).GetProperty("RowHeight", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tree);
        Point point = tree.PointToScreen(new Point(40, to * height + (int)(at * height)));
        var e = new DragEventArgs(new DataObject(from.Select(row => tree.Root.Children[0].Children[row - 1]).ToArray()), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.None);
        foreach (string name in new[] { "OnDragOver", "OnDragDrop" })
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { e });
    }

    [Fact]
    public void DroppingANodeOnOrBetweenNodesMovesItThere()
    {
        var editor = Open();
        var tree = OSceneTree.GetSceneTree();

        // The rows: the root, Sun, Crate, Annex.
        Drop(tree, 1, 0.5, 2);
        Assert.Equal("Sun(Crate(Handle)),Annex", EditorFixture.TreeText());
        editor.tool_Undo.PerformClick();
        Assert.Equal("Sun,Crate(Handle),Annex", EditorFixture.TreeText());

        Drop(tree, 3, 0.1, 1);
        Assert.Equal("Crate(Handle),Sun,Annex", EditorFixture.TreeText());
        editor.tool_Undo.PerformClick();
        Assert.Equal("Sun,Crate(Handle),Annex", EditorFixture.TreeText());

        // Sun and Annex together onto Crate: each is reported with its own old position.
        var oldPositions = new System.Collections.Generic.List<int>();
        // Sun was child 0 and Annex child 2, and each drop reports its own old index.
        editor.SceneTreeAdv.NodeParentChanged += (sender, e) => oldPositions.Add(e.OldPosition);
        Drop(tree, 2, 0.5, 1, 3);
        Assert.Equal("Crate(Handle,Sun,Annex)", EditorFixture.TreeText());
        Assert.Equal(new[] { 0, 2 }, oldPositions);
    }

    [Fact]
    public void HistoryGoToIdAndCollapse()
    {
        var editor = Open();
        var sun = EditorFixture.Find("Sun");
        Assert.False(editor.tool_NavBack.Enabled);

        // Id 3 is expected to find Handle. That jump followed by the selection of Sun leaves one
        // step back.
        editor.SceneTreeAdv.textBox1.Text = "3";
        editor.SceneTreeAdv.gotoIDButton.PerformClick();
        Assert.Equal((uint)EditorFixture.Find("Handle"), editor.ActiveContext.SelectedNode);
        OSceneTree.Select((uint)sun);

        editor.tool_NavBack.PerformClick();
        Assert.Equal((uint)EditorFixture.Find("Handle"), editor.ActiveContext.SelectedNode);
        // Back is disabled after one step, and Forward after one step the other way.
        Assert.False(editor.tool_NavBack.Enabled);
        editor.tool_NavForward.PerformClick();
        Assert.Equal((uint)sun, editor.ActiveContext.SelectedNode);
        Assert.False(editor.tool_NavForward.Enabled);

        // Collapse keeps the root expanded but folds Crate (root child 1).
        editor.SceneTreeAdv.collapseButton.PerformClick();
        var tree = OSceneTree.GetSceneTree();
        Assert.True(tree.FindNodeByTag(OSceneTree.GetRootTreeViewNode()).IsExpanded);
        Assert.False(tree.FindNodeByTag(OSceneTree.GetRootTreeViewNode().Nodes[1]).IsExpanded);
    }

    [Fact]
    public void SettingsAndRecentFilesSurviveRestarts()
    {
        // Deleting the settings file makes the run start from defaults. The Unreal controls
        // choice, the recent list and the triggers debug mode flag must then come back in editors
        // started afterwards.
        File.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "OctodadEditorSettings.config"));
        var editor = Open();
        editor.useUnrealControlsToolStripMenuItem.PerformClick();

        OEditor.Start();
        var restarted = OEditor.Start();
        Assert.True(restarted.useUnrealControlsToolStripMenuItem.Checked);
        Assert.False(restarted.defaultToolStripMenuItem.Checked);
        Assert.Equal(Level, restarted.openToolStripMenuItem.DropDownItems[2].Text);

        restarted.triggersDebugModeToolStripMenuItem.PerformClick();
        Assert.True(OEditor.Start().triggersDebugModeToolStripMenuItem.Checked);
    }
}
