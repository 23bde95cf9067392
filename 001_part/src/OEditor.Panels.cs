using irr.scene;

/// <summary>
/// The Materials and Animators panels' side of the glue.
/// </summary>
internal static unsafe partial class OEditor
{
    internal static void SetMaterialGrid(ISceneNode* node, uint index)
    {
    }

    internal static void SetAnimatorListBox(ISceneNode* node)
    {
    }

    internal static void SetAnimatorPropertyGridIndex(int index)
    {
    }

    internal static void RemoveAnimator(uint node, int index)
    {
    }
}
