using System;
using System.IO;
using System.Linq;
using Aga.Controls.Tree;
using irr.scene;

/// <summary>
/// Starts the editor as Main does, in a copy of the example game folder.
/// </summary>
internal static unsafe class EditorFixture
{
    internal static OctoEditor.Editor Start()
    {
        if (OEditor.Editor != null)
            OEditor.Editor.Dispose();
        OEditor.AskSave = name => throw new InvalidOperationException("Unexpected question about saving " + name);
        var editor = OEditor.Start();
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "aa", "Octodad");
        Copy(Path.Combine(RepositoryRoot(), "example", "aa", "Octodad"), folder);
        editor.AssetLibrary.WorkingDirectory = folder;
        editor.Show();
        return editor;
    }

    private static string RepositoryRoot()
    {
        string directory = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(directory, "example")))
            directory = Path.GetDirectoryName(directory);
        return directory;
    }

    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string directory in Directory.GetDirectories(from))
            Copy(directory, Path.Combine(to, Path.GetFileName(directory)));
    }

    /// <summary>
    /// The scene node named so in the active level.
    /// </summary>
    internal static ISceneNode* Find(string name)
    {
        return Find(OEditor.GetScene().Root, name);
    }

    private static ISceneNode* Find(ISceneNode* node, string name)
    {
        if (SceneGraph.Name(node) == name)
            return node;
        foreach (uint child in SceneGraph.Children(node))
        {
            ISceneNode* found = Find((ISceneNode*)child, name);
            if (found != null)
                return found;
        }
        return null;
    }

    /// <summary>
    /// The tree's nodes as "name(children…)", from the root's children down.
    /// </summary>
    internal static string TreeText()
    {
        return string.Join(",", OSceneTree.GetRootTreeViewNode().Nodes.Select(Text));
    }

    private static string Text(Node node)
    {
        return node.Nodes.Count == 0 ? node.Text : node.Text + "(" + string.Join(",", node.Nodes.Select(Text)) + ")";
    }

    /// <summary>
    /// Writes a value into the Attributes grid's row, as the grid does.
    /// </summary>
    internal static void Edit(string name, object value)
    {
        var grid = OEditor.Editor.ActiveContext.propAttribute;
        var descriptor = grid.GetProperties().Find(name, false);
        descriptor.SetValue(grid, value);
    }
}
