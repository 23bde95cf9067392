/*
 * Reads and writes the fields of GUI element objects and small container types through raw
 * pointers at fixed byte offsets, and forwards other calls to base-element routines. A shared byte
 * at offset 140 acts as the visibility flag. GuiImageSetVisible and GuiNotificationSetVisible
 * write it, and several Draw members test it before drawing. The cutscene keeps a current alpha at
 * 392 and a target alpha at 396, and its show, hide and reset members set both before running the
 * visibility update. The option cycle keeps its option count at 492 and its selected index at 532,
 * and wraps the index when stepping through options. Array accessors index by a fixed stride from
 * the buffer pointer in each array's first field and do no bounds checking.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    /// <summary>
    /// Searches a binary tree whose root pointer is the first field of self. Each node keeps its
    /// left child at offset 0, its right child at offset 4 and an int key at offset 12. A smaller
    /// key goes left and a larger one goes right, so looking for key 3 from a root keyed 5 follows
    /// the pointer at offset 0. The wanted key is read from keyToFind as an int. The result is the
    /// matching node, or null when the tree is empty or the walk runs past a leaf.
    /// </summary>
    internal static unsafe irr.core.amb.amc*
    DirectionBoolMapFind(irr.core.amb* self, eDirection* keyToFind)
    {
       var node = *(irr.core.amb.amc**)self;
       if (node != null)
       {
          int key = *(int*)keyToFind;
          do
          {
             int keyInNode = *(int*)((byte*)node + 12);
             if (key == keyInNode) break;
             if (key < keyInNode)
                node = *(irr.core.amb.amc**)node;
             else
                node = *(irr.core.amb.amc**)((byte*)node + 4);
          } while (node != null);

          // The loop only breaks on a match, so a non-null node here always holds the key, and a
          // null node means the key is absent.
          return node;
       }
       return null;
    }

    /// <summary>
    /// The two node kinds keep their color byte at different offsets: 20 in these nodes and 17 in
    /// the DirectionBoolMap nodes below. Both kinds keep their parent pointer at offset 8. SetRed
    /// writes true and SetBlack writes false.
    /// </summary>
    internal static unsafe void
    DirectionMapNodeSetRed(irr.core.alz.ama* self)
    {
       *(bool*)((byte*)self + 20) = true;
    }

    internal static unsafe void
    DirectionMapNodeSetBlack(irr.core.alz.ama* self)
    {
       *(bool*)((byte*)self + 20) = false;
    }

    internal static unsafe irr.core.alz.ama*
    DirectionMapNodeGetParent(irr.core.alz.ama* self)
    {
       return *(irr.core.alz.ama**)((byte*)self + 8);
    }

    internal static unsafe void
    DirectionBoolMapNodeSetRed(irr.core.amb.amc* self)
    {
       *(bool*)((byte*)self + 17) = true;
    }

    internal static unsafe void
    DirectionBoolMapNodeSetBlack(irr.core.amb.amc* self)
    {
       *(bool*)((byte*)self + 17) = false;
    }

    internal static unsafe irr.core.amb.amc*
    DirectionBoolMapNodeGetParent(irr.core.amb.amc* self)
    {
       return *(irr.core.amb.amc**)((byte*)self + 8);
    }

    /// <summary>
    /// Reads the rectangle as four ints and the point as x then y, and requires self[0] &lt;= x
    /// &lt;= self[2] and self[1] &lt;= y &lt;= self[3]. Every comparison is inclusive, so with the
    /// rectangle (0, 0, 10, 10) the point (10, 5) is inside and (11, 5) is not. When self[0] is
    /// greater than self[2], no point passes.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    RectangleIsPointInside(irr.core.ji* self, irr.core.ea* pos)
    {
       int x = *(int*)pos;
       int y = *((int*)pos + 1);
       return *(int*)self <= x && *((int*)self + 1) <= y
          && *((int*)self + 2) >= x && *((int*)self + 3) >= y;
    }

    /// <summary>
    /// self points 172 bytes into the whole element, so the pointer is moved back before the base
    /// serializer runs. The Draw, GetType and fade members use self unshifted. Each serializer pair
    /// in this file works the same way with its own offset: 80, 172, 728, 48, 124, 252, 272 and
    /// 228.
    /// </summary>
    internal static unsafe void
    GuiCutsceneSerializeAttributes(CGUICutscene* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)self - 172), @out, options);
    }

    internal static unsafe void
    GuiCutsceneDeserializeAttributes(CGUICutscene* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)self - 172), @in, options);
    }

    internal static unsafe void
    GuiCutsceneDraw(CGUICutscene* self)
    {
       // The byte at offset 140 is the same flag that GuiImageSetVisible and GuiNotificationSetVisible write as visibility, so hidden
       // elements skip the base draw.
       if (*(byte*)((byte*)self + 140) != 0)
          GuiElementDraw((irr.gui.IGUIElement*)self);
    }

    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE
    GuiCutsceneGetType(CGUICutscene* self)
    {
       // Element type ids for these custom elements start at 1000. This is consistent with EditFactoryGetCreatableType,
       // which maps factory index idx to idx + 1000.
       return (irr.gui.EGUI_ELEMENT_TYPE)1014;
    }

    /// <summary>
    /// Sets the fade target at 396 to 1 or 0. When showing an element whose current alpha at 392 is
    /// exactly zero, the alpha is nudged to 0.001 so that GuiCutsceneIsActive reports it as active and the fade can
    /// begin.
    /// </summary>
    internal static unsafe void
    GuiCutsceneSetVisible(CGUICutscene* self, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
       float alphaEnd;

       if (visible)
          alphaEnd = 1.0f;
       else
          alphaEnd = 0.0f;
       *(float*)((byte*)self + 396) = alphaEnd;
       // Without the nudge, a fully transparent element that was asked to show would still read as
       // inactive in GuiCutsceneIsActive.
       if (visible && *(float*)((byte*)self + 392) == 0.0f)
          *(float*)((byte*)self + 392) = 0.001f;
    }

    internal static unsafe void
    GuiCutsceneShowImmediately(CGUICutscene* self)
    {
       *(float*)((byte*)self + 392) = 1.0f;
       *(float*)((byte*)self + 396) = 1.0f;
       // Both the current and target values are set before GuiCutsceneUpdateVisibility runs, so the update sees a finished
       // fade rather than a transition.
       GuiCutsceneUpdateVisibility(self);
    }

    /// <summary>
    /// Has the same effect as GuiCutsceneResetFade. Both zero the current and target alpha, which
    /// makes GuiCutsceneIsActive return false, and then run the update.
    /// </summary>
    internal static unsafe void
    GuiCutsceneHideImmediately(CGUICutscene* self)
    {
       *(float*)((byte*)self + 392) = 0.0f;
       *(float*)((byte*)self + 396) = 0.0f;
       GuiCutsceneUpdateVisibility(self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    GuiCutsceneIsActive(CGUICutscene* self)
    {
       // Any nonzero alpha counts as active, including the 0.001 set by GuiCutsceneSetVisible.
       return *(float*)((byte*)self + 392) != 0.0f;
    }

    internal static unsafe void
    GuiCutsceneResetFade(CGUICutscene* self)
    {
       *(float*)((byte*)self + 392) = 0.0f;
       *(float*)((byte*)self + 396) = 0.0f;
       GuiCutsceneUpdateVisibility(self);
    }

    /// <summary>
    /// Stores the time at offset 400, separately from the alpha pair at 392 and 396; neither value
    /// is adjusted here.
    /// </summary>
    internal static unsafe void
    GuiCutsceneSetTime(CGUICutscene* self, float time)
    {
       *(float*)((byte*)self + 400) = time;
    }

    /// <summary>
    /// The body is empty, so a call has no effect, and the same is true of the other
    /// Release…Callback members below.
    /// </summary>
    internal static unsafe void
    ReleaseCutsceneCallback(void* self)
    {
    }

    /// <summary>
    /// Combined getter and setter for the pointer at offset 4. With set it stores o and returns
    /// null; otherwise it returns the stored pointer. AccessCutsceneCallbackObject, AccessDialogBoxCallbackObject, AccessImageCallbackObject, AccessNotificationCallbackObject, AccessObjectiveCenterCallbackObject and AccessOptionCycleCallbackObject all share
    /// this pattern.
    /// </summary>
    internal static unsafe void*
    AccessCutsceneCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

       return *(void**)((byte*)self + 4);
    }

    internal static unsafe void
    GuiDebugStatsSerializeAttributes(CGUIDebugStats* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)self - 80), @out, options);
    }

    internal static unsafe void
    GuiDebugStatsDeserializeAttributes(CGUIDebugStats* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)self - 80), @in, options);
    }

    /// <summary>
    /// The body is empty and the text argument is ignored.
    /// </summary>
    internal static unsafe void
    wep(CGUIDebugStats* self, sbyte* text)
    {
    }

   /// <summary>
   /// Reads the int at offset 304 as unsigned and passes it to swq only when it is nonzero. When
   /// the value is zero, nothing is called.
   /// </summary>
   internal static unsafe void
   weq(CGUIDebugStats* self)
   {
      uint threads = (uint)(*(int*)((byte*)self + 304));
      if (threads != 0)
         swq(threads);
   }

   /// <summary>
   /// Takes the buffer pointer from the array's first field and moves 852 bytes per entry, so index
   /// 2 lands 1704 bytes in. There is no bounds check, so index must be below the array's entry
   /// count.
   /// </summary>
   internal static unsafe physx.PxSimulationStatistics*
   SimulationStatsArrayAt(irr.core.PxSimulationStatisticsArray* self, uint index)
   {
      return (physx.PxSimulationStatistics*)(*(byte**)self + index * 852u);
   }

   /// <summary>
   /// Each slot is one 4-byte pointer, so index 3 is 12 bytes in. The method returns the address of
   /// the slot rather than the pointer stored there, so a caller can either read the entry or
   /// replace it.
   /// </summary>
   internal static unsafe irr.gui.IGUIStaticText**
   StaticTextArrayAt(irr.core.StaticTextArray* self, uint index)
   {
      return (irr.gui.IGUIStaticText**)(*(byte**)self + index * 4u);
   }

   internal static unsafe void*
   Allocate(irr.core.ze* self, uint cnt)
   {
      return @new(cnt);
   }

   internal static unsafe void
   Deallocate(irr.core.ze* self, void* ptr)
   {
       delete(ptr);
    }

    internal static unsafe void*
    Allocate(irr.core.zf* self, uint cnt)
    {
       return @new(cnt);
   }

    internal static unsafe void
    Deallocate(irr.core.zf* self, void* ptr)
    {
       delete(ptr);
    }

    /// <summary>
    /// eVOLUME_COUNT is the enum's count entry rather than a real volume type, so it returns 0
    /// instead of reading past the per-type counters. Other types read consecutive ints starting at
    /// offset 60: type value 0 reads offset 60 and type value 1 reads 64.
    /// </summary>
    internal static unsafe uint
    SimulationStatsGetBroadPhaseRemoves(physx.PxSimulationStatistics* self, physx.PxSimulationStatistics.VolumeType type)
    {
       if (type == physx.PxSimulationStatistics.VolumeType.eVOLUME_COUNT)
          return 0;
       else
        return (uint)(*(int*)((byte*)self + 60 + (int)type * 4));
    }

    internal static unsafe void
    Deallocate(irr.core.jj* self, void* ptr)
    {
       delete(ptr);
    }

    internal static unsafe void*
    Allocate(irr.core.jj* self, uint cnt)
    {
       return @new(cnt);
    }

    /// <summary>
    /// Casts self and forwards it to whe; it does nothing else.
    /// </summary>
    internal static unsafe void
    wgm(cpgf.amk* self)
    {
       whe((cpgf.callback_internal.kg*)self);
    }

    internal static unsafe void
    GuiDialogBoxSerializeAttributes(CGUIDialogBox* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ScreenSerializeAttributes((CGUIScreen*)((byte*)self - 172), @out, options);
    }

    internal static unsafe void
    GuiDialogBoxDeserializeAttributes(CGUIDialogBox* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ScreenDeserializeAttributes((CGUIScreen*)((byte*)self - 172), @in, options);
    }

    /// <summary>
    /// Runs the options-list update first and then wwg. Both receive self reinterpreted as a
    /// CGUIOptionsList, without the 172-byte step back that the serializers use.
    /// </summary>
    internal static unsafe void
    GuiDialogBoxUpdate(CGUIDialogBox* self, uint timeMs)
    {
       OptionsListUpdate((CGUIOptionsList*)self, timeMs);
       wwg((CGUIOptionsList*)self);
    }

    /// <summary>
    /// Uses the same visibility check on byte 140 as GuiCutsceneDraw but draws through the screen
    /// base.
    /// </summary>
    internal static unsafe void
    GuiDialogBoxDraw(CGUIDialogBox* self)
    {
       if (*(byte*)((byte*)self + 140) != 0)
          ScreenDraw((CGUIScreen*)self);
    }

    /// <summary>
    /// Both wgw and wgy have empty bodies.
    /// </summary>
    internal static unsafe void
    wgw(CGUIDialogBox* self)
    {
    }

    internal static unsafe void
    wgy(CGUIDialogBox* self)
    {
    }

    /// <summary>
    /// Walks a chain of nodes that starts at the pointer stored first in self and follows the next
    /// pointer at offset 8, writing 0 into the int at offset 12 of every node. A null head leaves
    /// everything untouched, and no node is unlinked or freed.
    /// </summary>
    internal static unsafe void
    whl(cpgf._internal.kp* self)
    {
       var node = *(cpgf._internal.kq**)self;
       if (node != null)
       {
          do
          {
             *(int*)((byte*)node + 12) = 0;
             node = *(cpgf._internal.kq**)((byte*)node + 8);
          }
          while (node != null);
       }
    }

    internal static unsafe void
    ReleaseDialogBoxCallback(void* self)
    {
    }

    internal static unsafe void*
    AccessDialogBoxCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

       return *(void**)((byte*)self + 4);
    }

    /// <summary>
    /// The background and titlebar setters ignore their argument, and the matching getters return
    /// true whatever was set. EditWindowSetSelectedElement ignores sel in the same way.
    /// </summary>
    internal static unsafe void
    EditWindowSetDrawBackground(irr.gui.CGUIEditWindow* self, [MarshalAs(UnmanagedType.U1)] bool draw)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    EditWindowGetDrawBackground(irr.gui.CGUIEditWindow* self)
    {
       return true;
    }

    internal static unsafe void
    EditWindowSetDrawTitlebar(irr.gui.CGUIEditWindow* self, [MarshalAs(UnmanagedType.U1)] bool draw)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    EditWindowGetDrawTitlebar(irr.gui.CGUIEditWindow* self)
    {
       return true;
    }

    internal static unsafe void
    EditWindowSetSelectedElement(irr.gui.CGUIEditWindow* self, irr.gui.IGUIElement* sel)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    EditWindowIsDraggable(irr.gui.CGUIEditWindow* self)
    {
       return *(byte*)((byte*)self + 233) != 0;
    }

    /// <summary>
    /// Writes the draggable flag at 233 first. When draggable is false, the byte at 232 is cleared
    /// as well, so both bytes are zero after that call. Passing true leaves byte 232 as it was.
    /// </summary>
    internal static unsafe void
    EditWindowSetDraggable(irr.gui.CGUIEditWindow* self, [MarshalAs(UnmanagedType.U1)] bool draggable)
    {
       *(bool*)((byte*)self + 233) = draggable;
       if (*(byte*)((byte*)self + 232) != 0 && !draggable)
          *(byte*)((byte*)self + 232) = 0;
    }

    /// <summary>
    /// Fills result with an all-zero rectangle instead of computing one, and returns result so the
    /// call can be chained. The close, minimize and maximize button getters below also return null
    /// unconditionally.
    /// </summary>
    internal static unsafe irr.core.ji*
    EditWindowGetClientRect(irr.gui.CGUIEditWindow* self, irr.core.ji* result)
    {
       *(int*)result = 0;
       *((int*)result + 1) = 0;
       *((int*)result + 2) = 0;
       *((int*)result + 3) = 0;
       return result;
    }

    internal static unsafe irr.gui.IGUIButton*
    EditWindowGetCloseButton(irr.gui.CGUIEditWindow* self)
    {
       return null;
    }

    internal static unsafe irr.gui.IGUIButton*
    EditWindowGetMinimizeButton(irr.gui.CGUIEditWindow* self)
    {
       return null;
    }

    internal static unsafe irr.gui.IGUIButton*
    EditWindowGetMaximizeButton(irr.gui.CGUIEditWindow* self)
    {
       return null;
    }

    /// <summary>
    /// Subtracts componentwise, so (5, 7) minus (2, 10) gives (3, -3). Each component is read
    /// before it is written, so result may be the same object as self or as other.
    /// </summary>
    internal static unsafe irr.core.ea*
    SubtractPositions(irr.core.ea* self, irr.core.ea* result, irr.core.ea* other)
    {
       *(int*)result = *(int*)self - *(int*)other;
       *((int*)result + 1) = *((int*)self + 1) - *((int*)other + 1);
       return result;
    }

    /// <summary>
    /// Casts self to the base element and forwards it to wfw; won below does the same for images.
    /// </summary>
    internal static unsafe void
    wiu(irr.gui.IGUIWindow* self)
    {
       wfw((irr.gui.IGUIElement*)self);
    }

    /// <summary>
    /// The workspace accessors each touch one offset (280, 284, 285 or 292) directly and do no
    /// validation.
    /// </summary>
    internal static unsafe void
    EditWorkspaceSetMenuCommandIdStart(irr.gui.CGUIEditWorkspace* self, int id)
    {
       *(int*)((byte*)self + 280) = id;
    }

   internal static unsafe irr.gui.IGUIElement*
   EditWorkspaceGetSelectedElement(irr.gui.CGUIEditWorkspace* self)
   {
       return *(irr.gui.IGUIElement**)((byte*)self + 292);
    }

    internal static unsafe void
    EditWorkspaceSetDrawGrid(irr.gui.CGUIEditWorkspace* self, [MarshalAs(UnmanagedType.U1)] bool drawGrid)
    {
       *(bool*)((byte*)self + 284) = drawGrid;
    }

    internal static unsafe void
    EditWorkspaceSetUseGrid(irr.gui.CGUIEditWorkspace* self, [MarshalAs(UnmanagedType.U1)] bool useGrid)
    {
       *(bool*)((byte*)self + 285) = useGrid;
    }

    /// <summary>
    /// Compares only the first int of each iterator, so two iterators count as equal whenever that
    /// field matches, whatever follows it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    ElementListIteratorNotEqual(irr.core.jf.Iterator* self,
        irr.core.jf.ConstIterator* other)
    {
       return *(int*)self != *(int*)other;
    }

    /// <summary>
    /// Returns false at once for a null child. Otherwise it climbs the chain of pointers at offset
    /// 24, testing self after each step up. The top of the chain, whose pointer at 24 is null, is
    /// tested last by the final return. Because child is moved before the first test, child itself
    /// is compared with self only when it has no parent.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    GuiElementIsMyChild(irr.gui.IGUIElement* self, irr.gui.IGUIElement* child)
    {
       if (child == null)
          return false;
       while (true)
       {
          var parent = *(irr.gui.IGUIElement**)((byte*)child + 24);
          if (parent != null)
             child = parent;
          if (*(irr.gui.IGUIElement**)((byte*)child + 24) == null)
             break;
          if (child == self)
             return true;
       }
       return child == self;
    }

    /// <summary>
    /// The factory reports 25 creatable types. Together with EditFactoryGetCreatableType, these cover type ids 1000 through
    /// 1024.
    /// </summary>
    internal static unsafe int
    EditFactoryGetCreatableTypeCount(CGUIEditFactory* self)
    {
        return 25;
    }

    /// <summary>
    /// idx is not range-checked, and by the count above the valid values are 0 to 24. idx 9 gives
    /// 1009, the id GuiHudGetType reports, idx 14 gives the cutscene's 1014 and idx 15 gives the
    /// option cycle's 1015.
    /// </summary>
    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE
    EditFactoryGetCreatableType(CGUIEditFactory* self, int idx)
    {
       return (irr.gui.EGUI_ELEMENT_TYPE)(idx + 1000);
    }

    /// <summary>
    /// Writes val into the byte at offset 188 and does nothing else.
    /// </summary>
    internal static unsafe void
    wkk(irr.gui.CGUITTFont* self, [MarshalAs(UnmanagedType.U1)] bool val)
    {
       *(bool*)((byte*)self + 188) = val;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    wkx(CGUIFreeTypeText* self)
    {
       return *(byte*)((byte*)self + 274) != 0;
    }

    /// <summary>
    /// Returns the int at offset 300, or 1 when that int is zero, so a stored 0 yields 1 and a
    /// stored 7 yields 7. The round trip through uint leaves nonzero values unchanged.
    /// </summary>
    internal static unsafe int
    wla(CGUIFreeTypeText* self)
    {
       int result;
       uint font;

       font = (uint)(*(int*)((byte*)self + 300));
       result = 1;
       if (font != 0)
          result = (int)font;
       return result;
    }

    /// <summary>
    /// Casts self to the base element and forwards it to nig.
    /// </summary>
    internal static unsafe void
    wld(CGUIFreeTypeText* self)
    {
       nig((irr.gui.IGUIElement*)self);
    }

    /// <summary>
    /// Builds a texture entry in place: the texture pointer at offset 0, the visible flag at offset
    /// 4, which makes 8 bytes per entry, as HudTextureArrayAt expects.
    /// </summary>
    internal static unsafe CGUIHud.HudTextureInfo*
    Construct(CGUIHud.HudTextureInfo* self, irr.video.ITexture* texture,
        [MarshalAs(UnmanagedType.U1)] bool visible)
    {
       *(irr.video.ITexture**)self = texture;
       *(bool*)((byte*)self + 4) = visible;
       return self;
    }

    internal static unsafe void
    GuiHudSerializeAttributes(CGUIHud* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)self - 728), @out, options);
    }

    internal static unsafe void
    GuiHudDeserializeAttributes(CGUIHud* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)self - 728), @in, options);
    }

    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE
    GuiHudGetType(CGUIHud* self)
    {
       return (irr.gui.EGUI_ELEMENT_TYPE)1009;
    }

    /// <summary>
    /// Reads four ints at offset 472 and averages opposite edges using integer division, which
    /// truncates toward zero. For edges 0 and 5 the center is 2, and for edges -5 and 0 it is -2.
    /// </summary>
    internal static unsafe irr.core.ea*
    GuiHudGetRectCenter(CGUIHud* self, irr.core.ea* result)
    {
       int* dragRect = (int*)((byte*)self + 472);
       *(int*)result = (dragRect[2] + dragRect[0]) / 2;
       *((int*)result + 1) = (dragRect[3] + dragRect[1]) / 2;
       return result;
    }

    /// <summary>
    /// Passes the int at offset 8 of the array as the insert position. The option cycle reads its
    /// count from the same relative offset (484 + 8 = 492), so this appends after the last entry,
    /// at position 0 for an empty array.
    /// </summary>
    internal static unsafe void
    HudTextureArrayPushBack(irr.core.HudTextureArray* self, CGUIHud.HudTextureInfo* element)
    {
       HudTextureArrayInsert(self, element, (uint)(*(int*)((byte*)self + 8)));
    }

    internal static unsafe CGUIHud.HudTextureInfo*
    HudTextureArrayAt(irr.core.HudTextureArray* self, uint index)
    {
       // Entries are 8 bytes apart; see Construct for the layout. There is no bounds check.
       return (CGUIHud.HudTextureInfo*)(*(byte**)self + index * 8u);
    }

    internal static unsafe void*
    Allocate(irr.core.zg* self, uint cnt)
    {
       return @new(cnt);
    }

    internal static unsafe void
    Deallocate(irr.core.zg* self, void* ptr)
    {
       delete(ptr);
    }

    internal static unsafe void*
    Allocate(irr.core.zh* self, uint cnt)
    {
       return @new(cnt);
    }

    internal static unsafe void
    Deallocate(irr.core.zh* self, void* ptr)
    {
       delete(ptr);
    }

    /// <summary>
    /// The image flags are single bytes: 301 for the alpha channel, 302 for scaling, 236 for
    /// disable and 237 for wrap. Each getter tests for nonzero, so any nonzero byte reads as true.
    /// </summary>
    internal static unsafe void
    GuiImageSetUseAlphaChannel(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool use)
    {
       *(bool*)((byte*)self + 301) = use;
    }


    internal static unsafe void
    GuiImageSetScaleImage(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool scale)
    {
       *(bool*)((byte*)self + 302) = scale;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    GuiImageIsImageScaled(CGUIImage* self)
    {
       return *(byte*)((byte*)self + 302) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    GuiImageIsAlphaChannelUsed(CGUIImage* self)
    {
       return *(byte*)((byte*)self + 301) != 0;
    }


    internal static unsafe void
    GuiImageSetAnimationFps(CGUIImage* self, float fps)
    {
       // The value at offset 232 is forwarded only when it is nonzero. The same guard is used in
       // GuiImageSetAnimationLoop, GuiImageStopAnimation and GuiImageSetAnimationFrame.
       uint gifInfo = (uint)(*(int*)((byte*)self + 232));
       if (gifInfo != 0)
          TextureAnimationSetFps(gifInfo, fps);
    }

    internal static unsafe void
    GuiImageSetAnimationLoop(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool loop)
    {
       uint gifInfo = (uint)(*(int*)((byte*)self + 232));
       if (gifInfo != 0)
          TextureAnimationSetLooping(gifInfo, loop);
    }

    internal static unsafe void
    GuiImageStopAnimation(CGUIImage* self)
    {
       uint gifInfo = (uint)(*(int*)((byte*)self + 232));
       if (gifInfo != 0)
          TextureAnimationPause(gifInfo);
    }

    internal static unsafe void
    GuiImageSetAnimationFrame(CGUIImage* self, int frame)
    {
       uint gifInfo = (uint)(*(int*)((byte*)self + 232));
       if (gifInfo != 0)
          TextureAnimationSetFrame(gifInfo, frame);
    }

    /// <summary>
    /// Writes the visibility byte at 140, which the Draw methods in this file check, and copies the
    /// same value into 303, so the two bytes match after each call.
    /// </summary>
    internal static unsafe void
    GuiImageSetVisible(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
       *(bool*)((byte*)self + 140) = visible;
       *(bool*)((byte*)self + 303) = visible;
    }

    internal static unsafe void
    GuiImageSetDisable(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool disable)
    {
       *(bool*)((byte*)self + 236) = disable;
    }

    /// <summary>
    /// The body is empty.
    /// </summary>
    internal static unsafe void
    wnu(CGUIImage* self)
    {
    }

    internal static unsafe void
    GuiImageSetWrap(CGUIImage* self, [MarshalAs(UnmanagedType.U1)] bool wrap)
    {
       *(bool*)((byte*)self + 237) = wrap;
    }

    internal static unsafe void*
    Allocate(irr.core.hu* self, uint cnt)
    {
       return @new(cnt);
    }

    internal static unsafe void
    Deallocate(irr.core.hu* self, void* ptr)
    {
       delete(ptr);
    }

    internal static unsafe void
    ReleaseImageCallback(void* self)
    {
    }

    internal static unsafe void*
    AccessImageCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void
    won(irr.gui.IGUIImage* self)
    {
       wfw((irr.gui.IGUIElement*)self);
    }

    internal static unsafe void
    GuiNotificationSerializeAttributes(CGUINotification* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       SubElementSerializeAttributes((CGUISubElement*)((byte*)self - 48), @out, options);
    }

    internal static unsafe void
    GuiNotificationDeserializeAttributes(CGUINotification* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       SubElementDeserializeAttributes((CGUISubElement*)((byte*)self - 48), @in, options);
    }

    /// <summary>
    /// Starts removal only once: the flag at 292 is checked and then set, so later calls change
    /// nothing. The timers are current at 284 and total at 288. When current is exactly 0, it
    /// becomes 101, past a total of 100. A running notification, whose current is below a
    /// non-negative total, is shortened. Any other state keeps its timers and only gets the flag.
    /// </summary>
    internal static unsafe void
    GuiNotificationRemove(CGUINotification* self, [MarshalAs(UnmanagedType.U1)] bool removeInstantly)
    {
       float* currentTime = (float*)((byte*)self + 284);
       float* totalTime = (float*)((byte*)self + 288);
       if (*(byte*)((byte*)self + 292) == 0)
       {
          if (*currentTime == 0.0f)
          {
             *totalTime = 100.0f;
             *currentTime = 101.0f;
          }
          else if (*currentTime < *totalTime && *totalTime >= 0.0f)
          {
             // With current 1.5 and total 8, current stays 1.5 and total becomes 4. With current 5
             // and total 8, the pair becomes 10 and 11.
             if (*currentTime < 3.0f)
                *totalTime = 4.0f;
             else
             {
                *currentTime = 10.0f;
                *totalTime = 11.0f;
             }
             // removeInstantly applies only in this running branch, and it runs after the
             // shortening above, so its 1 and 1 override both of those values.
             if (removeInstantly)
             {
                *currentTime = 1.0f;
                *totalTime = 1.0f;
             }
          }
          *(byte*)((byte*)self + 292) = 1;
       }
    }

    /// <summary>
    /// Hiding resets the timers to current 0 and total -1. The negative total keeps the running
    /// branch in GuiNotificationRemove from firing for a hidden notification.
    /// </summary>
    internal static unsafe void
    GuiNotificationSetVisible(CGUINotification* self, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
       if (!visible)
       {
          *(float*)((byte*)self + 288) = -1.0f;
          *(float*)((byte*)self + 284) = 0.0f;
       }
       *(bool*)((byte*)self + 140) = visible;
    }

    /// <summary>
    /// Stores the four alignments as consecutive ints at 248, 252, 256 and 260, in parameter order,
    /// with no validation of the enum values.
    /// </summary>
    internal static unsafe void
    GuiNotificationSetAlignment(CGUINotification* self, CGUINotification.eHorizontalAlign startHorz, CGUINotification.eVerticalAlign startVert, CGUINotification.eHorizontalAlign endHorz, CGUINotification.eVerticalAlign endVert)
    {
       *(int*)((byte*)self + 248) = (int)startHorz;
       *(int*)((byte*)self + 252) = (int)startVert;
       *(int*)((byte*)self + 256) = (int)endHorz;
       *(int*)((byte*)self + 260) = (int)endVert;
    }

    /// <summary>
    /// Reads the flag that GuiNotificationRemove sets. GuiNotificationSetVisible does not clear it,
    /// so a notification stays marked as removing after it is hidden.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool
    GuiNotificationIsRemoving(CGUINotification* self)
    {
       return *(byte*)((byte*)self + 292) != 0;
    }

    internal static unsafe void
    GuiNotificationSetName(CGUINotification* self, sbyte* name)
    {
       Assign((irr.core.et*)((byte*)self + 264), name);
    }

    /// <summary>
    /// Returns a pointer to the string stored inside the element, not a copy. Later calls to
    /// GuiNotificationSetName change what the pointer shows, and it is valid only while the element
    /// exists.
    /// </summary>
    internal static unsafe irr.core.et*
    GuiNotificationGetName(CGUINotification* self)
    {
       return (irr.core.et*)((byte*)self + 264);
    }

    internal static unsafe void*
    Allocate(irr.core.NotifyDetailsAllocator* self, uint cnt)
    {
       return @new(cnt);
    }

    internal static unsafe void
    Deallocate(irr.core.NotifyDetailsAllocator* self, void* ptr)
    {
       delete(ptr);
    }

    /// <summary>
    /// Copy assignment field by field. Fields at 0, 16, 64 and 80 are copied with the narrow string's
    /// Assign, fields at 32, 48 and 104 with the wide string's, and the remaining ints directly. The order follows the layout.
    /// </summary>
    internal static unsafe CGUINotification.NotifyDetails*
    Assign(CGUINotification.NotifyDetails* self, CGUINotification.NotifyDetails* other)
    {
       byte* dst = (byte*)self;
       byte* src = (byte*)other;
       Assign((irr.core.et*)dst, (irr.core.et*)src);
       Assign((irr.core.et*)(dst + 16), (irr.core.et*)(src + 16));
       Assign((irr.core.hb*)(dst + 32), (irr.core.hb*)(src + 32));
       Assign((irr.core.hb*)(dst + 48), (irr.core.hb*)(src + 48));
       Assign((irr.core.et*)(dst + 64), (irr.core.et*)(src + 64));
       Assign((irr.core.et*)(dst + 80), (irr.core.et*)(src + 80));
       *(int*)(dst + 96) = *(int*)(src + 96);
       *(int*)(dst + 100) = *(int*)(src + 100);
       Assign((irr.core.hb*)(dst + 104), (irr.core.hb*)(src + 104));
       *(int*)(dst + 120) = *(int*)(src + 120);
       *(int*)(dst + 124) = *(int*)(src + 124);
       *(int*)(dst + 128) = *(int*)(src + 128);
       *(int*)(dst + 132) = *(int*)(src + 132);
       *(int*)(dst + 136) = *(int*)(src + 136);
       return self;
    }

    /// <summary>
    /// Constructs a copy of e in the storage at ptr. A null ptr skips construction but still counts
    /// as success. If Construct throws, constructed stays false, and the finally block passes the
    /// same pointer twice to delete before the exception propagates. On success nothing is freed.
    /// </summary>
    internal static unsafe void
    ConstructElement(irr.core.NotifyDetailsAllocator* self, CGUINotification.NotifyDetails* ptr, CGUINotification.NotifyDetails* e)
    {
       var original = ptr;
       bool constructed = false;
       try
       {
          if (ptr != null)
             Construct(ptr, e);
          constructed = true;
       }
       finally
       {
          if (!constructed)
             delete((void*)original, (void*)ptr);
       }
    }

    internal static unsafe void
    ReleaseNotificationCallback(void* self)
    {
    }

    internal static unsafe void*
    AccessNotificationCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

       return *(void**)((byte*)self + 4);
    }

    internal static unsafe void
    GuiObjectiveSerializeAttributes(CGUIObjective* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)self - 124), @out, options);
    }

    internal static unsafe void
    GuiObjectiveDeserializeAttributes(CGUIObjective* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)self - 124), @in, options);
    }

    /// <summary>
    /// Sets the float at offset 344 to 1.0 and does nothing else.
    /// </summary>
    internal static unsafe void
    wqw(CGUIObjective* self)
    {
       *(float*)((byte*)self + 344) = 1.0f;
    }

    internal static unsafe void
    GuiObjectiveCenterSerializeAttributes(CGUIObjectiveCenter* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)self - 252), @out, options);
    }

    internal static unsafe void
    GuiObjectiveCenterDeserializeAttributes(CGUIObjectiveCenter* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
       GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)self - 252), @in, options);
    }

    /// <summary>
    /// Sets the float at offset 476 to 0.0 and does nothing else.
    /// </summary>
    internal static unsafe void
    wru(CGUIObjectiveCenter* self)
    {
       *(float*)((byte*)self + 476) = 0.0f;
    }

    internal static unsafe void*
    Allocate(irr.core.mg* self, uint cnt)
    {
       return @new(cnt);
    }

    internal static unsafe void
    Deallocate(irr.core.mg* self, void* ptr)
    {
       delete(ptr);
    }

    /// <summary>
    /// Forwards to the four-argument overload with 0 as the final argument.
    /// </summary>
    internal static unsafe cpgf.cf*
    BindObjectiveCenterCallback(cpgf.callback_internal.bs* self, CGUIObjectiveCenter* obj, f.ObjectiveCenterMethod* func)
    {
       return BindObjectiveCenterCallback(self, obj, func, 0);
    }

    internal static unsafe void
    ReleaseObjectiveCenterCallback(void* self)
    {
    }

    internal static unsafe void*
    AccessObjectiveCenterCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

       return *(void**)((byte*)self + 4);
    }


    internal static unsafe void
    GuiOptionCycleSerializeAttributes(CGUIOptionCycle* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ImageSerializeAttributes((CGUIImage*)((byte*)self - 272), @out, options);
    }

    internal static unsafe void
    GuiOptionCycleDeserializeAttributes(CGUIOptionCycle* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ImageDeserializeAttributes((CGUIImage*)((byte*)self - 272), @in, options);
    }

    /// <summary>
    /// Update and Draw pass self unshifted as a CGUIImage, whereas the serializers step back 272
    /// bytes.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleUpdate(CGUIOptionCycle* self, uint timeMs)
    {
       ImageUpdate((CGUIImage*)self, timeMs);
    }

    internal static unsafe void
    GuiOptionCycleDraw(CGUIOptionCycle* self)
    {
       if (*(byte*)((byte*)self + 140) != 0)
          ImageDraw((CGUIImage*)self);
    }

    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE
    GuiOptionCycleGetType(CGUIOptionCycle* self)
    {
       return (irr.gui.EGUI_ELEMENT_TYPE)1015;
    }

    /// <summary>
    /// Advances the index at 532 and wraps it past the last option, so with 3 options index 2
    /// becomes 0. It then calls the value callback at 464 and refreshes. With zero options, nothing
    /// changes and no callback runs. The button argument is not used.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleSelectNext(CGUIOptionCycle* self, irr.gui.IGUIElement* button)
    {
       uint optionCount = (uint)(*(int*)((byte*)self + 492));
       if (optionCount != 0)
       {
          int* optionIndex = (int*)((byte*)self + 532);
          *optionIndex = *optionIndex + 1;
          if (*optionIndex >= (int)optionCount)
             *optionIndex = 0;
          // The argument is the first field of the array at 508 plus index * 4. That is the
          // address of the index-th 4-byte entry, read the same way the ...ArrayAt helpers read
          // their buffer pointer.
          InvokeValueCallback((cpgf.callback_internal.ValueCallback*)((byte*)self + 464),
             *optionIndex * 4 + *(int*)((byte*)self + 508));
          OptionCycleRefresh(self);
       }
    }

    /// <summary>
    /// Steps back and wraps below zero to the last option, so with 3 options index 0 becomes 2. The
    /// callback and refresh follow, in the same order as in GuiOptionCycleSelectNext.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleSelectPrevious(CGUIOptionCycle* self, irr.gui.IGUIElement* button)
    {
       uint optionCount = (uint)(*(int*)((byte*)self + 492));
       if (optionCount != 0)
       {
          int* optionIndex = (int*)((byte*)self + 532);
          *optionIndex = *optionIndex + -1;
          if (*optionIndex < 0)
             *optionIndex = (int)optionCount - 1;
          InvokeValueCallback((cpgf.callback_internal.ValueCallback*)((byte*)self + 464),
             *optionIndex * 4 + *(int*)((byte*)self + 508));
          OptionCycleRefresh(self);
       }
    }

    /// <summary>
    /// Clamps by wrapping: any negative index becomes the last option and any index at or above the
    /// count becomes 0. With 4 options, -5 gives 3 and 9 gives 0. Unlike the select methods, it
    /// does not invoke the value callback.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleSetIndex(CGUIOptionCycle* self, int index)
    {
       uint optionCount = (uint)(*(int*)((byte*)self + 492));
       if (optionCount != 0)
       {
          int* optionIndex = (int*)((byte*)self + 532);
          *optionIndex = index;
          if (index < 0)
             *optionIndex = (int)optionCount - 1;
          if (*optionIndex >= (int)optionCount)
             *optionIndex = 0;
          OptionCycleRefresh(self);
       }
    }

    /// <summary>
    /// Runs the button's own activation before setting the int at 336 to 1.
    /// GuiOptionCycleDeactivate clears that int but does not call a button counterpart.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleActivate(CGUIOptionCycle* self)
    {
       ButtonActivate((CGUIButton*)self);
       *(int*)((byte*)self + 336) = 1;
    }

    internal static unsafe void
    GuiOptionCycleDeactivate(CGUIOptionCycle* self)
    {
       *(int*)((byte*)self + 336) = 0;
    }

    internal static unsafe void
    GuiOptionCycleSetWidth(CGUIOptionCycle* self, int width)
    {
       *(int*)((byte*)self + 560) = width;
    }

    /// <summary>
    /// Empties both the label array at 484 and the value array at 508 but leaves the index at 532
    /// alone. Afterwards GuiOptionCycleGetIndex still returns the old index, and the select and set
    /// methods do nothing until options are added again.
    /// </summary>
    internal static unsafe void
    GuiOptionCycleClearOptions(CGUIOptionCycle* self)
    {
       WideStringArrayClear((irr.core.js*)((byte*)self + 484));
       OptionValueArrayClear((irr.core.lg*)((byte*)self + 508));
    }

    internal static unsafe int
    GuiOptionCycleGetIndex(CGUIOptionCycle* self)
    {
       return *(int*)((byte*)self + 532);
    }

    /// <summary>
    /// Returns ScaleUI(14) and ignores self.
    /// </summary>
    internal static unsafe int
    wtt(CGUIOptionCycle* self)
    {
        return ScaleUI(14);
    }

    /// <summary>
    /// wtu and wtv return the stored pointers at 548 and 544 as they are.
    /// </summary>
    internal static unsafe CGUIStaticText*
    wtu(CGUIOptionCycle* self)
    {
       return *(CGUIStaticText**)((byte*)self + 548);
    }

    internal static unsafe CGUIStaticText*
    wtv(CGUIOptionCycle* self)
    {
       return *(CGUIStaticText**)((byte*)self + 544);
    }

    internal static unsafe void
    ReleaseOptionCycleCallback(void* self)
    {
    }

    internal static unsafe void*
    AccessOptionCycleCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
       if (set)
       {
          *(void**)((byte*)self + 4) = o;
          return null;
       }

       return *(void**)((byte*)self + 4);
    }

    /// <summary>
    /// Reads the meter's value from offset 484 without any range check.
    /// </summary>
    internal static unsafe int
    GuiOptionMeterGetValue(CGUIOptionMeter* self)
    {
       return *(int*)((byte*)self + 484);
    }

    internal static unsafe void
    GuiOptionMeterSerializeAttributes(CGUIOptionMeter* self, irr.io.IAttributes* @out,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ImageSerializeAttributes((CGUIImage*)((byte*)self - 228), @out, options);
    }

    internal static unsafe void
    GuiOptionMeterDeserializeAttributes(CGUIOptionMeter* self, irr.io.IAttributes* @in,
        irr.io.SAttributeReadWriteOptions* options)
    {
       ImageDeserializeAttributes((CGUIImage*)((byte*)self - 228), @in, options);
    }

    /// <summary>
    /// Checks the same visibility byte at 140 and then draws through the image base with self
    /// unshifted.
    /// </summary>
    internal static unsafe void
    GuiOptionMeterDraw(CGUIOptionMeter* self)
    {
       if (*(byte*)((byte*)self + 140) != 0)
          ImageDraw((CGUIImage*)self);
    }

}
