// The engine's managers and services: only the members that Module1 uses.
using System.Runtime.InteropServices;

internal struct AnalyticsManager { }

internal struct CameraManager { }

internal struct ChallengeManager { }

internal struct CheckpointManager { }

internal struct GamepadManager { }

internal struct ImpactEffectManager { }

internal struct InputManager { }

/// <summary>
/// Size alone gives this fieldless record its 60-byte stride, so in an array the second record
/// starts at byte 60 and the third at 120.
/// </summary>
internal unsafe struct JoystickManager
{
    /// <summary>60 bytes: device records are 60 bytes apart.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct JoystickData { }
}

internal struct KeyboardManager { }

/// <summary>
/// The seven ints sit at 128, 132 and so on up to 152, and the last one ends at byte 156, the full
/// size.
/// </summary>
internal unsafe struct LanguageManager
{
    /// <summary>156 bytes: two wide strings, six narrow strings, then seven ints from 128 to 152.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 156)]
    internal struct LanguageDescription { }
}

internal struct LeapManager { }

internal struct LevelDebugManager { }

internal struct LevelManager { }

internal unsafe struct LightManager
{
    /// <summary>8 bytes: an int followed by a float at offset 4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct LightDistanceElement { }

    /// <summary>
    /// Default layout places the three 4-byte counters at bytes 0, 4 and 8, so the queue takes
    /// twelve bytes.
    /// </summary>
    internal struct LightQueue
    {
        internal int mLightsActiveCount;
        internal int mLightsCount;
        internal uint mSortLightsCount;
    }

    /// <summary>
    /// Because the queue is declared first, it fills bytes 0 to 11 of the manager, which puts
    /// mLightList at 12 and mRenderPass at 16.
    /// </summary>
    internal LightQueue mQueue;
    /// <summary>The light list pointer, kept in a 32-bit slot.</summary>
    internal int mLightList;
    internal int mRenderPass;
}

internal struct LogManager { }

internal struct MouseManager { }

internal struct MoveManager { }

internal struct MultitouchManager
{
    /// <summary>
    /// This 72-byte TouchInfo and the fieldless TouchInfo in TouchManager share a name but are
    /// distinct types with different sizes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct TouchInfo { }
}

internal struct ObjectFactory { }

internal struct ObjectiveManager { }

[StructLayout(LayoutKind.Sequential, Size = 100)]
internal struct OctoAnalytics { }

/// <summary>
/// The timer pointers are declared as main, physics, game, render, but eTimerType numbers GAME 1
/// before PHYSICS 2, so an enum value does not give a field's position.
/// </summary>
internal unsafe struct OctoProfilerManager
{
    internal bool mEnable;
    internal Timer* mMainTimer;
    internal Timer* mPhysTimer;
    internal Timer* mGameTimer;
    internal Timer* mRenderTimer;

    internal enum eTimerType
    {
        OCTO_TIMER_MAIN,
        OCTO_TIMER_GAME,
        OCTO_TIMER_PHYSICS,
        OCTO_TIMER_RENDER,
        TIMER_SOUND_TIMER,
    }
}

[StructLayout(LayoutKind.Sequential, Size = 1072)]
internal struct PlayerControl { }

internal unsafe struct SaveManager
{
    internal irr.io.IAttributes* mUserSettingsWrite;
    internal irr.io.IAttributes* mUserSettingsWriteCheckpoint;
    internal void* mSaveGameFile;
}

internal struct SceneTreeIterator { }

internal struct ScreenManager { }

internal unsafe struct SoundManager
{
    internal int instanceType;
    internal bool mMuted;
    internal float mUniversalVolumePercent;
    internal float mAdvancingUniversalVolumePercent;
    internal float mTransitionUniversalVolumePercent;
    internal irr.core.zu mMusicSpline;
    internal sbyte* steamInstallDir;
}

internal struct StackWalker { }

/// <summary>
/// Each p-prefixed slot is an untyped void*, so it must be cast to a function pointer type with the
/// right signature before anything is called through it.
/// </summary>
internal unsafe struct StackWalkerInternal
{
    internal StackWalker* m_parent;
    internal void* m_hDbhHelp;
    internal void* m_hProcess;
    internal sbyte* m_szSymPath;
    internal void* pSC;
    internal void* pSFTA;
    internal void* pSGLFA;
    internal void* pSGMB;
    internal void* pSGMI;
    internal void* pSGO;
    internal void* pSGSFA;
    internal void* pSI;
    internal void* pSLM;
    internal void* pSSO;
    internal void* pSW;
    internal void* pUDSN;
    internal void* pEnumDirTree;
}

internal struct SteamManager
{
    internal byte mInitialized;
}

internal struct TieManager { }

/// <summary>
/// With default layout the six 4-byte fields sit at offsets 0 to 20 and shouldClampDeltaTime at 24,
/// and padding brings the size to 28.
/// </summary>
internal struct Timer
{
    internal float Time;
    internal float Runtime;
    internal float firstFrameTime;
    internal float mLastDelta;
    internal float mAverageDeltaTime;
    internal int mAverageDeltaTimeCounter;
    internal byte shouldClampDeltaTime;
}

internal struct TouchManager
{
    internal struct TouchInfo { }
}

internal struct TransitionManager
{
    internal enum TransitionType { }

    internal enum TransitionLayer { }
}
