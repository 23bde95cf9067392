internal partial class Module1 {
    /// <summary>
    /// The count is a plain int at offset 476. It is stored as given, with no range check, and
    /// nothing else in this class reads it back.
    /// </summary>
    internal static unsafe void SetListButtonItemCount(CGUIListButton* self, int count) {
        *(int*)((nint)self + 476) = count;
    }

    /// <summary>
    /// The selected index is an int at offset 480, the same field GetListButtonSelectedIndex reads.
    /// The index is stored as given and is not compared with the count at offset 476.
    /// </summary>
    internal static unsafe void SetListButtonSelectedIndex(CGUIListButton* self, int index) {
        *(int*)((nint)self + 480) = index;
    }

    internal static unsafe int GetListButtonSelectedIndex(CGUIListButton* self) {
        return *(int*)((nint)self + 480);
    }

    /// <summary>
    /// The value is read from offset 484, four bytes after the selected index at 480. It is a
    /// separate field, so setting the selected index does not change what this returns.
    /// </summary>
    internal static unsafe int GetListButtonValue(CGUIListButton* self) {
        return *(int*)((nint)self + 484);
    }

    /// <summary>
    /// Both operands are read as two ints at offsets 0 and 4, and the sums go into result, which is
    /// returned. For example, self {1,2} and other {3,4} give result {4,6}. Neither self nor other
    /// is written unless result points at one of them.
    /// </summary>
    internal static unsafe irr.core.ea* AddPositions(irr.core.ea* self, irr.core.ea* result, irr.core.ea* other) {
        *(int*)result = *(int*)other + *(int*)self;
        *(int*)((nint)result + 4) = *(int*)((nint)other + 4) + *(int*)((nint)self + 4);
        return result;
    }

    /// <summary>
    /// The object and member function are passed straight to CallbackBindMember with a trailing 0.
    /// The other Bind methods in this class make the same call with their own object and function
    /// types.
    /// </summary>
    internal static unsafe cpgf.ic* BindListButtonCallback(cpgf.callback_internal.ib* self, CGUIListButton* obj, f.la* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    internal static unsafe void ReleaseListButtonCallback(void* self) {
    }

    /// <summary>
    /// The callback object pointer is kept at offset 4. With set true, o is stored there and null
    /// is returned; with set false, the stored pointer is returned and nothing is written. Every
    /// Access...CallbackObject method below uses this same offset and protocol.
    /// </summary>
    internal static unsafe void* AccessListButtonCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Clears the two ints at offsets 0 and 4 and returns self, so the call can be chained.
    /// ZeroPair does the same for its own type.
    /// </summary>
    internal static unsafe irr.core.ea* ZeroPosition(irr.core.ea* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Offset 376 is the byte that OnOptionSimpleButtonClicked tests before it runs its primary
    /// callback, on an object that ActivateOptionSimple also treats as a CGUIButton.
    /// </summary>
    internal static unsafe void SetButtonPressable(CGUIButton* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isPressable) {
        *(bool*)((nint)self + 376) = isPressable;
    }

    /// <summary>
    /// No pointer is loaded here. The result is the address 56 bytes into the PlayerControl itself,
    /// so it lives exactly as long as that PlayerControl. GetObjectiveCenter and GetSteamManager
    /// differ: they read a pointer stored in the object.
    /// </summary>
    internal static unsafe LimbControl* GetLimbControl(PlayerControl* self) {
        return (LimbControl*)((nint)self + 56);
    }

    /// <summary>
    /// Before the cast, self is moved back 168 bytes, so ScreenSerializeAttributes gets the address
    /// 168 bytes below self. Each screen type uses its own distance: 156 for play and stats, 108
    /// for controls, 120 for input remap, 132 for ties and 152 for workshop. The Refresh methods,
    /// by contrast, cast self unchanged.
    /// </summary>
    internal static unsafe void SerializeMultiplayerScreen(CGUIMultiplayerScreen* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 168), @out, options);
    }

    /// <summary>
    /// Uses the same 168-byte adjustment as SerializeMultiplayerScreen, so reading and writing
    /// attributes both work on one address.
    /// </summary>
    internal static unsafe void DeserializeMultiplayerScreen(CGUIMultiplayerScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 168), @in, options);
    }

    /// <summary>
    /// The ScreenDraw refresh runs only while the byte at offset 140 is nonzero; when it is zero the call
    /// does nothing. Every Refresh method below tests the same byte.
    /// </summary>
    internal static unsafe void RefreshMultiplayerScreen(CGUIMultiplayerScreen* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnMultiplayerScreenOpened(CGUIMultiplayerScreen* self) {
    }

    internal static unsafe void OnMultiplayerScreenClosed(CGUIMultiplayerScreen* self) {
    }

    /// <summary>
    /// The new value is ignored. All four option-changed handlers make the same call, so
    /// MultiplayerScreenOnOptionChanged has to read the current settings from the screen itself.
    /// </summary>
    internal static unsafe void OnMultiplayerOption1Changed(CGUIMultiplayerScreen* self, int value) {
        MultiplayerScreenOnOptionChanged(self);
    }

    internal static unsafe void OnMultiplayerOption2Changed(CGUIMultiplayerScreen* self, int value) {
        MultiplayerScreenOnOptionChanged(self);
    }

    internal static unsafe void OnMultiplayerOption3Changed(CGUIMultiplayerScreen* self, int value) {
        MultiplayerScreenOnOptionChanged(self);
    }

    internal static unsafe void OnMultiplayerOption4Changed(CGUIMultiplayerScreen* self, int value) {
        MultiplayerScreenOnOptionChanged(self);
    }

    /// <summary>
    /// The array base pointer is the int at offset 0 of self, and entries are 24 bytes apart. Index
    /// 3, for example, gives base + 72. Nothing here checks the index against a count.
    /// </summary>
    internal static unsafe InputInfo* GetInputInfoAt(irr.core.lh* self, uint index) {
        return (InputInfo*)((int)(index * 24u) + *(int*)self);
    }

    internal static unsafe void* AllocateInputInfos(irr.core.kz* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateInputInfos(irr.core.kz* self, void* ptr) {
        delete(ptr);
    }

    /// <summary>
    /// The insert position is the int at offset 8 of the array, so the element is added after the
    /// current last entry.
    /// </summary>
    internal static unsafe void AppendOptionCycle(irr.core.li* self, CGUIOptionCycle** element) {
        OptionCycleArrayInsert(self, element, (uint)(*(int*)((nint)self + 8)));
    }

    /// <summary>
    /// Same layout as GetInputInfoAt: the base pointer is at offset 0, but the stride is 4 bytes.
    /// Index 5, for example, is base + 20.
    /// </summary>
    internal static unsafe CGUIOptionCycle** GetOptionCycleAt(irr.core.li* self, uint index) {
        return (CGUIOptionCycle**)((int)(index * 4u) + *(int*)self);
    }

    internal static unsafe void* AllocateOptionCycles(irr.core.lj* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateOptionCycles(irr.core.lj* self, void* ptr) {
        delete(ptr);
    }

    /// <summary>
    /// Only Construct can throw here; if it does, the memory is released with the two-argument delete
    /// before the exception propagates. A null ptr is treated as success and nothing is built.
    /// </summary>
    internal static unsafe void ConstructInputInfo(irr.core.kz* self, InputInfo* ptr, InputInfo* e) {
        InputInfo* memory = ptr;
        
        bool constructed = false;
        
        try {
            
            if (ptr != null) {
                Construct(ptr, e);
            }
            
            constructed = true;
        
        } finally {
            if (!constructed) {
                delete(memory, ptr);
            }
        }
    }

    internal static unsafe void ReleaseInputCallback(void* self) {
    }

    internal static unsafe void* AccessInputCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ColorEquals(irr.video.SColor* self, irr.video.SColor* other) {
        // Both colours are compared as one 32-bit int, so every channel must match; a difference
        // in any one channel makes the result false.
        return *(int*)other == *(int*)self;
    }

    internal static unsafe void* AllocateRemapStorage(irr.core.lk* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateRemapStorage(irr.core.lk* self, void* ptr) {
        delete(ptr);
    }

    /// <summary>
    /// The ls pointer is passed to CallbackDestroy after a cast to callback_internal.ib, with no
    /// offset adjustment.
    /// </summary>
    internal static unsafe void DestroyCallback(cpgf.ls* self) {
        CallbackDestroy((cpgf.callback_internal.ib*)self);
    }

    /// <summary>
    /// The clicked button argument is not used. The callback stored at offset 384 is invoked with
    /// the remap element itself as the sender.
    /// </summary>
    internal static unsafe void OnOptionRemapButtonClicked(CGUIOptionRemap* self, irr.gui.IGUIElement* button) {
        CallbackInvoke((cpgf.callback_internal.lt*)((nint)self + 384), (irr.gui.IGUIElement*)self);
    }

    /// <summary>
    /// ButtonActivate runs first and state 1 is written after it, so anything ButtonActivate stored in the state field at
    /// offset 336 is replaced.
    /// </summary>
    internal static unsafe void ActivateOptionRemap(CGUIOptionRemap* self) {
        ButtonActivate((CGUIButton*)self);
        *(int*)((nint)self + 336) = 1;
    }

    /// <summary>
    /// Reads the state int at offset 336, the field ActivateOptionRemap sets to 1. Right after
    /// activation, this therefore returns state 1.
    /// </summary>
    internal static unsafe CGUIButton.eButtonState GetOptionRemapState(CGUIOptionRemap* self) {
        return (CGUIButton.eButtonState)(*(int*)((nint)self + 336));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HandleOptionRemapEvent(CGUIOptionRemap* self, irr.SEvent* @event) {
        
        // The event is forwarded to ButtonOnEvent only when the byte at 544 is zero (IsOptionRemapListening
        // reads the same byte) and the int at 536 is above 5; in every other case it is reported
        // as unhandled.
        if (*(byte*)((nint)self + 544) == 0 && *(int*)((nint)self + 536) > 5) {
            return ButtonOnEvent((CGUIButton*)self, @event);
        }
        
        return false;
    }

    /// <summary>
    /// Returns the ButtonMap pointer stored at offset 540, next to the int at 536 and the listening
    /// byte at 544 that HandleOptionRemapEvent checks.
    /// </summary>
    internal static unsafe ButtonMap* GetOptionRemapButtonMap(CGUIOptionRemap* self) {
        return *(ButtonMap**)((nint)self + 540);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsOptionRemapListening(CGUIOptionRemap* self) {
        return *(byte*)((nint)self + 544) != 0;
    }

    /// <summary>
    /// Walks a singly linked chain that starts at the pointer in offset 0 and follows each node's
    /// next pointer at offset 8, setting the int at offset 12 of every node to 0. The nodes stay
    /// linked and none is freed. An empty chain (null head) does nothing.
    /// </summary>
    internal static unsafe void DetachCallbackNodes(cpgf._internal.il* self) {
        
        cpgf._internal.im* node = *(cpgf._internal.im**)self;
        
        if (node != null) {
            do {
                *(int*)((nint)node + 12) = 0;
                node = *(cpgf._internal.im**)((nint)node + 8);
            } while (node != null);
        }
    }

    internal static unsafe cpgf.ic* BindOptionRemapHeaderCallback(cpgf.callback_internal.ib* self, CGUIOptionRemapHeader* obj, f.lx* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    internal static unsafe void ReleaseRemapHeaderCallback(void* self) {
    }

    internal static unsafe void* AccessRemapHeaderCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleaseRemapHeaderCallback2(void* self) {
    }

    internal static unsafe void* AccessRemapHeaderCallbackObject2(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Hands the whole holder to ConnectionChainDestroy after a cast to _internal.dq.
    /// DestroyCallbackList does the same for the ci/ck pair.
    /// </summary>
    internal static unsafe void DestroyCallbackHolder(cpgf._internal.ds* self) {
        ConnectionChainDestroy((cpgf._internal.dq*)self);
    }

    /// <summary>
    /// The primary callback at offset 384 runs only when the byte at 376 is nonzero. The secondary
    /// callback at 424 has no such check.
    /// </summary>
    internal static unsafe void OnOptionSimpleButtonClicked(CGUIOptionSimple* self, irr.gui.IGUIElement* button) {
        if (*(byte*)((nint)self + 376) != 0) {
            CallbackInvoke((cpgf.callback_internal.lt*)((nint)self + 384), (irr.gui.IGUIElement*)self);
        }
    }

    /// <summary>
    /// The secondary callback at offset 424 runs on every click, with the option element as the
    /// sender and the button argument ignored.
    /// </summary>
    internal static unsafe void OnOptionSimpleSecondaryClicked(CGUIOptionSimple* self, irr.gui.IGUIElement* button) {
        CallbackInvoke((cpgf.callback_internal.lt*)((nint)self + 424), (irr.gui.IGUIElement*)self);
    }

    /// <summary>
    /// Same order as ActivateOptionRemap: ButtonActivate runs first, then state 1 goes into the int
    /// at offset 336, so any state ButtonActivate left there is replaced.
    /// </summary>
    internal static unsafe void ActivateOptionSimple(CGUIOptionSimple* self) {
        ButtonActivate((CGUIButton*)self);
        *(int*)((nint)self + 336) = 1;
    }

    /// <summary>
    /// Returns the pointer stored at offset 464, not an address inside this object.
    /// </summary>
    internal static unsafe CGUITextButton* GetOptionSimpleTextButton(CGUIOptionSimple* self) {
        return *(CGUITextButton**)((nint)self + 464);
    }

    /// <summary>
    /// The two ints of pos are subtracted from the int pairs at offsets 0/4 and 8/12, and self is
    /// modified in place. For example, self {10,20,30,40} with pos {3,5} becomes {7,15,27,35}.
    /// </summary>
    internal static unsafe irr.core.ji* OffsetRectangle(irr.core.ji* self, irr.core.ea* pos) {
        *(int*)self = *(int*)self - *(int*)pos;
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) - *(int*)((nint)pos + 4);
        *(int*)((nint)self + 8) = *(int*)((nint)self + 8) - *(int*)pos;
        *(int*)((nint)self + 8 + 4) = *(int*)((nint)self + 8 + 4) - *(int*)((nint)pos + 4);
        return self;
    }

    /// <summary>
    /// Subtracts in place and returns self, unlike AddPositions, which writes its result into a
    /// separate output.
    /// </summary>
    internal static unsafe irr.core.ea* SubtractPosition(irr.core.ea* self, irr.core.ea* other) {
        *(int*)self = *(int*)self - *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) - *(int*)((nint)other + 4);
        return self;
    }

    internal static unsafe void ReleaseOptionSimpleCallback(void* self) {
    }

    internal static unsafe void* AccessOptionSimpleCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Loads the pointer stored at offset 132 of the ScreenManager. It may be null if nothing has
    /// been stored there.
    /// </summary>
    internal static unsafe CGUIObjectiveCenter* GetObjectiveCenter(ScreenManager* self) {
        return *(CGUIObjectiveCenter**)((nint)self + 132);
    }

    /// <summary>
    /// Uses a 156-byte adjustment, the same distance SerializeStatsScreen uses.
    /// </summary>
    internal static unsafe void SerializePlayScreen(CGUIPlayScreen* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 156), @out, options);
    }

    internal static unsafe void DeserializePlayScreen(CGUIPlayScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 156), @in, options);
    }

    internal static unsafe void RefreshPlayScreen(CGUIPlayScreen* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnPlayScreenOpened(CGUIPlayScreen* self) {
    }

    internal static unsafe void OnPlayScreenClosed(CGUIPlayScreen* self) {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HandlePlayScreenEvent(CGUIPlayScreen* self, irr.SEvent* @event) {
        // The event goes unchanged to ScreenOnEvent, and its result is returned, so the play
        // screen adds no filtering of its own.
        return ScreenOnEvent((CGUIScreen*)self, @event);
    }

    /// <summary>
    /// Only sets the static bix to true. Nothing in this class clears it.
    /// </summary>
    internal static void RaiseGlobalFlag() {
        bix = true;
    }

    internal static unsafe void ReleasePlayScreenCallback(void* self) {
    }

    internal static unsafe void* AccessPlayScreenCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleasePlayScreenCallback2(void* self) {
    }

    internal static unsafe void* AccessPlayScreenCallbackObject2(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Loads the attributes pointer stored at offset 64 of the Config.
    /// </summary>
    internal static unsafe irr.io.IAttributes* GetConfigAttributes(Config* self) {
        return *(irr.io.IAttributes**)((nint)self + 64);
    }

    /// <summary>
    /// Only the first int of other is passed on to AssignWideText. self is returned so the call can
    /// be chained.
    /// </summary>
    internal static unsafe irr.core.et* AssignString(irr.core.et* self, irr.core.hb* other) {
        AssignWideText(self, *(int*)other);
        return self;
    }

    /// <summary>
    /// Uses a 108-byte adjustment. DeserializeSettingsControls must use the same distance to reach
    /// the same address.
    /// </summary>
    internal static unsafe void SerializeSettingsControls(CGUISettingsControls* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 108), @out, options);
    }

    internal static unsafe void DeserializeSettingsControls(CGUISettingsControls* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 108), @in, options);
    }

    internal static unsafe void RefreshSettingsControls(CGUISettingsControls* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnSettingsControlsOpened(CGUISettingsControls* self) {
    }

    internal static unsafe void OnSettingsControlsClosed(CGUISettingsControls* self) {
    }

    internal static unsafe cpgf.ic* BindSettingsControlsCallback(cpgf.callback_internal.ib* self, CGUISettingsControls* obj, f.mo* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    /// <summary>
    /// Like BindSettingsControlsCallback, but with the kg/kh callback types and the f.mp function
    /// type; the trailing 0 is passed in both.
    /// </summary>
    internal static unsafe cpgf.kh* BindSettingsControlsValueCallback(cpgf.callback_internal.kg* self, CGUISettingsControls* obj, f.mp* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    internal static unsafe void ReleaseSettingsControlsCallback(void* self) {
    }

    internal static unsafe void* AccessSettingsControlsCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleaseSettingsControlsCallback2(void* self) {
    }

    internal static unsafe void* AccessSettingsControlsCallbackObject2(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Uses a 120-byte adjustment before the cast, matching DeserializeSettingsInputRemap.
    /// </summary>
    internal static unsafe void SerializeSettingsInputRemap(CGUISettingsInputRemap* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 120), @out, options);
    }

    internal static unsafe void DeserializeSettingsInputRemap(CGUISettingsInputRemap* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 120), @in, options);
    }

    internal static unsafe void RefreshSettingsInputRemap(CGUISettingsInputRemap* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnSettingsInputRemapOpened(CGUISettingsInputRemap* self) {
    }

    internal static unsafe void OnSettingsInputRemapClosed(CGUISettingsInputRemap* self) {
    }

    /// <summary>
    /// The int at offset 372 is passed by value as the first argument, together with the clicked
    /// button, to InputRemapListOnButtonClicked.
    /// </summary>
    internal static unsafe void OnInputRemapButtonClicked(CGUISettingsInputRemap* self, irr.gui.IGUIElement* button) {
        InputRemapListOnButtonClicked(*(int*)((nint)self + 372), button);
    }

    internal static unsafe void ReleaseInputRemapCallback(void* self) {
    }

    internal static unsafe void* AccessInputRemapCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleaseInputRemapCallback2(void* self) {
    }

    internal static unsafe void* AccessInputRemapCallbackObject2(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void SerializeStatsScreen(CGUIStatsScreen* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 156), @out, options);
    }

    internal static unsafe void DeserializeStatsScreen(CGUIStatsScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 156), @in, options);
    }

    /// <summary>
    /// OptionsListUpdate runs before wwg. Unlike UpdateTiesScreen, no fade factor is written
    /// between the two calls.
    /// </summary>
    internal static unsafe void UpdateStatsScreen(CGUIStatsScreen* self, uint timeMs) {
        OptionsListUpdate((CGUIOptionsList*)self, timeMs);
        wwg((CGUIOptionsList*)self);
    }

    internal static unsafe void RefreshStatsScreen(CGUIStatsScreen* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnStatsScreenOpened(CGUIStatsScreen* self) {
    }

    internal static unsafe void OnStatsScreenClosed(CGUIStatsScreen* self) {
    }

    internal static unsafe void* AllocateStatsStorage(irr.core.hw* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateStatsStorage(irr.core.hw* self, void* ptr) {
        delete(ptr);
    }

    /// <summary>
    /// Uses a 132-byte adjustment, matching DeserializeTiesScreen.
    /// </summary>
    internal static unsafe void SerializeTiesScreen(CGUITiesScreen* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 132), @out, options);
    }

    internal static unsafe void DeserializeTiesScreen(CGUITiesScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 132), @in, options);
    }

    /// <summary>
    /// The factor at offset 500 defaults to 1 and is set after OptionsListUpdate and before wwg, so wwg sees this
    /// frame's value. Taking ScreenIsFadingIn's branch stores ScreenGetFadeInProgress directly. Taking ScreenIsFadingOut's branch stores 1 minus
    /// ScreenGetFadeOutProgress, so a ScreenGetFadeOutProgress of 0.25 gives 0.75.
    /// </summary>
    internal static unsafe void UpdateTiesScreen(CGUITiesScreen* self, uint timeMs) {
        OptionsListUpdate((CGUIOptionsList*)self, timeMs);
        
        *(float*)((nint)self + 500) = 1f;
        
        // The ScreenIsFadingIn branch is tested first, so when both ScreenIsFadingIn and ScreenIsFadingOut are true only ScreenGetFadeInProgress is used.
        if (ScreenIsFadingIn((CGUIScreen*)self)) {
            *(float*)((nint)self + 500) = ScreenGetFadeInProgress((CGUIScreen*)self);
        } else if (ScreenIsFadingOut((CGUIScreen*)self)) {
            *(float*)((nint)self + 500) = (float)(1d - ScreenGetFadeOutProgress((CGUIScreen*)self));
        }
        
        wwg((CGUIOptionsList*)self);
    }

    internal static unsafe void RefreshTiesScreen(CGUITiesScreen* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnTiesScreenOpened(CGUITiesScreen* self) {
    }

    internal static unsafe void OnTiesScreenClosed(CGUITiesScreen* self) {
    }

    /// <summary>
    /// Casts ci to ck and tears the chain down through ConnectionChainDestroy, the same way
    /// DestroyCallbackHolder does.
    /// </summary>
    internal static unsafe void DestroyCallbackList(cpgf._internal.ci* self) {
        ConnectionChainDestroy((cpgf._internal.ck*)self);
    }

    /// <summary>
    /// The 24-byte node holds two ints cleared to 0 at offsets 0 and 4 and the value copied by CallbackCopy
    /// at offset 8. If CallbackCopy throws, the node is freed and the exception propagates, so the count is
    /// not incremented.
    /// </summary>
    internal static unsafe cpgf.cg.GListNode* CreateListNode(cpgf.cg* self, cpgf.cf* value) {
        
        cpgf.cg.GListNode* node = (cpgf.cg.GListNode*)@new(24u);
        
        bool constructed = false;
        cpgf.cg.GListNode* result = null;
        
        try {
            
            if (node != null) {
                *(int*)node = 0;
                *(int*)((nint)node + 4) = 0;
                CallbackCopy((cpgf.cf*)((nint)node + 8), value);
                result = node;
            }
            
            constructed = true;
        
        } finally {
            if (!constructed) {
                delete(node);
            }
        }
        
        *(int*)((nint)self + 4) = *(int*)((nint)self + 4) + 1;
        
        return result;
    }

    internal static unsafe void ReleaseListCallback(void* self) {
    }

    internal static unsafe void* AccessListCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleaseListCallback2(void* self) {
    }

    internal static unsafe void* AccessListCallbackObject2(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    internal static unsafe void ReleaseListCallback3(void* self) {
    }

    internal static unsafe void* AccessListCallbackObject3(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Uses a 152-byte adjustment, matching DeserializeWorkshopScreen.
    /// </summary>
    internal static unsafe void SerializeWorkshopScreen(CGUIWorkshopScreen* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 152), @out, options);
    }

    internal static unsafe void DeserializeWorkshopScreen(CGUIWorkshopScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 152), @in, options);
    }

    internal static unsafe void RefreshWorkshopScreen(CGUIWorkshopScreen* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    internal static unsafe void OnWorkshopScreenOpened(CGUIWorkshopScreen* self) {
    }

    internal static unsafe void OnWorkshopScreenClosed(CGUIWorkshopScreen* self) {
    }

    internal static unsafe void* AllocateLevelDetails(irr.core.mh* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateLevelDetails(irr.core.mh* self, void* ptr) {
        delete(ptr);
    }

    /// <summary>
    /// Strings are copied field by field at offsets 0 through 96 in steps of 16; offset 48 is
    /// copied with the narrow string's Assign instead of the wide one's, and the two ints at 112 and 116 are copied as raw values.
    /// </summary>
    internal static unsafe CGUIWorkshopScreen.LevelDetails* CopyLevelDetails(CGUIWorkshopScreen.LevelDetails* self, CGUIWorkshopScreen.LevelDetails* other) {
        Assign((irr.core.hb*)self, (irr.core.hb*)other);
        Assign((irr.core.hb*)((nint)self + 16), (irr.core.hb*)((nint)other + 16));
        Assign((irr.core.hb*)((nint)self + 32), (irr.core.hb*)((nint)other + 32));
        Assign((irr.core.et*)((nint)self + 48), (irr.core.et*)((nint)other + 48));
        Assign((irr.core.hb*)((nint)self + 64), (irr.core.hb*)((nint)other + 64));
        Assign((irr.core.hb*)((nint)self + 80), (irr.core.hb*)((nint)other + 80));
        Assign((irr.core.hb*)((nint)self + 96), (irr.core.hb*)((nint)other + 96));
        *(int*)((nint)self + 112) = *(int*)((nint)other + 112);
        *(int*)((nint)self + 116) = *(int*)((nint)other + 116);
        return self;
    }

    /// <summary>
    /// This follows the same pattern as ConstructInputInfo: if Construct throws, the memory is released,
    /// and a null ptr skips construction.
    /// </summary>
    internal static unsafe void ConstructLevelDetails(irr.core.mh* self, CGUIWorkshopScreen.LevelDetails* ptr, CGUIWorkshopScreen.LevelDetails* e) {
        CGUIWorkshopScreen.LevelDetails* memory = ptr;
        
        bool constructed = false;
        
        try {
            
            if (ptr != null) {
                Construct(ptr, e);
            }
            
            constructed = true;
        
        } finally {
            if (!constructed) {
                delete(memory, ptr);
            }
        }
    }

    internal static unsafe void ReleaseWorkshopCallback(void* self) {
    }

    internal static unsafe void* AccessWorkshopCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set) {
        if (@set) {
            *(void**)((nint)self + 4) = o;
            return null;
        } else {
            return *(void**)((nint)self + 4);
        }
    }

    /// <summary>
    /// Loads the SteamManager pointer stored at offset 80 of the Game.
    /// </summary>
    internal static unsafe SteamManager* GetSteamManager(Game* self) {
        return *(SteamManager**)((nint)self + 80);
    }

    internal static unsafe void RefreshChallenges(ChallengeManager* self) {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetChallengeStat(ChallengeManager* self, irr.core.et* id, float value) {
        return false;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetChallengeStat(ChallengeManager* self, irr.core.et* id, int value) {
        return false;
    }

    /// <summary>
    /// AchievementMapFind runs twice when the key is found, once to test and once to read. The description pointer
    /// is at node offset 28, and null means the key is missing.
    /// </summary>
    internal static unsafe AchievementDescription* GetAchievementDescription(ChallengeManager* self, irr.core.et* id) {
        
        AchievementDescription* description = null;
        if (AchievementMapFind((irr.core.oq*)self, id) != null) {
            description = *(AchievementDescription**)((nint)AchievementMapFind((irr.core.oq*)self, id) + 28);
        }
        
        return description;
    }

    /// <summary>
    /// Returns the pointer to the id array stored at offset 8 of the ChallengeManager. This class
    /// does not record the array's length.
    /// </summary>
    internal static unsafe sbyte** GetChallengeIds(ChallengeManager* self) {
        return *(sbyte***)((nint)self + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsStringEmpty(irr.core.et* self) {
        // True exactly when the int at offset 8 equals 1. Any other value, including 0, gives
        // false.
        return *(int*)((nint)self + 8) - 1 == 0;
    }

    internal static unsafe void ClearAchievementMap(irr.core.oq* self) {
        AchievementMapClear(self);
    }

    internal static unsafe void* AllocateTextStorage(irr.core.ez* self, uint cnt) {
        return @new(cnt);
    }

    internal static unsafe void DeallocateTextStorage(irr.core.ez* self, void* ptr) {
        delete(ptr);
    }

    internal static unsafe void ClearStatMap(irr.core.ou* self) {
        StatMapClear(self);
    }

    /// <summary>
    /// Every node type here keeps its parent pointer at offset 8. The achievement, stat, character
    /// and sound-set nodes keep a colour byte at offset 32, which the Red setters set to 1 and the
    /// Black setters set to 0.
    /// </summary>
    internal static unsafe irr.core.oq.os* GetAchievementNodeParent(irr.core.oq.os* self) {
        return *(irr.core.oq.os**)((nint)self + 8);
    }

    internal static unsafe irr.core.ou.ov* GetStatNodeParent(irr.core.ou.ov* self) {
        return *(irr.core.ou.ov**)((nint)self + 8);
    }

    internal static unsafe void SetAchievementNodeRed(irr.core.oq.os* self) {
        *(sbyte*)((nint)self + 32) = 1;
    }

    internal static unsafe void SetAchievementNodeBlack(irr.core.oq.os* self) {
        *(sbyte*)((nint)self + 32) = 0;
    }

    internal static unsafe void SetStatNodeRed(irr.core.ou.ov* self) {
        *(sbyte*)((nint)self + 32) = 1;
    }

    internal static unsafe void SetStatNodeBlack(irr.core.ou.ov* self) {
        *(sbyte*)((nint)self + 32) = 0;
    }

    /// <summary>
    /// The type is the int at offset 0 of the profile, cast directly to ECharacterType without any
    /// range check.
    /// </summary>
    internal static unsafe ECharacterType GetCharacterType(CharacterProfile* self) {
        return (ECharacterType)(*(int*)self);
    }

    /// <summary>
    /// Copies 64 bytes of fields: strings at offsets 0, 16 and 32 (the one at 16 goes through the
    /// narrow Assign), two ints at 48 and 52, a float at 56 and an int at 60. It returns self.
    /// </summary>
    internal static unsafe CharacterSound* CopyCharacterSound(CharacterSound* self, CharacterSound* other) {
        Assign((irr.core.et*)self, (irr.core.et*)other);
        Assign((irr.core.hb*)((nint)self + 16), (irr.core.hb*)((nint)other + 16));
        Assign((irr.core.et*)((nint)self + 32), (irr.core.et*)((nint)other + 32));
        *(int*)((nint)self + 48) = *(int*)((nint)other + 48);
        *(int*)((nint)self + 48 + 4) = *(int*)((nint)other + 48 + 4);
        *(float*)((nint)self + 56) = *(float*)((nint)other + 56);
        *(int*)((nint)self + 60) = *(int*)((nint)other + 60);
        return self;
    }

    /// <summary>
    /// Loads the pointer stored at offset 36. GetCharacterName reads offset 20 of the same profile.
    /// </summary>
    internal static unsafe sbyte** GetCharacterSoundIds(CharacterProfile* self) {
        return *(sbyte***)((nint)self + 36);
    }

    internal static unsafe sbyte* GetCharacterName(CharacterProfile* self) {
        return *(sbyte**)((nint)self + 20);
    }

    internal static unsafe void ClearCharacterMap(irr.core.pe* self) {
        CharacterMapClear(self);
    }

    internal static unsafe void ClearSoundSetMap(irr.core.pg* self) {
        SoundSetMapClear(self);
    }

    /// <summary>
    /// Stores the map pointer at offset 0 and the key pointer at offset 4, which are the two fields
    /// SetCharacterSoundEntry reads. The key is kept by pointer, not copied, so it must stay valid
    /// for as long as the access object is used.
    /// </summary>
    internal static unsafe irr.core.pj.AccessClass* CreateSoundMapAccess(irr.core.pj* self, irr.core.pj.AccessClass* result, irr.core.et* k) {
        *(irr.core.pj**)result = self;
        *(irr.core.et**)((nint)result + 4) = k;
        return result;
    }

    /// <summary>
    /// If the key already exists, only the int value at node offset 28 is overwritten and the node
    /// stays where it is. Otherwise SoundSetMapInsert inserts a new entry, so calling this twice with the same
    /// key never duplicates it.
    /// </summary>
    internal static unsafe void SetSoundSetEntry(irr.core.pg.AccessClass* self, irr.core.pj** value) {
        irr.core.pg.ph* node;
        irr.core.pg* map;
        
        irr.core.et* key = *(irr.core.et**)((nint)self + 4);
        map = *(irr.core.pg**)self;
        
        node = SoundSetMapFind(map, key);
        if (node != null) {
            *(int*)((nint)node + 28) = *(int*)value;
        } else {
            SoundSetMapInsert(map, key, value);
        }
    }

    /// <summary>
    /// If the key already exists, the CharacterSound stored at node offset 28 is overwritten
    /// through CopyCharacterSound; otherwise CharacterSoundMapInsert inserts the key with a copy of the value.
    /// </summary>
    internal static unsafe void SetCharacterSoundEntry(irr.core.pj.AccessClass* self, CharacterSound* value) {
        irr.core.pj.pk* node;
        irr.core.pj* map;
        
        irr.core.et* key = *(irr.core.et**)((nint)self + 4);
        map = *(irr.core.pj**)self;
        
        node = CharacterSoundMapFind(map, key);
        if (node != null) {
            CopyCharacterSound((CharacterSound*)((nint)node + 28), value);
        } else {
            CharacterSoundMapInsert(map, key, value);
        }
    }

    /// <summary>
    /// Parent pointer at offset 8, as for the other tree nodes in this class.
    /// </summary>
    internal static unsafe irr.core.pe.pf* GetCharacterNodeParent(irr.core.pe.pf* self) {
        return *(irr.core.pe.pf**)((nint)self + 8);
    }

    internal static unsafe irr.core.pg.ph* GetSoundSetNodeParent(irr.core.pg.ph* self) {
        return *(irr.core.pg.ph**)((nint)self + 8);
    }

    internal static unsafe void SetCharacterNodeRed(irr.core.pe.pf* self) {
        *(sbyte*)((nint)self + 32) = 1;
    }

    internal static unsafe void SetCharacterNodeBlack(irr.core.pe.pf* self) {
        *(sbyte*)((nint)self + 32) = 0;
    }

    internal static unsafe void SetSoundSetNodeRed(irr.core.pg.ph* self) {
        *(sbyte*)((nint)self + 32) = 1;
    }

    internal static unsafe void SetSoundSetNodeBlack(irr.core.pg.ph* self) {
        *(sbyte*)((nint)self + 32) = 0;
    }

    /// <summary>
    /// The sound node's colour byte is at offset 92, not 32. Its CharacterSound value starts at
    /// offset 28 and takes 64 bytes (see CopyCharacterSound), so it ends just before 92.
    /// </summary>
    internal static unsafe void SetSoundNodeRed(irr.core.pj.pk* self) {
        *(sbyte*)((nint)self + 92) = 1;
    }

    internal static unsafe void SetSoundNodeBlack(irr.core.pj.pk* self) {
        *(sbyte*)((nint)self + 92) = 0;
    }

    /// <summary>
    /// Like the other parent getters, this reads the pointer at offset 8; only the colour byte
    /// position differs for sound nodes.
    /// </summary>
    internal static unsafe irr.core.pj.pk* GetSoundNodeParent(irr.core.pj.pk* self) {
        return *(irr.core.pj.pk**)((nint)self + 8);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasCheckpoint(CheckpointManager* self) {
        
        int hasCheckpoint;
        // Any nonzero pointer at offset 0 counts as a checkpoint. After ClearCheckpoint writes 0,
        // this returns false and GetCheckpoint returns null.
        if (*(int*)self == 0) {
            hasCheckpoint = 0;
        } else {
            hasCheckpoint = 1;
        }
        
        return (byte)hasCheckpoint != 0;
    }

    internal static unsafe void ClearCheckpoint(CheckpointManager* self) {
        *(int*)self = 0;
    }

    /// <summary>
    /// Returns the same pointer HasCheckpoint tests, so a null result here matches HasCheckpoint
    /// returning false.
    /// </summary>
    internal static unsafe CheckpointObject* GetCheckpoint(CheckpointManager* self) {
        return *(CheckpointObject**)self;
    }

    internal static unsafe irr.core.bm* ZeroPair(irr.core.bm* self) {
        *(int*)self = 0;
        *(int*)((nint)self + 4) = 0;
        return self;
    }

    /// <summary>
    /// Writes six floats: the first three are set to -1 and the next three to 1. It returns self.
    /// </summary>
    internal static unsafe irr.core.gs* InitBoundingBox(irr.core.gs* self) {
        *(float*)self = -1f;
        *(float*)((nint)self + 4) = -1f;
        *(float*)((nint)self + 8) = -1f;
        *(float*)((nint)self + 12) = 1f;
        *(float*)((nint)self + 12 + 4) = 1f;
        *(float*)((nint)self + 12 + 8) = 1f;
        return self;
    }

    /// <summary>
    /// Copies only two floats, at offsets 0 and 4, and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe irr.core.eb* AssignVector(irr.core.eb* self, irr.core.eb* other) {
        *(float*)self = *(float*)other;
        *(float*)((nint)self + 4) = *(float*)((nint)other + 4);
        return self;
    }

    /// <summary>
    /// The colour value is stored as raw 32-bit bits, the same int that ColorEquals compares.
    /// </summary>
    internal static unsafe irr.video.SColor* SetColor(irr.video.SColor* self, uint clr) {
        *(int*)self = (int)clr;
        return self;
    }

    internal static unsafe irr.scene.E_HARDWARE_MAPPING GetVertexMappingHint(irr.scene.CVertexBuffer* self) {
        return (irr.scene.E_HARDWARE_MAPPING)(*(int*)((nint)self + 12));
    }

    internal static unsafe void SetVertexMappingHint(irr.scene.CVertexBuffer* self, irr.scene.E_HARDWARE_MAPPING NewMappingHint) {
        *(int*)((nint)self + 12) = (int)NewMappingHint;
    }

    /// <summary>
    /// The counter at offset 16 increases by one on each call, and GetVertexBufferChangedId returns
    /// it as a uint. In an unchecked context it wraps past int.MaxValue and keeps counting.
    /// </summary>
    internal static unsafe void MarkVertexBufferDirty(irr.scene.CVertexBuffer* self) {
        *(int*)((nint)self + 16) = *(int*)((nint)self + 16) + 1;
    }

    internal static unsafe uint GetVertexBufferChangedId(irr.scene.CVertexBuffer* self) {
        return (uint)(*(int*)((nint)self + 16));
    }

    /// <summary>
    /// The vertex size is the constant 36 bytes; the buffer is not read.
    /// </summary>
    internal static unsafe uint GetVertexSize(irr.scene.CVertexBuffer.pr* self) {
        return 36u;
    }

    /// <summary>
    /// The count is the int at offset 12 of the buffer. That is offset 8 of the vertex array
    /// embedded at offset 4, which is the same int AppendVertex uses as its insert position.
    /// </summary>
    internal static unsafe uint GetVertexCount(irr.scene.CVertexBuffer.pr* self) {
        return (uint)(*(int*)((nint)self + 12));
    }

    /// <summary>
    /// The insert position is the array's current count, read from offset 8 of the embedded array,
    /// so each new vertex goes after the last one. The count then reported by GetVertexCount
    /// depends on VertexArrayInsert.
    /// </summary>
    internal static unsafe void AppendVertex(irr.scene.CVertexBuffer.pr* self, irr.video.S3DVertex* element) {
        irr.core.px* vertices = (irr.core.px*)((nint)self + 4);
        VertexArrayInsert(vertices, element, (uint)(*(int*)((nint)vertices + 8)));
    }
}
