/*
 * Exercises the scene viewports by invoking their protected input handlers through reflection and
 * ticking the editor one frame at a time with its timer stopped. Helpers turn node pointers into
 * position arrays and child-name lists for comparison. Tests cover view faces, tool keys and
 * drags, clipboard and cloning, adding nodes, re-centering and instancing, button and wheel state,
 * and each face's drag axes, often checking undo too.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using irr.scene;
using OctoEditor;
using Xunit;

public unsafe class ViewportTests
{
    private static Editor Open()
    {
        var editor = EditorFixture.Start();
        // With the timer stopped, Frame is the only thing that advances the editor, so button
        // states and drags change exactly when a test ticks.
        editor.FrameTimer.Stop();
        OEditor.LoadContextPath("levels/Example.irr", false);
        return editor;
    }

    private static void Frame()
    {
        OEditor.OnFrame(OEditor.Editor.FrameTimer, EventArgs.Empty);
    }

    /// <summary>Raises the viewport's own event, as Windows Forms does for the user's input.</summary>
    private static void Raise(SceneViewport viewport, string name, EventArgs e)
    {
        // The On* handlers are protected on Control, hence the reflection lookup.
        typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(viewport, new object[] { e });
    }

    private static void Key(SceneViewport viewport, Keys keys)
    {
        Raise(viewport, "OnKeyDown", new KeyEventArgs(keys));
    }

    private static void Mouse(SceneViewport viewport, string name, MouseButtons button, int x, int y)
    {
        Raise(viewport, name, new MouseEventArgs(button, 1, x, y, 0));
    }

    /// <summary>A left-button drag over three frames: press, move by (dx, dy), release.</summary>
    private static void Drag(SceneViewport viewport, int dx, int dy)
    {
        // A buttonless move first puts the cursor at (50, 50), so the press starts from a known
        // point; for (4, -3) the drag ends at (54, 47). A tick after each step lets the editor see
        // press, movement and release in separate frames.
        Mouse(viewport, "OnMouseMove", MouseButtons.None, 50, 50);
        Mouse(viewport, "OnMouseDown", MouseButtons.Left, 50, 50);
        Frame();
        Mouse(viewport, "OnMouseMove", MouseButtons.Left, 50 + dx, 50 + dy);
        Frame();
        Mouse(viewport, "OnMouseUp", MouseButtons.Left, 50 + dx, 50 + dy);
        Frame();
    }

    private static float[] Position(ISceneNode* node)
    {
        var position = (float*)Module1.SceneNodeGetPosition(node);
        // The floats are copied out, so a later move does not change an array already taken.
        return new[] { position[0], position[1], position[2] };
    }

    private static string[] Names(ISceneNode* node)
    {
        return SceneGraph.Children(node).Select(child => SceneGraph.Name((ISceneNode*)child)).ToArray();
    }

    [Fact]
    public void ViewportsOpenWithTheWindowAndFollowTheFaceChosenInTheirViewMenu()
    {
        var editor = Open();
        Assert.Equal(new[] { "Top", "Front", "Left" }, editor.SceneViewport.Select(viewport => viewport.Text));
        Assert.True(editor.SceneViewport.All(viewport => viewport.Visible));

        SceneViewport front = editor.SceneViewport[1];
        // Item 5 of the view menu picks the Right face; after one tick the title follows and the
        // camera stands at x = 1000.
        front.viewToolStripMenuItem.DropDownItems[5].PerformClick();
        Frame();

        Assert.Equal("Right", front.Text);
        Assert.Equal(1000f, Position((ISceneNode*)front.PointerCamera)[0]);
    }

    [Fact]
    public void ToolKeysPickTheToolAndATranslateDragMovesTheNodeAsOneUndoStep()
    {
        var editor = Open();
        SceneViewport left = editor.SceneViewport[2];
        OSceneTree.Select((uint)EditorFixture.Find("Crate"));
        // E, R, Q and W switch tools; afterwards only the translate button is checked.
        Key(left, Keys.E);
        Assert.True(editor.toolStripRotate.Checked);
        Key(left, Keys.R);
        Key(left, Keys.Q);
        Assert.True(editor.toolStripSelect.Checked);
        Key(left, Keys.W);
        Assert.Equal(new[] { false, true, false, false }, new[] { editor.toolStripSelect, editor.toolStripTranslate, editor.toolStripRotate, editor.toolStripScale }.Select(tool => tool.Checked));

        Drag(left, 4, -3);
        // In the Left view, the drag of (4, -3) pixels moves Crate from (10, 0, 5) by 4 along y
        // and 3 along z, and the property grid shows the same position.
        Assert.Equal(new[] { 10f, 4f, 8f }, Position(EditorFixture.Find("Crate")));
        Assert.Equal("10.000000, 4.000000, 8.000000", editor.ActiveContext.propAttribute["Position"].Value);

        Key(left, Keys.Control | Keys.Z);
        // One Ctrl+Z restores the start, so press, move and release formed a single undo step.
        Assert.Equal(new[] { 10f, 0f, 5f }, Position(EditorFixture.Find("Crate")));
    }

    [Fact]
    public void CopyPasteCloneAndCutPasteAddCopiesWithNewIds()
    {
        var editor = Open();
        SceneViewport top = editor.SceneViewport[0];
        ISceneNode* crate = EditorFixture.Find("Crate");
        OSceneTree.Select((uint)crate);

        Key(top, Keys.Control | Keys.C);
        Key(top, Keys.Control | Keys.V);
        // With Crate selected, the paste becomes Crate's child after Handle, hence index 1; the
        // copy keeps Handle and both materials and gets ids 5 and 6.
        var copy = (ISceneNode*)SceneGraph.Children(crate)[1];
        Assert.Equal("Crate", SceneGraph.Name(copy));
        Assert.Equal(new[] { "Handle" }, Names(copy));
        Assert.Equal(2, OEditor.GetScene().Nodes[(uint)copy].Materials.Count);
        Assert.Equal(new[] { 5, 6 }, new[] { Module1.SceneNodeGetId(copy), Module1.SceneNodeGetId((ISceneNode*)SceneGraph.Children(copy)[0]) });

        ISceneNode* sun = EditorFixture.Find("Sun");
        OSceneTree.Select((uint)sun);
        // Ctrl+B appends a clone of Sun to the root at Sun's position; undo removes it, and the
        // next paste with Sun selected puts the copied Crate under Sun.
        Key(top, Keys.Control | Keys.B);
        Assert.Equal(new[] { "Sun", "Crate", "Annex", "Sun" }, Names(OEditor.GetRootSceneNode()));
        Assert.Equal(Position(sun), Position((ISceneNode*)SceneGraph.Children(OEditor.GetRootSceneNode())[3]));
        editor.tool_Undo.PerformClick();
        Assert.Equal(new[] { "Sun", "Crate", "Annex" }, Names(OEditor.GetRootSceneNode()));
        Key(top, Keys.Control | Keys.V);
        Assert.Equal(new[] { "Crate" }, Names(sun));

        // Cut takes Sun off the root; the paste below appends it again at the end.
        editor.SceneViewer.cutToolStripMenuItem.PerformClick();
        Assert.Equal(new[] { "Crate", "Annex" }, Names(OEditor.GetRootSceneNode()));
        editor.SceneViewer.pasteToolStripMenuItem2.PerformClick();
        Assert.Equal(new[] { "Crate", "Annex", "Sun" }, Names(OEditor.GetRootSceneNode()));
    }

    [Fact]
    public void AddPutsANodeOfTheChosenTypeUnderTheRootOrTheSelection()
    {
        var editor = Open();
        string[] offered = null;
        // The node-type prompt is replaced by one that records the offered names and returns the
        // first, AdvancedPhysicsObject.
        OEditor.AskNodeType = names => (offered = names)[0];
        OSceneTree.Select((uint)EditorFixture.Find("Crate"));

        editor.SceneViewer.addAsChildToolStripMenuItem.PerformClick();
        // Add as child appends under the selected Crate after Handle; plain add appends to the
        // root, and that node gets id 6.
        editor.SceneViewer.addToolStripMenuItem2.PerformClick();

        Assert.Equal(33, offered.Length);
        Assert.Contains("MarkerObject", offered);
        Assert.Equal(new[] { "Handle", "AdvancedPhysicsObject" }, Names(EditorFixture.Find("Crate")));
        Assert.Equal("AdvancedPhysicsObject", Names(OEditor.GetRootSceneNode()).Last());
        Assert.Equal("AdvancedPhysicsObject", OEditor.GetScene().Nodes[SceneGraph.Children(OEditor.GetRootSceneNode()).Last()].Type);
        Assert.Equal(6, Module1.SceneNodeGetId((ISceneNode*)SceneGraph.Children(OEditor.GetRootSceneNode()).Last()));
    }

    [Fact]
    public void NodesMoveToTheirChildrensCenterOrTheOriginAndInstancesAreMade()
    {
        var editor = Open();
        SceneViewport top = editor.SceneViewport[0];
        ISceneNode* crate = EditorFixture.Find("Crate");
        ISceneNode* handle = EditorFixture.Find("Handle");
        OSceneTree.Select((uint)crate);

        // Ctrl+G moves Crate to its children's center and keeps them in place: Handle at local (0,
        // 2, 0) lifts Crate from (10, 0, 5) to (10, 2, 5) and drops Handle to (0, 0, 0).
        Key(top, Keys.Control | Keys.G);
        Assert.Equal(new[] { 10f, 2f, 5f }, Position(crate));
        Assert.Equal(new[] { 0f, 0f, 0f }, Position(handle));

        OSceneTree.Select((uint)handle);
        Key(top, Keys.Control | Keys.H);
        // Crate stands at (10, 2, 5) turned 45 degrees about y: the origin is there.
        float[] origin = Position(handle);
        // The world origin minus Crate's position is (-10, -2, -5); turned back by 45 degrees, x
        // and z become -5/√2 ≈ -3.5355 and -15/√2 ≈ -10.6066.
        Assert.Equal(-3.5355f, origin[0], 3);
        Assert.Equal(-2f, origin[1], 3);
        Assert.Equal(-10.6066f, origin[2], 3);

        OSceneTree.Select((uint)OEditor.GetRootSceneNode());
        Key(top, Keys.Control | Keys.G);
        Assert.Equal(new[] { 0f, 0f, 0f }, Position(OEditor.GetRootSceneNode()));

        OSceneTree.Select((uint)crate);
        // Ctrl+D appends an InstancedObject at Crate's position holding a single attribute whose
        // value is 2.
        Key(top, Keys.Control | Keys.D);
        var instance = (ISceneNode*)SceneGraph.Children(OEditor.GetRootSceneNode()).Last();
        Assert.Equal("InstancedObject", OEditor.GetScene().Nodes[(uint)instance].Type);
        Assert.Equal(Position(crate), Position(instance));
        Assert.Equal("2", (string)OEditor.GetScene().Nodes[(uint)instance].Attributes.Single().Attribute("value"));

        editor.tool_Undo.PerformClick();
        editor.tool_Undo.PerformClick();
        editor.tool_Undo.PerformClick();
        Assert.Equal(new[] { 10f, 0f, 5f }, Position(crate));
        Assert.Equal(new[] { 0f, 2f, 0f }, Position(handle));
    }

    [Fact]
    public void ButtonStatesLastOneFrameWhenPressedOrReleased()
    {
        SceneViewport viewport = Open().SceneViewport[0];
        Mouse(viewport, "OnMouseDown", MouseButtons.Right, 0, 0);
        Mouse(viewport, "OnMouseDown", MouseButtons.Left, 0, 0);
        // Left reads Pressed right after its press and Down after one tick; a released button
        // reads Released for one tick, then Up.
        Assert.Equal(MouseState.Pressed, viewport.LeftState);
        Frame();
        Assert.Equal(new[] { MouseState.Down, MouseState.Pressed }, new[] { viewport.LeftState, viewport.RightState });
        Frame();
        Assert.Equal(MouseState.Down, viewport.RightState);
        Mouse(viewport, "OnMouseUp", MouseButtons.Right, 0, 0);
        Frame();
        Assert.Equal(MouseState.Released, viewport.RightState);
        Frame();
        Assert.Equal(MouseState.Up, viewport.RightState);
    }

    [Fact]
    public void TheWheelCountsWholeNotchesForOneFrame()
    {
        SceneViewport viewport = Open().SceneViewport[0];
        // 240 is two notches of 120 and 60 is less than one, so the tick reports 2; the next tick
        // clears it to 0.
        Raise(viewport, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240));
        Raise(viewport, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 60));
        Frame();
        Assert.Equal(2, viewport.DeltaMouseWheel);
        Frame();
        Assert.Equal(0, viewport.DeltaMouseWheel);
    }

    [Fact]
    public void ADragMovesAlongTheAxesOfTheViewportsFace()
    {
        var editor = Open();
        SceneViewport viewport = editor.SceneViewport[0];
        ISceneNode* sun = EditorFixture.Find("Sun");
        OSceneTree.Select((uint)sun);
        editor.toolStripTranslate.PerformClick();
        // Expected deltas are indexed by each face's numeric value, so their order follows
        // CubeFace; for the face with value 0, the drag of (10, -20) pixels moves Sun by (10, 20,
        // 0).
        var moves = new[] { "10,20,0", "-10,20,0", "-10,0,20", "10,0,20", "0,10,20", "0,-10,20" };
        foreach (CubeFace face in Enum.GetValues(typeof(CubeFace)))
        {
            viewport.Face = face;
            float[] before = Position(sun);
            Drag(viewport, 10, -20);
            float[] after = Position(sun);
            Assert.Equal(moves[(int)face], string.Join(",", Enumerable.Range(0, 3).Select(i => after[i] - before[i])));
        }
    }
}
