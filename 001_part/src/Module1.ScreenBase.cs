// The CGUIScreen base steps the screens call (attributes, update, refresh, events), the options-list
// and button steps, the main and calibration screen steps, and the subtitle manager calls that
// ScreenManager forwards by handle. Written from those callers; drawing and layout are not modelled
// here, so those steps keep only their shape.
using irr.gui;

internal unsafe partial class Module1
{
    /// <summary>CGUIScreen's attribute writer: the screen adds nothing of its own to its element base.</summary>
    internal static void ScreenSerializeAttributes(CGUIScreen* screen, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        GuiElementSerializeAttributes((IGUIElement*)screen, @out, options);
    }

    internal static void ScreenDeserializeAttributes(CGUIScreen* screen, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        GuiElementDeserializeAttributes((IGUIElement*)screen, @in, options);
    }

    /// <summary>CGUIScreen's refresh of a visible screen (callers test byte 140 first).</summary>
    internal static void ScreenDraw(CGUIScreen* screen)
    {
        GuiElementDraw((IGUIElement*)screen);
    }

    /// <summary>CGUIScreen's event handler: the screen itself consumes no event.</summary>
    internal static bool ScreenOnEvent(CGUIScreen* screen, irr.SEvent* @event)
    {
        return false;
    }

    /// <summary>Options-list update by time; the list's scroll state is advanced in its draw.</summary>
    internal static void OptionsListUpdate(CGUIOptionsList* list, uint timeMs)
    {
    }

    /// <summary>Options-list step run after OptionsListUpdate (see Module1.GuiElements.cs).</summary>
    internal static void wwg(CGUIOptionsList* list)
    {
    }

    /// <summary>Button activation: the click callback at 444 runs (as in GuiButtonClick).</summary>
    internal static void ButtonActivate(CGUIButton* button)
    {
        CallbackInvoke((cpgf.callback_internal.lt*)((byte*)button + 444), (IGUIElement*)button);
    }

    /// <summary>Button event handler; no event is consumed here.</summary>
    internal static bool ButtonOnEvent(CGUIButton* button, irr.SEvent* @event)
    {
        return false;
    }

    /// <summary>Multiplayer screen: refresh after one of its options changed.</summary>
    internal static void MultiplayerScreenOnOptionChanged(CGUIMultiplayerScreen* screen)
    {
    }

    /// <summary>Input-remap list (handle at 372 of the remap screen): a remap button was clicked.</summary>
    internal static void InputRemapListOnButtonClicked(int list, IGUIElement* button)
    {
    }

    internal static void qnq(CGUICalibrationScreen* screen)
    {
    }

    internal static void qpi(CGUIMainScreen* screen, int value)
    {
    }

    internal static void qpj(CGUIMainScreen* screen, int value, int halfValue)
    {
    }

    internal static int qpl(CGUIMainScreen* screen)
    {
        return 0;
    }

    /// <summary>Shows a subtitle: the id is stored where SubtitleManagerGetCurrentSubtitle reads it.</summary>
    internal static void SubtitleManagerShowSubtitle(uint manager, int subtitleId)
    {
        *(int*)((byte*)(nint)manager + 440) = subtitleId;
    }

    /// <summary>Clears the current subtitle.</summary>
    internal static void SubtitleManagerClearSubtitle(uint manager)
    {
        *(int*)((byte*)(nint)manager + 440) = -1;
    }

    // ScreenManager keeps these elements as 32-bit handles and calls them through these forms.
    internal static void SubtitleManagerSetSubtitlesEnabled(uint manager, bool subtitlesEnabled) => SubtitleManagerSetSubtitlesEnabled((CGUISubtitleManager*)(nint)manager, subtitlesEnabled);

    internal static int SubtitleManagerGetCurrentSubtitle(uint manager) => SubtitleManagerGetCurrentSubtitle((CGUISubtitleManager*)(nint)manager);

    internal static bool GuiCutsceneIsActive(uint cutscene) => GuiCutsceneIsActive((CGUICutscene*)(nint)cutscene);

    internal static void wep(uint debugStats, sbyte* text) => wep((CGUIDebugStats*)(nint)debugStats, text);

    internal static void xda(uint manager, bool value)
    {
    }

    /// <summary>Whether the screen manager (by handle) is idle; the pointer form is what qxq negates.</summary>
    internal static bool qvr(uint screenManager)
    {
        return screenManager != 0 && qvr((ScreenManager*)(nint)screenManager);
    }

    internal static bool qvr(ScreenManager* screenManager)
    {
        return false;
    }
}
