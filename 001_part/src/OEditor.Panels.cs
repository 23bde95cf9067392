using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using OctoEditor;
using irr.scene;

/// <summary>
/// The Materials and Animators panels' side of the glue.
/// </summary>
internal static unsafe partial class OEditor
{
    /// <summary>
    /// Joins the Materials slider, the Animators list and its Remove command to their handlers,
    /// and gives the three grids their keys and the asset drop.
    /// </summary>
    static partial void RegisterPanelHandlers()
    {
        Editor.SceneMaterials.materialSlider.ValueChanged += Module1.OnMaterialSliderChange;
        Editor.SceneAnimators.animatorListBox.SelectedIndexChanged += Module1.OnAnimatorListBoxChange;
        Editor.SceneAnimators.removeAnimatorMenuItem.Click += Module1.OnAnimatorRemoveSelected;
        foreach (TabbedPropertyGrid grid in new[] { Editor.SceneAttributes.sceneNodePropertyGrid, Editor.SceneMaterials.materialsPropertyGrid, Editor.SceneAnimators.animatorPropertyGrid })
        {
            grid.SetParent(Editor);
            new DragDropPropertyGrid(grid);
        }
    }

    /// <summary>
    /// With the Attributes grid: the slider's range is the selected node's materials and the list
    /// its animators, keeping the material and the animator shown where the node still has them.
    /// </summary>
    static partial void FillPanels()
    {
        ISceneNode* node = GetSelectedNode();
        TrackBar slider = Editor.SceneMaterials.materialSlider;
        slider.Maximum = node == null ? 0 : Math.Max(0, GetScene().Nodes[(uint)node].Materials.Count - 1);
        SetMaterialGrid(node, (uint)slider.Value);
        ListBox listBox = Editor.SceneAnimators.animatorListBox;
        int animator = listBox.SelectedIndex;
        SetAnimatorListBox(node);
        listBox.SelectedIndex = Math.Min(Math.Max(animator, 0), listBox.Items.Count - 1);
        SetAnimatorPropertyGridIndex(listBox.SelectedIndex);
    }

    /// <summary>
    /// The Materials grid shows the node's material at the index.
    /// </summary>
    internal static void SetMaterialGrid(ISceneNode* node, uint index)
    {
        List<XElement> materials = node == null ? new List<XElement>() : GetScene().Nodes[(uint)node].Materials;
        FillGrid(Editor.ActiveContext.propMaterial, Editor.SceneMaterials.materialsPropertyGrid, index < materials.Count ? materials[(int)index] : null);
    }

    /// <summary>
    /// The Animators list names the node's animators by their Type.
    /// </summary>
    internal static void SetAnimatorListBox(ISceneNode* node)
    {
        ListBox listBox = Editor.SceneAnimators.animatorListBox;
        listBox.Items.Clear();
        if (node == null)
            return;
        foreach (XElement animator in GetScene().Nodes[(uint)node].Animators)
            listBox.Items.Add(animator.Elements().Where(a => (string)a.Attribute("name") == "Type").Select(a => (string)a.Attribute("value")).FirstOrDefault() ?? "");
    }

    /// <summary>
    /// The Animators grid shows the selected node's animator at the index, or nothing.
    /// </summary>
    internal static void SetAnimatorPropertyGridIndex(int index)
    {
        ISceneNode* node = GetSelectedNode();
        List<XElement> animators = node == null ? new List<XElement>() : GetScene().Nodes[(uint)node].Animators;
        FillGrid(Editor.ActiveContext.propAnimator, Editor.SceneAnimators.animatorPropertyGrid, index >= 0 && index < animators.Count ? animators[index] : null);
    }

    /// <summary>
    /// True while a removal step runs, so that OnDeleteAnimatorAction's call back here takes the
    /// animator out rather than recording another step.
    /// </summary>
    private static bool removingAnimator;

    /// <summary>
    /// Takes the node's animator at the index out. From the Animators panel this is one undo
    /// step, a DeleteAnimatorAction of the undo system's own: doing it calls
    /// OnDeleteAnimatorAction, which comes back here for the animator alone; undoing it calls
    /// OnCreateAnimatorAction with the inverse CreateAnimatorAction and puts the animator back at
    /// its index.
    /// </summary>
    internal static void RemoveAnimator(uint node, int index)
    {
        // With no animator picked (an empty list, or no node) there is nothing to take out.
        if (index < 0)
            return;
        List<XElement> animators = GetScene().Nodes[node].Animators;
        if (index >= animators.Count)
            return;
        if (removingAnimator)
        {
            animators.RemoveAt(index);
            return;
        }
        XElement animator = animators[index];
        var action = new DeleteAnimatorAction(node, index);
        action.IsUndoAction = true;
        action.Do = (sender, e) =>
        {
            removingAnimator = true;
            try
            {
                Module1.OnDeleteAnimatorAction(sender, e);
            }
            finally
            {
                removingAnimator = false;
            }
            Editor.ActiveContext.SelectedNode = node;
        };
        action.Undo = (sender, e) =>
        {
            Module1.OnCreateAnimatorAction(new CreateAnimatorAction(node, index), e);
            animators.Insert(index, animator);
            Editor.ActiveContext.SelectedNode = node;
        };
        Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(action);
    }

    /// <summary>
    /// Fills the grid's rows with an attribute set of the level file (or none), as the Attributes
    /// grid shows a node's attributes.
    /// </summary>
    private static void FillGrid(CustomClass bag, PropertyGrid grid, XElement attributes)
    {
        bag.Clear();
        if (attributes != null)
        {
            foreach (XElement attribute in attributes.Elements())
                bag.Add(NewProperty(attribute.Name.LocalName, (string)attribute.Attribute("name"), (string)attribute.Attribute("value"), attribute));
        }
        grid.SelectedObject = null;
        grid.SelectedObject = bag;
    }
}
