using System.Collections.Generic;
using Aga.Controls.Tree;
using irr.scene;

/// <summary>
/// The scene tree panel's side of the glue: the active context's tree shows its scene graph, one
/// model node a scene node, each Tag the scene node's address.
/// </summary>
internal static unsafe class OSceneTree
{
    /// <summary>
    /// True while the tree is rebuilt, so its selection events are not the user's.
    /// </summary>
    internal static bool Refreshing;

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
    /// Rebuilds the shown tree from the active context's scene, or its GUI elements; the nodes
    /// that were expanded stay expanded, and the root always is.
    /// </summary>
    internal static void Refresh()
    {
        TreeViewAdv tree = GetSceneTree();
        var expanded = new HashSet<object>();
        foreach (Node node in AllNodes(tree.Model.Nodes))
        {
            TreeNodeAdv row = tree.FindNodeByTag(node);
            if (row != null && row.IsExpanded)
                expanded.Add(node.Tag);
        }
        Refreshing = true;
        try
        {
            tree.BeginUpdate();
            tree.Model.Nodes.Clear();
            if (OEditor.GetActiveContext().IsLevel())
                tree.Model.Nodes.Add(MakeNode(OEditor.GetScene().Root));
            else
                tree.Model.Nodes.Add(OEditor.MakeGuiNode(irr.gui.GuiWorkspace.Of(OEditor.GetActiveContext().GUIWorkspace).Root));
            foreach (Node node in AllNodes(tree.Model.Nodes))
                if (node == GetRootTreeViewNode() || expanded.Contains(node.Tag))
                    tree.FindNodeByTag(node).Expand();
        }
        finally
        {
            tree.EndUpdate();
            Refreshing = false;
        }
    }

    private static IEnumerable<Node> AllNodes(IList<Node> nodes)
    {
        foreach (Node node in nodes)
        {
            yield return node;
            foreach (Node child in AllNodes(node.Nodes))
                yield return child;
        }
    }

    private static Node MakeNode(ISceneNode* sceneNode)
    {
        var node = new Node(SceneGraph.Name(sceneNode));
        node.Tag = (uint)sceneNode;
        foreach (uint child in SceneGraph.Children(sceneNode))
            node.Nodes.Add(MakeNode((ISceneNode*)child));
        return node;
    }

    /// <summary>
    /// Selects, and shows, the tree's node of the scene node.
    /// </summary>
    internal static void Select(uint sceneNode)
    {
        TreeViewAdv tree = GetSceneTree();
        foreach (Node node in AllNodes(tree.Model.Nodes))
        {
            if ((uint)node.Tag == sceneNode)
            {
                TreeNodeAdv row = tree.FindNodeByTag(node);
                tree.EnsureVisible(row);
                tree.SelectedNode = row;
                return;
            }
        }
    }
}
