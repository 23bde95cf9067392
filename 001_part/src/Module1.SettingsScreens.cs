/*
 * Provides fixed-offset accessors and small behaviours for native GUI screens, a screen manager,
 * scene-node objects, a texture animation and a tween. Each method reads or writes fields of an
 * unmanaged object at byte offsets from its self pointer. Screen serialize and deserialize entry
 * points move self back to a CGUIScreen address and delegate to it, and the Refresh methods draw
 * only when the byte at offset 140 is set. The ScreenManager methods forward to handles stored in
 * the manager that may be zero, and in that case they do nothing or return a default.
 * TextureAnimation's SetFrame reads the frame range and duration that SetFrameRange (or CopyFrom)
 * writes. TweenUpdate advances, interpolates and clamps a value, and fires a callback list once on
 * completion.
 */
using System;

internal partial class Module1 {
    // SCREENS
    unsafe internal static void MainScreenDeserializeAttributes(CGUIMainScreen* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        // self points 24 bytes into the main screen object, so the address 24 bytes earlier is
        // treated as the CGUIScreen that does the attribute reading.
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 24), @in, options);
    }

    unsafe internal static void MainScreenRefresh(CGUIMainScreen* self) {
        // Drawing needs both the visibility byte at 140, written by MainScreenSetVisible, and the
        // byte at 392. If either is zero, the whole refresh is skipped, including the qpi and qpj
        // calls.
        if (*(byte*)((nint)self + 140) != 0 && *(byte*)((nint)self + 392) != 0) {
            qpi(self, *(int*)((nint)self + 384));
            // qpj gets the int at 388 and half of what qpl returns.
            qpj(self, *(int*)((nint)self + 388), qpl(self)/2);
            ScreenDraw((CGUIScreen*)self);
        }
    }

    unsafe internal static irr.gui.EGUI_ELEMENT_TYPE MainScreenGetElementType(CGUIMainScreen* self) {
        // Returns the same constant on every call, so all main screens report one element type.
        return (irr.gui.EGUI_ELEMENT_TYPE)1012;
    }

    unsafe internal static void MainScreenSetVisible(CGUIMainScreen* self, bool visible) {
        *(bool*)((nint)self + 140) = visible;
    }

    internal static void qpm(float value) {
        dwu = value;
    }

    unsafe internal static void qqi(void* self) {
    }

    /// <summary>
    /// Combined getter and setter for the pointer stored 4 bytes into self. With set true it stores
    /// o and returns null; otherwise it ignores o and returns the stored pointer.
    /// </summary>
    unsafe internal static void* qqj(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static void SettingsAudioSerializeAttributes(CGUISettingsAudio* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        // This uses the same base adjustment as the main screen, but the audio screen's pointer
        // sits 108 bytes past its CGUIScreen.
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 108), @out, options);
    }

    unsafe internal static void SettingsAudioDeserializeAttributes(CGUISettingsAudio* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 108), @in, options);
    }

    unsafe internal static void SettingsAudioRefresh(CGUISettingsAudio* self) {
        // Unlike the main screen, only the visibility byte at 140 gates drawing here.
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    unsafe internal static void qqz(CGUISettingsAudio* self) {
    }

    unsafe internal static void qrb(CGUISettingsAudio* self) {
    }

    unsafe internal static cpgf.kh* BindSettingsAudioValueCallback(cpgf.callback_internal.kg* self, CGUISettingsAudio* obj, f.SettingsAudioValueMethod* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    unsafe internal static void qrn(void* self) {
    }

    /// <summary>
    /// Same get/set pattern as qqj, on the pointer at offset 4.
    /// </summary>
    unsafe internal static void* AccessSettingsAudioCallbackObject(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static void SettingsGameSerializeAttributes(CGUISettingsGame* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        // The game screen's pointer sits 112 bytes past its CGUIScreen.
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 112), @out, options);
    }

    unsafe internal static void SettingsGameDeserializeAttributes(CGUISettingsGame* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 112), @in, options);
    }

    unsafe internal static void SettingsGameRefresh(CGUISettingsGame* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    unsafe internal static void qse(CGUISettingsGame* self) {
    }

    unsafe internal static void qsg(CGUISettingsGame* self) {
    }

    /// <summary>
    /// The game screen binds two callback kinds, one taking f.SettingsGameMethod and one for
    /// values. Both go through CallbackBindMember with a final 0.
    /// </summary>
    unsafe internal static cpgf.ic* BindSettingsGameCallback(cpgf.callback_internal.ib* self, CGUISettingsGame* obj, f.SettingsGameMethod* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    unsafe internal static cpgf.kh* BindSettingsGameValueCallback(cpgf.callback_internal.kg* self, CGUISettingsGame* obj, f.SettingsGameValueMethod* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    unsafe internal static void qsw(void* self) {
    }

    /// <summary>
    /// Same get/set pattern as qqj, on the pointer at offset 4.
    /// </summary>
    unsafe internal static void* AccessSettingsGameCallbackObject(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static void qtb(void* self) {
    }

    /// <summary>
    /// Same get/set pattern as qqj, on the pointer at offset 4.
    /// </summary>
    unsafe internal static void* AccessSettingsGameCallbackObject2(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static void SettingsGraphicsSerializeAttributes(CGUISettingsGraphics* self, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options) {
        // The graphics screen's pointer sits 152 bytes past its CGUIScreen.
        ScreenSerializeAttributes((CGUIScreen*)((nint)self - 152), @out, options);
    }

    unsafe internal static void SettingsGraphicsDeserializeAttributes(CGUISettingsGraphics* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options) {
        ScreenDeserializeAttributes((CGUIScreen*)((nint)self - 152), @in, options);
    }

    unsafe internal static void SettingsGraphicsRefresh(CGUISettingsGraphics* self) {
        if (*(byte*)((nint)self + 140) != 0) {
            ScreenDraw((CGUIScreen*)self);
        }
    }

    unsafe internal static void qtt(CGUISettingsGraphics* self) {
    }

    unsafe internal static void qtv(CGUISettingsGraphics* self) {
    }

    unsafe internal static bool DimensionEquals(irr.core.bm* self, irr.core.bm* other) {
        // Each uint must be both >= and <= its counterpart, which means exact equality of the
        // first uint and of the uint at offset 4. For example, (640, 480) against (640, 481) fails
        // on the second pair.
        return *(uint*)self >= *(uint*)other && *(uint*)self <= *(uint*)other && *(uint*)((nint)self + 4) >= *(uint*)((nint)other + 4) && *(uint*)((nint)self + 4) <= *(uint*)((nint)other + 4);
    }

    unsafe internal static void DimensionArrayPushBack(irr.core.dimension2duArray* self, irr.core.bm* element) {
        // Inserting at an index equal to the current size (the uint at offset 8) appends, so a
        // 3-element array gets the new element at index 3.
        DimensionArrayInsert(self, element, *(uint*)((nint)self + 8));
    }

    unsafe internal static irr.core.bm* DimensionArrayAt(irr.core.dimension2duArray* self, uint index) {
        // The data pointer sits at offset 0 and each element is 8 bytes, so index 2 lands 16 bytes
        // in. The index is not checked against DimensionArraySize, so callers must keep it below
        // that count.
        return (irr.core.bm*)((nint)(*(void**)self) + (nint)(index * 8u));
    }

    unsafe internal static uint DimensionArraySize(irr.core.dimension2duArray* self) {
        return *(uint*)((nint)self + 8);
    }

    unsafe internal static void* Allocate(irr.core.xx* self, uint cnt) {
        // Allocator hook that passes cnt straight to @new, while Deallocate pairs with it through
        // delete. The other Allocate/Deallocate overloads in this class follow the same pattern.
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.xx* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static cpgf.kh* BindSettingsGraphicsValueCallback(cpgf.callback_internal.kg* self, CGUISettingsGraphics* obj, f.SettingsGraphicsValueMethod* func) {
        return CallbackBindMember(self, obj, func, 0);
    }

    /// <summary>
    /// Copies two ints into slots that DimensionEquals reads as uints, keeping the bits, so -1
    /// would later read as 4294967295.
    /// </summary>
    unsafe internal static irr.core.bm* Assign(irr.core.bm* self, irr.core.jh* other) {
        *(int*)self = *(int*)other;
        *(int*)((nint)self + 4) = *(int*)((nint)other + 4);
        return self;
    }

    unsafe internal static void qvc(void* self) {
    }

    unsafe internal static void* AccessSettingsGraphicsCallbackObject(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static bool qwe(ScreenManager* self) {
        return *(byte*)((nint)self + 205) != 0;
    }

    unsafe internal static void ScreenManagerSetOverscan(ScreenManager* self, bool overscan) {
        *(bool*)((nint)self + 209) = overscan;
    }

    unsafe internal static void ScreenManagerShowSubtitle(ScreenManager* self, int subtitleId) {
        // Offset 136 holds the subtitle manager handle. Zero means there is none, and the request
        // is dropped without error.
        uint x = *(uint*)((nint)self + 136);
        if (x != 0) {
            SubtitleManagerShowSubtitle(x, subtitleId);
        }
    }

    unsafe internal static void ScreenManagerClearSubtitle(ScreenManager* self) {
        uint x = *(uint*)((nint)self + 136);
        if (x != 0) {
            SubtitleManagerClearSubtitle(x);
        }
    }

    unsafe internal static void ScreenManagerSetSubtitlesEnabled(ScreenManager* self, bool value) {
        *(bool*)((nint)self + 210) = value;
        // The flag at 210 is stored before the handle check, so the setting is kept even when no
        // subtitle manager exists.
        uint x = *(uint*)((nint)self + 136);
        if (x != 0) {
            SubtitleManagerSetSubtitlesEnabled(x, value);
        }
    }

    unsafe internal static void qwq(ScreenManager* self, bool value) {
        uint x = *(uint*)((nint)self + 136);
        if (x != 0) {
            xda(x, value);
        }
    }

    unsafe internal static int ScreenManagerGetSubtitleId(ScreenManager* self) {
        uint x = *(uint*)((nint)self + 136);
        if (x != 0) {
            return SubtitleManagerGetCurrentSubtitle(x);
        }
        // -1 is what callers get when there is no subtitle manager.
        return -1;
    }

    unsafe internal static bool ScreenManagerIsCutsceneActive(ScreenManager* self) {
        // The handle at 148 is checked the same way, and without it no cutscene is reported
        // active.
        uint x = *(uint*)((nint)self + 148);
        if (x != 0) {
            return GuiCutsceneIsActive(x);
        }
        return false;
    }

    unsafe internal static void qxb(ScreenManager* self, sbyte* msg) {
        // The handle at 152 is checked for zero, and msg is passed on unchanged.
        uint x = *(uint*)((nint)self + 152);
        if (x != 0) {
            wep(x, msg);
        }
    }

    unsafe internal static uint qxi(ScreenManager* self) {
        return *(uint*)((nint)self + 32);
    }

    unsafe internal static irr.video.ITexture* qxk(ScreenManager* self) {
        return *(irr.video.ITexture**)((nint)self + 196);
    }

    unsafe internal static void qxl(ScreenManager* self, bool enabled) {
        *(bool*)((nint)self + 206) = enabled;
    }

    unsafe internal static CGUIPauseScreen* ScreenManagerGetPauseScreen(ScreenManager* self) {
        return *(CGUIPauseScreen**)((nint)self + 144);
    }

    unsafe internal static bool qxq(ScreenManager* self) {
        return !qvr(self);
    }

    unsafe internal static void qxr(ScreenManager* self, bool enable) {
        *(bool*)((nint)self + 207) = enable;
    }

    /// <summary>
    /// Switching poll mode in either direction clears the byte at 220 and the pointer at 216, so
    /// nothing stored there under the previous mode carries over.
    /// </summary>
    unsafe internal static void ScreenManagerSetPollMode(ScreenManager* self, bool poll) {
        *(bool*)((nint)self + 212) = poll;
        *(bool*)((nint)self + 220) = false;
        *(void**)((nint)self + 216) = null;
    }

    unsafe internal static void* Allocate(irr.core.hk* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.hk* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static void* Allocate(irr.core.hn* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.hn* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static void* Allocate(irr.core.ho* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.ho* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static irr.gui.IGUIElement** Dereference(irr.core.jf.ConstIterator* self) {
        // The iterator holds a node pointer at offset 0, and the element pointer is stored 8 bytes
        // into that node.
        return (irr.gui.IGUIElement**)((nint)(*(void**)self) + 8);
    }

    /// <summary>
    /// Copies the list's first-node pointer (offset 0 of the list) into caller-provided iterator
    /// storage and returns that storage.
    /// </summary>
    unsafe internal static irr.core.jf.ConstIterator* GetBegin(irr.core.jf* self, irr.core.jf.ConstIterator* iterator) {
        *(void**)iterator = *(void**)self;
        return iterator;
    }

    /// <summary>
    /// Copies field by field instead of as one block, so the rect array at 24 and the member at 48
    /// go through their own assign helpers rather than a raw byte copy.
    /// </summary>
    unsafe internal static void TextureAnimationCopyFrom(TextureAnimation* self, TextureAnimation* textureAnim) {
        byte* dst = (byte*)self;
        byte* src = (byte*)textureAnim;
        *(int*)(dst + 20) = *(int*)(src + 20);
        // Nine ints, at offsets 76 through 108 inclusive and 4 bytes apart.
        for (int offset = 76; offset <= 108; offset += 4) {
            *(int*)(dst + offset) = *(int*)(src + offset);
        }
        *(float*)(dst + 72) = *(float*)(src + 72);
        // Byte 128 is the flag that Play sets and Pause clears. The bytes at 129 and 130 below are
        // the ones SetReversed and SetLooping write.
        dst[128] = src[128];
        *(float*)(dst + 64) = *(float*)(src + 64);
        *(int*)(dst + 120) = *(int*)(src + 120);
        *(int*)(dst + 124) = *(int*)(src + 124);
        *(float*)(dst + 68) = *(float*)(src + 68);
        RectArrayAssign((irr.core.lg*)(dst + 24), (irr.core.lg*)(src + 24));
        dst[129] = src[129];
        dst[130] = src[130];
        Assign((irr.core.et*)(dst + 48), (irr.core.et*)(src + 48));
        *(int*)(dst + 112) = *(int*)(src + 112);
        *(int*)(dst + 116) = *(int*)(src + 116);
    }

    unsafe internal static void TextureAnimationPlay(TextureAnimation* self) {
        *(bool*)((nint)self + 128) = true;
    }

    unsafe internal static void TextureAnimationPause(TextureAnimation* self) {
        *(bool*)((nint)self + 128) = false;
    }

    /// <summary>
    /// Only the time at 64 is reset, and the byte at 128 is left as it was, so a playing animation
    /// keeps playing from the start.
    /// </summary>
    unsafe internal static void TextureAnimationRewind(TextureAnimation* self) {
        *(float*)((nint)self + 64) = 0f;
    }

    unsafe internal static void TextureAnimationSetReversed(TextureAnimation* self, bool reversed) {
        *(bool*)((nint)self + 129) = reversed;
    }

    unsafe internal static void TextureAnimationSetLooping(TextureAnimation* self, bool loops) {
        *(bool*)((nint)self + 130) = loops;
    }

    unsafe internal static irr.core.ji* TextureAnimationGetCurrentFrameRect(TextureAnimation* self, irr.core.ji* result) {
        // Gets the current frame first, then fills result with that frame's rect and returns
        // result so the call can be used inline.
        TextureAnimationGetFrameRect(self, result, TextureAnimationGetCurrentFrame(self));
        return result;
    }

    unsafe internal static void TextureAnimationSetFrame(TextureAnimation* self, int frame) {
        // Maps a frame to a time inside the range: time = (frame - start) / (end - start + 1) *
        // duration. With start 2, end 5 and duration 2.0, frame 4 gives 2 / 4 * 2.0 = 1.0. Frames
        // outside the range give times outside 0..duration.
        int x = *(int*)((nint)self + 112);
        *(float*)((nint)self + 64) = (float)((double)(float)(frame - x) / (double)(float)(*(int*)((nint)self + 116) - x + 1) * *(float*)((nint)self + 68));
        // An update with zero elapsed time applies the new time without advancing it.
        TextureAnimationUpdate(self, 0f);
    }

    unsafe internal static void TextureAnimationSetFrameRange(TextureAnimation* self, int start, int end) {
        *(int*)((nint)self + 112) = start;
        *(int*)((nint)self + 116) = end;
        // The duration is the frame count times the per-frame time at 72; range 0..9 at 0.1 gives
        // 1.0. A zero per-frame time is replaced by 1e-7 only in this local copy, so the field at
        // 72 stays zero while the duration becomes about 1e-6.
        float x = *(float*)((nint)self + 72);
        if (x == 0.0f) {
            x = 0.0000001f;
        }
        *(float*)((nint)self + 68) = (float)((double)(float)(end - start + 1) * (double)x);
    }

    unsafe internal static void* Allocate(irr.core.SpriteInfoAllocator* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.SpriteInfoAllocator* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static void ConstructElement(irr.core.SpriteInfoAllocator* self, SpriteInfo* ptr, SpriteInfo* e) {
        // If Construct throws, constructed stays false, and the finally block calls the
        // two-argument delete on ptr before the exception continues. A null ptr skips construction
        // and counts as success.
        bool constructed = false;
        try {
            if (ptr != null) {
                Construct(ptr, e);
            }
            constructed = true;
        } finally {
            if (!constructed) {
                delete((void*)ptr, (void*)ptr);
            }
        }
    }

    unsafe internal static irr.scene.IAnimatedMeshSceneNode* PhysicsObjectGetMeshNode(PhysicsObject* self) {
        return *(irr.scene.IAnimatedMeshSceneNode**)((nint)self + 296);
    }

    unsafe internal static physx.PxRigidActor* PhysicsObjectGetActor(PhysicsObject* self) {
        return *(physx.PxRigidActor**)((nint)self + 304);
    }

    unsafe internal static physx.PxRigidActor* PhysicsObjectGetActor(PhysicsObject* self, int index) {
        return *(physx.PxRigidActor**)((nint)self + 304);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE AdvancedPhysicsObjectGetObjectType(AdvancedPhysicsObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)ADVANCED_PHYSICS_OBJECT_ID;
    }

    unsafe internal static void AdvancedPhysicsObjectOnRegisterSceneNode(AdvancedPhysicsObject* self) {
        // self is passed at the same address, used as the PhysicsObject base. The animate and
        // kinematic methods below forward the same way.
        PhysicsObjectOnRegisterSceneNode((PhysicsObject*)self);
    }

    unsafe internal static void AdvancedPhysicsObjectOnAnimate(AdvancedPhysicsObject* self, uint timeMs) {
        PhysicsObjectOnAnimate((PhysicsObject*)self, timeMs);
    }

    unsafe internal static void AdvancedPhysicsObjectSetKinematic(AdvancedPhysicsObject* self, bool isKinematic) {
        PhysicsObjectSetKinematic((PhysicsObject*)self, isKinematic);
    }

    unsafe internal static float PxQuatNormalize(physx.PxQuat* self) {
        float* q = (float*)self;
        double x = (double)q[0];
        double y = (double)q[1];
        double z = (double)q[2];
        double w = (double)q[3];
        // The length is summed in double but rounded through float before the square root. For
        // example, (0, 0, 3, 4) gives 5 and becomes (0, 0, 0.6, 0.8).
        float magnitude = (float)Math.Sqrt((double)(float)(x * x + y * y + z * z + w * w));
        // A zero-length quaternion is left as it is and 0 is returned, avoiding a division by
        // zero, so callers can test the return value for that case.
        if (magnitude != 0.0f) {
            float inverse = (float)(1.0 / magnitude);
            q[0] = (float)(q[0] * (double)inverse);
            q[1] = (float)((double)inverse * (double)q[1]);
            q[2] = (float)(q[2] * (double)inverse);
            q[3] = (float)((double)inverse * (double)q[3]);
        }
        // The value returned is the length before normalizing, not 1.
        return magnitude;
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE BillboardObjectGetObjectType(BillboardObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)BILLBOARD_OBJECT_ID;
    }

    unsafe internal static irr.core.gs* BillboardObjectGetBoundingBox(BillboardObject* self) {
        return (irr.core.gs*)((nint)self + 260);
    }

    unsafe internal static irr.video.SMaterial* BillboardObjectGetMaterial(BillboardObject* self, uint i) {
        // BillboardObjectGetMaterialCount reports one material, so every i returns the material at
        // 284.
        return (irr.video.SMaterial*)((nint)self + 284);
    }

    unsafe internal static uint BillboardObjectGetMaterialCount(BillboardObject* self) {
        return 1;
    }

    unsafe internal static irr.core.jg* BillboardObjectGetSize(BillboardObject* self) {
        return (irr.core.jg*)((nint)self + 252);
    }

    unsafe internal static void BillboardObjectSetTexCoords(BillboardObject* self, irr.core.rectf* rectangle) {
        // The rect is read as upper-left x, y then lower-right x, y, as Irrlicht lays it out. The
        // targets are 9 floats apart, one 36-byte vertex record each, and the four vertices get
        // (right, bottom), (right, top), (left, top) and (left, bottom).
        float* rect = (float*)rectangle;
        float* coords = (float*)((nint)self + 520);
        coords[0] = rect[2];
        coords[1] = rect[3];
        coords[9] = rect[2];
        coords[10] = rect[1];
        coords[18] = rect[0];
        coords[19] = rect[1];
        coords[27] = rect[0];
        coords[28] = rect[3];
    }

    /// <summary>
    /// Stores the result of isOfType(physObj, PHYSICS_OBJECT_ID) as the int at offset 0 and starts
    /// the floats after it at zero.
    /// </summary>
    unsafe internal static TEvent* Construct(TEvent* self, irr.scene.ISceneNode* physObj) {
        *(int*)self = (int)isOfType(physObj, PHYSICS_OBJECT_ID);
        float* vectors = (float*)((nint)self + 4);
        // Six floats, bytes 4 through 27.
        for (int i = 0; i < 6; i++) {
            vectors[i] = 0f;
        }
        return self;
    }

    unsafe internal static void CheckpointObjectOnRegisterSceneNode(CheckpointObject* self) {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)self);
    }

    unsafe internal static void rce(CheckpointObject* self) {
    }

    unsafe internal static uint CheckpointObjectGetMaterialCount(CheckpointObject* self) {
        // Reports zero materials, and the cutscene, data-binding and instanced objects below do
        // the same.
        return 0;
    }

    unsafe internal static irr.core.gs* CheckpointObjectGetBoundingBox(CheckpointObject* self) {
        return (irr.core.gs*)((nint)self + 780);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE CheckpointObjectGetObjectType(CheckpointObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)CHECKPOINT_OBJECT_ID;
    }

    unsafe internal static bool rcn(CheckpointObject* self) {
        return *(byte*)((nint)self + 814) != 0;
    }

    /// <summary>
    /// Sets the byte at 693, and no method in this class clears it.
    /// </summary>
    unsafe internal static void CheckpointObjectSetTriggered(CheckpointObject* self) {
        *(bool*)((nint)self + 693) = true;
    }

    unsafe internal static int rcp(CheckpointObject* self) {
        return *(int*)((nint)self + 808);
    }

    unsafe internal static void Destruct(cpgf.zo* self) {
        CallbackDestroy((cpgf.callback_internal.zr*)self);
    }

    unsafe internal static void TweenDestruct(Tween* self) {
        CallbackDestroy((cpgf.callback_internal.bs*)self);
    }

    unsafe internal static void rdb(CutsceneObject* self) {
    }

    unsafe internal static uint CutsceneObjectGetMaterialCount(CutsceneObject* self) {
        return 0;
    }

    unsafe internal static irr.core.gs* CutsceneObjectGetBoundingBox(CutsceneObject* self) {
        return (irr.core.gs*)((nint)self + 336);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE CutsceneObjectGetObjectType(CutsceneObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)CUTSCENE_OBJECT_ID;
    }

    unsafe internal static void rdo(CutsceneObject* self) {
        // Forwards straight to CutsceneObjectOnRegisterSceneNode.
        CutsceneObjectOnRegisterSceneNode(self);
    }

    unsafe internal static void* Allocate(irr.core.zt* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.zt* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static void TweenUpdate(Tween* self, float deltaTime) {
        // Floats at fixed offsets: current value 20, start 24, end 28, duration 32 and elapsed 36.
        // The int at 40 picks the easing.
        float* value = (float*)((nint)self + 20);
        float* start = (float*)((nint)self + 24);
        float* end = (float*)((nint)self + 28);
        float* duration = (float*)((nint)self + 32);
        float* elapsed = (float*)((nint)self + 36);
        // A negative duration disables the tween, and once elapsed reaches duration the tween is
        // finished and further updates do nothing; a zero-duration tween still takes its first
        // update, which completes it.
        if (!(*duration < 0f) && (!(*elapsed >= *duration) || *elapsed == 0f)) {
            float oldElapsed = *elapsed;
            // Elapsed stops growing only after it has passed duration, so the last update can
            // overshoot. For example, duration 2, elapsed 1.8 and delta 0.5 give 2.3.
            if (*elapsed <= *duration) {
                *elapsed = (float)((double)deltaTime + (double)*elapsed);
            }
            float normalizedTime = 1f;
            // A zero duration skips the division and treats the tween as fully done.
            if (*duration != 0f) {
                normalizedTime = (float)((double)*elapsed / (double)*duration);
            }
            // Completion also needs elapsed to have changed in this call, so a zero delta never
            // fires it. On completion the value snaps to end and the callback list at the start of
            // the object runs.
            if (normalizedTime >= 1f && oldElapsed != *elapsed) {
                *value = *end;
                CallbackListInvoke((cpgf.callback_internal.VoidCallbackList*)self);
            } else {
                int x = *(int*)((nint)self + 40);
                // Mode 1 is linear: start 0, end 10, duration 2 and elapsed 1 give t 0.5 and value
                // 5. Mode 2 eases t through SmoothStep first. Any other mode leaves the value
                // unchanged until completion.
                if (x == 1) {
                    *value = (float)(((double)*end - (double)*start) * normalizedTime + *start);
                } else if (x == 2) {
                    float temp = SmoothStep(normalizedTime);
                    *value = (float)(((double)*end - (double)*start) * temp + *start);
                }
            }
            // Clamping to the span between start and end works in either direction and keeps any
            // overshoot inside it. For example, a tween from 10 down to 0 is clamped to [0, 10].
            if (*start < *end) {
                *value = FloatClamp(value, start, end);
            } else {
                *value = FloatClamp(value, end, start);
            }
        }
    }

    unsafe internal static bool TweenHasFinished(Tween* self) {
        // Exact float equality; the completion branch makes it true by assigning end to the value.
        return *(float*)((nint)self + 20) == *(float*)((nint)self + 28);
    }

    unsafe internal static void ResetNodeCounts(cpgf._internal.zz* self) {
        // Walks a singly linked chain from the head pointer at offset 0, following the next
        // pointer at +8 and zeroing the int at +12 of each node. An empty chain does nothing.
        cpgf._internal.aac* begin = *(cpgf._internal.aac**)self;
        if (begin != null) {
            do {
                *(int*)((nint)begin + 12) = 0;
            } while ((begin = *(cpgf._internal.aac**)((nint)begin + 8)) != null);
        }
    }

    unsafe internal static irr.core.zu.zv* reo(irr.core.zu.zv* self) {
        return *(irr.core.zu.zv**)((nint)self + 8);
    }

    unsafe internal static void Destruct(cpgf._internal.zy* self) {
        ConnectionChainDestroy((cpgf._internal.aac*)self);
    }

    unsafe internal static void rfb(void* self) {
    }

    unsafe internal static void* rfc(void* self, void* o, bool set) {
        if (set) {
            *(void**)((nint)self + 4) = o;
            return null;
        }
        return *(void**)((nint)self + 4);
    }

    unsafe internal static void DataBindingObjectOnRegisterSceneNode(DataBindingObject* self) {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)self);
    }

    unsafe internal static void rfn(DataBindingObject* self) {
    }

    unsafe internal static uint DataBindingObjectGetMaterialCount(DataBindingObject* self) {
        return 0;
    }

    unsafe internal static irr.core.gs* DataBindingObjectGetBoundingBox(DataBindingObject* self) {
        return (irr.core.gs*)((nint)self + 252);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE DataBindingObjectGetObjectType(DataBindingObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)DATA_BINDING_OBJECT_ID;
    }

    unsafe internal static irr.core.aah* Assign(irr.core.aah* self, irr.core.aah* other)
    {
        float* dst = (float*)self;
        float* src = (float*)other;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = src[3];
        return self;
    }

    unsafe internal static irr.core.aai* Assign(irr.core.aai* self, irr.core.aai* other)
    {
        float* dst = (float*)self;
        float* src = (float*)other;
        for (int i = 0; i < 9; i++) {
            dst[i] = src[i];
        }
        return self;
    }

    unsafe internal static irr.core.aaj* Assign(irr.core.aaj* self, irr.core.aaj* other) {
        float* dst = (float*)self;
        float* src = (float*)other;
        dst[0] = src[0];
        dst[1] = src[1];
        dst[2] = src[2];
        dst[3] = src[3];
        return self;
    }

    unsafe internal static void* Allocate(irr.core.aal* self, uint cnt) {
        return @new(cnt);
    }

    unsafe internal static void Deallocate(irr.core.aal* self, void* ptr) {
        delete(ptr);
    }

    unsafe internal static void rgq(IgnoreTransformNode* self) {
    }

    unsafe internal static irr.core.gs* IgnoreTransformNodeGetBoundingBox(IgnoreTransformNode* self) {
        return (irr.core.gs*)((nint)self + 252);
    }

    unsafe internal static irr.core.matrix4* IgnoreTransformNodeGetAbsoluteTransform(IgnoreTransformNode* self) {
        // When the flag at 276 is set, the matrix at 88 is returned instead of the one at 24.
        bool x = *(byte*)((nint)self + 276) != 0;
        if (x) {
            return (irr.core.matrix4*)((nint)self + 88);
        }
        return (irr.core.matrix4*)((nint)self + 24);
    }

    unsafe internal static irr.core.matrix4* IgnoreTransformNodeGetBaseTransform(IgnoreTransformNode* self) {
        // The base transform always comes from the scene-node code, whatever the flag at 276 says.
        return SceneNodeGetAbsoluteTransformation((irr.scene.ISceneNode*)self);
    }

    unsafe internal static irr.core.vector3df* IgnoreTransformNodeGetAbsolutePosition(IgnoreTransformNode* self, irr.core.vector3df* result) {
        bool x = *(byte*)((nint)self + 276) != 0;
        if (x) {
            // Positions are floats 12 to 14 of the chosen matrix, since 136 is 48 bytes past 88
            // and 72 is 48 bytes past 24. The result therefore follows the same choice as
            // IgnoreTransformNodeGetAbsoluteTransform.
            float* data = ((float*)((nint)self + 136));
            ((float*)result)[0] = data[0];
            ((float*)result)[1] = data[1];
            ((float*)result)[2] = data[2];
            return result;
        }
        {
            float* data = ((float*)((nint)self + 72));
            ((float*)result)[0] = data[0];
            ((float*)result)[1] = data[1];
            ((float*)result)[2] = data[2];
            return result;
        }
    }

    unsafe internal static bool IgnoreTransformNodeIsTransformed(IgnoreTransformNode* self) {
        return SceneNodeHasNonIdentityTransform((irr.scene.ISceneNode*)self);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE IgnoreTransformNodeGetObjectType(IgnoreTransformNode* self) {
        return irr.scene.ESCENE_NODE_TYPE.ESNT_UNKNOWN;
    }

    unsafe internal static bool IgnoreTransformNodeIsIgnoring(IgnoreTransformNode* self) {
        return *(byte*)((nint)self + 276) != 0;
    }

    unsafe internal static void InstancedObjectOnRegisterSceneNode(InstancedObject* self) {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)self);
    }

    unsafe internal static void rhk(InstancedObject* self) {
    }

    unsafe internal static uint InstancedObjectGetMaterialCount(InstancedObject* self) {
        return 0;
    }

    unsafe internal static irr.core.gs* InstancedObjectGetBoundingBox(InstancedObject* self) {
        return (irr.core.gs*)((nint)self + 252);
    }

    unsafe internal static irr.scene.ESCENE_NODE_TYPE InstancedObjectGetObjectType(InstancedObject* self) {
        return (irr.scene.ESCENE_NODE_TYPE)INSTANCED_OBJECT_ID;
    }

    unsafe internal static void InstancedObjectSetInstancedId(InstancedObject* self, int id) {
        // The flag at 300 is raised only when the id actually changes, so setting the same id
        // again leaves it as it was, and this method never clears it.
        int oldId = *(int*)((nint)self + 296);
        *(int*)((nint)self + 296) = id;
        if (oldId != id) {
            *(bool*)((nint)self + 300) = true;
        }
    }
}
