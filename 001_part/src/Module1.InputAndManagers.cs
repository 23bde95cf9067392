// The managers' own steps (game, config, light, effect, profiler, shader, input and player
// control) that Module1's manager methods call, written from those callers. Where Module1 shows
// only the call and nothing of what the step reads or changes, the step does nothing and a query
// answers "not set".
using System;
using irr.core;

internal unsafe partial class Module1
{
    // ---- Game / ScreenManager (the level root handle) ----

    internal static bool qvs(uint screenManager) { return false; }

    internal static bool qwz(uint screenManager) { return false; }

    internal static bool qxs(uint screenManager) { return false; }

    /// <summary>The profiler's timer of that type (GameGetSoundTimer asks for the sound timer), as getTimer gives it.</summary>
    internal static Timer* OctoProfilerManagerGetTimer(OctoProfilerManager* timerContainer, OctoProfilerManager.eTimerType type)
    {
        return timerContainer != null ? getTimer(timerContainer, type) : null;
    }

    /// <summary>Writes a log line (the Steam debug hook and Game's warning use it).</summary>
    internal static void OCTOLOG(sbyte* text, irr.ELOG_LEVEL level)
    {
        Console.Error.WriteLine(level + ": " + (text != null ? new string(text) : ""));
    }

    // ---- SoundManager ----

    /// <summary>Resets the music spline (SoundManagerResetMusicSpline, stl).</summary>
    internal static void MusicSplineReset(zu* spline) { }

    // ---- Config ----

    internal static void sjo(Config* self, bool value) { }

    // ---- LightManager ----

    /// <summary>Releases the held light list: drops one reference (+4) and frees it at zero.</summary>
    internal static void LightListRelease(uint lightList)
    {
        var list = (byte*)(nint)lightList;
        *(int*)(list + 4) -= 1;
        if (*(int*)(list + 4) == 0)
        {
            delete(list);
        }
    }

    // ---- destructors run before delete (the SafeDelete overloads) ----

    internal static void OctoProfilerManagerDestruct(OctoProfilerManager* self) { }

    internal static void ShaderManagerDestruct(ShaderManager* self) { }

    internal static void vif(StackWalker* self) { }

    // ---- input ----

    internal static float GamepadManagerGetStickValue(GamepadManager* self, eGamepadStick stick, eGamepadPlayer player, bool analogue) { return 0f; }

    internal static float GamepadManagerGetButtonValue(GamepadManager* self, eGamepadButton button, eGamepadPlayer player) { return 0f; }

    internal static int GamepadManagerIsButtonPressed(GamepadManager* self, eGamepadButton button, eGamepadPlayer player) { return 0; }

    /// <summary>Builds a 1072-byte PlayerControl for the input manager: the block starts zeroed.</summary>
    internal static PlayerControl* PlayerControlConstruct(PlayerControl* self, InputManager* manager, int a, int b, int c, int d)
    {
        for (int i = 0; i < 1072; i++)
        {
            ((byte*)self)[i] = 0;
        }
        return self;
    }

    internal static void InputManagerSetPlayerControl(InputManager* self, PlayerControl* control, uint index) { }

    internal static void tgf(KeyboardManager* self) { }

    internal static void thp(MouseManager* self) { }

    internal static void syl(IInputDevice* self) { }

    internal static bool PlayerControlIsControlPressed(PlayerControl* control, eControlType type, int index) { return false; }

    internal static void* GetTouchInfo(int touchId, float radius) { return null; }

    internal static float PlayerControlGetControlValue(PlayerControl* control, eControlType type) { return 0f; }

    internal static void PlayerControlReadControlMap(PlayerControl* control, char* map) { }

    internal static void tjx(PlayerControl* control) { }

    internal static bool tkh(PlayerControl* control) { return false; }

    /// <summary>The attribute definition held in an attribute list node (DestroyAttributeListNode); its fields are not shown.</summary>
    internal static void AttributeDefinitionDestruct(AttributeDefinition* self) { }
}
