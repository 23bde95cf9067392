/*
 * Holds the state of one open scene tab: engine object handles, the data behind the three property
 * grids, an undo system, a tree view, notes and to-do text, and a back/forward history of selected
 * nodes. SwitchContext makes this instance the editor's active context. It first saves the
 * outgoing context's notes, then points the shared grids, tree, undo buttons, title bar and notes
 * panels at this instance's data. The node history is NodeList plus NodeListIndex. AddNodeHistory
 * records selections, GetForwardNode and GetBackwardNode move through them, and ValidateNavButtons
 * keeps the toolbar arrows in step after each change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ionic.Zlib;

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

namespace OctoEditor
{
    public class SceneContext
    {
        /// <summary>
        /// Points one past the current node in NodeList. With [5, 7, 9] and an index of 3, 9 is
        /// current and nothing lies ahead.
        /// </summary>
        public int NodeListIndex = 0;
        public bool NodeListMuted = false;// param to mute the node history

        public string currentFilePath;
        public int Number;
        public eContext context;
        private string contextName;

        // Engine data
        public uint SceneManager;
        public uint SelectedNode;
        public uint DeletedNodesHolder;
        public uint DeletedAnimatorsHolder;
        public uint MainCamera;
        public uint TransformTool;
        public uint ViewportGridX;
        public uint ViewportGridY;
        public uint ViewportGridZ;
        public uint GUIWorkspace;

        public String CurrentFilePath
        {
            get
            {
                // Stays null until a name is set; otherwise joins the asset working directory and
                // the name with "/".
                if(this.contextName != null)
                {
                    return Editor.Instance.AssetLibrary.WorkingDirectory + "/" + this.ContextName;
                }
                return null;
            }
        }
        public eContext Context
        {
            get { return context; }
            // Changing the context kind zeroes the selection, tool, grid and camera handles.
            // SceneManager, GUIWorkspace and the deleted-item holders keep their values.
            set
            {
                context = value;
                SelectedNode = 0;
                TransformTool = 0;
                ViewportGridX = 0;
                ViewportGridY = 0;
                ViewportGridZ = 0;
                MainCamera = 0;
            }
        }

        public String ContextName
        {
            get { return contextName; }
            set
            {
                contextName = value;
                // With no tab attached, the name is stored as given, even null, and the
                // "UnsavedLevel" fallback is skipped.
                if (Tool != null)
                {
                    Tool.Text = value;
                    // This writes to this context's own tab. A null name becomes "UnsavedLevel"
                    // plus Number.
                    if (value == null)
                    {
                        contextName = "UnsavedLevel" + Number.ToString();
                        Tool.Text = contextName;
                    }
                }
                RemoveDuplicates();
            }
        }

        /// <summary>
        /// Each context owns its own grid data. SwitchContext binds these to the editor's single
        /// set of grids, and OnPropertyGridItemChanged writes SelectedIndex back into them.
        /// </summary>
        public CustomClass propAttribute = new CustomClass();
        public CustomClass propMaterial = new CustomClass();
        public CustomClass propAnimator = new CustomClass();

        public UndoSystem UndoSystem = new UndoSystem();
        public List<uint> NodeList = new List<uint>();

        public SceneContext()
        {
            myTreeView = Editor.Instance.SceneTreeAdv.GenerateNewTree();
        }

        public bool IsLevel()
        {
            return Context == eContext.Level;
        }

        public void SwitchContext()
        {
            // Notes and to-do must be read from the shared panels before this context's text
            // overwrites them below.
            if (Editor.Instance.ActiveContext != null)
            {
                Editor.Instance.ActiveContext.SaveContext();
            }
            
            Editor.Instance.ActiveContext = this;
            UndoSystem.ActiveInstance = UndoSystem;
            Editor.Instance.SceneViewer.currentLevels.SelectedTab = this.Tool;
            Editor.Instance.SwitchContextEvent(this);
            
            Editor.Instance.SceneAttributes.sceneNodePropertyGrid.SelectedObject = this.propAttribute;
            Editor.Instance.SceneMaterials.materialsPropertyGrid.SelectedObject = this.propMaterial;
            Editor.Instance.SceneAnimators.animatorPropertyGrid.SelectedObject = this.propAnimator;
            this.propAttribute.AssociatedGrid = Editor.Instance.SceneAttributes.sceneNodePropertyGrid;
            this.propMaterial.AssociatedGrid = Editor.Instance.SceneMaterials.materialsPropertyGrid;
            this.propAnimator.AssociatedGrid = Editor.Instance.SceneAnimators.animatorPropertyGrid;
            Editor.Instance.SceneTreeAdv.SetTree(myTreeView);

            UndoSystem.ActiveInstance.UpdateUndoRedoButtons();

            //update the toDo and notes
            if (SceneNotes != null)
                Editor.Instance.SceneNotes.richTextBox1.Text = SceneNotes;
            else
                Editor.Instance.SceneNotes.richTextBox1.Text = null;  
            if(SceneToDo != null)
                Editor.Instance.SceneToDo.DataGridFromString(this.SceneToDo);
            else
                Editor.Instance.SceneToDo.Clear();

            //Update title bar
            Editor.Instance.Text = "Octodad™ Editor - " + contextName;
            
            // Writes the opposite flag and then the original one, so the value ends unchanged.
            // Only what the Unsaved setter does on each write comes of it.
            bool unsaved = UndoSystem.ActionManager.Unsaved;
            UndoSystem.ActionManager.Unsaved = !unsaved;
            UndoSystem.ActionManager.Unsaved = unsaved;

            ValidateNavButtons();
        }

        public void SaveContext()
        {
            SceneNotes = Editor.Instance.SceneNotes.richTextBox1.Text;
            SceneToDo = Editor.Instance.SceneToDo.DataGridToString();
        }

        /// <summary>
        /// Each tab is counted against all tabs, itself included. On the second match the later tab
        /// is removed. With tabs A, B, A, the third tab goes. The return stops the loop right after
        /// the collection changes, so each call removes at most one tab.
        /// </summary>
        public void RemoveDuplicates()
        {
            foreach (TabPage tp1 in Editor.Instance.SceneViewer.currentLevels.TabPages)
            {
                int counter = 0;
                foreach (TabPage tp2 in Editor.Instance.SceneViewer.currentLevels.TabPages)
                {
                    if (tp1.Text == tp2.Text)
                        counter++;
                    if (counter >= 2)
                    {
                        Editor.Instance.SceneViewer.currentLevels.TabPages.Remove(tp2);
                        return;
                    }
                }
            }
        }

        public void RemoveFromToolStrip()
        {
            foreach (TabPage tp2 in Editor.Instance.SceneViewer.currentLevels.TabPages)
            {
                // Removes only the first tab whose text matches the name, then stops.
                if (tp2.Text == ContextName)
                {
                    Editor.Instance.SceneViewer.currentLevels.TabPages.Remove(tp2);
                    return;
                }
            }
        }
        public TabPage Tool;

        public string SceneNotes;
        public string SceneToDo;

        private Aga.Controls.Tree.TreeViewAdv myTreeView;
        #region Node History
        public void AddNodeHistory(uint node)
        {
            // 0 is the "no node" value that GetForwardNode and GetBackwardNode also return, so it
            // is never recorded.
            if (node == 0) return;
            if (NodeListMuted) return;
            if (NodeList.Count == 0)
            {
                NodeList.Add(node);
                NodeListIndex++;
            }
            else if (NodeListIndex < NodeList.Count && NodeList[NodeListIndex] == node)
            {
                NodeListIndex++;
            }
            else if (NodeList[NodeListIndex - 1] != node)
            {
                NodeList.RemoveRange(NodeListIndex, NodeList.Count - NodeListIndex);
                NodeList.Add(node);
                NodeListIndex = NodeList.Count;
            }

            ValidateNavButtons();
        }

        public void ValidateNavButtons()
        {
            if (NodeListIndex < NodeList.Count)
            {
                Editor.Instance.tool_NavForward.Enabled = true;
            }
            else
            {
                Editor.Instance.tool_NavForward.Enabled = false;
            }
            // The entry at index - 1 is the current node, so going back needs at least two entries
            // behind the index.
            if (NodeList.Count > 0 && NodeListIndex > 1)
            {
                Editor.Instance.tool_NavBack.Enabled = true;
            }
            else
            {
                Editor.Instance.tool_NavBack.Enabled = false;
            }
        }

        public uint GetForwardNode()
        {
            // Returns 0 and leaves the index alone when nothing lies ahead.
            uint key = 0;
            if (NodeListIndex < NodeList.Count)
            {
                key = NodeList[NodeListIndex];
                NodeListIndex++;
            }
            ValidateNavButtons();
            return key;
        }

        public uint GetBackwardNode()
        {
            uint key = 0;
            // Returns the node before the current one. With [5, 7, 9] at index 3, it returns 7 and
            // the index becomes 2. It returns 0 when the index is below 2.
            if (NodeListIndex - 2 < NodeList.Count && NodeListIndex - 2 >= 0)
            {
                key = NodeList[NodeListIndex - 2];
                if (NodeListIndex > 0)
                {
                    NodeListIndex--;
                }
            }
            ValidateNavButtons();
            return key;
        }
        #endregion
    }
}
