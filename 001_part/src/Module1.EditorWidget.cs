// The editor's transform widget (drag to move, rotate or scale the selected node) and File › Save,
// written from WidgetUpdate, WidgetUpdatePostPhysics and OnLevelSaveAs.
using System;
using irr.scene;
using OctoEditor;

internal unsafe partial class Module1
{
    // Drag state between frames. WidgetUpdate calls WidgetUpdateSelection only while a viewport
    // has the left button down, so a frame without that call ends the drag.
    private static bool widgetDragging;
    private static bool widgetHeldThisFrame;
    private static int widgetLastMouseX;
    private static int widgetLastMouseY;
    private static int widgetDragX;
    private static int widgetDragY;
    // The node the drag works on and its position, rotation and scale when the drag began.
    private static ISceneNode* widgetNode;
    private static float[] widgetOrigin;

    /// <summary>
    /// Reads the mouse position that WidgetUpdate stored at +836/+840 and adds its movement since
    /// the last frame to the drag; the first frame of a drag only records the position and takes
    /// the selected node, as it then stands.
    /// </summary>
    internal static void WidgetUpdateSelection(OEditorWidget* widget)
    {
        int x = *(int*)((byte*)widget + 836);
        int y = *(int*)((byte*)widget + 840);
        if (widgetDragging)
        {
            widgetDragX += x - widgetLastMouseX;
            widgetDragY += y - widgetLastMouseY;
        }
        else
        {
            widgetNode = OEditor.GetSelectedNode();
            widgetOrigin = widgetNode == null ? null : WidgetTransform(widgetNode);
        }
        widgetLastMouseX = x;
        widgetLastMouseY = y;
        widgetDragging = true;
        widgetHeldThisFrame = true;
    }

    /// <summary>
    /// Ends the drag when no viewport had the left button down this frame: a node that it moved
    /// keeps its new place as one undo step, whose undo takes it back to where the drag began.
    /// </summary>
    internal static void WidgetUpdateOrigin(OEditorWidget* widget)
    {
        if (!widgetHeldThisFrame && widgetDragging)
        {
            widgetDragging = false;
            widgetDragX = 0;
            widgetDragY = 0;
            ISceneNode* node = widgetNode;
            float[] origin = widgetOrigin;
            widgetNode = null;
            if (node != null && !System.Linq.Enumerable.SequenceEqual(origin, WidgetTransform(node)))
            {
                float[] destination = WidgetTransform(node);
                OEditor.Editor.ActiveContext.UndoSystem.ActionManager.RecordAction(new DelegateAction(
                    () => WidgetSetTransform(node, destination),
                    () => WidgetSetTransform(node, origin)));
            }
        }
        widgetHeldThisFrame = false;
    }

    /// <summary>
    /// Applies the frame's drag to the node with the chosen tool, across the face's view direction:
    /// WidgetUpdate puts that direction in two of the vectors at +800, +812 and +824 and zero in
    /// the third. Horizontal movement goes along the first of the two other axes, vertical along
    /// the second, upwards positive: X and Y for Top and Bottom, X and Z for Front and Back, Y and
    /// Z for Left and Right; rightwards is the view direction crossed with upwards, so negative
    /// for Bottom, Front and Right. One unit (Translate), one degree (Rotate) or 0.01 (Scale) per
    /// pixel.
    /// </summary>
    internal static void WidgetUpdateDestination(OEditorWidget* widget)
    {
        if (widgetNode == null || (widgetDragX == 0 && widgetDragY == 0))
        {
            return;
        }
        float step;
        int index;
        if (OEditor.Editor.toolStripTranslate.Checked)
        {
            index = 0;
            step = 1f;
        }
        else if (OEditor.Editor.toolStripRotate.Checked)
        {
            index = 3;
            step = 1f;
        }
        else if (OEditor.Editor.toolStripScale.Checked)
        {
            index = 6;
            step = 0.01f;
        }
        else
        {
            return;
        }
        float[] transform = WidgetTransform(widgetNode);
        var forward = (float*)((byte*)widget + 800);
        var up = (float*)((byte*)widget + 812);
        var right = (float*)((byte*)widget + 824);
        var view = new float[3];
        for (int i = 0; i < 3; i++)
        {
            view[i] = (forward[i] + up[i] + right[i]) / 2;
        }
        float[] screenRight = { view[1] - view[2], -view[0], 0f };
        float[] screenUp = { 0f, Math.Abs(view[2]), 1f - Math.Abs(view[2]) };
        for (int i = 0; i < 3; i++)
        {
            // Screen y grows downwards, so dragging up moves along +screenUp.
            transform[index + i] += step * (screenRight[i] * widgetDragX - screenUp[i] * widgetDragY);
        }
        WidgetSetTransform(widgetNode, transform);
        widgetDragX = 0;
        widgetDragY = 0;
    }

    /// <summary>The node's position, rotation and scale, nine floats.</summary>
    private static float[] WidgetTransform(ISceneNode* node)
    {
        var transform = new float[9];
        for (int i = 0; i < 3; i++)
        {
            transform[i] = ((float*)SceneNodeGetPosition(node))[i];
            transform[3 + i] = ((float*)SceneNodeGetRotation(node))[i];
            transform[6 + i] = ((float*)SceneNodeGetScale(node))[i];
        }
        return transform;
    }

    private static void WidgetSetTransform(ISceneNode* node, float[] transform)
    {
        fixed (float* values = transform)
        {
            SceneNodeSetPosition(node, (irr.core.vector3df*)values);
            SceneNodeSetRotation(node, (irr.core.vector3df*)(values + 3));
            SceneNodeSetScale(node, (irr.core.vector3df*)(values + 6));
        }
    }

    /// <summary>
    /// File › Save. A context that was never saved (still named "UnsavedLevel" and its number)
    /// asks for a name through Save As, which calls back here; otherwise the level is written to
    /// its file and the context is marked saved.
    /// </summary>
    internal static void OnLevelSave(object sender, EventArgs e)
    {
        var context = OEditor.GetActiveContext();
        if (context.ContextName == "UnsavedLevel" + context.Number)
        {
            OnLevelSaveAs(sender, e);
            return;
        }
        OEditor.SaveContextPath(context.CurrentFilePath);
        context.UndoSystem.ActionManager.Unsaved = false;
    }
}
