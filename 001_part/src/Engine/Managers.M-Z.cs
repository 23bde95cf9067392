// The engine's managers and services (names M to Z) seen through pointers: only the members that Module1 names.
using System.Runtime.InteropServices;

internal struct MouseManager { }

internal struct MoveManager { }

internal struct MultitouchManager
{
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    internal struct TouchInfo { }
}

internal struct ObjectFactory { }

internal struct ObjectiveManager { }

[StructLayout(LayoutKind.Sequential, Size = 100)]
internal struct OctoAnalytics { }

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
