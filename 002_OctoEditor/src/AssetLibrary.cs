using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace OctoEditor
{
    /// <summary>
    /// The asset library: a tree of the files under the working directory, each node's Tag its
    /// FileSystemInfo. A node is dragged as a TreeNode, which DragDropPropertyGrid takes.
    /// </summary>
    public class AssetLibrary : DockContent
    {
        public TreeView assetTreeView;

        /// <summary>
        /// The game folder that level and asset paths are relative to: the folder the editor was
        /// started in.
        /// </summary>
        public string WorkingDirectory = Directory.GetCurrentDirectory().Replace("\\", "/");

        public AssetLibrary()
        {
            this.assetTreeView = new TreeView();
            this.assetTreeView.Dock = DockStyle.Fill;
            this.assetTreeView.Name = "assetTreeView";
            this.assetTreeView.ItemDrag += new ItemDragEventHandler(OnItemDrag);
            this.assetTreeView.BeforeExpand += new TreeViewCancelEventHandler(OnBeforeExpand);
            this.Controls.Add(this.assetTreeView);
            this.Name = "AssetLibrary";
            this.Text = "Asset Library";
            RefreshTree();
        }

        /// <summary>
        /// Lists the working directory's top level; folders fill in as they are expanded.
        /// </summary>
        public void RefreshTree()
        {
            assetTreeView.Nodes.Clear();
            AddChildren(assetTreeView.Nodes, new DirectoryInfo(WorkingDirectory));
        }

        private void AddChildren(TreeNodeCollection nodes, DirectoryInfo directory)
        {
            if (!directory.Exists)
                return;
            foreach (DirectoryInfo child in directory.GetDirectories())
            {
                TreeNode node = nodes.Add(child.Name);
                node.Tag = child;
                // A placeholder child gives the folder its expand box until it is expanded.
                node.Nodes.Add("");
            }
            foreach (FileInfo file in directory.GetFiles())
                nodes.Add(file.Name).Tag = file;
        }

        private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            DirectoryInfo directory = e.Node.Tag as DirectoryInfo;
            if (directory != null && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
            {
                e.Node.Nodes.Clear();
                AddChildren(e.Node.Nodes, directory);
            }
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Copy);
        }
    }
}
