/*
 * Checks the editor's opening state: one unsaved level, named alike in its context, tab and title,
 * with the property grid showing its attributes. Tests across the assembly run one at a time.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
    [Fact]
    public void TheEditorOpensWithItsFirstLevel()
    {
        var editor = OEditor.Start();

        Assert.Same(editor, OctoEditor.Editor.Instance);
        Assert.Single(editor.SceneContexts);
        Assert.Equal("UnsavedLevel1", editor.ActiveContext.ContextName);
        Assert.Equal("UnsavedLevel1", editor.SceneViewer.currentLevels.SelectedTab.Text);
        Assert.EndsWith(" - UnsavedLevel1", editor.Text);
        Assert.Same(editor.ActiveContext.propAttribute, editor.SceneAttributes.sceneNodePropertyGrid.SelectedObject);
    }
}
