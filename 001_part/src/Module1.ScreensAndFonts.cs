/*
 * Reads and writes fields of GUI elements, fonts, containers, a memory file and a camera manager
 * at fixed byte offsets from raw pointers, and keeps pointer fields as 32-bit ints. An option
 * meter clamps its index into a stored range and, when the value changes, fires a value callback
 * and then refreshes. A pause screen gets its alpha from a screen state word, which the fade
 * starters here set to 0 or 2. The TrueType font flag setters rebuild glyph images after each
 * change. The tree-map helpers use links at node offsets 0, 4 and 8 and a key at 12, and differ in
 * key type, value offset and colour offset.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// The result is a fixed option-meter type; the pointer is not read.
    /// </summary>
    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE OptionMeterGetType(CGUIOptionMeter* meter)
    {
        return irr.gui.EGUI_ELEMENT_TYPE.EGUIET_OPTION_METER;
    }

    /// <summary>
    /// The index is stored at offset 484 and clamped into the range at 520 (min) and 524 (max) that
    /// OptionMeterSetRange writes. The max test runs second, so it decides the result when min
    /// exceeds max. Example: range 0 to 10, old index 10, request 15: 15 is stored, clamped to 10,
    /// matches the old value, so no callback and no refresh.
    /// </summary>
    internal static unsafe void OptionMeterSetIndex(CGUIOptionMeter* meter, int index)
    {
        int* current = (int*)((byte*)meter + 484);
        // previous is read before the write, so the later comparison is against the old stored
        // value and not against the request.
        int previous = *current;
        *current = index;
        if (index < *(int*)((byte*)meter + 520))
        {
            *current = *(int*)((byte*)meter + 520);
        }
        if (*current > *(int*)((byte*)meter + 524))
        {
            *current = *(int*)((byte*)meter + 524);
        }
        // The callback at offset 464 and the redraw through OptionMeterRefresh run only when the clamped value
        // differs from the old one. Setting the same index again, or an index clamped back to the
        // current value, fires nothing.
        if (previous != *current)
        {
            // The callback gets a pointer to the stored field itself, so it sees the clamped
            // value, which is already in place before the call.
            InvokeValueCallback((cpgf.callback_internal.ValueCallback*)((byte*)meter + 464), current);
            OptionMeterRefresh(meter);
        }
    }

    /// <summary>
    /// The button activation runs on the same pointer first, then the int at 336 is set to 1.
    /// OptionMeterDeactivate only clears that int and makes no matching button call.
    /// </summary>
    internal static unsafe void OptionMeterActivate(CGUIOptionMeter* meter)
    {
        ButtonActivate((CGUIButton*)meter);
        *(int*)((byte*)meter + 336) = 1;
    }

    internal static unsafe void OptionMeterDeactivate(CGUIOptionMeter* meter)
    {
        *(int*)((byte*)meter + 336) = 0;
    }

    internal static unsafe int OptionMeterGetIndex(CGUIOptionMeter* meter)
    {
        return *(int*)((byte*)meter + 484);
    }

    /// <summary>
    /// Both bounds are stored without checks, so a min above max is accepted here and
    /// OptionMeterSetIndex then settles on max.
    /// </summary>
    internal static unsafe void OptionMeterSetRange(CGUIOptionMeter* meter, int min, int max)
    {
        int oldMin = *(int*)((byte*)meter + 520);
        int oldMax = *(int*)((byte*)meter + 524);
        *(int*)((byte*)meter + 520) = min;
        *(int*)((byte*)meter + 524) = max;
        // The refresh runs only when either bound really changed. The current index is not
        // re-clamped here; OptionMeterClampIndex does that separately.
        if (oldMin != min || oldMax != max)
        {
            OptionMeterRefresh(meter);
        }
    }

    /// <summary>
    /// Unlike OptionMeterSetIndex, this clamps in place with no callback and no refresh. Example:
    /// range 2 to 8, index 11 becomes 8 and index 1 becomes 2.
    /// </summary>
    internal static unsafe void OptionMeterClampIndex(CGUIOptionMeter* meter)
    {
        int min = *(int*)((byte*)meter + 520);
        if (*(int*)((byte*)meter + 484) < min)
        {
            *(int*)((byte*)meter + 484) = min;
        }
        int max = *(int*)((byte*)meter + 524);
        if (*(int*)((byte*)meter + 484) > max)
        {
            *(int*)((byte*)meter + 484) = max;
        }
    }

    internal static unsafe void wvg(void* self)
    {
    }

    /// <summary>
    /// Works as getter or setter on one 32-bit slot at self + 4. With set true it stores o and
    /// returns null; with set false it returns the slot and ignores o. The options list, pause
    /// screen and subtitle manager accessors below have the same shape.
    /// </summary>
    internal static unsafe void* AccessOptionMeterCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 4);
    }

    /// <summary>
    /// Height, spacing, offset and font are plain stores at offsets 428, 432, 436 and 400. None of
    /// these setters starts a relayout or redraw here.
    /// </summary>
    internal static unsafe void OptionsListSetHeight(CGUIOptionsList* list, int height)
    {
        *(int*)((byte*)list + 428) = height;
    }

    internal static unsafe void OptionsListSetSpacing(CGUIOptionsList* list, int spacing)
    {
        *(int*)((byte*)list + 432) = spacing;
    }

    internal static unsafe void OptionsListSetOffset(CGUIOptionsList* list, int offset)
    {
        *(int*)((byte*)list + 436) = offset;
    }

    internal static unsafe void OptionsListSetFont(CGUIOptionsList* list, irr.gui.IGUIFont* font)
    {
        *(int*)((byte*)list + 400) = (int)font;
    }

    /// <summary>
    /// njs is called only when the byte at 476 is non-zero; the byte at 272 is cleared in both
    /// cases.
    /// </summary>
    internal static unsafe void wwe(CGUIOptionsList* list)
    {
        if (*(byte*)((byte*)list + 476) != 0)
        {
            njs();
        }
        *(sbyte*)((byte*)list + 272) = 0;
    }

    internal static unsafe int wwi(CGUIOptionsList* list)
    {
        return *(int*)((byte*)list + 416);
    }

    internal static unsafe uint wwn(CGUIOptionsList* list)
    {
        return (uint)(*(int*)((byte*)list + 384));
    }

    /// <summary>
    /// The map at offset 444 is cleared first. Then the int at 372, the same field
    /// OptionsListSetScrollBarCount reads, is passed to GuiElementRemoveChild.
    /// </summary>
    internal static unsafe void OptionsListClear(CGUIOptionsList* list)
    {
        OptionsListMapClear((irr.core.anp*)((byte*)list + 444));
        GuiElementRemoveChild((irr.gui.IGUIElement*)list, *(int*)((byte*)list + 372));
    }

    internal static unsafe int wwp(CGUIOptionsList* list)
    {
        return *(int*)((byte*)list + 420);
    }

    internal static unsafe void OptionsListSetScrollBarCount(CGUIOptionsList* list, int count)
    {
        uint scrollBar = (uint)(*(int*)((byte*)list + 372));
        // When the int at 372 is zero the call is skipped, and the count is not stored anywhere
        // else.
        if (scrollBar != 0)
        {
            ScrollBarSetCount(scrollBar, count);
        }
    }

    internal static unsafe void OptionsListMapDestruct(irr.core.anp* map)
    {
        OptionsListMapClear(map);
    }

    /// <summary>
    /// Walks a binary search tree from the root held in the map's first word, with the left link at
    /// node offset 0, the right link at 4 and an unsigned key at 12. Example: searching for 7 under
    /// a root keyed 10 goes left; a child keyed 5 then sends it right; a null link ends with null.
    /// An empty map returns null without reading the key.
    /// </summary>
    internal static unsafe irr.core.anp.anq* OptionsListMapFind(irr.core.anp* map, uint* keyToFind)
    {
        irr.core.anp.anq* node = (irr.core.anp.anq*)(*(int*)map);
        if (node != null)
        {
            uint key = (uint)(*(int*)keyToFind);
            while (node != null)
            {
                uint nodeKey = (uint)(*(int*)((byte*)node + 12));
                if (key == nodeKey)
                {
                    return node;
                }
                if (key < nodeKey)
                {
                    node = (irr.core.anp.anq*)(*(int*)node);
                }
                else
                {
                    node = (irr.core.anp.anq*)(*(int*)((byte*)node + 4));
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The node colour is the byte at offset 20, with 1 for red and 0 for black. The parent link
    /// read below is at offset 8.
    /// </summary>
    internal static unsafe void OptionsListMapNodeSetRed(irr.core.anp.anq* node)
    {
        *(sbyte*)((byte*)node + 20) = 1;
    }

    internal static unsafe void OptionsListMapNodeSetBlack(irr.core.anp.anq* node)
    {
        *(sbyte*)((byte*)node + 20) = 0;
    }

    internal static unsafe irr.core.anp.anq* OptionsListMapNodeGetParent(irr.core.anp.anq* node)
    {
        return (irr.core.anp.anq*)(*(int*)((byte*)node + 8));
    }

    internal static unsafe void wxh(void* self)
    {
    }

    internal static unsafe void* AccessOptionsListCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 4);
    }

    internal static unsafe void wxm(void* self)
    {
    }

    internal static unsafe void* AccessOptionsListCallbackObject2(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 4);
    }

    internal static unsafe void PauseScreenSerializeAttributes(CGUIPauseScreen* screen, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        // The pointer is moved back 172 bytes before the call, so the shared screen routine gets
        // an address 172 bytes before the one passed in. The deserialize path below uses the same
        // shift and must stay in step with it.
        ScreenSerializeAttributes((CGUIScreen*)((byte*)screen - 172), @out, options);
    }

    internal static unsafe void PauseScreenDeserializeAttributes(CGUIPauseScreen* screen, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        ScreenDeserializeAttributes((CGUIScreen*)((byte*)screen - 172), @in, options);
    }

    internal static unsafe void PauseScreenDraw(CGUIPauseScreen* screen)
    {
        // Drawing happens only while the visibility byte at 140 is set. PauseScreenSetVisible
        // writes that byte, and this pointer is passed without the 172-byte shift the attribute
        // routines use.
        if (*(byte*)((byte*)screen + 140) != 0)
        {
            ScreenDraw((CGUIScreen*)screen);
        }
    }

    internal static unsafe void wye(CGUIPauseScreen* screen, irr.gui.IGUIElement* button)
    {
    }

    /// <summary>
    /// This only queues the edit-mode switch through OEditor; the button argument is not read.
    /// </summary>
    internal static unsafe void PauseScreenOnEditModeClicked(CGUIPauseScreen* screen, irr.gui.IGUIElement* button)
    {
        OEditor.QueueGoToEditMode();
    }

    /// <summary>
    /// The alpha comes from the fade state. Fading in returns the fade-in progress as it is; fading
    /// out returns one minus the fade-out progress. Otherwise the result is 1 only when both the
    /// visibility byte and the fully-visible state hold, and 0 in every other case. The visibility
    /// byte is not checked during either fade.
    /// </summary>
    internal static unsafe float PauseScreenGetAlpha(CGUIPauseScreen* screen)
    {
        if (ScreenIsFadingIn((CGUIScreen*)screen))
        {
            return ScreenGetFadeInProgress((CGUIScreen*)screen);
        }

        if (ScreenIsFadingOut((CGUIScreen*)screen))
        {
            float progress = ScreenGetFadeOutProgress((CGUIScreen*)screen);
            // Progress within 0.001 of 1 counts as finished and yields exactly 0. So a value like
            // 0.9995, which would otherwise give 0.0005, gives 0, while progress 0.25 gives 0.75.
            bool finished = progress + 0.0010000000474974513 >= 1.0
                && progress - 0.0010000000474974513 <= 1.0;

            if (finished)
            {
                return 0f;
            }

            // Progress is read a second time here; both reads use the same float at offset 340.
            return (float)(1.0 - (double)ScreenGetFadeOutProgress((CGUIScreen*)screen));
        }

        if (*(byte*)((byte*)screen + 140) != 0)
        {
            if (ScreenIsFullyVisible((CGUIScreen*)screen))
            {
                return 1f;
            }
        }

        return 0f;
    }

    internal static unsafe void PauseScreenSetVisible(CGUIPauseScreen* screen, [MarshalAs(UnmanagedType.U1)] bool visible)
    {
        *(sbyte*)((byte*)screen + 140) = (sbyte)(visible ? 1 : 0);
    }

    internal static unsafe void* Allocate(irr.core.sw* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.sw* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void wzg(void* self)
    {
    }

    internal static unsafe void* AccessPauseScreenCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 4);
    }

    internal static unsafe CGUIButton* xaa(CGUIScreen* screen)
    {
        // The button pointer is kept as a 32-bit value at offset 268.
        return (CGUIButton*)(*(int*)((byte*)screen + 268));
    }

    internal static unsafe void xac(CGUIScreen* screen)
    {
    }

    internal static unsafe void xad(CGUIScreen* screen)
    {
    }

    internal static unsafe void xaf(CGUIScreen* screen)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScreenIsFullyVisible(CGUIScreen* screen)
    {
        // All three state tests read the uint at 364: 0 means fading in, 1 fully visible, and 2 or
        // 3 fading out. The fade starters in this file write only 0 and 2.
        return *(uint*)((byte*)screen + 364) == 1u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScreenIsFadingIn(CGUIScreen* screen)
    {
        return *(uint*)((byte*)screen + 364) == 0u;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ScreenIsFadingOut(CGUIScreen* screen)
    {
        uint state = *(uint*)((byte*)screen + 364);
        return state == 2u || state == 3u;
    }

    /// <summary>
    /// The fade-in parameters start at float slot 69 and run 0 to 1 over the given duration. The
    /// screen state is set to 0, which ScreenIsFadingIn treats as fading in.
    /// </summary>
    internal static unsafe void ScreenStartFadeIn(CGUIScreen* screen, float duration)
    {
        *((float*)screen + 69 + 6uL) = 0f;
        *((float*)screen + 69 + 7uL) = 1f;
        *((float*)screen + 69 + 8uL) = duration;
        // Slot 74 is byte offset 296, which ScreenGetFadeInProgress reads. A zero duration puts
        // that progress at 1, so the fade counts as complete at once; any other duration starts it
        // at 0.
        if (duration == 0.0f)
        {
            *((float*)screen + 69 + 5uL) = 1f;
        }
        else
        {
            *((float*)screen + 69 + 5uL) = 0f;
        }
        *((uint*)screen + 69 + 10uL) = 2u;
        *((float*)screen + 69 + 9uL) = 0f;
        *(uint*)((byte*)screen + 364) = 0u;
    }

    /// <summary>
    /// The fade-out uses the same layout at float slot 80, and the state is set to 2, which ScreenIsFadingOut
    /// accepts as fading out.
    /// </summary>
    internal static unsafe void ScreenStartFadeOut(CGUIScreen* screen, float duration)
    {
        *((float*)screen + 80 + 6uL) = 0f;
        *((float*)screen + 80 + 7uL) = 1f;
        *((float*)screen + 80 + 8uL) = duration;
        // Slot 85 is byte offset 340, which ScreenGetFadeOutProgress reads. With a zero duration
        // it is 1 right away, so PauseScreenGetAlpha treats the fade-out as finished and returns
        // 0.
        if (duration == 0.0f)
        {
            *((float*)screen + 80 + 5uL) = 1f;
        }
        else
        {
            *((float*)screen + 80 + 5uL) = 0f;
        }
        *((uint*)screen + 80 + 10uL) = 2u;
        *((float*)screen + 80 + 9uL) = 0f;
        *(uint*)((byte*)screen + 364) = 2u;
    }

    internal static unsafe float ScreenGetFadeInProgress(CGUIScreen* screen)
    {
        float progress = *(float*)((byte*)screen + 296);
        return progress;
    }

    internal static unsafe float ScreenGetFadeOutProgress(CGUIScreen* screen)
    {
        float progress = *(float*)((byte*)screen + 340);
        return progress;
    }

    internal static unsafe void xan(CGUIScreen* screen)
    {
    }

    internal static unsafe void xao(CGUIScreen* screen)
    {
    }

    internal static unsafe void xar(CGUIScreen* screen)
    {
    }

    /// <summary>
    /// The static text fields sit at fixed offsets: override font 284, alignment 264 and 268,
    /// border 272, override colour flag 273, word wrap 274 and background 275. The setters store 1
    /// or 0 and start no redraw.
    /// </summary>
    internal static unsafe irr.gui.IGUIFont* StaticTextGetOverrideFont(CGUIStaticText* text)
    {
        return (irr.gui.IGUIFont*)(*(int*)((byte*)text + 284));
    }

    internal static unsafe void StaticTextSetDrawBackground(CGUIStaticText* text, [MarshalAs(UnmanagedType.U1)] bool draw)
    {
        *(byte*)((byte*)text + 275) = (byte)(draw ? 1 : 0);
    }

    internal static unsafe void StaticTextSetDrawBorder(CGUIStaticText* text, [MarshalAs(UnmanagedType.U1)] bool draw)
    {
        *(byte*)((byte*)text + 272) = (byte)(draw ? 1 : 0);
    }

    internal static unsafe void StaticTextSetTextAlignment(CGUIStaticText* text, irr.gui.EGUI_ALIGNMENT horizontal, irr.gui.EGUI_ALIGNMENT vertical)
    {
        *(uint*)((byte*)text + 264) = (uint)horizontal;
        *(uint*)((byte*)text + 268) = (uint)vertical;
    }

    internal static unsafe void StaticTextEnableOverrideColor(CGUIStaticText* text, [MarshalAs(UnmanagedType.U1)] bool enable)
    {
        *(byte*)((byte*)text + 273) = (byte)(enable ? 1 : 0);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StaticTextIsOverrideColorEnabled(CGUIStaticText* text)
    {
        return (*(byte*)((byte*)text + 273) > 0) ? true : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StaticTextIsWordWrapEnabled(CGUIStaticText* text)
    {
        return *(byte*)((byte*)text + 274) != 0;
    }

    internal static unsafe void SubtitleManagerSerializeAttributes(CGUISubtitleManager* manager, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        // The pointer is moved back 228 bytes and the generic element serializer is reused; this
        // path adds no subtitle-specific attributes.
        GuiElementSerializeAttributes((irr.gui.IGUIElement*)((byte*)manager - 228), @out, options);
    }

    internal static unsafe void SubtitleManagerDeserializeAttributes(CGUISubtitleManager* manager, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        GuiElementDeserializeAttributes((irr.gui.IGUIElement*)((byte*)manager - 228), @in, options);
    }

    internal static unsafe void SubtitleManagerDraw(CGUISubtitleManager* manager)
    {
        // Drawing runs only while the byte at 456 is non-zero, which is the byte
        // SubtitleManagerSetSubtitlesEnabled writes.
        if (*(byte*)((byte*)manager + 456) != 0)
        {
            GuiElementDraw((irr.gui.IGUIElement*)manager);
        }
    }

    internal static unsafe irr.gui.EGUI_ELEMENT_TYPE SubtitleManagerGetType(CGUISubtitleManager* manager)
    {
        return irr.gui.EGUI_ELEMENT_TYPE.EGUIET_SUBTITLE_MANAGER;
    }

    internal static unsafe void SubtitleManagerSetSubtitlesEnabled(CGUISubtitleManager* manager, [MarshalAs(UnmanagedType.U1)] bool subtitlesEnabled)
    {
        *(byte*)((byte*)manager + 456) = (byte)(subtitlesEnabled ? 1 : 0);
    }

    internal static unsafe int SubtitleManagerGetCurrentSubtitle(CGUISubtitleManager* manager)
    {
        return *(int*)((byte*)manager + 440);
    }

    internal static unsafe void* Allocate(irr.core.SubtitleInfoAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.SubtitleInfoAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Copy-constructs *e into the slot at ptr, and treats a null ptr as done with no work.
    /// constructed stays false only if Construct throws. In that case the finally block calls the
    /// two-argument delete with the same pointer twice, and the exception keeps going.
    /// </summary>
    internal static unsafe void ConstructElement(irr.core.SubtitleInfoAllocator* allocator, SubtitleInfo* ptr, SubtitleInfo* e)
    {
        SubtitleInfo* target = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
            }
            else
            {
                Construct(ptr, e);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)ptr);
            }
        }
    }

    internal static unsafe void xdr(void* self)
    {
    }

    internal static unsafe void* AccessSubtitleManagerCallbackObject(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 4);
    }

    internal static unsafe void SuspicionSplatSerializeAttributes(CGUISuspicionSplat* splat, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        // Same forwarding pattern, with a 344-byte shift to the image serializer.
        ImageSerializeAttributes((CGUIImage*)((byte*)splat - 344), @out, options);
    }

    internal static unsafe void SuspicionSplatDeserializeAttributes(CGUISuspicionSplat* splat, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        ImageDeserializeAttributes((CGUIImage*)((byte*)splat - 344), @in, options);
    }

    /// <summary>
    /// The batch size is stored at offset 16 without a call to TTFontResetImages, unlike the flag
    /// setters.
    /// </summary>
    internal static unsafe void TTFontSetBatchLoadSize(irr.gui.CGUITTFont* font, uint batch_size)
    {
        *(uint*)((byte*)font + 16) = batch_size;
    }

    /// <summary>
    /// The font flags are single bytes: monochrome at 8, transparency at 9, hinting at 10 and auto
    /// hinting at 11. The size is the int at 12, read as unsigned.
    /// </summary>
    internal static unsafe uint TTFontGetFontSize(irr.gui.CGUITTFont* font)
    {
        return (uint)(*(int*)((byte*)font + 12));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TTFontIsTransparent(irr.gui.CGUITTFont* font)
    {
        return (*(byte*)((byte*)font + 9) > 0) ? true : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TTFontUseAutoHinting(irr.gui.CGUITTFont* font)
    {
        return (*(byte*)((byte*)font + 11)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TTFontUseHinting(irr.gui.CGUITTFont* font)
    {
        return *(byte*)((byte*)font + 10) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TTFontUseMonochrome(irr.gui.CGUITTFont* font)
    {
        return *(byte*)((byte*)font + 8) != 0;
    }

    internal static unsafe void xfl()
    {
        // Registers xfm with _atexit_m so it runs at process exit; xft does the same for xfu.
        _atexit_m((delegate*<void>)(&xfm));
    }

    internal static unsafe void xft()
    {
        _atexit_m((delegate*<void>)(&xfu));
    }

    /// <summary>
    /// Every TrueType setting change goes through TTFontResetImages, so cached glyph state is rebuilt with the
    /// new flag.
    /// </summary>
    internal static unsafe void TTFontSetTransparency(irr.gui.CGUITTFont* font, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        *(byte*)((byte*)font + 9) = (byte)(flag ? 1 : 0);
        TTFontResetImages(font);
    }

    internal static unsafe void TTFontSetMonochrome(irr.gui.CGUITTFont* font, [MarshalAs(UnmanagedType.U1)] bool flag)
    {
        *(byte*)((byte*)font + 8) = (byte)(flag ? 1 : 0);
        TTFontResetImages(font);
    }

    internal static unsafe void TTFontSetFontHinting(irr.gui.CGUITTFont* font, [MarshalAs(UnmanagedType.U1)] bool enable, [MarshalAs(UnmanagedType.U1)] bool enable_auto_hinting)
    {
        *(byte*)((byte*)font + 10) = (byte)(enable ? 1 : 0);
        *(byte*)((byte*)font + 11) = (byte)(enable_auto_hinting ? 1 : 0);
        // Both hinting bytes are written before the single reset, so the rebuild sees the pair
        // together.
        TTFontResetImages(font);
    }

    internal static unsafe irr.core.bm* TTFontGetCharDimension(irr.gui.CGUITTFont* font, irr.core.bm* result, [MarshalAs(UnmanagedType.U2)] char ch)
    {
        // The height is fetched first. The width goes into the first int of result and the height
        // into the second, and result is returned so the call can be used as an expression.
        uint height = TTFontGetHeightFromCharacter(font, ch);
        *(int*)result = (int)TTFontGetWidthFromCharacter(font, ch);
        *(int*)((byte*)result + 4) = (int)height;
        return result;
    }

    internal static unsafe uint TTFontGetGlyphIndexByChar(irr.gui.CGUITTFont* font, [MarshalAs(UnmanagedType.U2)] char c)
    {
        // The UTF-16 char is widened to uint and handed to the uint overload; TTFontGetKerning
        // below widens both letters the same way.
        return TTFontGetGlyphIndexByChar(font, (uint)c);
    }

    /// <summary>
    /// Kerning width and height are plain ints at 160 and 164, and changing them does not call
    /// TTFontResetImages.
    /// </summary>
    internal static unsafe void TTFontSetKerningWidth(irr.gui.CGUITTFont* font, int kerning)
    {
        *(int*)((byte*)font + 160) = kerning;
    }

    internal static unsafe void TTFontSetKerningHeight(irr.gui.CGUITTFont* font, int kerning)
    {
        *(int*)((byte*)font + 164) = kerning;
    }

    internal static unsafe int TTFontGetKerningHeight(irr.gui.CGUITTFont* font)
    {
        return *(int*)((byte*)font + 164);
    }

    internal static unsafe irr.core.ea* TTFontGetKerning(irr.gui.CGUITTFont* font, irr.core.ea* result, [MarshalAs(UnmanagedType.U2)] char thisLetter, [MarshalAs(UnmanagedType.U2)] char previousLetter)
    {
        TTFontGetKerning(font, result, (uint)thisLetter, (uint)previousLetter);
        return result;
    }

    internal static unsafe void TTFontSetInvisibleCharacters(irr.gui.CGUITTFont* font, irr.core.ju* s)
    {
        Assign((irr.core.ju*)((byte*)font + 168), s);
    }

    /// <summary>
    /// Only the pointer to cache is kept, at offset 148, so the caller must keep that array alive
    /// for as long as the font may use it.
    /// </summary>
    internal static unsafe void TTFontSetPositionCache(irr.gui.CGUITTFont* font, irr.core.PositionArray* cache)
    {
        *(int*)((byte*)font + 148) = (int)cache;
    }

    internal static unsafe byte* ByteArrayGetPointer(irr.core.ByteArray* array)
    {
        return (byte*)(*(int*)array);
    }

    internal static unsafe void PositionArrayPushBack(irr.core.PositionArray* cache, irr.core.ea* element)
    {
        // Inserting at the used count stored at offset 8 appends to the end: with 3 elements, the
        // new one goes to index 3.
        PositionArrayInsert(cache, element, *(uint*)((byte*)cache + 8));
    }

    internal static unsafe uint PositionArrayGetSize(irr.core.PositionArray* cache)
    {
        return *(uint*)((byte*)cache + 8);
    }

    internal static unsafe void RectArrayPushBack(irr.core.RectArray* map, irr.core.ji* element)
    {
        // The element is appended at the current used count, the same way as PositionArrayPushBack.
        RectArrayInsert(map, element, *(uint*)((byte*)map + 8));
    }

    internal static unsafe void* Allocate(irr.core.RectAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.RectAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void* Allocate(irr.core.ka* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.ka* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void FaceMapSet(irr.core.aoh* map, irr.core.hb* k, irr.gui.SGUITTFace** v)
    {
        // When the key is found, the value at node offset 28 is overwritten; otherwise the key is
        // inserted. So Set never adds a second node for a key that is already present.
        irr.core.aoh.aoi* node = FaceMapFind(map, k);
        if (node != null)
        {
            *(int*)((byte*)node + 28) = *(int*)v;
        }
        else
        {
            FaceMapInsert(map, k, v);
        }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool FaceMapRemove(irr.core.aoh* map, irr.core.hb* k)
    {
        // The lookup result goes straight to the node overload, including null when the key is
        // absent, and the bool comes from that overload.
        irr.core.aoh.aoi* node = FaceMapFind(map, k);
        return FaceMapRemove(map, node);
    }

    internal static unsafe irr.core.aoh.aoi* FaceMapFind(irr.core.aoh* map, irr.core.hb* keyToFind)
    {
        // The same search is done with string-like keys: WideStringEquals tests for equality and WideStringLessThan decides
        // whether to go left. The key is embedded at offset 12 of the node.
        irr.core.aoh.aoi* node = (irr.core.aoh.aoi*)(*(int*)map);
        while (node != null)
        {
            irr.core.hb* nodeKey = (irr.core.hb*)((byte*)node + 12);
            if (WideStringEquals(keyToFind, nodeKey))
            {
                return node;
            }
            if (WideStringLessThan(keyToFind, nodeKey))
            {
                node = (irr.core.aoh.aoi*)(*(int*)node);
            }
            else
            {
                node = (irr.core.aoh.aoi*)(*(int*)((byte*)node + 4));
            }
        }
        return null;
    }

    internal static unsafe irr.gui.CGUITTGlyphPage** GlyphPageArrayAt(irr.core.GlyphPageArray* array, uint index)
    {
        // The array's first word is the element buffer, and its entries are 4-byte page pointers,
        // so index 5 lands 20 bytes in. No count is checked here, so callers keep the index below
        // the used size.
        return (irr.gui.CGUITTGlyphPage**)((byte*)(*(int*)array) + index * 4u);
    }

    internal static unsafe void* Allocate(irr.core.kc* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.kc* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Capacity is the uint at offset 4 and the used count the uint at 8. Reallocation happens only
    /// when usedNow exceeds capacity; shrinking just lowers the count and keeps the buffer.
    /// Example: capacity 8 and usedNow 12 reallocates to 12, then sets used to 12.
    /// </summary>
    internal static unsafe void GlyphArraySetUsed(irr.core.GlyphArray* array, uint usedNow)
    {
        if (*(uint*)((byte*)array + 4) < usedNow)
        {
            GlyphArrayReallocate(array, usedNow, true);
        }
        *(uint*)((byte*)array + 8) = usedNow;
    }

    internal static unsafe irr.gui.SGUITTGlyph* GlyphArrayAt(irr.core.GlyphArray* array, uint index)
    {
        // Glyph entries are 48 bytes apart, so index 3 starts 144 bytes after the buffer read from
        // the first word. No bound is checked here.
        return (irr.gui.SGUITTGlyph*)((byte*)(*(int*)array) + index * 48u);
    }

    internal static unsafe void* Allocate(irr.core.GlyphAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.GlyphAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void GlyphPageMapDestruct(irr.core.aok* map)
    {
        GlyphPageMapClear(map);
    }

    internal static unsafe void GlyphPageMapSet(irr.core.aok* map, uint* k, irr.gui.CGUITTGlyphPage** v)
    {
        // Same set-or-insert rule as FaceMapSet, with the value at node offset 16.
        irr.core.aok.aol* node = GlyphPageMapFind(map, k);
        if (node != null)
        {
            *(int*)((byte*)node + 16) = *(int*)v;
        }
        else
        {
            GlyphPageMapInsert(map, k, v);
        }
    }

    /// <summary>
    /// Fills a two-word iterator. The root goes in the first word, and the second word gets the
    /// leftmost node, found by following left links from the root; that node holds the smallest
    /// key. An empty map leaves both words null. Example: a root keyed 10 whose left child keyed 4
    /// has no left link gives start node 4.
    /// </summary>
    internal static unsafe irr.core.aok.Iterator* GlyphPageMapGetIterator(irr.core.aok* map, irr.core.aok.Iterator* result)
    {
        irr.core.aok.aol* root = (irr.core.aok.aol*)(*(int*)map);
        *(int*)result = (int)root;
        irr.core.aok.aol* node = root;
        if (node != null)
        {
            do
            {
                irr.core.aok.aol* left = (irr.core.aok.aol*)(*(int*)node);
                if (left == null)
                {
                    break;
                }
                node = left;
            } while (node != null);
        }
        *(int*)((byte*)result + 4) = (int)node;
        return result;
    }

    internal static unsafe irr.gui.SGUITTFace** FaceMapNodeGetValue(irr.core.aoh.aoi* node)
    {
        return (irr.gui.SGUITTFace**)((byte*)node + 28);
    }

    internal static unsafe void ConstructElement(irr.core.GlyphAllocator* allocator, irr.gui.SGUITTGlyph* ptr, irr.gui.SGUITTGlyph* e)
    {
        irr.gui.SGUITTGlyph* target = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
            }
            else
            {
                Construct(ptr, e);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)ptr);
            }
        }
    }

    internal static unsafe irr.core.aok.aol* GlyphPageMapFind(irr.core.aok* map, uint* keyToFind)
    {
        // Same unsigned search as OptionsListMapFind, over nodes with the key at 12 and the value
        // at 16.
        irr.core.aok.aol* node = (irr.core.aok.aol*)(*(int*)map);
        if (node != null)
        {
            uint key = (uint)(*(int*)keyToFind);
            while (node != null)
            {
                uint nodeKey = *(uint*)((byte*)node + 12);
                if (key == nodeKey)
                {
                    return node;
                }
                if (key < nodeKey)
                {
                    node = (irr.core.aok.aol*)(*(int*)node);
                }
                else
                {
                    node = (irr.core.aok.aol*)(*(int*)((byte*)node + 4));
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Copies four ints from e into ptr: two at offsets 0 and 4, then two at 8 and 12 through the
    /// pointer at ptr + 8. Null ptr and the finally block are handled as in the other
    /// ConstructElement overloads.
    /// </summary>
    internal static unsafe void ConstructElement(irr.core.RectAllocator* allocator, irr.core.ji* ptr, irr.core.ji* e)
    {
        irr.core.ji* target = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
            }
            else
            {
                *(int*)ptr = *(int*)e;
                *(int*)((byte*)ptr + 4) = *(int*)((byte*)e + 4);
                irr.core.ea* position = (irr.core.ea*)((byte*)ptr + 8);
                *(int*)position = *(int*)((byte*)e + 8);
                *(int*)((byte*)position + 4) = *(int*)((byte*)e + 8 + 4);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)ptr);
            }
        }
    }

    /// <summary>
    /// Nodes of this map keep the parent link at offset 8 and the colour byte at offset 32, the
    /// same colour offset that face-map nodes use.
    /// </summary>
    internal static unsafe irr.core.aom.aon* MapNodeGetParent(irr.core.aom.aon* node)
    {
        return (irr.core.aom.aon*)(*(int*)((byte*)node + 8));
    }

    internal static unsafe void FaceMapNodeSetRed(irr.core.aoh.aoi* node)
    {
        *(sbyte*)((byte*)node + 32) = 1;
    }

    internal static unsafe void FaceMapNodeSetBlack(irr.core.aoh.aoi* node)
    {
        *(sbyte*)((byte*)node + 32) = 0;
    }

    internal static unsafe irr.core.aoh.aoi* FaceMapNodeGetParent(irr.core.aoh.aoi* node)
    {
        return (irr.core.aoh.aoi*)(*(int*)((byte*)node + 8));
    }

    internal static unsafe void GlyphPageMapNodeSetRed(irr.core.aok.aol* node)
    {
        *(sbyte*)((byte*)node + 20) = 1;
    }

    internal static unsafe void GlyphPageMapNodeSetBlack(irr.core.aok.aol* node)
    {
        *(sbyte*)((byte*)node + 20) = 0;
    }

    internal static unsafe irr.core.aok.aol* GlyphPageMapNodeGetParent(irr.core.aok.aol* node)
    {
        return (irr.core.aok.aol*)(*(int*)((byte*)node + 8));
    }

    internal static unsafe void MapNodeSetRed(irr.core.aom.aon* node)
    {
        *(sbyte*)((byte*)node + 32) = 1;
    }

    internal static unsafe void MapNodeSetBlack(irr.core.aom.aon* node)
    {
        *(sbyte*)((byte*)node + 32) = 0;
    }

    internal static unsafe irr.gui.EGUI_FONT_TYPE FontGetType(irr.gui.IGUIFont* font)
    {
        return irr.gui.EGUI_FONT_TYPE.EGFT_CUSTOM;
    }

    /// <summary>
    /// Multiplies the first three floats of vertex by the manipulator's three floats, one axis
    /// each. Example: (2, 3, 4) with scale (0.5, 1, 2) becomes (1, 3, 8).
    /// </summary>
    internal static unsafe void VertexPositionScaleApply(irr.scene.SVertexPositionScaleManipulator* manipulator, irr.video.S3DVertexTangents* vertex)
    {
        *(float*)vertex *= *(float*)manipulator;
        *((float*)vertex + 1L) *= *(float*)((byte*)manipulator + 4);
        *((float*)vertex + 2L) *= *(float*)((byte*)manipulator + 8);
    }

    /// <summary>
    /// The position is at file − 20. The buffer header is at file − 60, with capacity at − 56 and
    /// used size at − 52. A relative move that would land below zero returns false and leaves the
    /// position unchanged; an absolute move is stored as given.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MemoryFileSeek(irr.io.CMemoryReadWriteFile* file, int finalPos, [MarshalAs(UnmanagedType.U1)] bool relativeMovement)
    {
        int* position = (int*)((byte*)file - 20);
        if (relativeMovement)
        {
            int newPosition = finalPos + *position;
            if (newPosition < 0)
            {
                return false;
            }
            *position = newPosition;
        }
        else
        {
            *position = finalPos;
        }
        int current = *position;
        // Seeking past the last used byte grows the used size so that the position becomes a valid
        // index. Example: used 10 and a seek to 15 gives newSize 16 and used 16; a seek to exactly
        // 10 leaves used at 10.
        if (current > *(int*)((byte*)file - 52))
        {
            uint newSize = (uint)(current + 1);
            irr.core.amq* buffer = (irr.core.amq*)((byte*)file - 60);
            if (*(uint*)((byte*)buffer + 4) < newSize)
            {
                ByteArrayReallocate(buffer, newSize, true);
            }
            *(int*)((byte*)buffer + 8) = (int)newSize;
        }
        return true;
    }

    internal static unsafe irr.core.hb* MemoryFileGetFileName(irr.io.CMemoryReadWriteFile* file)
    {
        return (irr.core.hb*)((byte*)file - 36);
    }

    internal static unsafe int MemoryFileGetPos(irr.io.CMemoryReadWriteFile* file)
    {
        return *(int*)((byte*)file - 20);
    }

    internal static unsafe irr.core.amq* MemoryFileGetBuffer(irr.io.CMemoryReadWriteFile* file)
    {
        return (irr.core.amq*)((byte*)file + 4);
    }

    internal static unsafe int xlg(irr.io.CMemoryReadWriteFile* file)
    {
        // Reads the int at file − 64, just below the buffer header at − 60 that MemoryFileSeek
        // uses.
        return *(int*)((byte*)file - 64);
    }

    internal static unsafe irr.scene.ICameraSceneNode* CameraObjectGetCameraNode(CameraObject* camera)
    {
        // The camera object keeps its scene node pointer at offset 488 and its priority at 608.
        // The priority setter only stores the value.
        return (irr.scene.ICameraSceneNode*)(*(int*)((byte*)camera + 488));
    }

    internal static unsafe void CameraObjectSetPriority(CameraObject* camera, int priority)
    {
        *(int*)((byte*)camera + 608) = priority;
    }

    internal static unsafe CameraObject* CameraTransitionPairGetFirst(CameraTransitionPair* pair)
    {
        return (CameraObject*)(*(int*)pair);
    }

    /// <summary>
    /// Zeroes the main camera slot at 56, the override slot at 60 that CameraManagerGetActiveCamera
    /// reads, and the int at 68. The input manager pointer at 64 is left as it was.
    /// </summary>
    internal static unsafe void xmb(CameraManager* manager)
    {
        *(int*)((byte*)manager + 56) = 0;
        *(int*)((byte*)manager + 60) = 0;
        *(int*)((byte*)manager + 68) = 0;
    }

    internal static unsafe irr.scene.ICameraSceneNode* CameraManagerGetActiveCamera(CameraManager* manager)
    {
        if (*(byte*)((byte*)manager + 165) != 0)
        {
            // The override camera at offset 60 is returned only while the flag byte at offset 165
            // is set and the override is non-zero; otherwise this falls back to the main camera at
            // offset 56, the same pointer that CameraManagerGetMainCamera always returns.
            uint overrideCamera = (uint)(*(int*)((byte*)manager + 60));
            if (overrideCamera != 0u)
            {
                return (irr.scene.ICameraSceneNode*)overrideCamera;
            }
        }
        return (irr.scene.ICameraSceneNode*)(*(int*)((byte*)manager + 56));
    }

    internal static unsafe irr.scene.ICameraSceneNode* CameraManagerGetMainCamera(CameraManager* manager)
    {
        return (irr.scene.ICameraSceneNode*)(*(int*)((byte*)manager + 56));
    }

    internal static unsafe float CameraManagerGetNearValue(CameraManager* manager)
    {
        // The near value is a constant 0.1 and not a stored field, unlike the far value at offset
        // 108.
        return 0.1f;
    }

    internal static unsafe float CameraManagerGetDefaultFar(CameraManager* manager)
    {
        return *(float*)((byte*)manager + 108);
    }

    internal static unsafe void CameraManagerSetDefaultFar(CameraManager* manager, float defaultFar)
    {
        *(float*)((byte*)manager + 108) = defaultFar;
    }

    internal static unsafe InputManager* CameraManagerGetInputManager(CameraManager* manager)
    {
        return (InputManager*)(*(int*)((byte*)manager + 64));
    }

    /// <summary>
    /// Copies three floats starting at offset 152 into result and returns result.
    /// </summary>
    internal static unsafe irr.core.vector3df* xmn(CameraManager* manager, irr.core.vector3df* result)
    {
        *(float*)result = *(float*)((byte*)manager + 152);
        *((float*)result + 1uL) = *(float*)((byte*)manager + 152 + 4);
        *((float*)result + 2uL) = *(float*)((byte*)manager + 152 + 8);
        return result;
    }

    internal static unsafe float xmo(CameraManager* manager)
    {
        // Doubles the float at offset 104, so a stored 50 gives 100.
        return *(float*)((byte*)manager + 104) * 2f;
    }

    /// <summary>
    /// Sets the byte at 167 to 1, and nothing in this file clears it. xne does the same for the
    /// byte at 166; the byte at 165 is the override switch that CameraManagerGetActiveCamera reads.
    /// </summary>
    internal static unsafe void xmp(CameraManager* manager)
    {
        *(sbyte*)((byte*)manager + 167) = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool xmw(CameraManager* manager)
    {
        // A zero int at offset 52 returns false without calling xrl; only a non-zero value is
        // passed to it.
        uint current = (uint)(*(int*)((byte*)manager + 52));
        return current != 0u && xrl(current);
    }

    internal static unsafe void xne(CameraManager* manager)
    {
        *(sbyte*)((byte*)manager + 166) = 1;
    }
}
