// The engine's managers (names A–L): only the members that Module1 uses.
using System.Runtime.InteropServices;

internal struct AnalyticsManager { }

internal struct CameraManager { }

internal struct ChallengeManager { }

internal struct CheckpointManager { }

internal struct GamepadManager { }

internal struct ImpactEffectManager { }

internal struct InputManager { }

internal unsafe struct JoystickManager
{
    /// <summary>60 bytes: device records are 60 bytes apart.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 60)]
    internal struct JoystickData { }
}

internal struct KeyboardManager { }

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

    internal struct LightQueue
    {
        internal int mLightsActiveCount;
        internal int mLightsCount;
        internal uint mSortLightsCount;
    }

    internal LightQueue mQueue;
    /// <summary>The light list pointer, kept in a 32-bit slot.</summary>
    internal int mLightList;
    internal int mRenderPass;
}

internal struct LogManager { }
