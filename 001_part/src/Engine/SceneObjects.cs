// The engine's scene objects: only the members that Module1 uses.
using System.Runtime.InteropServices;

internal struct AdvancedPhysicsObject { }

internal struct BillboardObject { }

internal struct CameraObject { }

internal unsafe struct CharacterObject
{
    /// <summary>
    /// Values run from STATE_WALKING at 0 to STATE_DISCOVERED at 5; the nested structs below share
    /// these names, but nothing in the code links a value to its struct.
    /// </summary>
    internal enum eState
    {
        STATE_WALKING,
        STATE_STOPPED,
        STATE_IDLE,
        STATE_REACTING,
        STATE_NOTICING,
        STATE_DISCOVERED,
    }

    internal enum ePathBehavior { }

    internal struct ICharacterState { }

    internal struct Walking { }

    internal struct Stopped { }

    internal struct Idle { }

    internal struct Reacting { }

    internal struct Noticing { }

    internal struct Discovered { }

    internal struct CharacterOverlapCallback { }

    /// <summary>
    /// Fields sit in declaration order under default sequential layout, so mNextTriggerEvent
    /// follows mSpeed at byte 4 and mAlerted takes byte 8.
    /// </summary>
    internal float mSpeed;
    internal int mNextTriggerEvent;
    internal bool mAlerted;
    internal float mWaitTime;
    internal int mTarget;
    internal float mAlarmLevel;
    internal WaypointObject* mPathToFollow;
    internal WaypointObject* mPrevPath;
    internal WaypointObject* mFollowPath;
    internal sbyte* mAnimationName;
    internal ePathBehavior mPathType;
    internal cpgf.callback_internal.bs mPathCallback;
    internal int mTalkingRefCount;
    internal bool mUseAnimation;
    internal bool mOldAnimation;
}

internal struct CheckpointObject { }

internal struct CutsceneObject { }

internal struct DataBindingObject { }

internal struct ForceVolumeObject { }

internal struct InstancedObject { }

internal struct JointObject { }

internal struct LightObject { }

internal struct MarkerObject { }

internal struct OEditorWidget { }

internal struct ParticleObject { }

internal struct PhysicsObject { }

internal struct SceneObject { }

internal struct SoundObject
{
    internal enum eVoiceverAction { }
}

internal struct SplineObject { }

internal struct SubLevelObject { }

internal struct TextObject { }

internal struct TieObject { }

internal struct TriggerEventObject { }

internal struct TriggerObject { }

/// <summary>
/// Only the float is declared, so a pointer to this struct reads its first four bytes as mVariable.
/// </summary>
internal struct VariableObject
{
    internal float mVariable;
}

internal struct VolumeLightObject { }

/// <summary>
/// The two flags take bytes 0 and 1, so the struct is two bytes long with no padding.
/// </summary>
internal struct WaypointObject
{
    internal bool mIsEnd;
    internal bool mSelector;
}
