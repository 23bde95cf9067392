internal partial class Module1
{
    /// <summary>
    /// Returns the address of the affector's own targetColor field rather than a copy, so a caller
    /// that writes through the result changes the affector itself.
    /// </summary>
    internal static unsafe irr.video.SColor* getTargetColor(CParticleFadeInOutAffector* a)
    {
        return &a->targetColor;
    }

    internal static unsafe uint getFadeTime(CParticleFadeInOutAffector* a)
    {
        // Casts fadeTime to uint, so any fractional part is dropped by the conversion.
        return (uint)a->fadeTime;
    }

    internal static unsafe irr.scene.E_PARTICLE_AFFECTOR_TYPE getType(irr.scene.IParticleFadeOutAffector* a)
    {
        return irr.scene.E_PARTICLE_AFFECTOR_TYPE.EPAT_FADE_OUT;
    }

    internal static unsafe void setEnabled(irr.scene.IParticleAffector* a, bool enabled)
    {
        a->Enabled = enabled;
    }

    internal static unsafe bool isEnabled(irr.scene.IParticleAffector* a)
    {
        return a->Enabled;
    }

    internal static unsafe irr.scene.E_PARTICLE_AFFECTOR_TYPE getType(CParticleRotationAffector* a)
    {
        return (irr.scene.E_PARTICLE_AFFECTOR_TYPE)(-1);
    }

    /// <summary>
    /// Advances every particle's startRotation by rotationSpeed scaled by the time elapsed since
    /// the previous call; both times are in milliseconds.
    /// </summary>
    internal static unsafe void affect(CParticleRotationAffector* a, uint now, irr.scene.SParticle* particlearray, uint count)
    {
        // A lastTime of zero means no earlier call has been recorded, so the first call only
        // stores the time and rotates nothing.
        if (a->lastTime == 0)
        {
            a->lastTime = now;
            return;
        }
        else
        {
            // Converts elapsed milliseconds to seconds: lastTime 1000 and now 1250 give delta
            // 0.25, and with rotationSpeed 40 each particle turns by 10.
            float delta = (now - a->lastTime) / 1000.0f;
            // save last execute time
            a->lastTime = now;
            // The count > 0 test is what makes the do-while below safe, since its body runs before
            // the loop condition is first checked.
            if (a->Enabled && count > 0)
            {
                irr.scene.SParticle* start = particlearray;

                uint copy = count;
                do
                {
                    start->startRotation += a->rotationSpeed * delta;
                    ++start;
                    --copy;
                }
                while (copy > 0);
            }
        }
    }

    internal static unsafe irr.scene.ESCENE_NODE_ANIMATOR_TYPE getType(PhysicsForceAnimator* a)
    {
        return (irr.scene.ESCENE_NODE_ANIMATOR_TYPE)ESNAT_PHYSICS_FORCE;
    }

    internal static unsafe irr.scene.ESCENE_NODE_ANIMATOR_TYPE getType(SplineAnimator* a)
    {
        return (irr.scene.ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ANIMATE_SPLINE;
    }

    internal static unsafe bool hasFinished(SplineAnimator* a)
    {
        // A spline that loops or ping-pongs never reports finished; otherwise it counts as
        // finished once the current frame is at least 1.
        return !a->loop &&
               !a->pingpong &&
               a->frame >= 1f;
    }

    internal static unsafe void reset(SplineAnimator* a)
    {
        // Rewinds the spline to startFrame, not to zero.
        a->frame = a->startFrame;
    }

    internal static unsafe void releaseSwimSplineAnimator(void* self)
    {
    }

    /// <summary>
    /// Reads or writes one pointer slot at a fixed offset inside self; with set true it stores
    /// target and returns null, otherwise it returns the stored pointer and ignores target.
    /// </summary>
    internal static unsafe void* swimSplineAnimatorTarget(void* self, void* target, bool set)
    {
        void** slot = (void**)((byte*)self + 4);
        if (set)
        {
            *slot = target;
            return null;
        }
        return *slot;
    }

    internal static unsafe irr.scene.ESCENE_NODE_ANIMATOR_TYPE getType(SwimSplineAnimator* a)
    {
        return (irr.scene.ESCENE_NODE_ANIMATOR_TYPE)ESNAT_SWIM_SPLINE;
    }

    /// <summary>
    /// Plain pointer arithmetic with no bounds check; the caller must keep index below the number
    /// of elements actually stored.
    /// </summary>
    internal static unsafe irr.core.ArrayElement* getAt(irr.core.ElementArray* a, uint index)
    {
        return a->data + index;
    }

    internal static unsafe void* internalNew(irr.core.ElementAllocator* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void internalDelete(irr.core.ElementAllocator* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Copies *e into the slot at ptr; a null destination makes the call do nothing.
    /// </summary>
    internal static unsafe void construct(irr.core.ElementAllocator* a, irr.core.ArrayElement* ptr, irr.core.ArrayElement* e)
    {
        if (ptr != null)
        {
            *ptr = *e;
        }
    }

    internal static unsafe void releaseUVAnimator(void* self)
    {
    }

    /// <summary>
    /// Same accessor shape as swimSplineAnimatorTarget: set true writes the slot and returns null,
    /// set false returns the slot.
    /// </summary>
    internal static unsafe void* uvAnimatorTarget(void* self, void* target, bool set)
    {
        void** slot = (void**)((byte*)self + 4);
        if (set)
        {
            *slot = target;
            return null;
        }
        return *slot;
    }

    internal static unsafe irr.scene.ESCENE_NODE_ANIMATOR_TYPE getType(UVAnimator* a)
    {
        return (irr.scene.ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ANIMATE_UV;
    }

    /// <summary>
    /// The base transform reads nothing at init and, in onSerialize below, writes nothing.
    /// </summary>
    internal static unsafe void onInit(DataBindingTransform* a, irr.io.IAttributes* attribute, sbyte* name)
    {
    }

    internal static unsafe eDataBindingType getType(DataBindingTransform* a)
    {
        return eDataBindingType.DATA_BINDING_TYPE_UNKNOWN;
    }

    internal static unsafe void onSerialize(DataBindingTransform* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
    }

    internal static unsafe eDataBindingType getType(VectorSubElementTransform* a)
    {
        return eDataBindingType.DATA_BINDING_TYPE_IN_OUT;
    }

    internal static unsafe eDataBindingType getType(FloatToIntTransform* a)
    {
        return eDataBindingType.DATA_BINDING_TYPE_OUT;
    }

    internal static unsafe eDataBindingType getType(PrintFTransform* a)
    {
        return eDataBindingType.DATA_BINDING_TYPE_IN;
    }

    internal static unsafe void destruct(LogManager* a)
    {
    }

    /// <summary>
    /// Each of the four timers is destroyed only if it exists; destroyTimer receives the field's
    /// address rather than its value.
    /// </summary>
    internal static unsafe void destruct(OctoProfilerManager* a)
    {
        if (a->mMainTimer != null)
            destroyTimer(&a->mMainTimer);
        if (a->mPhysTimer != null)
            destroyTimer(&a->mPhysTimer);
        if (a->mGameTimer != null)
            destroyTimer(&a->mGameTimer);
        if (a->mRenderTimer != null)
            destroyTimer(&a->mRenderTimer);
    }

    /// <summary>
    /// Starts the timer selected by type; when profiling is disabled, or for a type outside the
    /// four listed, nothing happens.
    /// </summary>
    internal static unsafe void start(OctoProfilerManager* a, OctoProfilerManager.eTimerType type)
    {
        if (a->mEnable)
        {
            switch (type)
            {
                case OctoProfilerManager.eTimerType.OCTO_TIMER_MAIN:
                    timerStart(a->mMainTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_GAME:
                    timerStart(a->mGameTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_PHYSICS:
                    timerStart(a->mPhysTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_RENDER:
                    timerStart(a->mRenderTimer);
                    break;
            }
        }
    }

    /// <summary>
    /// Mirror of start for ending a timer, with the same mEnable gate and the same silent
    /// fall-through for unlisted types.
    /// </summary>
    internal static unsafe void end(OctoProfilerManager* a, OctoProfilerManager.eTimerType type)
    {
        if (a->mEnable)
        {
            switch (type)
            {
                case OctoProfilerManager.eTimerType.OCTO_TIMER_MAIN:
                    timerEnd(a->mMainTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_GAME:
                    timerEnd(a->mGameTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_PHYSICS:
                    timerEnd(a->mPhysTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_RENDER:
                    timerEnd(a->mRenderTimer);
                    break;
            }
        }
    }

    /// <summary>
    /// Pauses the selected timer under the same gate as start and end.
    /// </summary>
    internal static unsafe void pause(OctoProfilerManager* a, OctoProfilerManager.eTimerType type)
    {
        if (a->mEnable)
        {
            switch (type)
            {
                case OctoProfilerManager.eTimerType.OCTO_TIMER_MAIN:
                    timerPause(a->mMainTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_GAME:
                    timerPause(a->mGameTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_PHYSICS:
                    timerPause(a->mPhysTimer);
                    break;
                case OctoProfilerManager.eTimerType.OCTO_TIMER_RENDER:
                    timerPause(a->mRenderTimer);
                    break;
            }
        }
    }

    /// <summary>
    /// Unlike start, end and pause, this lookup ignores mEnable, so timers can be read while
    /// profiling is off; an unlisted type yields null.
    /// </summary>
    internal static unsafe Timer* getTimer(OctoProfilerManager* a, OctoProfilerManager.eTimerType type)
    {
        switch (type)
        {
            case OctoProfilerManager.eTimerType.OCTO_TIMER_MAIN:
                return a->mMainTimer;
            case OctoProfilerManager.eTimerType.OCTO_TIMER_GAME:
                return a->mGameTimer;
            case OctoProfilerManager.eTimerType.OCTO_TIMER_PHYSICS:
                return a->mPhysTimer;
            case OctoProfilerManager.eTimerType.OCTO_TIMER_RENDER:
                return a->mRenderTimer;
        }
        return null;
    }

    internal static unsafe void enable(OctoProfilerManager* a, bool enable)
    {
        a->mEnable = enable;
    }

    /// <summary>
    /// Stores the parent and process handle, sets the help-library handle, symbol path and every
    /// function pointer to null, and returns the same pointer so the call can be chained.
    /// </summary>
    internal static unsafe StackWalkerInternal* initialize(StackWalkerInternal* a, StackWalker* parent, void* hProcess)
    {
        a->m_parent = parent;
        a->m_hDbhHelp = null;
        a->pSC = null;
        a->m_hProcess = hProcess;
        a->m_szSymPath = null;
        a->pSFTA = null;
        a->pSGLFA = null;
        a->pSGMB = null;
        a->pSGMI = null;
        a->pSGO = null;
        a->pSGSFA = null;
        a->pSI = null;
        a->pSLM = null;
        a->pSSO = null;
        a->pSW = null;
        a->pUDSN = null;
        a->pEnumDirTree = null;
        return a;
    }

    internal static unsafe void OnOutput(StackWalker* a, sbyte* szText)
    {
    }

    /// <summary>
    /// Every overlap hit is reported as blocking, regardless of the filter data.
    /// </summary>
    internal static unsafe physx.PxSceneQueryHitType.Enum postFilter(CharacterObject.CharacterOverlapCallback* a, physx.PxFilterData* filterData, physx.PxSceneQueryHit* hit)
    {
        return physx.PxSceneQueryHitType.Enum.eBLOCK;
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE getType(CharacterObject* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)CHARACTER_OBJECT_ID;
    }

    internal static unsafe void setSpeed(CharacterObject* a, float speed)
    {
        a->mSpeed = speed;
    }

    /// <summary>
    /// Node ids 0 and -1 are treated as "no target" and leave the character untouched.
    /// </summary>
    internal static unsafe void setWalkTo(CharacterObject* a, int nodeID)
    {
        if (nodeID != 0 && nodeID != -1)
        {
            // Trigger, alert, wait and alarm values are cleared before refreshState runs, so the
            // state it picks starts the walk fresh rather than resuming an alert.
            a->mNextTriggerEvent = 0;
            a->mAlerted = false;
            a->mWaitTime = 0;
            a->mTarget = nodeID;
            a->mAlarmLevel = 0f;
            refreshState(a);
        }
    }

    /// <summary>
    /// Ends the current path and switches back to mFollowPath; it has no effect when no path is
    /// being followed.
    /// </summary>
    internal static unsafe void resetPath(CharacterObject* a)
    {
        WaypointObject* path = a->mPathToFollow;
        if (path != null)
        {
            // mPathToFollow is cleared before endWaypoint is called, and the ended path is then
            // kept in mPrevPath.
            a->mPathToFollow = null;
            endWaypoint(path);

            a->mPrevPath = path;

            a->mPathToFollow = a->mFollowPath;

            resetWaypoints(a);
        }
    }

    internal static unsafe sbyte* getAnimationName(CharacterObject* a)
    {
        return a->mAnimationName;
    }

    /// <summary>
    /// Stores the new behaviour; if no path is active, the previous path and then the follow path
    /// are each made current with resetWaypoints called after each, leaving mFollowPath as the
    /// active path.
    /// </summary>
    internal static unsafe void setPathBehavior(CharacterObject* a, CharacterObject.ePathBehavior path)
    {
        a->mPathType = path;

        if (a->mPathToFollow == null)
        {
            a->mPathToFollow = a->mPrevPath;

            resetWaypoints(a);

            a->mPathToFollow = a->mFollowPath;

            resetWaypoints(a);
        }
    }

    /// <summary>
    /// restartPath and setActive run between beginPhysicsUpdate and endPhysicsUpdate, and the path
    /// callback fires only after the physics update has been closed.
    /// </summary>
    internal static unsafe void setPath(CharacterObject* a)
    {
        beginPhysicsUpdate((PhysicsObject*)a);

        restartPath(a);

        setActive(a);

        endPhysicsUpdate((PhysicsObject*)a);
        invokeCallback(&a->mPathCallback, (IDynamicNode*)a);
    }

    /// <summary>
    /// Counts nested talk requests: three true calls need three false calls before the count
    /// reaches zero.
    /// </summary>
    internal static unsafe void setTalking(CharacterObject* a, bool talking)
    {
        if (talking)
        {
            ++a->mTalkingRefCount;
        }
        else
        {
            --a->mTalkingRefCount;
        }

        // Clamps at zero, so an extra false call turns -1 back into 0 and the next true call gives
        // 1, not 0.
        if (a->mTalkingRefCount < 0)
            a->mTalkingRefCount = 0;
    }

    internal static unsafe void useAnimation(CharacterObject* a, bool useAnimation)
    {
        // The previous flag is saved in mOldAnimation before being replaced.
        a->mOldAnimation = a->mUseAnimation;
        a->mUseAnimation = useAnimation;
    }

    internal static unsafe void setGlobalState(CharacterStateMachine* a, CharacterState* s)
    {
        a->mGlobalState = s;
    }

    internal static unsafe void setPreviousState(CharacterStateMachine* a, CharacterState* s)
    {
        a->mPreviousState = s;
    }

    /// <summary>
    /// Component-wise inclusive match: X 1.0 against 1.05 with tolerance 0.1 passes because 1.1
    /// &gt;= 1.05 and 0.9 &lt;= 1.05; W is checked through the scalar equals overload.
    /// </summary>
    internal static unsafe bool equals(irr.core.quaternion* a, irr.core.quaternion* other, float tolerance)
    {
        return a->X + tolerance >= other->X && a->X - tolerance <= other->X
            && a->Y + tolerance >= other->Y && a->Y - tolerance <= other->Y
            && a->Z + tolerance >= other->Z && a->Z - tolerance <= other->Z
            && equals(a->W, other->W, tolerance);
    }

    /// <summary>
    /// The base state handles no messages and always reports the message as unhandled.
    /// </summary>
    internal static unsafe bool handleMessage(CharacterObject.ICharacterState* a, CharacterObject* entity, Telegram* msg)
    {
        return false;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Walking* a)
    {
        return CharacterObject.eState.STATE_WALKING;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Stopped* a)
    {
        return CharacterObject.eState.STATE_STOPPED;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Idle* a)
    {
        return CharacterObject.eState.STATE_IDLE;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Reacting* a)
    {
        return CharacterObject.eState.STATE_REACTING;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Noticing* a)
    {
        return CharacterObject.eState.STATE_NOTICING;
    }

    internal static unsafe CharacterObject.eState getState(CharacterObject.Discovered* a)
    {
        return CharacterObject.eState.STATE_DISCOVERED;
    }

    /// <summary>
    /// When a walking or stopped animation ends, playAnimation is called again on the same node.
    /// </summary>
    internal static unsafe void OnAnimationEnd(CharacterObject.Walking* a, irr.scene.IAnimatedMeshSceneNode* node)
    {
        playAnimation((CharacterObject.ICharacterState*)a, node);
    }

    internal static unsafe void OnAnimationEnd(CharacterObject.Stopped* a, irr.scene.IAnimatedMeshSceneNode* node)
    {
        playAnimation((CharacterObject.ICharacterState*)a, node);
    }

    internal static unsafe void setLoop(MeshBoneAnimator* a, bool val)
    {
        a->loop = val;
    }

    /// <summary>
    /// The vision-cone affector reports no particle affector type.
    /// </summary>
    internal static unsafe irr.scene.E_PARTICLE_AFFECTOR_TYPE getType(CVisionConeAffector* a)
    {
        return irr.scene.E_PARTICLE_AFFECTOR_TYPE.EPAT_NONE;
    }

    internal static unsafe int getNumberPlayerEmitter(CharacterVisionCone* a)
    {
        return a->numberPlayerEmitters;
    }

    internal static unsafe physx.PxSceneQueryHitType.Enum postFilter(CharacterRayCallback* a, physx.PxFilterData* filterData, physx.PxSceneQueryHit* hit)
    {
        return physx.PxSceneQueryHitType.Enum.eBLOCK;
    }

    /// <summary>
    /// The vision cone draws nothing: rendering is empty, it has no materials, no attributes are
    /// saved or loaded, and clone returns null.
    /// </summary>
    internal static unsafe void preRender(CharacterVisionCone* a)
    {
    }

    internal static unsafe void render(CharacterVisionCone* a)
    {
    }

    internal static unsafe irr.core.aabbox3df* getBoundingBox(CharacterVisionCone* a)
    {
        return &a->mBoundingBox;
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE getType(CharacterVisionCone* a)
    {
        return irr.scene.ESCENE_NODE_TYPE.ESNT_UNKNOWN;
    }

    internal static unsafe uint getMaterialCount(CharacterVisionCone* a)
    {
        return 0;
    }

    internal static unsafe void serializeAttributes(CharacterVisionCone* a, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
    }

    internal static unsafe void deserializeAttributes(CharacterVisionCone* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
    }

    internal static unsafe irr.scene.ISceneNode* clone(CharacterVisionCone* a, irr.scene.ISceneNode* newParent, irr.scene.ISceneManager* newManager)
    {
        return null;
    }

    /// <summary>
    /// Reports the timerOver flag; this accessor does not change it.
    /// </summary>
    internal static unsafe bool timerActivated(CharacterVisionCone* a)
    {
        return a->timerOver;
    }

    internal static unsafe bool isPlayerVisible(CharacterVisionCone* a)
    {
        return a->playerVisible;
    }

    internal static unsafe void setInstantLose(CharacterVisionCone* a, bool instantLose)
    {
        a->instantLose = instantLose;
    }

    internal static unsafe void setTimer(CharacterVisionCone* a, float timer)
    {
        a->timer = timer;
    }

    /// <summary>
    /// With non-null input, the work is delegated to the SplineObject overload through a pointer
    /// moved back by a fixed byte offset; null input is ignored.
    /// </summary>
    internal static unsafe void deserializeAttributes(WaypointObject* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        if (@in != null)
        {
            deserializeAttributes((SplineObject*)((byte*)a - 16), @in, options);
        }
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE getType(WaypointObject* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)WAYPOINT_OBJECT_ID;
    }

    internal static unsafe uint getMaterialCount(WaypointObject* a)
    {
        return 0;
    }

    /// <summary>
    /// Sets mSelector before passing registration to the ISceneNode overload.
    /// </summary>
    internal static unsafe void OnRegisterSceneNode(WaypointObject* a)
    {
        a->mSelector = true;
        OnRegisterSceneNode(a, (irr.scene.ISceneNode*)a);
    }

    internal static unsafe bool isEnd(WaypointObject* a)
    {
        return a->mIsEnd;
    }

    /// <summary>
    /// Allocates a fresh AddForceInfo bound to newTrigger and copies this info's settings into it.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(AddForceInfo* a, TriggerObject* newTrigger)
    {
        AddForceInfo* memory = (AddForceInfo*)@new(252u);
        AddForceInfo* newInfo = null;
        // If construct throws, the raw memory is freed and the exception is rethrown, so a failed
        // constructor leaves no allocation behind.
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        // copyEventInfo runs after construction, so the copied values overwrite whatever the
        // constructor set.
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    internal static unsafe void setApplyToFinish(AddForceInfo* a, bool apply)
    {
        a->mApplyToFinish = apply;
    }

    /// <summary>
    /// Adds force to the second body only when all four tests pass: mCencormentCheck is nonzero,
    /// second is present, first is not a physics object, and inSenorment accepts the pair.
    /// </summary>
    internal static unsafe void onEvent(AddForceInfo* a, CollisionEvent* @event)
    {
        if (a->mCencormentCheck != 0 &&
            @event->second != null &&
            isOfType(@event->first, PHYSICS_OBJECT_ID) == null &&
            inSenorment(a->mNameOfCollider, @event->first, @event->second))
        {
            addForce(a, @event->second);
        }
    }

    /// <summary>
    /// Resolves target nodes lazily on the first preRender and adds the finish-trigger node to the
    /// force list.
    /// </summary>
    internal static unsafe void preRender(AddForceInfo* a)
    {
        // The expression is resolved only while the flag is set and the list is still empty, so
        // names are never matched twice into the same list.
        if (a->mNodesFromExpression && a->mBodyToAddForce.used == 0)
        {
            GetSceneNodesFromExpression(&a->mBodyNameForces, &a->mBodyToAddForce);
        }
        if (a->mResolveFinishTrigger)
        {
            if (a->mNodePointer == null)
            {
                // An id of zero means no finish trigger; the resolve flag then stays set but
                // nothing else happens.
                int objIndex = a->mFinishTrigger;
                if (objIndex != 0)
                {
                    irr.scene.ISceneNode* tmp = FindObjectWithId(objIndex);
                    a->mNodePointer = tmp;
                    if (tmp != null)
                    {
                        // The found node is inserted at index used, which appends it after the
                        // expression-resolved bodies.
                        insert(&a->mBodyToAddForce, &a->mNodePointer, a->mBodyToAddForce.used);
                    }
                    // Cleared once a nonzero id has been looked up, even if no node was found, so
                    // a missing object is not searched for again.
                    a->mResolveFinishTrigger = false;
                }
            }
        }
        // Cleared on every call, so the expression lookup above can only happen on the first
        // preRender.
        a->mNodesFromExpression = false;
    }

    /// <summary>
    /// Applies only the 3x3 rotation part of the matrix, reading M[0], M[4] and M[8] for X and so
    /// on, and ignores translation; an identity matrix returns in unchanged.
    /// </summary>
    internal static unsafe void rotateVect(irr.core.matrix4* a, irr.core.vector3df* @out, irr.core.vector3df* @in)
    {
        // out must not point to in: out->X is written here, and the next two lines read in->X.
        @out->X = a->M[4] * @in->Y + @in->X * a->M[0] + a->M[8] * @in->Z;
        @out->Y = a->M[1] * @in->X + a->M[5] * @in->Y + a->M[9] * @in->Z;
        @out->Z = a->M[2] * @in->X + a->M[6] * @in->Y + a->M[10] * @in->Z;
    }

    /// <summary>
    /// mLocation is updated on every trigger, but suspicion is raised only when mTimeSinceLast has
    /// reached mDelay.
    /// </summary>
    internal static unsafe void onTrigger(AddSuspicionInfo* a, TEvent* @event)
    {
        a->mLocation = @event->globalPosition;
        int characterID = a->mCharacterID;
        if (characterID != 0)
        {
            // An id of zero keeps the character found on an earlier trigger.
            a->mCharacter = FindObjectWithId(characterID);
        }
        // With mDelay 2 and mTimeSinceLast 2.5 the event fires and the counter resets to 0, so the
        // next trigger is suppressed until the counter reaches 2 again.
        if (a->mTimeSinceLast >= a->mDelay)
        {
            notifyTriggered((TriggerEventInfo*)a, 0);
            raiseSuspicion(a);
            a->mTimeSinceLast = 0f;
        }
    }

    /// <summary>
    /// Same allocate, construct and copy sequence as the AddForceInfo version, with its own
    /// allocation size.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(AddSuspicionInfo* a, TriggerObject* newTrigger)
    {
        AddSuspicionInfo* memory = (AddSuspicionInfo*)@new(68u);
        AddSuspicionInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Nothing is notified or cancelled when the target id matches no object.
    /// </summary>
    internal static unsafe void onTrigger(CancelTriggerInfo* a, TEvent* @event)
    {
        irr.scene.ISceneNode* node = FindObjectWithId(a->mTargetID);
        if (node != null)
        {
            // Notification happens before the type checks, so a found node that is neither
            // trigger, trigger event nor cutscene is reported as triggered but not cancelled.
            notifyTriggered((TriggerEventInfo*)a, 0);
            // Types are tested in this order, and only the first match is cancelled.
            if (isOfType(node, TRIGGER_OBJECT_ID) != null)
            {
                cancel((TriggerObject*)node);
            }
            else if (isOfType(node, TRIGGER_EVENT_OBJECT_ID) != null)
            {
                cancel((TriggerEventObject*)node);
            }
            else if (isOfType(node, CUTSCENE_OBJECT_ID) != null)
            {
                cancel((CutsceneObject*)node);
            }
        }
    }

    /// <summary>
    /// Same one-time lazy resolution as AddForceInfo: names are turned into nodes only on the first
    /// preRender, and only into an empty list.
    /// </summary>
    internal static unsafe void preRender(ChangeAnimationInfo* a)
    {
        if (a->mNodesFromExpression && a->mNodes.used == 0)
        {
            GetSceneNodesFromExpression(&a->mNodeNames, &a->mNodes);
        }
        a->mNodesFromExpression = false;
    }

    /// <summary>
    /// Allocation, construct-or-free and copy follow the same pattern as the other addToTrigger
    /// variants.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeAnimationInfo* a, TriggerObject* newTrigger)
    {
        ChangeAnimationInfo* memory = (ChangeAnimationInfo*)@new(172u);
        ChangeAnimationInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// This info type needs no per-frame preparation.
    /// </summary>
    internal static unsafe void preRender(ChangeCharacterStateInfo* a)
    {
    }

    /// <summary>
    /// Same clone pattern: memory is released if construct throws, then settings are copied onto
    /// the new instance.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeCharacterStateInfo* a, TriggerObject* newTrigger)
    {
        ChangeCharacterStateInfo* memory = (ChangeCharacterStateInfo*)@new(132u);
        ChangeCharacterStateInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Same clone pattern; only the type and the allocation size differ.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeGameAttributeInfo* a, TriggerObject* newTrigger)
    {
        ChangeGameAttributeInfo* memory = (ChangeGameAttributeInfo*)@new(68u);
        ChangeGameAttributeInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Same clone pattern as the other event infos.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeMaterialInfo* a, TriggerObject* newTrigger)
    {
        ChangeMaterialInfo* memory = (ChangeMaterialInfo*)@new(64u);
        ChangeMaterialInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Same clone pattern as the other event infos.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeMeshInfo* a, TriggerObject* newTrigger)
    {
        ChangeMeshInfo* memory = (ChangeMeshInfo*)@new(44u);
        ChangeMeshInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Same clone pattern as the other event infos.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeMusicInfo* a, TriggerObject* newTrigger)
    {
        ChangeMusicInfo* memory = (ChangeMusicInfo*)@new(68u);
        ChangeMusicInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Notifies the trigger before looking up the objective, so the notification is sent even when
    /// no objective with that id exists.
    /// </summary>
    internal static unsafe void onTrigger(ChangeObjectiveInfo* a, TEvent* @event)
    {
        notifyTriggered((TriggerEventInfo*)a, 0);
        Objective* objective = (Objective*)FindObjectWithIdAndType(a->mObjectiveID, OBJECTIVE_ID);
        if (objective != null)
        {
            // mAction 0 completes the objective, 1 fails it, 2 makes it visible and 3 clears
            // completion; any other value does nothing.
            switch (a->mAction)
            {
                case 0:
                    setComplete(objective, true);
                    break;
                case 1:
                    fail(objective);
                    break;
                case 2:
                    setVisible(objective, true);
                    break;
                case 3:
                    setComplete(objective, false);
                    break;
            }
        }
    }

    /// <summary>
    /// Same clone pattern as the other event infos.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeSuspicionZone* a, TriggerObject* newTrigger)
    {
        ChangeSuspicionZone* memory = (ChangeSuspicionZone*)@new(72u);
        ChangeSuspicionZone* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Same clone pattern as the other event infos.
    /// </summary>
    internal static unsafe TriggerEventInfo* addToTrigger(ChangeUIInfo* a, TriggerObject* newTrigger)
    {
        ChangeUIInfo* memory = (ChangeUIInfo*)@new(52u);
        ChangeUIInfo* newInfo = null;
        try
        {
            if (memory != null)
            {
                newInfo = construct(memory, newTrigger);
            }
        }
        catch
        {
            delete(memory);
            throw;
        }
        copyEventInfo((TriggerEventInfo*)a, (TriggerEventInfo*)newInfo);
        return (TriggerEventInfo*)newInfo;
    }

    /// <summary>
    /// Ending a level needs no post-render step.
    /// </summary>
    internal static unsafe void postRender(EndLevelInfo* a)
    {
    }
}
