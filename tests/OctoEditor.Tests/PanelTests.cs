/*
 * Tests of the side panels: materials, animators, the Attributes grid's keys, files dropped on the
 * grid, and the asset settings. Each editor test opens Example.irr with Crate selected. Protected
 * WinForms handlers are invoked by reflection to stand in for real key presses and drops. Edits,
 * undo and saving go through the same editor paths as in the level editing tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OctoEditor;
using Xunit;

public unsafe class PanelTests
{
    private const string Level = "levels/Example.irr";

    /// <summary>
    /// The Crate node is looked up by name after the load, since reloading makes new nodes.
    /// </summary>
    private static Editor OpenAtCrate()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Level, false);
        OSceneTree.Select((uint)EditorFixture.Find("Crate"));
        return editor;
    }

    /// <summary>
    /// Gives the Attributes grid a key as the user's key press reaches it: Tab through the grid's
    /// own key handling, any other key through the main form's.
    /// </summary>
    private static void Press(Editor editor, Keys key)
    {
        // The grid is focused first, as it would be for a real key press. Only the key value
        // matters; the message is left empty.
        TabbedPropertyGrid grid = editor.SceneAttributes.sceneNodePropertyGrid;
        grid.Focus();
        var message = new Message();
        if ((key & Keys.KeyCode) == Keys.Tab)
            typeof(TabbedPropertyGrid).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { message, key });
        else
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(key) });
    }

    /// <summary>
    /// Climbs to the grid's root item, then searches the rows one level below each category by
    /// label. First throws if there is no such row.
    /// </summary>
    private static void SelectRow(Editor editor, string name)
    {
        TabbedPropertyGrid grid = editor.SceneAttributes.sceneNodePropertyGrid;
        GridItem root = grid.SelectedGridItem;
        while (root.Parent != null)
            root = root.Parent;
        grid.SelectedGridItem = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).First(i => i.Label == name);
    }

    [Fact]
    public void TheSliderPicksAMaterialWhoseEditsAreSaved()
    {
        var editor = OpenAtCrate();
        // A slider maximum of 1 means the crate has materials 0 and 1. Picking 1 shows its Diffuse
        // as ff808080. The edit is then saved, and the level is reloaded and Crate reselected, so
        // the green value is read from the file.
        Assert.Equal(1, editor.SceneMaterials.materialSlider.Maximum);

        editor.SceneMaterials.materialSlider.Value = 1;
        Assert.Equal("ff808080", editor.ActiveContext.propMaterial["Diffuse"].Value);
        editor.ActiveContext.propMaterial.GetProperties().Find("Diffuse", false).SetValue(null, "ff00ff00");
        Module1.OnLevelSave(editor.saveToolStripMenuItem, EventArgs.Empty);
        OEditor.LoadContextPath(Level, false);
        OSceneTree.Select((uint)EditorFixture.Find("Crate"));

        Assert.Equal("ff00ff00", editor.ActiveContext.propMaterial["Diffuse"].Value);
    }

    [Fact]
    public void RemovingTheLastAnimatorSelectsTheOneBeforeAndUndoBringsItBack()
    {
        var editor = OpenAtCrate();
        ListBox list = editor.SceneAnimators.animatorListBox;
        // Removing the last animator, index 1, selects the one before it. Undo restores both in
        // their old order.
        Assert.Equal(new[] { "rotation", "flyStraight" }, list.Items.Cast<string>());

        list.SelectedIndex = 1;
        Assert.Equal("flyStraight", editor.ActiveContext.propAnimator["Type"].Value);
        editor.SceneAnimators.removeAnimatorMenuItem.PerformClick();
        Assert.Equal(new[] { "rotation" }, list.Items.Cast<string>());
        Assert.Equal("rotation", editor.ActiveContext.propAnimator["Type"].Value);

        editor.tool_Undo.PerformClick();
        Assert.Equal(new[] { "rotation", "flyStraight" }, list.Items.Cast<string>());
    }

    [Fact]
    public void RemovingAnAnimatorKeepsItsIndex()
    {
        var editor = OpenAtCrate();
        // After removing index 0 the selection stays at 0, which now holds flyStraight.
        editor.SceneAnimators.animatorListBox.SelectedIndex = 0;

        editor.SceneAnimators.removeAnimatorMenuItem.PerformClick();

        Assert.Equal(0, editor.SceneAnimators.animatorListBox.SelectedIndex);
        Assert.Equal("flyStraight", editor.ActiveContext.propAnimator["Type"].Value);
    }

    [Fact]
    public void TabWalksTheRowsAndLeftRightStepAnEnumeration()
    {
        var editor = OpenAtCrate();
        TabbedPropertyGrid grid = editor.SceneAttributes.sceneNodePropertyGrid;
        // Rows run AutomaticCulling, Grabbable, Mesh, so two Tabs reach Mesh and Shift+Tab goes
        // back to Grabbable. Right steps box to frustum_box, and a single undo takes it back.
        SelectRow(editor, "AutomaticCulling");

        Press(editor, Keys.Tab);
        Press(editor, Keys.Tab);
        Assert.Equal("Mesh", grid.SelectedGridItem.Label);
        Press(editor, Keys.Tab | Keys.Shift);
        Assert.Equal("Grabbable", grid.SelectedGridItem.Label);

        SelectRow(editor, "AutomaticCulling");
        Press(editor, Keys.Right);
        Assert.Equal("frustum_box", editor.ActiveContext.propAttribute["AutomaticCulling"].Value.ToString());
        editor.tool_Undo.PerformClick();
        Assert.Equal("box", editor.ActiveContext.propAttribute["AutomaticCulling"].Value.ToString());
    }

    [Fact]
    public void AnEnumerationStopsAtBothEnds()
    {
        var editor = OpenAtCrate();
        // Left at the first value, false, and Right at the last, occ_query, leave the value
        // unchanged.
        EditorFixture.Edit("AutomaticCulling", "false");
        SelectRow(editor, "AutomaticCulling");
        Press(editor, Keys.Left);
        Assert.Equal("false", editor.ActiveContext.propAttribute["AutomaticCulling"].Value.ToString());

        EditorFixture.Edit("AutomaticCulling", "occ_query");
        SelectRow(editor, "AutomaticCulling");
        Press(editor, Keys.Right);
        Assert.Equal("occ_query", editor.ActiveContext.propAttribute["AutomaticCulling"].Value.ToString());
    }

    [Fact]
    public void AFileDroppedOnAPathRowWritesItsRelativePath()
    {
        var editor = OpenAtCrate();
        editor.AssetLibrary.RefreshTree();
        TreeNode textures = editor.AssetLibrary.assetTreeView.Nodes.Cast<TreeNode>().First(n => n.Text == "textures");
        textures.Expand();
        TreeNode crate = textures.Nodes.Cast<TreeNode>().First(n => n.Text == "crate.png");
        TabbedPropertyGrid grid = editor.SceneAttributes.sceneNodePropertyGrid;
        // The property view's non-public row_height gives the middle of row 3, Mesh. It is turned
        // into screen coordinates, which is what DragEventArgs carries.
        Control view = grid.Controls[0].Controls[0];
        int rowHeight = (int)view.GetType().GetField("row_height", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        // The rows: the Attributes category, AutomaticCulling, Grabbable, Mesh.
        Point mesh = view.PointToScreen(new Point(20, 3 * rowHeight + rowHeight / 2));

        typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DragEventArgs(new DataObject(crate), 0, mesh.X, mesh.Y, DragDropEffects.Copy, DragDropEffects.Copy) });

        // The dropped asset is written as a path relative to the working folder, with forward
        // slashes.
        Assert.Equal("textures/crate.png", editor.ActiveContext.propAttribute["Mesh"].Value);
    }

    [Fact]
    public void SavedAssetSoundsAreFoundWhateverTheCase()
    {
        // A fresh instance loads what the first one saved. The sound lookup ignores case, and a
        // sound that was never set comes back null.
        var settings = new AssetSettings();
        settings.AssetInfos.Add(new AssetInfo { AssetPath = "meshes/crate.obj", GrabSound = "sounds/grab.wav" });
        settings.Save();
        var loaded = new AssetSettings();
        loaded.Load();

        Assert.Equal("sounds/grab.wav", loaded.GetGrabSound("Meshes/Crate.obj"));
        Assert.Null(loaded.GetCollisionSound("meshes/crate.obj"));
    }
}
