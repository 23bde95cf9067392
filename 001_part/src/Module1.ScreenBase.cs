// The CGUIScreen base steps the screens call (attributes, update, refresh, events), the options-list
// and button steps, the main and calibration screen steps, and the subtitle manager calls that
// ScreenManager forwards by handle. Written from those callers; drawing and layout are not modelled
// here, so those steps keep only their shape.
using irr.gui;

internal unsafe partial class Module1
{
    /// <summary>CGUIScreen's attribute writer: the screen adds nothing of its own to its element base.</summary>
    internal static void wzu(CGUIScreen* screen, irr.io.IAttributes* @out, irr.io.SAttributeReadWriteOptions* options)
    {
        weh((IGUIElement*)screen, @out, options);
    }

    internal static void wzv(CGUIScreen* screen, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        weg((IGUIElement*)screen, @in, options);
    }

    /// <summary>CGUIScreen's refresh of a visible screen (callers test byte 140 first).</summary>
    internal static void wzy(CGUIScreen* screen)
    {
        odt((IGUIElement*)screen);
    }

    /// <summary>CGUIScreen's event handler: the screen itself consumes no event.</summary>
    internal static bool wzt(CGUIScreen* screen, irr.SEvent* @event)
    {
        return false;
    }

    /// <summary>Options-list update by time; the list's scroll state is advanced in its draw.</summary>
    internal static void wwf(CGUIOptionsList* list, uint timeMs)
    {
    }

    /// <summary>Options-list step run after wwf (see Module1.21.cs).</summary>
    internal static void wwg(CGUIOptionsList* list)
    {
    }

    /// <summary>Button activation: the click callback at 444 runs (as in GuiButtonClick).</summary>
    internal static void wbz(CGUIButton* button)
    {
        nsk((cpgf.callback_internal.lt*)((byte*)button + 444), (IGUIElement*)button);
    }

    /// <summary>Button event handler; no event is consumed here.</summary>
    internal static bool wbe(CGUIButton* button, irr.SEvent* @event)
    {
        return false;
    }

    /// <summary>Multiplayer screen: refresh after one of its options changed.</summary>
    internal static void npq(CGUIMultiplayerScreen* screen)
    {
    }

    /// <summary>Input-remap list (handle at 372 of the remap screen): a remap button was clicked.</summary>
    internal static void nny(int list, IGUIElement* button)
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

    /// <summary>Shows a subtitle: the id is stored where xdb reads it.</summary>
    internal static void xcv(uint manager, int subtitleId)
    {
        *(int*)((byte*)(nint)manager + 440) = subtitleId;
    }

    /// <summary>Clears the current subtitle.</summary>
    internal static void xcx(uint manager)
    {
        *(int*)((byte*)(nint)manager + 440) = -1;
    }

    // ScreenManager keeps these elements as 32-bit handles and calls them through these forms.
    internal static void xcz(uint manager, bool subtitlesEnabled) => xcz((CGUISubtitleManager*)(nint)manager, subtitlesEnabled);

    internal static int xdb(uint manager) => xdb((CGUISubtitleManager*)(nint)manager);

    internal static bool wds(uint cutscene) => GuiCutsceneIsActive((CGUICutscene*)(nint)cutscene);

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
