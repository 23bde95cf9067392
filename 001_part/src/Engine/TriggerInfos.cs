// The engine's trigger event infos and level events: only the members that Module1 uses.
using System.Runtime.InteropServices;

/// <summary>
/// Under sequential layout Size is a minimum: the struct is padded up to 252 bytes, and it would
/// grow instead if its declared fields ever needed more.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 252)]
internal unsafe struct AddForceInfo
{
    internal bool mApplyToFinish;
    internal int mCencormentCheck;
    internal irr.core.et mNameOfCollider;
    internal bool mNodesFromExpression;
    internal irr.core.et mBodyNameForces;
    internal irr.core.ex mBodyToAddForce;
    internal bool mResolveFinishTrigger;
    internal irr.scene.ISceneNode* mNodePointer;
    internal int mFinishTrigger;
}

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal unsafe struct AddSuspicionInfo
{
    /// <summary>
    /// Because it is declared first, the location vector starts at byte 0, and the character id
    /// follows it.
    /// </summary>
    internal irr.core.vector3df mLocation;
    internal int mCharacterID;
    internal irr.scene.ISceneNode* mCharacter;
    internal float mTimeSinceLast;
    internal float mDelay;
}

/// <summary>
/// Only mTargetID is declared, so it sits at byte 0, and bytes 4 to 23 lie within Size but have no
/// field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct CancelTriggerInfo
{
    internal int mTargetID;
}

[StructLayout(LayoutKind.Sequential, Size = 172)]
internal unsafe struct ChangeAnimationInfo
{
    internal bool mNodesFromExpression;
    internal irr.core.et mNodeNames;
    internal irr.core.ex mNodes;
}

/// <summary>
/// From here on, each info has a fixed size and no fields; that size alone sets the array stride
/// and how many bytes are copied.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 132)]
internal struct ChangeCharacterStateInfo { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct ChangeGameAttributeInfo { }

[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct ChangeMaterialInfo { }

[StructLayout(LayoutKind.Sequential, Size = 44)]
internal struct ChangeMeshInfo { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct ChangeMusicInfo { }

/// <summary>
/// mObjectiveID at 0 and mAction at 4 fill eight of the 28 bytes, and the remaining bytes have no
/// field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal unsafe struct ChangeObjectiveInfo
{
    internal int mObjectiveID;
    /// <summary>0 completes, 1 fails, 2 makes visible, 3 marks incomplete.</summary>
    internal int mAction;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
internal struct ChangeSuspicionZone { }

[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct ChangeUIInfo { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct ChangeVariableInfo { }

/// <summary>
/// Event types without Size have no fields, so sizeof gives 1 and copying one moves a single byte.
/// </summary>
internal struct ClearCheckpointEvent { }

internal struct ClearMenusEvent { }

/// <summary>
/// There are two node pointers, one for each body in the collision, at offset 0 and at one
/// pointer's width.
/// </summary>
internal unsafe struct CollisionEvent
{
    internal irr.scene.ISceneNode* first;
    internal irr.scene.ISceneNode* second;
}

[StructLayout(LayoutKind.Sequential, Size = 84)]
internal struct EndLevelInfo { }

/// <summary>24 bytes: arrays of it are indexed in steps of 24.</summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct InputInfo { }

/// <summary>8 bytes: arrays of it are indexed in steps of 8.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct InstancedInfo { }

internal struct LevelCallbackEvent { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct LevelCheckpointInfo { }

internal struct LevelEvent { }

internal struct LevelInfo { }

/// <summary>80 bytes: arrays of it are indexed in steps of 80.</summary>
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct LightInfo { }

internal struct LoadLevelEvent { }

/// <summary>
/// Nesting MovingObject adds no bytes to MoveObjectInfo, whose size stays at 144 from its own Size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 144)]
internal struct MoveObjectInfo
{
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct MovingObject { }
}

[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct PlaySoundInfo { }

[StructLayout(LayoutKind.Sequential, Size = 140)]
internal struct PopupScreenInfo { }

[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct RemovePopupInfo { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct ResetTriggerInfo { }

internal struct RestartFromCheckpointEvent { }

internal struct RestartLevelEvent { }

internal struct ReturnToMainMenuEvent { }

internal struct SaveCheckpointEvent { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct SetCameraInfo { }

[StructLayout(LayoutKind.Sequential, Size = 120)]
internal struct SetObjectPropertyInfo { }

[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct SpawnObjectInfo { }

internal struct SpriteInfo { }

internal struct SubtitleInfo { }

// Laid out by Construct: an int at 0, then two vectors of three floats at 4 and 16.
[StructLayout(LayoutKind.Explicit, Size = 28)]
internal struct TEvent
{
    /// <summary>
    /// Bytes 0 to 3 and 16 to 27 lie within Size but have no declared field, so only the first
    /// vector can be reached by name.
    /// </summary>
    [FieldOffset(4)] internal irr.core.vector3df globalPosition;
}

internal struct Telegram { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct ToggleControlsInfo { }

internal struct TransitionEvent { }

/// <summary>
/// This is a 20-byte record, and copying it by value moves all 20 bytes, padding included.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct TriggerEventInfo { }

internal struct UnloadLevelEvent { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct UnlockAchievementInfo { }

/// <summary>
/// RunTriggerInfo has the same 24 bytes as ResetTriggerInfo and CancelTriggerInfo, while
/// RunFakeTransitionInfo below is 28.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct RunTriggerInfo { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct RunFakeTransitionInfo { }
