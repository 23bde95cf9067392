// The engine's trigger-end records and level events (names M to Z): only the members that Module1 names.
using System.Runtime.InteropServices;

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
    [FieldOffset(4)] internal irr.core.vector3df globalPosition;
}

internal struct Telegram { }

[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct ToggleControlsInfo { }

internal struct TransitionEvent { }

[StructLayout(LayoutKind.Sequential, Size = 20)]
internal struct TriggerEventInfo { }

internal struct UnloadLevelEvent { }

[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct UnlockAchievementInfo { }

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct RunTriggerInfo { }

[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct RunFakeTransitionInfo { }
