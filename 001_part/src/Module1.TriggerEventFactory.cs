internal unsafe partial class Module1
{
    /// <summary>
    /// Builds a new EndLevelInfo for newTrigger, links it in right after a through
    /// TriggerEventInfoInsertAfter, and returns the new record. a serves only as the insertion
    /// point and none of its fields are read here, so the new record holds whatever
    /// EndLevelInfoConstruct sets rather than a copy of a.
    /// </summary>
    internal static TriggerEventInfo* EndLevelInfoAddToTrigger(EndLevelInfo* a, TriggerObject* newTrigger)
    {
        // 0x54 is 84 bytes, the same size the EndLevel case of CreateTriggerEventInfo allocates; the two must stay
        // equal.
        EndLevelInfo* memory = (EndLevelInfo*)@new(0x54u);
        // Stays null unless both the allocation and EndLevelInfoConstruct succeed. The later
        // insert and the return both use this value, not memory.
        EndLevelInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = EndLevelInfoConstruct(memory, newTrigger);
            }
            catch
            {
                // If the initializer throws, the raw block is freed here and the exception
                // rethrown, so a partly built record never leaks or reaches TriggerEventInfoInsertAfter.
                delete(memory);
                throw;
            }
        }
        // The new record is passed to TriggerEventInfoInsertAfter even when allocation returned null, so TriggerEventInfoInsertAfter sees a null
        // created pointer; the caller also gets null back in that case.
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    /// <summary>
    /// Reports the event first and then tries to activate the checkpoint the record names, so the
    /// trigger counts as fired even when no checkpoint with that id exists.
    /// ResetTriggerInfoOnTrigger does the opposite and reports only after it finds its target.
    /// </summary>
    internal static void LevelCheckpointInfoOnTrigger(LevelCheckpointInfo* a, TEvent* @event)
    {
        CheckpointObject* checkpoint;

        TriggerEventInfoReportTriggered((TriggerEventInfo*)a, 0);
        // The int at offset 20 holds the id of the target object; CheckpointObjectActivate runs only when it resolves
        // to a checkpoint.
        checkpoint = (CheckpointObject*)GetObjectWithIdAndType(*(int*)((byte*)a + 20), CHECKPOINT_OBJECT_ID);
        if (checkpoint != null)
        {
            CheckpointObjectActivate(checkpoint);
        }
    }
    /// <summary>
    /// Zeroes the first nine floats, bytes 0 to 35, and returns a. The int at index 9, the float at
    /// index 10 and the byte at offset 44 are not touched, so they keep whatever the raw memory
    /// held, even though Assign and the copying Construct carry them over.
    /// </summary>
    internal static MoveObjectInfo.MovingObject* Construct(MoveObjectInfo.MovingObject* a)
    {
        *(float*)a = 0f;
        *((float*)a + 1) = 0f;
        *((float*)a + 2) = 0f;
        *((float*)a + 3) = 0f;
        *((float*)a + 4) = 0f;
        *((float*)a + 5) = 0f;
        *((float*)a + 6) = 0f;
        *((float*)a + 7) = 0f;
        *((float*)a + 8) = 0f;
        return a;
    }
    /// <summary>
    /// Follows the same allocate, construct and insert-after steps as EndLevelInfoAddToTrigger,
    /// with MoveObjectInfoConstruct building the 144-byte block for newTrigger. If allocation
    /// fails, the insert receives null and null is returned. If the constructor throws, the block
    /// is freed and the exception passes on.
    /// </summary>
    internal static TriggerEventInfo* MoveObjectInfoAddToTrigger(MoveObjectInfo* a, TriggerObject* newTrigger)
    {
        // 144 bytes, written as 0x90 in the MoveObject case of CreateTriggerEventInfo; keep both sizes in step.
        MoveObjectInfo* memory = (MoveObjectInfo*)@new(144u);
        MoveObjectInfo* created = null;
        if (memory != null)
        {
            try
            {
                // The record is built for newTrigger rather than cloned from a.
                created = MoveObjectInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    /// <summary>
    /// Copies a MovingObject member by member: nine floats, the int at index 9, the float at index
    /// 10 and the single byte at offset 44. Bytes 0 to 44 are carried over and bytes 45 to 47 are
    /// not. Returns a so calls can be chained. The field list must match the copying Construct
    /// below, so adding a field means updating both.
    /// </summary>
    internal static MoveObjectInfo.MovingObject* Assign(MoveObjectInfo.MovingObject* a, MoveObjectInfo.MovingObject* b)
    {
        *(float*)a = *(float*)b;
        *((float*)a + 1) = *((float*)b + 1);
        *((float*)a + 2) = *((float*)b + 2);
        *((float*)a + 3) = *((float*)b + 3);
        *((float*)a + 4) = *((float*)b + 4);
        *((float*)a + 5) = *((float*)b + 5);
        *((float*)a + 6) = *((float*)b + 6);
        *((float*)a + 7) = *((float*)b + 7);
        *((float*)a + 8) = *((float*)b + 8);
        *((int*)a + 9) = *((int*)b + 9);
        *((float*)a + 10) = *((float*)b + 10);
        *((byte*)a + 44) = *((byte*)b + 44);
        return a;
    }
    internal static void* Allocate(irr.core.MovingObjectAllocator* a, uint cnt)
    {
        return @new(cnt);
    }
    internal static void Deallocate(irr.core.MovingObjectAllocator* a, void* ptr)
    {
        delete(ptr);
    }
    /// <summary>
    /// Copy-constructs a MovingObject into raw storage at a from b, copying exactly the same fields
    /// as Assign, and returns a. ConstructElement uses it to build an element in memory the
    /// allocator handed out.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static MoveObjectInfo.MovingObject* Construct(MoveObjectInfo.MovingObject* a, MoveObjectInfo.MovingObject* b)
    {
        *(float*)a = *(float*)b;
        *((float*)a + 1) = *((float*)b + 1);
        *((float*)a + 2) = *((float*)b + 2);
        *((float*)a + 3) = *((float*)b + 3);
        *((float*)a + 4) = *((float*)b + 4);
        *((float*)a + 5) = *((float*)b + 5);
        *((float*)a + 6) = *((float*)b + 6);
        *((float*)a + 7) = *((float*)b + 7);
        *((float*)a + 8) = *((float*)b + 8);
        *((int*)a + 9) = *((int*)b + 9);
        *((float*)a + 10) = *((float*)b + 10);
        *((byte*)a + 44) = *((byte*)b + 44);
        return a;
    }
    /// <summary>
    /// Builds a copy of e in the storage at ptr. A null ptr returns without constructing anything,
    /// so nothing is written through a null target.
    /// </summary>
    internal static void ConstructElement(irr.core.MovingObjectAllocator* a, MoveObjectInfo.MovingObject* ptr, MoveObjectInfo.MovingObject* e)
    {
        if (ptr == null)
        {
            return;
        }
        try
        {
            Construct(ptr, e);
        }
        catch
        {
            // If the copy throws, ptr is passed to the two-argument delete and then the exception
            // is rethrown, the same release-on-throw pattern the AddToTrigger methods use.
            delete(ptr, ptr);
            throw;
        }
    }
    internal static void vwn(OctoLimpInfo* a, TEvent* @event)
    {
    }
    /// <summary>
    /// Pauses the owning conditional trigger while the record's sound plays and resumes it once the
    /// sound stops, acting only on a change. For example: byte 57 is 0 and the sound starts, so the
    /// trigger is paused and byte 57 becomes 1. On the next call the sound still plays and byte 57
    /// is 1, so neither branch runs. Once the sound stops, byte 57 is 1 and IsSoundPlaying returns
    /// false, so the trigger is resumed and byte 57 goes back to 0.
    /// </summary>
    internal static void PlaySoundInfoPauseTriggerWhilePlaying(PlaySoundInfo* a)
    {
        ConditionalTrigger* trigger;

        // Both gates must pass: the flag byte at offset 56 must be set and the int at byte offset
        // 20 must be nonzero. That int is what IsSoundPlaying receives below, so zero means there
        // is nothing to query.
        if (*((byte*)a + 56) != 0 && *((int*)a + 5) != 0)
        {
            // The int at byte offset 8 is taken as the owner handle; zero skips the type lookup.
            uint owner = (uint)*((int*)a + 2);
            if (owner != 0u)
            {
                // Only an owner that passes isOfExactType for CONDITIONAL_TRIGGER_OBJECT_ID is
                // paused or resumed. Any other owner leaves both byte 57 and the trigger
                // untouched.
                trigger = (ConditionalTrigger*)isOfExactType(owner, CONDITIONAL_TRIGGER_OBJECT_ID);
                if (trigger != null)
                {
                    // Byte 57 remembers the last state reported, so TriggerObjectSetPaused is called only on a change
                    // of IsSoundPlaying's result, not every tick.
                    if (*((byte*)a + 57) == 0 && IsSoundPlaying(*((int*)a + 5)))
                    {
                        TriggerObjectSetPaused((TriggerObject*)trigger, true);
                        *((byte*)a + 57) = 1;
                    }
                    else if (*((byte*)a + 57) != 0 && !IsSoundPlaying(*((int*)a + 5)))
                    {
                        TriggerObjectSetPaused((TriggerObject*)trigger, false);
                        *((byte*)a + 57) = 0;
                    }
                }
            }
        }
    }
    internal static TriggerEventInfo* PlaySoundInfoAddToTrigger(PlaySoundInfo* a, TriggerObject* newTrigger)
    {
        // 0x3C is 60 bytes; the flags at offsets 56 and 57 read by PlaySoundInfoPauseTriggerWhilePlaying lie inside this block.
        PlaySoundInfo* memory = (PlaySoundInfo*)@new(0x3Cu);
        PlaySoundInfo* created = null;
        if (memory != null)
        {
            try
            {
                // The record is built for newTrigger rather than cloned from a; a is used only as
                // the insertion point below.
                created = PlaySoundInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    internal static void vxf(PopupScreenInfo* a)
    {
    }
    internal static TriggerEventInfo* PopupScreenInfoAddToTrigger(PopupScreenInfo* a, TriggerObject* newTrigger)
    {
        // 0x8C is 140 bytes, the same size the TriggerEnd_Popup case of CreateTriggerEventInfo
        // allocates; the two must stay equal.
        PopupScreenInfo* memory = (PopupScreenInfo*)@new(0x8Cu);
        PopupScreenInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = PopupScreenInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    internal static TriggerEventInfo* RemovePopupInfoAddToTrigger(RemovePopupInfo* a, TriggerObject* newTrigger)
    {
        // 0x34 is 52 bytes, matching the TriggerEnd_RemovePopup case. TriggerEnd_LockHUD also
        // allocates 52 bytes but builds a ChangeUIInfo.
        RemovePopupInfo* memory = (RemovePopupInfo*)@new(0x34u);
        RemovePopupInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = RemovePopupInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    /// <summary>
    /// Looks up the object whose id sits at byte offset 20, as a trigger. If one is found, the
    /// method reports this event first and then resets that trigger. If none is found nothing
    /// happens, not even the report, unlike LevelCheckpointInfoOnTrigger.
    /// </summary>
    internal static void ResetTriggerInfoOnTrigger(ResetTriggerInfo* a, TEvent* @event)
    {
        TriggerObject* trigger;

        trigger = (TriggerObject*)GetObjectWithIdAndType(*(int*)((byte*)a + 20), TRIGGER_OBJECT_ID);
        if (trigger != null)
        {
            TriggerEventInfoReportTriggered((TriggerEventInfo*)a, 0);
            TriggerObjectReset(trigger);
        }
    }
    internal static void vyq(SetCameraInfo* a)
    {
        vyw(a);
    }
    internal static TriggerEventInfo* SetCameraInfoAddToTrigger(SetCameraInfo* a, TriggerObject* newTrigger)
    {
        // 0x24 is 36 bytes, the size of the TriggerEnd_SetCamera case. It covers the ints at
        // offsets 20 and 24 that SetCameraInfoSetCameraId writes and the float at offset 28 that
        // vyz reads.
        SetCameraInfo* memory = (SetCameraInfo*)@new(0x24u);
        SetCameraInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = SetCameraInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    /// <summary>
    /// Stores id in the int at byte offset 20, the same slot the OnTrigger handlers in this file
    /// read their target id from, and zeroes the int at offset 24. vyw runs only after both writes,
    /// so it receives the record already updated.
    /// </summary>
    internal static void SetCameraInfoSetCameraId(SetCameraInfo* a, int id)
    {
        *((int*)a + 5) = id;
        *((int*)a + 6) = 0;
        vyw(a);
    }
    /// <summary>
    /// Returns the float at byte offset 28, inside the 36-byte block and right after the two ints
    /// SetCameraInfoSetCameraId writes.
    /// </summary>
    internal static float vyz(SetCameraInfo* a)
    {
        return *((float*)a + 7);
    }
    internal static void vzd(SetObjectPropertyInfo* a)
    {
    }
    internal static TriggerEventInfo* SetObjectPropertyInfoAddToTrigger(SetObjectPropertyInfo* a, TriggerObject* newTrigger)
    {
        // 0x78 is 120 bytes, equal to the TriggerEnd_SetProperty case of CreateTriggerEventInfo.
        SetObjectPropertyInfo* memory = (SetObjectPropertyInfo*)@new(0x78u);
        SetObjectPropertyInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = SetObjectPropertyInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    internal static void vzo(SpawnObjectInfo* a)
    {
        vzq(a);
    }
    internal static TriggerEventInfo* SpawnObjectInfoAddToTrigger(SpawnObjectInfo* a, TriggerObject* newTrigger)
    {
        // 0x68 is 104 bytes, equal to the TriggerEnd_RespawnObject case, which also builds a
        // SpawnObjectInfo.
        SpawnObjectInfo* memory = (SpawnObjectInfo*)@new(0x68u);
        SpawnObjectInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = SpawnObjectInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    internal static void ReleaseSpawnObjectCallback(void* self)
    {
    }
    /// <summary>
    /// One entry point both reads and writes the object pointer kept in the second pointer-sized
    /// slot of self. With set true, o is stored and null is returned. With set false, o is ignored
    /// and the stored pointer is returned, so the null from a write must not be taken as the stored
    /// value.
    /// </summary>
    internal static void* AccessSpawnObjectCallbackObject(void* self, void* o, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool @set)
    {
        if (@set)
        {
            *((void**)self + 1) = o;
            return (void*)0;
        }

        return *((void**)self + 1);
    }
    internal static TriggerEventInfo* ToggleControlsInfoAddToTrigger(ToggleControlsInfo* a, TriggerObject* newTrigger)
    {
        // 0x44 is 68 bytes, matching the TriggerEnd_ToggleControls case. ChangeMusic, AddSuspicion
        // and ChangeGameAttribute allocate the same 68 bytes for their own types.
        ToggleControlsInfo* memory = (ToggleControlsInfo*)@new(0x44u);
        ToggleControlsInfo* created = null;
        if (memory != null)
        {
            try
            {
                created = ToggleControlsInfoConstruct(memory, newTrigger);
            }
            catch
            {
                delete(memory);
                throw;
            }
        }
        TriggerEventInfoInsertAfter((TriggerEventInfo*)a, (TriggerEventInfo*)created);
        return (TriggerEventInfo*)created;
    }
    internal static void wam(TriggerEventInfo* a)
    {
    }
    internal static void wan(TriggerEventInfo* a, TEvent* @event)
    {
    }
    internal static void wao(TriggerEventInfo* a, TEvent* @event)
    {
    }
    internal static void wau(TriggerEventInfo* a)
    {
    }
    /// <summary>
    /// Writes eventObject into the second pointer-sized slot of the record. That slot lies inside
    /// the 20-byte base block, the smallest size any case of CreateTriggerEventInfo allocates.
    /// </summary>
    internal static void TriggerEventInfoSetEventObject(TriggerEventInfo* a, TriggerEventObject* eventObject)
    {
        *((TriggerEventObject**)a + 1) = eventObject;
    }
    /// <summary>
    /// Builds a bare record for a trigger end type without attaching it; unlike EndLevelInfoAddToTrigger and its
    /// siblings no TriggerEventInfoInsertAfter call is made here. Each case's byte size must match the one its
    /// type-specific clone method allocates.
    /// </summary>
    internal static TriggerEventInfo* CreateTriggerEventInfo(eTriggerEnd triggerEnd, TriggerObject* trig)
    {
        // Stays null when @new returns null, so callers get null back for a failed allocation in
        // any case. An exception from a constructor instead frees the block and propagates.
        TriggerEventInfo* result = null;
        void* memory;
        // Each case pairs one byte size with one constructor and casts the result back to
        // TriggerEventInfo*. For example, TriggerEnd_PlaySound allocates 0x3C, which is 60 bytes,
        // calls PlaySoundInfoConstruct and returns that record as its base type.
        switch (triggerEnd)
        {
            // None and unknown values both fall back to a plain 0x14-byte (20-byte) base record
            // built by TriggerEventInfoConstruct.
            case eTriggerEnd.TriggerEnd_None:
                memory = @new(0x14u);
                if (memory != null)
                {
                    try { result = TriggerEventInfoConstruct((TriggerEventInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_SetProperty:
                memory = @new(0x78u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)SetObjectPropertyInfoConstruct((SetObjectPropertyInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeAnimation:
                memory = @new(0xACu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeAnimationInfoConstruct((ChangeAnimationInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeMaterial:
                memory = @new(0x40u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeMaterialInfoConstruct((ChangeMaterialInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeMesh:
                memory = @new(0x2Cu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeMeshInfoConstruct((ChangeMeshInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeState:
                memory = @new(0x84u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeCharacterStateInfoConstruct((ChangeCharacterStateInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_PlaySound:
                memory = @new(0x3Cu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)PlaySoundInfoConstruct((PlaySoundInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeMusic:
                memory = @new(0x44u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeMusicInfoConstruct((ChangeMusicInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_MoveObject:
                memory = @new(0x90u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)MoveObjectInfoConstruct((MoveObjectInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            // RespawnObject has no type of its own in this switch; it builds a SpawnObjectInfo.
            case eTriggerEnd.TriggerEnd_RespawnObject:
                memory = @new(0x68u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)SpawnObjectInfoConstruct((SpawnObjectInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_AddForce:
                memory = @new(0xFCu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)AddForceInfoConstruct((AddForceInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            // RunTrigger, ResetTrigger, CancelTrigger, CheckpointLevel and OctoLimp all allocate
            // 0x18, which is 24 bytes. That is the 20-byte base plus one int at offset 20, the
            // slot ResetTriggerInfoOnTrigger and LevelCheckpointInfoOnTrigger read their target id
            // from.
            case eTriggerEnd.TriggerEnd_RunTrigger:
                memory = @new(0x18u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)RunTriggerInfoConstruct((RunTriggerInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ResetTrigger:
                memory = @new(0x18u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ResetTriggerInfoConstruct((ResetTriggerInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_CancelTrigger:
                memory = @new(0x18u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)CancelTriggerInfoConstruct((CancelTriggerInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeObjective:
                memory = @new(0x1Cu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeObjectiveInfoConstruct((ChangeObjectiveInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_CheckpointLevel:
                memory = @new(0x18u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)LevelCheckpointInfoConstruct((LevelCheckpointInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_AddSuspicion:
                memory = @new(0x44u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)AddSuspicionInfoConstruct((AddSuspicionInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeSuspicionZone:
                memory = @new(0x48u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeSuspicionZoneConstruct((ChangeSuspicionZone*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeVariable:
                memory = @new(0x24u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeVariableInfoConstruct((ChangeVariableInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ChangeGameAttribute:
                memory = @new(0x44u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeGameAttributeInfoConstruct((ChangeGameAttributeInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ToggleControls:
                memory = @new(0x44u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ToggleControlsInfoConstruct((ToggleControlsInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_OctoLimp:
                memory = @new(0x18u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)OctoLimpInfoConstruct((OctoLimpInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_SetCamera:
                memory = @new(0x24u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)SetCameraInfoConstruct((SetCameraInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            // LockHUD builds a ChangeUIInfo, not a type named after the case.
            case eTriggerEnd.TriggerEnd_LockHUD:
                memory = @new(0x34u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)ChangeUIInfoConstruct((ChangeUIInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_RunFakeTransition:
                memory = @new(0x1Cu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)RunFakeTransitionInfoConstruct((RunFakeTransitionInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_Popup:
                memory = @new(0x8Cu);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)PopupScreenInfoConstruct((PopupScreenInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_RemovePopup:
                memory = @new(0x34u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)RemovePopupInfoConstruct((RemovePopupInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_EndLevel:
                memory = @new(0x54u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)EndLevelInfoConstruct((EndLevelInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            case eTriggerEnd.TriggerEnd_ForceUnlockAchievement:
                memory = @new(0x24u);
                if (memory != null)
                {
                    try { result = (TriggerEventInfo*)UnlockAchievementInfoConstruct((UnlockAchievementInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
            default:
                memory = @new(0x14u);
                if (memory != null)
                {
                    try { result = TriggerEventInfoConstruct((TriggerEventInfo*)memory, trig); }
                    catch { delete(memory); throw; }
                }
                break;
        }
        // Null after a failed allocation; otherwise the constructor's return value for the chosen
        // case.
        return result;
    }
    /// <summary>
    /// A bool is one byte, so this writes byte offset 301, the flag GuiButtonIsAlphaChannelUsed
    /// reads back.
    /// </summary>
    internal static void GuiButtonSetUseAlphaChannel(CGUIButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool use)
    {
        *((bool*)a + 301) = use;
    }
    /// <summary>
    /// Writes byte offset 302, which GuiButtonIsScalingImage reads back.
    /// </summary>
    internal static void GuiButtonSetScaleImage(CGUIButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool scale)
    {
        *((bool*)a + 302) = scale;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GuiButtonIsScalingImage(CGUIButton* a)
    {
        return *((byte*)a + 302) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GuiButtonIsAlphaChannelUsed(CGUIButton* a)
    {
        return *((byte*)a + 301) != 0;
    }
    /// <summary>
    /// The image serializer receives the address 160 bytes before a, so the code assumes a sits
    /// exactly 160 bytes into the CGUIImage that routine works on. Changing the button layout in
    /// front of that point affects both this method and GuiButtonDeserializeAttributes.
    /// </summary>
    internal static void GuiButtonSerializeAttributes(CGUIButton* a, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        ImageSerializeAttributes((CGUIImage*)((byte*)a - 160), @out, options);
    }
    internal static void GuiButtonDeserializeAttributes(CGUIButton* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        // Same 160-byte shift as GuiButtonSerializeAttributes, for reading attributes back.
        ImageDeserializeAttributes((CGUIImage*)((byte*)a - 160), @in, options);
    }
    /// <summary>
    /// path goes, together with the address at byte offset 360, to the irr.core.hb overload of
    /// Assign, not to either MovingObject Assign above.
    /// </summary>
    internal static void wbp(CGUIButton* a, sbyte* path)
    {
        Assign((irr.core.hb*)((byte*)a + 360), path);
    }
    /// <summary>
    /// Writes byte offset 377, the flag GuiButtonIsPushButton reads.
    /// </summary>
    internal static void GuiButtonSetIsPushButton(CGUIButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isPushButton)
    {
        *((bool*)a + 377) = isPushButton;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool wbr(CGUIButton* a)
    {
        // Reads byte 378, next to the push-button flag at 377 that GuiButtonSetIsPushButton writes and GuiButtonIsPushButton reads.
        return *((byte*)a + 378) != 0;
    }
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool GuiButtonIsPushButton(CGUIButton* a)
    {
        return *((byte*)a + 377) != 0;
    }
    /// <summary>
    /// Disabling always forces the state at int index 84, byte offset 336, to BUTTON_DISABLED.
    /// Enabling moves only a disabled button back to BUTTON_UP and keeps any other state. For
    /// example, with state BUTTON_DOWN and enabled true, the state stays BUTTON_DOWN. In every case
    /// the flag byte at offset 141 ends up equal to enabled.
    /// </summary>
    internal static void GuiButtonSetEnabled(CGUIButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled)
    {
        if (!enabled)
        {
            *((int*)a + 84) = (int)CGUIButton.eButtonState.BUTTON_DISABLED;
        }
        else if (*((int*)a + 84) == (int)CGUIButton.eButtonState.BUTTON_DISABLED)
        {
            *((int*)a + 84) = (int)CGUIButton.eButtonState.BUTTON_UP;
        }
        *((bool*)a + 141) = enabled;
    }
    /// <summary>
    /// A button already in BUTTON_DOWN ignores the click. Otherwise the callback stored at byte
    /// offset 444 is invoked with the button as its element, and only afterwards is the state set
    /// to BUTTON_UP. The callback therefore still sees the state the button had before the click.
    /// </summary>
    internal static void GuiButtonClick(CGUIButton* a)
    {
        if (*((int*)a + 84) != (int)CGUIButton.eButtonState.BUTTON_DOWN)
        {
            CallbackInvoke((cpgf.callback_internal.lt*)((byte*)a + 444), (irr.gui.IGUIElement*)a);
            *((int*)a + 84) = (int)CGUIButton.eButtonState.BUTTON_UP;
        }
    }
    /// <summary>
    /// Reads the same int at byte offset 336 that GuiButtonSetEnabled and GuiButtonClick write.
    /// </summary>
    internal static CGUIButton.eButtonState GuiButtonGetState(CGUIButton* a)
    {
        return (CGUIButton.eButtonState)(*((int*)a + 84));
    }
    /// <summary>
    /// Index 89 counts pointer-sized slots, so this byte offset grows with the pointer size, unlike
    /// the fixed byte offsets of the other button fields here.
    /// </summary>
    internal static void wcg(CGUIButton* a, CGUIButton* button)
    {
        *((CGUIButton**)a + 89) = button;
    }
    /// <summary>
    /// Writes the flag byte at offset 383.
    /// </summary>
    internal static void GuiButtonSetPlaySound(CGUIButton* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool playSound)
    {
        *(bool*)((byte*)a + 383) = playSound;
    }
    /// <summary>
    /// Fills four ints, the first two from upperLeft's first two ints and the last two from
    /// lowerRight's first two, then returns a for chaining.
    /// </summary>
    internal static irr.core.ji* Construct(irr.core.ji* a, irr.core.ea* upperLeft, irr.core.ea* lowerRight)
    {
        *(int*)a = *(int*)upperLeft;
        *((int*)a + 1) = *((int*)upperLeft + 1);
        *((int*)a + 2) = *(int*)lowerRight;
        *((int*)a + 3) = *((int*)lowerRight + 1);
        return a;
    }
    /// <summary>
    /// Disposal only empties the map through DirectionMapClear; the map header at a itself is not
    /// freed here.
    /// </summary>
    internal static void DirectionMapDispose(irr.core.alz* a)
    {
        DirectionMapClear(a);
    }
    /// <summary>
    /// Searches a binary tree iteratively, starting from the root pointer stored at the start of a.
    /// Each node keeps its left child in its first pointer slot, its right child in its second and
    /// its key as its fourth int. For example, a search for 3 from a root keyed 5 goes left, then
    /// at a node keyed 2 goes right, and continues until a match or a null child. An empty map or
    /// an absent key returns null.
    /// </summary>
    internal static irr.core.alz.ama* DirectionMapFind(irr.core.alz* a, eDirection* keyToFind)
    {
        irr.core.alz.ama* node = *(irr.core.alz.ama**)a;
        if (node != null)
        {
            // The eDirection key is read as its underlying int, so the search order follows the
            // enum's numeric values.
            int key = *(int*)keyToFind;
            do
            {
                int nodeKey = *((int*)node + 3);
                if (key == nodeKey)
                {
                    return node;
                }
                if (key < nodeKey)
                {
                    node = *(irr.core.alz.ama**)node;
                }
                else
                {
                    node = *((irr.core.alz.ama**)node + 1);
                }
            }
            while (node != null);
        }
        return null;
    }
    /// <summary>
    /// Disposes the same way as DirectionMapDispose, through the DirectionMapClear overload for
    /// irr.core.amb.
    /// </summary>
    internal static void DirectionBoolMapDispose(irr.core.amb* a)
    {
        DirectionMapClear(a);
    }
};
