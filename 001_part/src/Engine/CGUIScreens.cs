// The engine's GUI elements and screens (CGUI…): only the members that Module1 uses.
using System.Runtime.InteropServices;

internal unsafe struct CGUIButton
{
    internal enum eButtonState
    {
        BUTTON_UP,
        BUTTON_DOWN,
        BUTTON_DISABLED,
    }
}

internal struct CGUICalibrationScreen { }

internal struct CGUICutscene { }

internal struct CGUIDebugStats { }

internal struct CGUIDialogBox { }

internal struct CGUIEditFactory { }

internal struct CGUIExtrasScreen { }

internal struct CGUIFreeTypeText { }

internal unsafe struct CGUIHud
{
    /// <summary>8 bytes: the texture pointer at 0 and the visible flag at 4.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct HudTextureInfo { }
}

internal struct CGUIImage { }

internal unsafe struct CGUILevelSelectScreen
{
    /// <summary>Two narrow and two wide strings, then an int at 64, a float at 68 and a byte at 72.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 76)]
    internal struct LevelDetails { }
}

internal struct CGUIListButton { }

internal struct CGUIMainScreen { }

internal struct CGUIMultiplayerScreen { }

internal unsafe struct CGUINotification
{
    /// <summary>Strings and ints up to the int at 136.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 140)]
    internal struct NotifyDetails { }

    internal enum eHorizontalAlign { }

    internal enum eVerticalAlign { }
}

internal struct CGUIObjective { }

internal struct CGUIObjectiveCenter { }

internal struct CGUIOptionCycle { }

internal struct CGUIOptionMeter { }

internal struct CGUIOptionRemap { }

internal struct CGUIOptionRemapHeader { }

internal struct CGUIOptionSimple { }

internal struct CGUIOptionsList { }

internal struct CGUIPauseScreen { }

internal struct CGUIPlayScreen { }

internal struct CGUIScreen { }

internal struct CGUISettingsAudio { }

internal struct CGUISettingsControls { }

internal struct CGUISettingsGame { }

internal struct CGUISettingsGraphics { }

internal struct CGUISettingsInputRemap { }

internal struct CGUIStaticText { }

internal struct CGUIStatsScreen { }

internal struct CGUISubElement { }

internal struct CGUISubtitleManager { }

internal struct CGUISuspicionSplat { }

internal struct CGUITextButton { }

internal struct CGUITiesScreen { }

internal unsafe struct CGUIWorkshopScreen
{
    /// <summary>Seven strings at 0 to 96, then two ints at 112 and 116.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    internal struct LevelDetails { }
}
