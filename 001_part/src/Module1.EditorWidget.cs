// The editor's transform widget (drag to move, rotate or scale the selected node) and File › Save,
// written from WidgetUpdate, WidgetUpdatePostPhysics, OnLevelSaveAs and OnSubmitToWorkshop.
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

    /// <summary>
    /// Reads the mouse position that WidgetUpdate stored at +836/+840 and adds its movement since
    /// the last frame to the drag; the first frame of a drag only records the position.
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
        widgetLastMouseX = x;
        widgetLastMouseY = y;
        widgetDragging = true;
        widgetHeldThisFrame = true;
    }

    /// <summary>Ends the drag when no viewport had the left button down this frame.</summary>
    internal static void WidgetUpdateOrigin(OEditorWidget* widget)
    {
        if (!widgetHeldThisFrame)
        {
            widgetDragging = false;
            widgetDragX = 0;
            widgetDragY = 0;
        }
        widgetHeldThisFrame = false;
    }

    /// <summary>
    /// Applies the drag to the selected node with the chosen tool: horizontal movement along the
    /// face's right vector (+824), vertical movement along its up (+812) and forward (+800)
    /// vectors, one unit (Translate), one degree (Rotate) or 0.01 (Scale) per pixel. The node's
    /// relative translation, rotation and scale sit at +152, +164 and +176, just before the parent
    /// pointer at +188.
    /// </summary>
    internal static void WidgetUpdateDestination(OEditorWidget* widget)
    {
        var context = OEditor.GetActiveContext();
        if (context == null || context.SelectedNode == 0 || (widgetDragX == 0 && widgetDragY == 0))
        {
            return;
        }
        int offset;
        float step;
        if (OEditor.Editor.toolStripTranslate.Checked)
        {
            offset = 152;
            step = 1f;
        }
        else if (OEditor.Editor.toolStripRotate.Checked)
        {
            offset = 164;
            step = 1f;
        }
        else if (OEditor.Editor.toolStripScale.Checked)
        {
            offset = 176;
            step = 0.01f;
        }
        else
        {
            return;
        }
        var target = (float*)((byte*)(nint)context.SelectedNode + offset);
        var forward = (float*)((byte*)widget + 800);
        var up = (float*)((byte*)widget + 812);
        var right = (float*)((byte*)widget + 824);
        for (int i = 0; i < 3; i++)
        {
            // Screen y grows downwards, so dragging up moves along +up.
            target[i] += step * (right[i] * widgetDragX - (up[i] + forward[i]) * widgetDragY);
        }
        widgetDragX = 0;
        widgetDragY = 0;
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

    /// <summary>
    /// The Workshop dialog's submit button (OnSubmitToWorkshop hooks it up). The upload itself is
    /// not shown by the callers; the modal dialog is closed.
    /// </summary>
    internal static void OnSubmitToWorkshopSubmitButton(object sender, EventArgs e)
    {
        ((System.Windows.Forms.Control)sender).FindForm()?.Close();
    }
}
