/*
 * Provides native-layout helpers for the game's scene objects, managers, timers, sound, input and
 * math, taking raw pointers to the objects they act on. Scene-node helpers report a type id and
 * material count and pass registration and animation to shared scene-node routines. Manager
 * helpers read or write single fields on Game, Timer, SoundManager, LightManager and SaveManager.
 * Memory goes through @new and delete: guarded construction frees the block if a build throws, and
 * the SafeDelete overloads destroy, free and null an owner's pointer. The file also holds a lazy
 * heap sort with binary search over event pointers, a quicksort, and projection and interpolation
 * math.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using OctoEditor;
partial class Module1
{

    /// <summary>
    /// Allocates 36 bytes and builds the new object with UnlockAchievementInfoConstruct. If construction throws, the raw block
    /// is freed before the exception propagates, so a failed build never leaks. If the allocation
    /// returns null, the result is null, and that null is still passed to TriggerEventInfoInsertAfter.
    /// </summary>
    internal static unsafe TriggerEventInfo* UnlockAchievementInfoAddToTrigger(UnlockAchievementInfo* a, TriggerObject* newTrigger)
    {
        UnlockAchievementInfo* created;
        var memory = (UnlockAchievementInfo*)@new(36);
        var constructed = false;
        try
        {
            created = memory != null ? UnlockAchievementInfoConstruct(memory, newTrigger) : null;
            constructed = true;
        }
        finally
        {
            // Only an unfinished construction frees the memory. After UnlockAchievementInfoConstruct succeeds, the block
            // belongs to the returned object.
            if (!constructed) delete(memory);
        }

        // Linking runs only after construction has fully succeeded, so TriggerEventInfoInsertAfter never sees a half-built
        // object.
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }

    /// <summary>
    /// Casts the VARIABLE_OBJECT_ID constant into the engine's node-type enum, so a variable object
    /// reports the same id on every call whatever its state.
    /// </summary>
    internal static unsafe irr.scene.ESCENE_NODE_TYPE VariableObjectGetType(VariableObject* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)VARIABLE_OBJECT_ID;
    }

    /// <summary>
    /// The pointer cast hands the object to the shared scene-node routine as an ISceneNode, so
    /// VariableObject must begin with the ISceneNode layout for this and VariableObjectOnAnimate to
    /// read the right fields.
    /// </summary>
    internal static unsafe void VariableObjectOnRegisterSceneNode(VariableObject* a)
    {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)a);
    }

    internal static unsafe void VariableObjectOnAnimate(VariableObject* a, uint timeMs)
    {
        SceneNodeOnAnimate((irr.scene.ISceneNode*)a, timeMs);
    }

    internal static unsafe void shv(VariableObject* a)
    {
    }

    /// <summary>
    /// Returns the address of the node's own BoundingBox field rather than a copy, so writes
    /// through the result change the node, and the pointer is valid only while the node lives.
    /// </summary>
    internal static unsafe irr.core.gs* VariableObjectGetBoundingBox(VariableObject* a)
    {
        return &((irr.scene.ISceneNode*)a)->BoundingBox;
    }

    /// <summary>
    /// A count of zero means callers that loop over materials by this count visit none for a
    /// variable object.
    /// </summary>
    internal static unsafe uint VariableObjectGetMaterialCount(VariableObject* a)
    {
        return 0;
    }

    /// <summary>
    /// mVariable is the only state these two accessors touch; VariableObjectSetValue stores any
    /// float as given, with no range check.
    /// </summary>
    internal static unsafe float VariableObjectGetValue(VariableObject* a)
    {
        return a->mVariable;
    }

    internal static unsafe void VariableObjectSetValue(VariableObject* a, float value)
    {
        a->mVariable = value;
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE VolumeLightObjectGetType(VolumeLightObject* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)VOLUME_LIGHT_OBJECT_ID;
    }

    /// <summary>
    /// SubdivU is stored as an int and returned as uint, so a stored -1 would come back as
    /// 4294967295; VolumeLightObjectGetSubdivideV does the same for SubdivV.
    /// </summary>
    internal static unsafe uint VolumeLightObjectGetSubdivideU(VolumeLightObject* a)
    {
        return (uint)((irr.scene.IVolumeLightSceneNode*)a)->SubdivU;
    }

    internal static unsafe uint VolumeLightObjectGetSubdivideV(VolumeLightObject* a)
    {
        return (uint)((irr.scene.IVolumeLightSceneNode*)a)->SubdivV;
    }

    /// <summary>
    /// Reports exactly one material, unlike the variable and movement objects, which report zero.
    /// </summary>
    internal static unsafe uint VolumeLightObjectGetMaterialCount(VolumeLightObject* a)
    {
        return 1;
    }

    /// <summary>
    /// The volume light is rebuilt through VolumeLightObjectRebuild only when the subdivision actually changes, so
    /// repeated sets with the same value do nothing. The unsigned value is stored as int.
    /// </summary>
    internal static unsafe void VolumeLightObjectSetSubdivideU(VolumeLightObject* a, uint inU)
    {
        if ((int)inU != ((irr.scene.IVolumeLightSceneNode*)a)->SubdivU)
        {
            ((irr.scene.IVolumeLightSceneNode*)a)->SubdivU = (int)inU;
            VolumeLightObjectRebuild(a);
        }
    }

    /// <summary>
    /// Mirrors VolumeLightObjectSetSubdivideU for the V axis. In an unchecked context a value above
    /// int.MaxValue wraps when cast, so 2147483648 is stored as -2147483648 and compared in that
    /// form.
    /// </summary>
    internal static unsafe void VolumeLightObjectSetSubdivideV(VolumeLightObject* a, uint inV)
    {
        if ((int)inV != ((irr.scene.IVolumeLightSceneNode*)a)->SubdivV)
        {
            ((irr.scene.IVolumeLightSceneNode*)a)->SubdivV = (int)inV;
            VolumeLightObjectRebuild(a);
        }
    }

    /// <summary>
    /// Returns the engine's own volume-light enum member, whereas VolumeLightObjectGetType returns
    /// the game id VOLUME_LIGHT_OBJECT_ID.
    /// </summary>
    internal static unsafe irr.scene.ESCENE_NODE_TYPE VolumeLightNodeGetType(irr.scene.IVolumeLightSceneNode* a)
    {
        return irr.scene.ESCENE_NODE_TYPE.ESNT_VOLUME_LIGHT;
    }

    internal static unsafe void VolumeLightNodeOnRegisterSceneNode(irr.scene.IVolumeLightSceneNode* a)
    {
        plm((irr.scene.ISceneNode*)a);
    }

    internal static unsafe void sjn(Config* a)
    {
        sjo(a, true);
    }

    /// <summary>
    /// The result is fixed at Direct3D 9 and does not depend on anything stored in the Config.
    /// </summary>
    internal static unsafe irr.video.E_DRIVER_TYPE ConfigGetDriverType(Config* a)
    {
        return irr.video.E_DRIVER_TYPE.EDT_DIRECT3D9;
    }

    /// <summary>
    /// Copies other's contents into a through WideStringCopy and returns a, so assignments can be
    /// chained the way an assignment operator allows.
    /// </summary>
    internal static unsafe irr.core.hb* WideStringAssign(irr.core.hb* a, irr.core.hb* other)
    {
        WideStringCopy(a, other);
        return a;
    }

    internal static unsafe void ConfigOctoMovementOnRegisterSceneNode(ConfigOctoMovement* a)
    {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)a);
    }

    internal static unsafe void skn(ConfigOctoMovement* a, uint timeMs)
    {
    }

    internal static unsafe void sko(ConfigOctoMovement* a)
    {
    }

    internal static unsafe uint ConfigOctoMovementGetMaterialCount(ConfigOctoMovement* a)
    {
        return 0;
    }

    /// <summary>
    /// Saving is done on the enclosing SceneObject found 212 bytes before this pointer, so
    /// ConfigOctoMovement must sit at that fixed offset inside a SceneObject for the cast to be
    /// valid. A null output writes nothing.
    /// </summary>
    internal static unsafe void ConfigOctoMovementSerializeAttributes(ConfigOctoMovement* a, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        if (@out != null)
        {
            SceneObjectSaveAttributes((SceneObject*)((byte*)a - 212), @out, options);
        }
    }

    /// <summary>
    /// Uses the same 212-byte step back to the enclosing SceneObject as saving, but passes 0 to
    /// SceneObjectLoadAttributes instead of the options it was given. A null input loads nothing.
    /// </summary>
    internal static unsafe void ConfigOctoMovementDeserializeAttributes(ConfigOctoMovement* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        if (@in != null)
        {
            SceneObjectLoadAttributes((SceneObject*)((byte*)a - 212), @in, 0);
        }
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE ConfigOctoMovementGetType(ConfigOctoMovement* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)CONFIG_OCTO_MOVEMENT_OBJECT_ID;
    }

    internal static unsafe void skw(ConfigOctoMovement* a, bool isVisible)
    {
    }

    internal static unsafe void skx(ConfigOctoMovement* a)
    {
        pmc((irr.scene.ISceneNode*)a);
    }

    /// <summary>
    /// Resets state before handing the handler to otu: the mCurrentTriples of the
    /// DefaultCollisionNotifier embedded 104 bytes in is zeroed, the collision map root pointer is
    /// nulled and mInit is cleared. No map node is freed in this method.
    /// </summary>
    internal static unsafe void EffectHandlerDestruct(EffectHandler* a)
    {
        ((DefaultCollisionNotifier*)((byte*)a + 104))->mCurrentTriples = 0;
        a->mCollisionMap.mRoot = null;
        a->mInit = false;
        otu((cpgf.callback_internal.bs*)a);
    }

    /// <summary>
    /// Zeroes the active count, releases the list stored by LightManagerOnPreRender when one is
    /// set, then zeroes the length of the array embedded 20 bytes in. The uint comparison treats
    /// any non-zero stored value, negative included, as set.
    /// </summary>
    internal static unsafe void LightManagerClearLights(LightManager* a)
    {
        a->mQueue.mLightsActiveCount = 0;
        if ((uint)a->mLightList != 0)
        {
            LightListRelease((uint)a->mLightList);
        }
        ((irr.core.bg*)((byte*)a + 20))->mLen = 0;
    }

    /// <summary>
    /// Copies the sorted-light count into mLightsCount and keeps the list pointer as an int in
    /// mLightList, the value LightManagerClearLights later passes to LightListRelease.
    /// </summary>
    internal static unsafe void LightManagerOnPreRender(LightManager* a, irr.core.ex* lightList)
    {
        a->mQueue.mLightsCount = (int)a->mQueue.mSortLightsCount;
        a->mLightList = (int)lightList;
    }

    internal static unsafe void LightManagerOnRenderPassPreRender(LightManager* a, irr.scene.E_SCENE_NODE_RENDER_PASS renderPass)
    {
        a->mRenderPass = (int)renderPass;
    }

    internal static unsafe void slk(LightManager* a, irr.scene.E_SCENE_NODE_RENDER_PASS renderPass)
    {
    }

    internal static unsafe irr.IrrlichtDevice* GameGetDevice(Game* a)
    {
        return a->device;
    }

    internal static unsafe float GameGetTime(Game* a)
    {
        return TimerGetTime((Timer*)a->timer);
    }

    internal static unsafe float GameGetRuntime(Game* a)
    {
        return TimerGetRuntime((Timer*)a->timer);
    }

    /// <summary>
    /// Sets the lock flag to 1 and returns 0 on every call; nothing in this method clears the lock
    /// again.
    /// </summary>
    internal static unsafe int GameLockPlayerInput(Game* a)
    {
        a->playerInputLock = 1;
        return 0;
    }

    internal static unsafe void GameSetPlayMode(Game* a, bool playMode)
    {
        a->isPlayMode = playMode;
    }

    /// <summary>
    /// With no level root the result is false; otherwise it is the negation of qvr on the root.
    /// </summary>
    internal static unsafe bool smk(Game* a)
    {
        if ((uint)a->levelRoot != 0)
        {
            return !qvr((uint)a->levelRoot);
        }
        return false;
    }

    internal static unsafe bool sml(Game* a)
    {
        if ((uint)a->levelRoot != 0)
        {
            return qvs((uint)a->levelRoot);
        }
        return false;
    }

    /// <summary>
    /// Width and height come from the OEditor panel on every call, and the Game pointer is not
    /// used, so they follow the panel rather than any state held by Game.
    /// </summary>
    internal static unsafe int GameGetScreenWidth(Game* a)
    {
        return OEditor.GetPanel().Width;
    }

    internal static unsafe int GameGetScreenHeight(Game* a)
    {
        return OEditor.GetPanel().Height;
    }

    internal static unsafe Timer* GameGetSoundTimer(Game* a)
    {
        // The sound timer is fetched from the profiler manager held in timerContainer, not from
        // the Game's own timer field used by GameGetTime.
        return OctoProfilerManagerGetTimer(a->timerContainer, OctoProfilerManager.eTimerType.TIMER_SOUND_TIMER);
    }

    /// <summary>
    /// qwz runs first, even when levelRoot is zero; qvr is reached only for a non-zero root.
    /// Whenever qwz returns false, the result is the opposite of smk: a zero root gives true here
    /// and false there, and a non-zero root gives qvr here and !qvr there.
    /// </summary>
    internal static unsafe bool smr(Game* a)
    {
        if (qwz(a->levelRoot) || (uint)a->levelRoot == 0 || qvr((uint)a->levelRoot))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Passes the textureManager field, reinterpreted as a 32-bit value, to
    /// ShaderManagerGetUseArrays, so the answer comes from whatever that field holds.
    /// </summary>
    internal static unsafe bool smv(Game* a)
    {
        return ShaderManagerGetUseArrays((uint)a->textureManager);
    }

    internal static unsafe uint GameGetPlayer(Game* a)
    {
        return (uint)a->player;
    }

    internal static unsafe void GameSetProfileFrameNumber(Game* a, int frameCount)
    {
        a->profileFrameNumber = frameCount;
    }

    internal static unsafe void GameSetDifficulty(Game* a, int difficulty)
    {
        a->difficulty = difficulty;
    }

    /// <summary>
    /// Like sml, a zero levelRoot yields false without calling qxs.
    /// </summary>
    internal static unsafe bool sna(Game* a)
    {
        if ((uint)a->levelRoot != 0)
        {
            return qxs((uint)a->levelRoot);
        }
        return false;
    }

    internal static unsafe bool GameIsSkipAllowed(Game* a)
    {
        return a->allowSkip != 0;
    }

    internal static unsafe void GameLogWarning(Game* a, sbyte* text)
    {
        // The text is logged at warning level whatever it contains; SteamAPIDebugTextHook uses the
        // same path.
        OCTOLOG(text, irr.ELOG_LEVEL.ELL_WARNING);
    }

    /// <summary>
    /// All six comparisons are inclusive, so boxes that only touch count as intersecting: a box
    /// with MaxEdge.X 1 and another with MinEdge.X 1 pass that axis because 1 &gt;= 1.
    /// </summary>
    internal static unsafe bool AabboxIntersectsWithBox(irr.core.gs* a, irr.core.gs* other)
    {
        return a->MinEdge.X <= other->MaxEdge.X && a->MinEdge.Y <= other->MaxEdge.Y && a->MinEdge.Z <= other->MaxEdge.Z && a->MaxEdge.X >= other->MinEdge.X && a->MaxEdge.Y >= other->MinEdge.Y && a->MaxEdge.Z >= other->MinEdge.Z;
    }

    internal static unsafe void* Allocate(irr.core.LightDistanceElementAllocator* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.LightDistanceElementAllocator* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Copies the int at offset 0 and the float at offset 4 from e into ptr. A null ptr skips the
    /// copy but still counts as constructed.
    /// </summary>
    internal static unsafe void ConstructElement(irr.core.LightDistanceElementAllocator* a, LightManager.LightDistanceElement* ptr, LightManager.LightDistanceElement* e)
    {
        var element = ptr;
        var constructed = false;
        try
        {
            if (ptr != null)
            {
                *(int*)ptr = *(int*)e;
                *(float*)((byte*)ptr + 4) = *(float*)((byte*)e + 4);
            }
            constructed = true;
        }
        finally
        {
            // Only reached as cleanup when the copy throws; in that case the two-argument delete
            // is given the target block.
            if (!constructed) delete(element, ptr);
        }
    }

    /// <summary>
    /// Recurses only into the left partition and loops on the right one by moving left past the
    /// pivot. For left 0 and right 4 with the pivot at 2, it recurses on 0..1, then continues the
    /// loop with left 3.
    /// </summary>
    internal static unsafe void QuickSort(irr.core.vq* a, int left, int right)
    {
        if (left < right)
        {
            int pivot;
            do
            {
                pivot = QuickSortPartition(a, left, right);
                QuickSort(a, left, pivot - 1);
                left = pivot + 1;
            }
            while (left < right);
        }
    }
    /// <summary>
    /// These eight binders differ only in the object and member-function types; each forwards to
    /// CallbackBindMember with the same trailing 0, so the bound callback's behaviour comes from
    /// that routine alone.
    /// </summary>
    internal static unsafe cpgf.cf* BindCameraManagerCallback(cpgf.callback_internal.bs* a, CameraManager* obj, f.CameraManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindScreenManagerCallback(cpgf.callback_internal.bs* a, ScreenManager* obj, f.ScreenManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindPhysicsManagerCallback(cpgf.callback_internal.bs* a, PhysicsManager* obj, f.PhysicsManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindEffectHandlerCallback(cpgf.callback_internal.bs* a, EffectHandler* obj, f.EffectHandlerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindLogManagerCallback(cpgf.callback_internal.bs* a, LogManager* obj, f.LogManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindLightManagerCallback(cpgf.callback_internal.bs* a, LightManager* obj, f.LightManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindSoundManagerCallback(cpgf.callback_internal.bs* a, SoundManager* obj, f.SoundManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    internal static unsafe cpgf.cf* BindInputManagerCallback(cpgf.callback_internal.bs* a, InputManager* obj, f.InputManagerMethod* func)
    {
        return CallbackBindMember(a, obj, func, 0);
    }

    /// <summary>
    /// Destroys the object, frees it and nulls the caller's pointer so it cannot be reused. A null
    /// pointer only gets nulled again. The other two SafeDelete overloads follow the same pattern.
    /// </summary>
    internal static unsafe void SafeDelete(OctoProfilerManager** x)
    {
        var loc = *x;
        if (loc != null)
        {
            OctoProfilerManagerDestruct(loc);
            delete(loc);
        }
        *x = null;
    }

    internal static unsafe void SafeDelete(ShaderManager** x)
    {
        var loc = *x;
        if (loc != null)
        {
            ShaderManagerDestruct(loc);
            delete(loc);
        }
        *x = null;
    }

    internal static unsafe void SafeDelete(EffectHandler** x)
    {
        var loc = *x;
        if (loc != null)
        {
            EffectHandlerDestruct(loc);
            delete(loc);
        }
        *x = null;
    }

    internal static unsafe void soi(void* self)
    {
    }

    /// <summary>
    /// With set true, stores o in the pointer slot 4 bytes into self and returns null; with set
    /// false, ignores o and returns that slot. soo, sot, soy, spd, spi, spn and sps repeat this
    /// exactly.
    /// </summary>
    internal static unsafe void* soj(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void son(void* self)
    {
    }

    internal static unsafe void* soo(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void sos(void* self)
    {
    }

    internal static unsafe void* sot(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void sox(void* self)
    {
    }

    internal static unsafe void* soy(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void spc(void* self)
    {
    }

    internal static unsafe void* spd(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void sph(void* self)
    {
    }

    internal static unsafe void* spi(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void spm(void* self)
    {
    }

    internal static unsafe void* spn(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void spr(void* self)
    {
    }

    internal static unsafe void* sps(void* self, void* o, bool set)
    {
        if (set)
        {
            *(void**)((byte*)self + 4) = o;
            return null;
        }
        return *(void**)((byte*)self + 4);
    }

    internal static unsafe void* Allocate(irr.core.abx* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.abx* a, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void srl()
    {
        // Registers srm with _atexit_m, so srm runs when the process exits rather than at this
        // call.
        _atexit_m(&srm);
    }

    internal static unsafe void SoundManagerSetMuted(SoundManager* a, bool mute)
    {
        a->mMuted = mute;
    }

    /// <summary>
    /// Returns false without touching the event when instanceType is non-zero. Otherwise the three
    /// vectors are passed as FMOD_VECTOR pointers, which relies on both types having the same
    /// three-float layout, and only FMOD_OK counts as success.
    /// </summary>
    internal static unsafe bool SoundManagerSetEvent3DAttributes(SoundManager* a, FMOD.Event* eEvent, irr.core.vector3df* pos, irr.core.vector3df* vel, irr.core.vector3df* forward)
    {
        if (a->instanceType != 0)
        {
            return false;
        }
        FMOD_RESULT result = FmodEventSet3DAttributes(eEvent, (FMOD_VECTOR*)pos, (FMOD_VECTOR*)vel, (FMOD_VECTOR*)forward);
        return result == FMOD_RESULT.FMOD_OK;
    }

    /// <summary>
    /// Only ever lowers the value: with a current 0.8, a limit of 0.5 sets 0.5, while a limit of
    /// 0.9 leaves 0.8 in place.
    /// </summary>
    internal static unsafe void SoundManagerLimitUniversalVolume(SoundManager* a, float percent)
    {
        if (percent < a->mUniversalVolumePercent)
        {
            a->mUniversalVolumePercent = percent;
        }
    }

    /// <summary>
    /// mAdvancingUniversalVolumePercent always takes the new value;
    /// mTransitionUniversalVolumePercent is updated only when instant is true, and is otherwise
    /// left as it was.
    /// </summary>
    internal static unsafe void SoundManagerSetUniversalVolume(SoundManager* a, float percent, bool instant)
    {
        a->mAdvancingUniversalVolumePercent = percent;
        if (instant)
        {
            a->mTransitionUniversalVolumePercent = percent;
        }
    }

    internal static unsafe irr.core.zu* SoundManagerGetMusicSpline(SoundManager* a)
    {
        return &a->mMusicSpline;
    }

    /// <summary>
    /// After the spline reset, only mAdvancingUniversalVolumePercent goes back to 1; the transition
    /// value is left unchanged.
    /// </summary>
    internal static unsafe void SoundManagerResetMusicSpline(SoundManager* a)
    {
        MusicSplineReset(&a->mMusicSpline);
        a->mAdvancingUniversalVolumePercent = 1;
    }

    internal static unsafe bool ssw(SoundManager* a, FMOD.Event* eEvent)
    {
        return true;
    }

    internal static unsafe void ssz(SoundManager* a)
    {
    }

    internal static unsafe sbyte* SoundManagerGetSteamInstallDir(SoundManager* a)
    {
        return (sbyte*)a->steamInstallDir;
    }

    /// <summary>
    /// Sorts lazily: the 2 bit of IsSorted marks the data as sorted, and heap sort runs only when
    /// that bit is clear and there are two or more elements. The bit is then set, so later calls
    /// skip the sort while it stays set. An empty array searches the range 0..-1.
    /// </summary>
    internal static unsafe int EventArrayBinarySearch(irr.core.EventArray* a, FMOD.Event** element)
    {
        if ((a->IsSorted & 2) == 0)
        {
            var loc = (uint)a->mSize;
            if (loc > 1)
            {
                EventArrayHeapSort((FMOD.Event**)a->mFixedSizeAllocator, (int)loc);
            }
        }
        a->IsSorted = (sbyte)((byte)a->IsSorted | 2);
        return EventArrayBinarySearch(a, element, 0, (int)a->mSize - 1);
    }

    internal static unsafe void* Allocate(irr.core.hp* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.hp* a, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void stl(irr.core.zu* a)
    {
        MusicSplineReset(a);
    }

    internal static unsafe void SplineItemActivate(irr.core.zu.zv* a)
    {
        a->mActive = 1;
    }

    internal static unsafe void SplineItemDeactivate(irr.core.zu.zv* a)
    {
        a->mActive = 0;
    }

    internal static unsafe void EventArrayHeapSort(FMOD.Event** array, int size)
    {
        // Shifting the base back by one gives a 1-based view in which heap[1] is array[0] and the
        // children of node i are 2i and 2i + 1. Elements are compared as pointers, so the final
        // order is ascending by address.
        var heap = array - 1;
        var heapEnd = size + 1;
        // The build phase sifts down from the last parent to the root. For size 5, remaining
        // starts at 2 and start at 3, so 1-based nodes 3, 2 and 1 are processed; node 3's first
        // child is 6, which is not below heapEnd 6, so it is skipped.
        var remaining = (size - 1) / 2;
        if (remaining >= 0)
        {
            var start = remaining + 1;
            do
            {
                var parent = start;
                if (start << 1 < heapEnd)
                {
                    int child;
                    do
                    {
                        child = parent << 1;
                        if (child + 1 < heapEnd && heap[child] < heap[child + 1])
                        {
                            child = child + 1;
                        }
                        if (heap[parent] >= heap[child])
                        {
                            break;
                        }
                        var swap = heap[child];
                        heap[child] = heap[parent];
                        heap[parent] = swap;
                        parent = child;
                    }
                    while (child << 1 < heapEnd);
                }
                remaining = remaining - 1;
                start = start - 1;
            }
            while (remaining >= 0);
        }
        // Each pass swaps the largest element, array[0], to position last, then sifts the new root
        // down over 1-based indices below sortEnd. For size 5 the first pass uses sortEnd 5, which
        // covers array[0..3] and leaves the maximum in array[4].
        var last = size - 1;
        if (last > 0)
        {
            var sortEnd = last + 1;
            do
            {
                var top = array[0];
                array[0] = array[last];
                array[last] = top;
                var parent = 1;
                if (2 < sortEnd)
                {
                    int child;
                    do
                    {
                        child = parent << 1;
                        var sibling = child + 1;
                        if (sibling < sortEnd && heap[child] < heap[sibling])
                        {
                            child = sibling;
                        }
                        if (heap[parent] >= heap[child])
                        {
                            break;
                        }
                        var swap = heap[child];
                        heap[child] = heap[parent];
                        heap[parent] = swap;
                        parent = child;
                    }
                    while (child << 1 < sortEnd);
                }
                last = last - 1;
                sortEnd = sortEnd - 1;
            }
            while (last > 0);
        }
    }

    internal static unsafe void SteamAPIDebugTextHook(int nSeverity, sbyte* pchDebugText)
    {
        OCTOLOG(pchDebugText, irr.ELOG_LEVEL.ELL_WARNING);
    }

    internal static unsafe bool SteamManagerIsInitialized(SteamManager* a)
    {
        return a->mInitialized != 0;
    }

    /// <summary>
    /// Each overload returns a fixed byte count for its callback type and ignores the pointer, so
    /// the size does not depend on any instance.
    /// </summary>
    internal static unsafe int GetCallbackSizeBytes(ol* a)
    {
        return 24;
    }

    internal static unsafe int GetCallbackSizeBytes(ok* a)
    {
        return 16;
    }

    internal static unsafe int GetCallbackSizeBytes(oj* a)
    {
        return 152;
    }

    internal static unsafe int GetCallbackSizeBytes(oi* a)
    {
        return 1;
    }

    internal static unsafe int GetCallbackSizeBytes(oh* a)
    {
        return 616;
    }

    internal static unsafe int GetCallbackSizeBytes(og* a)
    {
        return 416;
    }

    internal static unsafe int GetCallbackSizeBytes(of* a)
    {
        return 9760;
    }

    internal static unsafe int GetCallbackSizeBytes(oe* a)
    {
        return 296;
    }

    internal static unsafe void NamedValueMapDestruct(irr.core.agl* a)
    {
        NamedValueMapClear(a);
    }

    /// <summary>
    /// Stores the environment and key as 32-bit ints. NamedValueMapAccessGetValue later uses them to look the value up
    /// again, so both must outlive this access object.
    /// </summary>
    internal static unsafe irr.core.agl.AccessClass* NamedValueMapCreateAccess(irr.core.agl* a, irr.core.agl.AccessClass* b, irr.core.et* k)
    {
        // The pointers are narrowed to 32-bit ints here and cast back in
        // NamedValueMapAccessGetValue, which assumes pointers fit in 32 bits.
        b->env = (int)a;
        b->name = (int)k;
        return b;
    }

    internal static unsafe ulong NamedValueMapAccessGetValue(irr.core.agl.AccessClass* a)
    {
        // Looks the name up again on every read rather than caching the entry, so the read sees
        // the value present in the map at that moment.
        return (ulong)((irr.core.hq*)NamedValueMapFind((irr.core.agl*)a->env, (irr.core.et*)a->name))->Int;
    }

    internal static unsafe void SetInFrame(irr.core.agl.agm* a)
    {
        a->mIsInFrame = 1;
    }

    internal static unsafe void ClearInFrame(irr.core.agl.agm* a)
    {
        a->mIsInFrame = 0;
    }

    internal static unsafe irr.core.agl.agm* GetEnvironment(irr.core.agl.agm* a)
    {
        return (irr.core.agl.agm*)a->mEnvironment;
    }

    internal static unsafe void TimerResetAverageDelta(Timer* a)
    {
        // Zeroing both the running sum and the counter restarts the average from the next sample.
        a->mAverageDeltaTimeCounter = 0;
        a->mAverageDeltaTime = 0;
    }

    internal static unsafe void TimerDisableDeltaClamp(Timer* a)
    {
        a->shouldClampDeltaTime = 0;
    }

    internal static unsafe void TimerEnableDeltaClamp(Timer* a)
    {
        a->shouldClampDeltaTime = 1;
    }

    internal static unsafe float TimerGetRuntime(Timer* a)
    {
        return a->Runtime;
    }

    internal static unsafe float TimerGetTime(Timer* a)
    {
        return a->Time;
    }

    internal static unsafe float TimerGetDeltaMs(Timer* a)
    {
        // The stored delta is scaled by 1000, so a stored 0.016 comes back as 16.
        return a->mLastDelta * 1000;
    }

    /// <summary>
    /// Average frame delta in milliseconds. When the counter is zero, for example right after TimerResetAverageDelta
    /// resets it, the division gives NaN or infinity.
    /// </summary>
    internal static unsafe float TimerGetAverageDeltaMs(Timer* a)
    {
        // A running sum of 0.05 over a counter of 3 gives about 0.0167, which returns about 16.7.
        return a->mAverageDeltaTime / (uint)a->mAverageDeltaTimeCounter * 1000;
    }

    internal static unsafe bool TimerIsPastFirstFrame(Timer* a)
    {
        // The comparison is inclusive, so the frame whose time equals firstFrameTime already
        // counts as past the first frame.
        return a->Time >= a->firstFrameTime;
    }


    /// <summary>
    /// Returns true when testType equals type or falls under type as a category. Physics covers
    /// advanced physics, tie and character; trigger covers camera volume, conditional trigger,
    /// force volume and checkpoint; the dynamic node covers player plus everything physics covers.
    /// For isOfType(CHARACTER_OBJECT_ID, DYNAMIC_NODE_ID), the dynamic branch recurses with
    /// PHYSICS_OBJECT_ID and finds a match. Trigger types do not fall under the dynamic node.
    /// </summary>
    internal static bool isOfType(int testType, int type)
    {
        if (type == testType)
        {
            return true;
        }
        if (type == PHYSICS_OBJECT_ID)
        {
            if (testType == ADVANCED_PHYSICS_OBJECT_ID || testType == TIE_OBJECT_ID || testType == CHARACTER_OBJECT_ID)
            {
                return true;
            }
        }
        if (type == TRIGGER_OBJECT_ID)
        {
            if (testType == CAMERA_VOLUME_OBJECT_ID || testType == CONDITIONAL_TRIGGER_OBJECT_ID || testType == FORCE_VOLUME_OBJECT_ID || testType == CHECKPOINT_OBJECT_ID)
            {
                return true;
            }
        }
        if (type == DYNAMIC_NODE_ID)
        {
            if (testType == PLAYER_OBJECT_ID || isOfType(testType, PHYSICS_OBJECT_ID))
            {
                return true;
            }
        }
        
        return false;
    }

    /// <summary>
    /// Writes into a the projection of v onto w, (v·w / w·w) times w. For v = (2, 3, 0) and w = (1,
    /// 0, 0), the dot product is 2 and w·w is 1, giving (2, 0, 0). A zero w gives 0/0, which is NaN
    /// in every component.
    /// </summary>
    internal static unsafe irr.core.vector3df* Proj(irr.core.vector3df* a, irr.core.vector3df* v, irr.core.vector3df* w)
    {
        var wz = (double)w->Z;
        var wx = (double)w->X;
        var wy = (double)w->Y;
        var loc = (float)((float)(wy * v->Y + wx * v->X + wz * v->Z) / (double)(float)(wx * wx + wy * wy + wz * wz));
        a->X = (float)((double)w->X * (double)loc);
        a->Y = (float)((double)loc * (double)w->Y);
        a->Z = (float)((double)w->Z * (double)loc);
        return a;
    }

    /// <summary>
    /// Computes 3t² − 2t³ without clamping: t = 0.25 gives 0.15625, t = 0.5 gives 0.5, and t = 2
    /// gives −4.
    /// </summary>
    internal static float SmoothStep(float t)
    {
        return (float)(((double)t * 3 - (double)t * 2 * (double)t) * (double)t);
    }

    /// <summary>
    /// Uses the cubic Hermite basis with unscaled tangents: p0 weighted by 2t³ − 3t² + 1, p1 by 3t²
    /// − 2t³, m0 by t³ − 2t² + t and m1 by t³ − t². At t = 0.5 these weights are 0.5, 0.5, 0.125
    /// and −0.125; t = 0 returns p0 and t = 1 returns p1.
    /// </summary>
    internal static float CubicHermite(float t, float p0, float p1, float m0, float m1)
    {
        var time = t;
        var tSquared = (float)((double)time * (double)time);
        var tCubed = (float)((double)tSquared * (double)time);
        var twiceCubed = tCubed * 2;
        var thriceSquared = tSquared * 3;

        return (float)((double)(tCubed - tSquared * 2 + t) * (double)m0 + ((double)twiceCubed - (double)thriceSquared + 1) * (double)p0 + ((double)thriceSquared - (double)twiceCubed) * (double)p1 + ((double)tCubed - (double)tSquared) * (double)m1);
    }

    internal static bool IsBetween(float testValue, float min, float max)
    {
        // The range excludes min and includes max, so IsBetween(0, 0, 1) is false and IsBetween(1,
        // 0, 1) is true.
        return (double)testValue > (double)min && (double)testValue <= (double)max ? true : false;
    }

    internal static unsafe void sxd(j.MyStackWalker* a)
    {
        vif((StackWalker*)a);
    }
    internal static void PrintCallstack()
    {
    }

    /// <summary>
    /// Returns pointSize unchanged; getHeightRatio returns 1 and ScaleUI returns its input, so none
    /// of these three helpers applies any scaling.
    /// </summary>
    internal static int getAdjustedPointSize(int pointSize)
    {
        return pointSize;
    }
    internal static float getHeightRatio()
    {
        return 1.0f;
    }

    internal static int ScaleUI(int pixel)
    {
        return pixel;
    }

    internal static unsafe irr.io.IAttributes* SaveManagerGetWriteAttributes(SaveManager* a, bool isStory)
    {
        // A story save writes to mUserSettingsWrite, and any other save goes to
        // mUserSettingsWriteCheckpoint.
        if (isStory)
        {
            return a->mUserSettingsWrite;
        }
        return a->mUserSettingsWriteCheckpoint;
    }

    internal static unsafe irr.io.IAttributes* SaveManagerGetSaveGameFile(SaveManager* a)
    {
        return (irr.io.IAttributes*)a->mSaveGameFile;
    }

    internal static unsafe bool syo(IInputDevice* a)
    {
        return true;
    }

    internal static unsafe bool syp(IInputDevice* a, int index)
    {
        return true;
    }

    /// <summary>
    /// Returns -1 for every name, including a null one, without looking at the device.
    /// </summary>
    internal static unsafe int InputDeviceGetButtonId(IInputDevice* a, irr.core.et* buttonName)
    {
        return -1;
    }

    internal static unsafe void szb(IInputDevice* a)
    {
    }

    internal static unsafe IInputDevice* InputDeviceGetParent(IInputDevice* a)
    {
        return a->parentDevice;
    }

    /// <summary>
    /// Only the pointer is stored; no reference count or ownership changes here.
    /// </summary>
    internal static unsafe void InputDeviceSetParent(IInputDevice* a, IInputDevice* device)
    {
        a->parentDevice = device;
    }

    internal static unsafe bool sze(IInputDevice* a)
    {
        return true;
    }

    internal static unsafe float szf(IInputDevice* a)
    {
        return 0;
    }

    internal static unsafe ButtonMap* Construct(ButtonMap* a)
    {
        // Every field starts at 0 except threshhold, activated and debounce, which start at 1.
        a->button = 0;
        a->up = 0;
        a->left = 0;
        a->right = 0;
        a->down = 0;
        a->threshhold = 1;
        a->triggerPercent = 0;
        a->offsetPercent = 0;
        a->evaluateValue = 0;
        a->lastValue = 0;
        a->activated = 1;
        a->wasActivated = 0;
        a->debounce = 1;
        return a;
    }

    [SpecialName]
    internal static unsafe ButtonMap* Construct(ButtonMap* a, ButtonMap* map)
    {
        // Copies the same 13 fields the default constructor sets, including lastValue, activated
        // and wasActivated, so a copy carries over the source's current activation state as well
        // as its settings.
        a->button = map->button;
        a->up = map->up;
        a->left = map->left;
        a->right = map->right;
        a->down = map->down;
        a->threshhold = map->threshhold;
        a->triggerPercent = map->triggerPercent;
        a->offsetPercent = map->offsetPercent;
        a->evaluateValue = map->evaluateValue;
        a->lastValue = map->lastValue;
        a->activated = map->activated;
        a->wasActivated = map->wasActivated;
        a->debounce = map->debounce;
        return a;
    }

}
