using Aga.Controls.Tree;
using irr.scene;

/// <summary>
/// The scene tree panel's side of the glue: the active context's tree shows its scene graph, one
/// model node a scene node, each Tag the scene node's address.
/// </summary>
internal static unsafe class OSceneTree
{
    internal static TreeViewAdv GetSceneTree()
    {
        return OEditor.Editor.SceneTreeAdv.GetTreeView();
    }

    /// <summary>
    /// The model node of the scene's root.
    /// </summary>
    internal static Node GetRootTreeViewNode()
    {
        return GetSceneTree().Model.Nodes[0];
    }

    /// <summary>
    /// Rebuilds the shown tree from the active context's scene.
    /// </summary>
    internal static void Refresh()
    {
        TreeModel model = GetSceneTree().Model;
        model.Nodes.Clear();
        SceneGraph scene = OEditor.GetScene();
        if (scene != null)
            model.Nodes.Add(MakeNode(scene.Root));
        GetSceneTree().FindNode(model.GetPath(model.Nodes[0])).Expand();
    }

    private static Node MakeNode(ISceneNode* sceneNode)
    {
        var node = new Node(SceneGraph.Name(sceneNode));
        node.Tag = (uint)sceneNode;
        foreach (uint child in SceneGraph.Children(sceneNode))
            node.Nodes.Add(MakeNode((ISceneNode*)child));
        return node;
    }
}
