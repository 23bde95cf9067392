/*
 * Exercises play mode, Workshop submission, GUI files and sub-level tabs by calling the editor's
 * static entry points and feeding it the input Windows Forms would deliver. Each test starts the
 * editor through EditorFixture and loads a file first. Saved files on disk then show whether
 * playing or editing changed what gets written.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OctoEditor;
using Xunit;

public unsafe class PlayTests
{
    private const string Level = "levels/Example.irr";
    private const string Gui = "gui/Menu.xml";

    /// <summary>One tick of the editor's frame.</summary>
    private static void Frame()
    {
        OEditor.OnFrame(null, EventArgs.Empty);
    }

    /// <summary>A key pressed in a viewport: the form's command keys (the menus' shortcuts) first, then its KeyDown.</summary>
    private static void Press(SceneViewport viewport, Keys keys)
    {
        // WM_KEYDOWN carries only the key code (Ctrl+S becomes S), while the second argument keeps
        // the modifiers that ProcessCmdKey matches menu shortcuts against.
        object[] args = { Message.Create(viewport.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero), keys };
        // Only a press that no command key claims reaches OnKeyDown, so a shortcut is not handled
        // twice.
        if (!(bool)typeof(Control).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewport, args))
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewport, new object[] { new KeyEventArgs(keys) });
    }

    [Fact]
    public void PlayAnimatesTheLevelAndEditModeBringsItBackUnchanged()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Level, false);
        var crate = EditorFixture.Find("Crate");
        var viewport = editor.SceneViewport[0];
        OSceneTree.Select((uint)crate);
        // The clone is made before the save, so the baseline text read below already contains it.
        Press(viewport, Keys.Control | Keys.B);
        string file = Path.Combine(editor.AssetLibrary.WorkingDirectory, Level);
        Press(viewport, Keys.Control | Keys.S);
        string before = File.ReadAllText(file);

        editor.tool_Play.PerformClick();
        Frame();
        // Time has to pass between the two ticks for the animation to move the crate off y = 0.
        Thread.Sleep(50);
        Frame();
        Assert.True(OEditor.Playing);
        // Only Play may stay enabled on the toolbar that holds Undo; any other enabled item fails
        // this check.
        Assert.False(editor.tool_Undo.Owner.Items.Cast<ToolStripItem>().Any(item => item.Enabled && item != editor.tool_Play));
        Assert.False(editor.MainMenuStrip.Enabled);
        Assert.NotEqual(0f, ((float*)Module1.SceneNodeGetPosition(crate))[1]);
        var pause = editor.GetPanel().Controls["pauseScreen"];
        Assert.True(pause.Visible);
        // Save, new, undo and clone shortcuts sent during play must leave the level file
        // unchanged.
        foreach (Keys key in new[] { Keys.S, Keys.N, Keys.Z, Keys.B })
            Press(viewport, Keys.Control | key);
        Assert.Equal(before, File.ReadAllText(file));

        ((Button)pause.Controls["editModeButton"]).PerformClick();
        Frame();
        Assert.False(OEditor.Playing);
        Assert.True(editor.MainMenuStrip.Enabled);
        // Leaving play removes the pause screen from the panel instead of hiding it, so the lookup
        // returns null.
        Assert.Null(editor.GetPanel().Controls["pauseScreen"]);
        editor.saveToolStripMenuItem.PerformClick();
        // Saving after play writes the pre-play text, so the animated crate position is not kept.
        Assert.Equal(before, File.ReadAllText(file));
    }

    [Fact]
    public void SubmittingTheLevelToTheWorkshopHandsOverItsFileAndTitle()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Level, false);
        var dialog = new WorkshopSubmit();
        dialog.submitButton.Click += Module1.OnSubmitToWorkshopSubmitButton;
        dialog.titleTextBox.Text = "Crate Room";
        dialog.descriptionTextBox.Text = "A crate.";
        dialog.Show();

        dialog.submitButton.PerformClick();

        // The newest recorded upload must carry the active level's path, the bytes on disk at that
        // path, and both typed texts.
        var upload = SteamWorkshop.Uploads.Last();
        Assert.Equal(editor.ActiveContext.CurrentFilePath, upload.File);
        Assert.Equal(File.ReadAllBytes(upload.File), upload.Content);
        Assert.Equal("Crate Room", upload.Title);
        Assert.Equal("A crate.", upload.Description);
        Assert.Equal("Submitted \"Crate Room\".", dialog.statusLabel.Text);
    }

    [Fact]
    public void AGuiFileShowsItsElementsAndKeepsAnEditedAttribute()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Gui, false);
        Assert.Equal(eContext.GUI, editor.ActiveContext.Context);
        Assert.Equal("Main(StartButton),Pause,Audio", EditorFixture.TreeText());

        // Node 1 of the root is Pause; its Caption and Visible are edited, saved, and checked
        // again after reloading from disk.
        OSceneTree.Select((uint)OSceneTree.GetRootTreeViewNode().Nodes[1].Tag);
        Assert.Equal("Paused", editor.ActiveContext.propAttribute["Caption"].Value);
        Assert.Equal(false, editor.ActiveContext.propAttribute["Visible"].Value);
        EditorFixture.Edit("Caption", "Resting");
        EditorFixture.Edit("Visible", true);
        editor.saveToolStripMenuItem.PerformClick();

        OEditor.LoadContextPath(Gui, false);
        OSceneTree.Select((uint)OSceneTree.GetRootTreeViewNode().Nodes[1].Tag);
        Assert.Equal("Resting", editor.ActiveContext.propAttribute["Caption"].Value);
        Assert.Equal(true, editor.ActiveContext.propAttribute["Visible"].Value);
    }

    [Fact]
    public void ASubLevelNodeOpensItsLevelInANewTab()
    {
        var editor = EditorFixture.Start();
        OEditor.LoadContextPath(Level, false);

        OSceneTree.Select((uint)EditorFixture.Find("Annex"));
        // Selecting the sub-level node gives the tree view the sub-level context menu; opening it
        // in a new tab makes Annex active and swaps that menu back.
        Assert.Same(editor.SceneViewer.subLevelcontextMenuStrip, editor.SceneTreeAdv.GetTreeView().ContextMenuStrip);
        editor.SceneViewer.openNewTabMenuItem.PerformClick();

        Assert.Equal(2, editor.SceneContexts.Count);
        Assert.Equal("levels/Annex.irr", editor.ActiveContext.ContextName);
        Assert.Equal("Lamp,Door", EditorFixture.TreeText());
        Assert.NotSame(editor.SceneViewer.subLevelcontextMenuStrip, editor.SceneTreeAdv.GetTreeView().ContextMenuStrip);
    }
}
