/*
 * Reads and updates input state held in native structs at fixed byte offsets, and handles editor
 * events for the scene tree, animators, materials and level files. Mouse buttons move through
 * states 0 (up), 2 (just pressed), 1 (held) and 3 (just released). UpdateMouseButtonStates turns 2
 * into 1 and 3 into 0, so edge queries see an edge only until the next update. GetMouseInputValue
 * and IsMouseInputPressed turn a ButtonMap code into a reading. GetSensitivityMultiplier and
 * GetControlScale weight that reading by matching the ButtonMap's device against ids stored in the
 * PlayerControl. Control maps sit in 36 records of 24 bytes, which ClearControlMaps empties before
 * a map is read.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime;
using irr;
using irr.core;
using irr.scene;
using irr.gui;
using irr.video;
using OctoEditor;
using WeifenLuo.WinFormsUI.Docking;
using Aga.Controls.Tree;

internal partial class Module1
{
    /// <summary>
    /// Ages the edge states once per update. Every slot of the 255-entry int array at offset 28
    /// goes from 3 to 0 and from 2 to 1, and any other value stays. Offset 1092 and the wheel delta
    /// at 1076 are reset to zero on every call.
    /// </summary>
    internal static unsafe void UpdateMouseButtonStates(MouseManager* mouse)
    {
        *(int*)((byte*)mouse + 1092) = 0;
        // Slot i is at offset 28 + i*4, so the last of the 255 slots ends at offset 1048, just
        // below the cursor fields at 1052.
        int* keyState = (int*)((byte*)mouse + 28);
        var remaining = (uint)255;
        do
        {
            var state = *keyState;
            // The 3 test comes before the 2 test and the branches are exclusive, so one call moves
            // a slot at most one step: a slot at 2 becomes 1, never 0.
            if (state == 3)
            {
                *keyState = 0;
            }
            else if (state == 2)
            {
                *keyState = 1;
            }
            keyState = keyState + 1;
            remaining = remaining - 1;
        }
        while (remaining > 0);
        // The left, middle and right button fields at 16, 20 and 24 are aged the same way. Each
        // matching array slot is written at the same time: slot 1 (offset 32) for left, slot 4
        // (offset 44) for middle and slot 2 (offset 36) for right. Because the 3 test sets the
        // field to 0 first, the 2 test after it cannot fire in the same call.
        if (*(int*)((byte*)mouse + 16) == 3)
        {
            *(int*)((byte*)mouse + 32) = 0;
            *(int*)((byte*)mouse + 16) = 0;
        }
        if (*(int*)((byte*)mouse + 16) == 2)
        {
            *(int*)((byte*)mouse + 32) = 1;
            *(int*)((byte*)mouse + 16) = 1;
        }
        if (*(int*)((byte*)mouse + 20) == 3)
        {
            *(int*)((byte*)mouse + 44) = 0;
            *(int*)((byte*)mouse + 20) = 0;
        }
        if (*(int*)((byte*)mouse + 20) == 2)
        {
            *(int*)((byte*)mouse + 44) = 1;
            *(int*)((byte*)mouse + 20) = 1;
        }
        if (*(int*)((byte*)mouse + 24) == 3)
        {
            *(int*)((byte*)mouse + 36) = 0;
            *(int*)((byte*)mouse + 24) = 0;
        }
        if (*(int*)((byte*)mouse + 24) == 2)
        {
            *(int*)((byte*)mouse + 36) = 1;
            *(int*)((byte*)mouse + 24) = 1;
        }
        *(float*)((byte*)mouse + 1076) = 0.0f;
        return;
    }

    /// <summary>
    /// Maps the code at ButtonMap offset 8 to a reading. Codes 1 to 254 are digital slots and give
    /// 1.0 for any non-zero slot state, including the released state 3 until the next update. Codes
    /// 255 to 263 are analog: 255/256 split the X delta at 1068 into its positive part and the size
    /// of its negative part, and 257/258 do the same for the Y delta at 1072. 259/260 give the raw
    /// deltas, 261 the wheel, 262 the float at 1088, and 263 a byte-flag test.
    /// </summary>
    internal static unsafe float GetMouseInputValue(MouseManager* mouse, ButtonMap* buttonMap)
    {
        var button = *(int*)((byte*)buttonMap + 8);
        if (button > 0 && button < 255)
        {
            var modifier = *(int*)((byte*)buttonMap + 12);
            // The modifier at offset 12 is optional, with 0 meaning none. When one is set and its
            // slot is zero, control falls past every analog test, because the code is below 255,
            // and the method ends with 0.0.
            if (modifier == 0 || *(int*)((byte*)mouse + 28 + modifier * 4) != 0)
            {
                if (*(int*)((byte*)mouse + 28 + button * 4) != 0)
                {
                    return 1.0f;
                }
                return 0.0f;
            }
        }
        if (button == 259)
        {
            return *(float*)((byte*)mouse + 1068);
        }
        if (button == 260)
        {
            return *(float*)((byte*)mouse + 1072);
        }
        if (button == 255)
        {
            var single = *(float*)((byte*)mouse + 1068);
            float result = 0.0f;
            if (single > 0.0f)
            {
                result = single;
            }
            return result;
        }
        if (button == 256)
        {
            // Example: an X delta of -3.5 gives 3.5 here and 0.0 for code 255, so two codes can
            // drive opposite actions from one axis.
            var single = *(float*)((byte*)mouse + 1068);
            float result = 0.0f;
            if (single < 0.0f)
            {
                result = (float)Math.Abs((double)single);
            }
            return result;
        }
        if (button == 257)
        {
            var single = *(float*)((byte*)mouse + 1072);
            float result = 0.0f;
            if (single > 0.0f)
            {
                result = single;
            }
            return result;
        }
        if (button == 258)
        {
            var single = *(float*)((byte*)mouse + 1072);
            float result = 0.0f;
            if (single < 0.0f)
            {
                result = (float)Math.Abs((double)single);
            }
            return result;
        }
        if (button == 261)
        {
            return *(float*)((byte*)mouse + 1076);
        }
        if (button == 262)
        {
            return *(float*)((byte*)mouse + 1088);
        }
        if (button == 263 && *((byte*)mouse + 1112) != 0 && *((byte*)mouse + 1113) == 0)
        {
            return 1.0f;
        }
        return 0.0f;
    }

    /// <summary>
    /// Edge test for the same codes. Below 255 it is true only in state 2, the update in which the
    /// slot was first pressed, so holding a button reports true once. A set modifier may be in any
    /// non-zero state. Codes 255 to 262 never count as pressed, and 263 uses the same byte test as
    /// GetMouseInputValue.
    /// </summary>
    internal static unsafe bool IsMouseInputPressed(MouseManager* mouse, ButtonMap* buttonMap)
    {
        var button = *(int*)((byte*)buttonMap + 8);
        if (button < 255)
        {
            var modifier = *(int*)((byte*)buttonMap + 12);
            if (modifier != 0 && *(int*)((byte*)mouse + 28 + modifier * 4) == 0)
            {
                return false;
            }
            return *(int*)((byte*)mouse + 28 + button * 4) == 2;
        }
        return button == 263 && *((byte*)mouse + 1112) != 0 && *((byte*)mouse + 1113) == 0;
    }

    internal static unsafe bool IsLeftButtonReleased(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 16) == 3;
    }

    /// <summary>
    /// Counts state 3 as up, so a button released this update reads as both released and up;
    /// IsLeftButtonDown likewise counts the just-pressed state 2 as down.
    /// </summary>
    internal static unsafe bool IsLeftButtonUp(MouseManager* mouse)
    {
        switch (*(int*)((byte*)mouse + 16))
        {
            case 0:
            case 3:
                return true;
        }
        return false;
    }

    internal static unsafe bool IsLeftButtonPressed(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 16) == 2;
    }

    internal static unsafe bool IsLeftButtonDown(MouseManager* mouse)
    {
        int num = *(int*)((byte*)mouse + 16);
        switch (num)
        {
            case 1:
            case 2:
                return true;
        }
        return false;
    }

    /// <summary>
    /// The middle button field is at offset 20 and the right at 24; their state values mean the
    /// same as the left button's at 16.
    /// </summary>
    internal static unsafe bool IsMiddleButtonReleased(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 20) == 3;
    }

    internal static unsafe bool IsMiddleButtonDown(MouseManager* mouse)
    {
        switch (*(int*)((byte*)mouse + 20))
        {
            case 1:
            case 2:
                return true;
        }
        return false;
    }

    internal static unsafe bool IsRightButtonReleased(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 24) == 3;
    }

    internal static unsafe bool IsRightButtonPressed(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 24) == 2;
    }

    internal static unsafe bool IsRightButtonDown(MouseManager* mouse)
    {
        switch (*(int*)((byte*)mouse + 24))
        {
            case 1:
            case 2:
                return true;
        }
        return false;
    }

    /// <summary>
    /// The cursor position is stored at 1052 (X) and 1056 (Y), with the earlier position at 1060
    /// and 1064; these getters only read the fields.
    /// </summary>
    internal static unsafe int GetPreviousCursorY(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 1064);
    }

    internal static unsafe int GetPreviousCursorX(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 1060);
    }

    internal static unsafe int GetCursorY(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 1056);
    }

    internal static unsafe int GetCursorX(MouseManager* mouse)
    {
        return *(int*)((byte*)mouse + 1052);
    }

    /// <summary>
    /// The deltas at 1068 and 1072 are the same floats GetMouseInputValue reads for codes 255 to
    /// 260.
    /// </summary>
    internal static unsafe float GetMouseDeltaX(MouseManager* mouse)
    {
        return *(float*)((byte*)mouse + 1068);
    }

    internal static unsafe float GetMouseDeltaY(MouseManager* mouse)
    {
        return *(float*)((byte*)mouse + 1072);
    }

    /// <summary>
    /// UpdateMouseButtonStates resets this field to zero, so a wheel value is only seen until that
    /// call.
    /// </summary>
    internal static unsafe float GetMouseWheelDelta(MouseManager* mouse)
    {
        return *(float*)((byte*)mouse + 1076);
    }

    internal static unsafe void SetMouseAllowInput(MouseManager* mouse, bool allow)
    {
        *(bool*)((byte*)mouse + 1115) = allow;
    }

    /// <summary>
    /// Looks the name up in the map held 4 bytes into the manager through ButtonNameMapFind. It
    /// returns the int 28 bytes into the found entry, or -1 when the name is absent.
    /// </summary>
    internal static unsafe int GetMouseButtonId(MouseManager* mouse, irr.core.et* buttonName)
    {
        MouseManager* stringc = (MouseManager*)((byte*)mouse + 4);
        var buttonEntry = ButtonNameMapFind((irr.core.sq*)stringc, buttonName);
        int result;
        if (buttonEntry != null)
        {
            result = *(int*)((byte*)buttonEntry + 28);
        }
        else
        {
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Fixed at 264, one more than the highest code, 263, that GetMouseInputValue handles.
    /// </summary>
    internal static unsafe int GetMouseButtonCount(MouseManager* mouse)
    {
        return 264;
    }

    /// <summary>
    /// The mouse and touch managers both report device type 1, while the Leap manager reports 0.
    /// </summary>
    internal static unsafe int GetMouseDeviceType(MouseManager* mouse)
    {
        return 1;
    }

    internal static unsafe bool MouseQueryFirstFlag(MouseManager* mouse)
    {
        return false;
    }

    internal static unsafe bool MouseQuerySecondFlag(MouseManager* mouse)
    {
        return false;
    }

    internal static unsafe void UpdatePlayerControl(PlayerControl* control)
    {
    }

    /// <summary>
    /// Gives false when neither part flag at offset 56 or 57 is set. When the byte at 73 is set,
    /// the touch lookup replaces the control result completely, so the control result from PlayerControlIsControlPressed is
    /// thrown away.
    /// </summary>
    internal static unsafe bool IsPrimaryActionPressed(PlayerControl* control)
    {
        if ((*((byte*)control + 56) == 0) && *((byte*)control + 57) == 0)
            return false;
        bool ret = PlayerControlIsControlPressed(control, (eControlType)0, 0);
        if (*((byte*)control + 73) != 0)
        {
            var touchInfo = GetTouchInfo(*(int*)((byte*)control + 12), 0.2f);
            // A null touch info is treated the same as a touch whose state at offset 36 is not 2.
            if (touchInfo != null && *(int*)((byte*)touchInfo + 36) == 2)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
        }
        return ret;
    }

    /// <summary>
    /// Any non-zero value counts, negative ones too: a reading of -0.3 for control 2 gives true and
    /// 0.0 gives false. IsControl23Active applies the same test to control 23.
    /// </summary>
    internal static unsafe bool IsControl2Active(PlayerControl* control)
    {
        byte bret;
        if (PlayerControlGetControlValue(control, (eControlType)2) != 0.0f)
        {
            bret = 1;
        }
        else
        {
            bret = 0;
        }
        return bret != 0;
    }

    internal static unsafe bool IsControl23Active(PlayerControl* control)
    {
        byte bret;
        if (PlayerControlGetControlValue(control, (eControlType)23) != 0.0f)
        {
            bret = 1;
        }
        else
        {
            bret = 0;
        }
        return bret != 0;
    }

    /// <summary>
    /// The current device id at offset 956 is compared with the ids stored at 4, 20 and 24. The
    /// same three offsets pick the branches in GetSensitivityMultiplier.
    /// </summary>
    internal static unsafe bool IsUsingMouse(PlayerControl* control)
    {
        return *(int*)((byte*)control + 956) == *(int*)((byte*)control + 4);
    }

    internal static unsafe bool IsUsingGamepad(PlayerControl* control)
    {
        return *(int*)((byte*)control + 956) == *(int*)((byte*)control + 20);
    }

    internal static unsafe bool IsUsingJoystick(PlayerControl* control)
    {
        return *(int*)((byte*)control + 956) == *(int*)((byte*)control + 24);
    }

    /// <summary>
    /// Empties every control map first so parsing hbz starts from empty records, then calls tjx on
    /// the control. LoadControlMap does the same with a caller-supplied map but leaves out the tjx
    /// call.
    /// </summary>
    internal static unsafe void LoadDefaultControlMap(PlayerControl* control)
    {
        char* map = hbz;
        ClearControlMaps(control);
        PlayerControlReadControlMap(control, map);
        tjx(control);
    }

    internal static unsafe void LoadControlMap(PlayerControl* control, char* map)
    {
        ClearControlMaps(control);
        PlayerControlReadControlMap(control, map);
    }

    internal static unsafe void ReleasePlayerControl(PlayerControl* control)
    {
    }

    /// <summary>
    /// Returns 1 plus the sensitivity that fits the ButtonMap's device (offset 0) and code (offset
    /// 8), otherwise 1.0. Mouse X codes 255, 256 and 259 use offset 40, Y codes 257, 258 and 260
    /// use 36, and 261 and 262 use 44. Gamepad codes 16-27 and joystick codes 32-49 share 48, and
    /// digital mouse codes keep 1.0. A stored 0 leaves values unchanged; for example, an X
    /// sensitivity of 0.5 with code 256 gives 1.5. Devices are tried in order and the first equal
    /// id wins.
    /// </summary>
    internal static unsafe float GetSensitivityMultiplier(PlayerControl* control, ButtonMap* map)
    {
        var controlMapType = 1.0f;
        var device = *(int*)map;
        if (device == *(int*)((byte*)control + 4))
        {
            var type = *(int*)((byte*)map + 8);
            switch (type)
            {
                case 255:
                case 256:
                case 259:
                    controlMapType = *(float*)((byte*)control + 40) + 1.0f;
                    break;
                case 257:
                case 258:
                case 260:
                    controlMapType = *(float*)((byte*)control + 36) + 1.0f;
                    break;
                case 261:
                case 262:
                    controlMapType = *(float*)((byte*)control + 44) + 1.0f;
                    break;
            }
        }
        else if (device == *(int*)((byte*)control + 20))
        {
            var type = *(int*)((byte*)map + 8);
            if (type >= 16 && type <= 27)
            {
                controlMapType = *(float*)((byte*)control + 48) + 1.0f;
            }
        }
        else if (device == *(int*)((byte*)control + 24))
        {
            var type = *(int*)((byte*)map + 8);
            if (type >= 32 && type <= 49)
            {
                controlMapType = *(float*)((byte*)control + 48) + 1.0f;
            }
        }
        return controlMapType;
    }

    /// <summary>
    /// Gives a fixed scale and sign for a control type read from a given device. The types form
    /// disjoint groups: A {7, 8, 12, 13}, B {9, 10, 14, 15}, C {16, 17}, D {18, 19} and E {20, 21}.
    /// Primary means A or B, and secondary means C or D. Because each type is in at most one group,
    /// each multiply starts from 1.0 unless primary set a base first. Types outside all groups
    /// always get 1.0. Devices are matched by id in the order of offsets 4, 8, 20/24, 28, 16 and
    /// 32, and the first equal id decides.
    /// </summary>
    internal static unsafe float GetControlScale(PlayerControl* control, ButtonMap* map, eControlType type)
    {
        var groupA = false;
        var groupB = false;
        if (type == (eControlType)7 || type == (eControlType)12 || type == (eControlType)13 || type == (eControlType)8)
        {
            groupA = true;
        }
        if (type == (eControlType)9 || type == (eControlType)10 || type == (eControlType)14 || type == (eControlType)15)
        {
            groupB = true;
        }
        var primary = groupA || groupB;
        var groupC = false;
        if (type == (eControlType)17 || type == (eControlType)16)
        {
            groupC = true;
        }
        var groupD = false;
        if (type == (eControlType)18 || type == (eControlType)19)
        {
            groupD = true;
        }
        var secondary = groupC || groupD;
        var groupE = false;
        if (type == (eControlType)20 || type == (eControlType)21)
        {
            groupE = true;
        }
        var anyGroup = primary || secondary || groupE;
        var controlMapType = 1.0f;
        var device = *(int*)map;
        // Mouse: only Y codes 257, 258 and 260 double the value, then B and secondary types flip
        // the sign. For example, type 9 on code 257 gives 2 * -1 = -2, and type 16 on code 255
        // gives -1.
        if (device == *(int*)((byte*)control + 4))
        {
            var mapType = *(int*)((byte*)map + 8);
            switch (mapType)
            {
                case 257:
                case 258:
                case 260:
                    if (anyGroup)
                    {
                        controlMapType = 2.0f;
                    }
                    break;
                default:
                    break;
            }
            if (groupB)
            {
                controlMapType = controlMapType * -1.0f;
            }
            if (secondary)
            {
                controlMapType = controlMapType * -1.0f;
            }
        }
        else if (device == *(int*)((byte*)control + 8))
        {
            if (primary)
            {
                controlMapType = 10.0f;
            }
            if (secondary)
            {
                controlMapType = controlMapType * 10.0f;
            }
            if (groupE)
            {
                controlMapType = controlMapType * 10.0f;
            }
        }
        else if (device == *(int*)((byte*)control + 20) || device == *(int*)((byte*)control + 24))
        {
            if (primary)
            {
                controlMapType = 13.0f;
            }
            if (secondary)
            {
                controlMapType = (float)(controlMapType * 60.0);
            }
            if (groupE)
            {
                controlMapType = (float)(controlMapType * 60.0);
            }
            if (groupC)
            {
                controlMapType = controlMapType * -1.0f;
            }
        }
        else if (device == *(int*)((byte*)control + 28))
        {
            if (*(int*)((byte*)map + 16) == 1)
            {
                if (primary)
                {
                    controlMapType = 13.0f;
                }
                if (groupC)
                {
                    controlMapType = controlMapType * 2.0f;
                }
                if (groupD)
                {
                    controlMapType = controlMapType * 2.0f;
                }
                if (groupC)
                {
                    controlMapType = controlMapType * -1.0f;
                }
                if (groupD)
                {
                    controlMapType = controlMapType * -1.0f;
                }
            }
            else
            {
                if (primary)
                {
                    controlMapType = 0.7f;
                }
                if (groupC)
                {
                    controlMapType = controlMapType * 2.0f;
                }
                if (groupD)
                {
                    controlMapType = controlMapType * 2.0f;
                }
                if (groupB)
                {
                    controlMapType = controlMapType * -1.0f;
                }
                if (groupC)
                {
                    controlMapType = controlMapType * -1.0f;
                }
                if (groupD)
                {
                    controlMapType = controlMapType * -1.0f;
                }
            }
        }
        else if (device == *(int*)((byte*)control + 16))
        {
            if (primary)
            {
                controlMapType = 90.0f;
            }
            if (groupB)
            {
                controlMapType = controlMapType * -2.0f;
            }
            if (groupD)
            {
                controlMapType = controlMapType * 2.0f;
            }
            if (secondary || groupE)
            {
                controlMapType = controlMapType * 90.0f;
                controlMapType = controlMapType * -1.0f;
            }
        }
        else if (device == *(int*)((byte*)control + 32))
        {
            if (primary)
            {
                controlMapType = -0.15f;
            }
            if (groupC)
            {
                controlMapType = controlMapType * -0.25f;
            }
            if (groupD)
            {
                controlMapType = controlMapType * -0.25f;
            }
            if (groupE)
            {
                controlMapType = controlMapType * 0.25f;
            }
        }
        return controlMapType;
    }

    /// <summary>
    /// The five setters store raw sensitivities at offsets 36 (Y), 40 (X), 44 (wheel), 48 (shared
    /// by gamepad and joystick) and 52. GetSensitivityMultiplier adds 1 to the first four when it
    /// reads them.
    /// </summary>
    internal static unsafe void SetMouseYSensitivity(PlayerControl* control, float value)
    {
        *(float*)((byte*)control + 36) = value;
    }

    internal static unsafe void SetMouseXSensitivity(PlayerControl* control, float value)
    {
        *(float*)((byte*)control + 40) = value;
    }

    internal static unsafe void SetWheelSensitivity(PlayerControl* control, float value)
    {
        *(float*)((byte*)control + 44) = value;
    }

    internal static unsafe void SetGamepadSensitivity(PlayerControl* control, float value)
    {
        *(float*)((byte*)control + 48) = value;
    }

    internal static unsafe void SetExtraSensitivity(PlayerControl* control, float value)
    {
        *(float*)((byte*)control + 52) = value;
    }

    /// <summary>
    /// Part codes map to flag bytes out of numeric order: 1 to 56, 0 to 57, 3 to 58 and 2 to 59.
    /// Any other part value, or a clear flag, gives false.
    /// </summary>
    internal static unsafe bool IsPartActive(PlayerControl* control, ePlayerPart part)
    {
        bool result;
        if (part == (ePlayerPart)1)
        {
            if (*((byte*)control + 56) != 0)
            {
                result = true;
                return result;
            }
        }
        else if (part == (ePlayerPart)0)
        {
            if (*((byte*)control + 57) != 0)
            {
                result = true;
                return result;
            }
        }
        else if (part == (ePlayerPart)3)
        {
            if (*((byte*)control + 58) != 0)
            {
                result = true;
                return result;
            }
        }
        else if (part == (ePlayerPart)2 && *((byte*)control + 59) != 0)
        {
            result = true;
            return result;
        }
        result = false;
        return result;
    }

    /// <summary>
    /// Each control type owns a 24-byte record at 84 + type*24 whose first int is its entry count;
    /// for type 2 that is offset 132. The type must be 0 to 35, the range of records
    /// ClearControlMaps walks.
    /// </summary>
    internal static unsafe uint GetControlMapCount(PlayerControl* control, eControlType type)
    {
        return (uint)*(int*)((byte*)control + (int)type * 24 + 84);
    }

    /// <summary>
    /// True only when one of the flags 56/57 and one of 58/59 are set and tkh then returns true.
    /// tkh is not called when the flag test fails, because &amp;&amp; short-circuits.
    /// </summary>
    internal static unsafe bool AreAllPartsActive(PlayerControl* control)
    {
        byte bret;
        if ((*((byte*)control + 56) != 0 || *((byte*)control + 57) != 0) && (*((byte*)control + 58) != 0 || *((byte*)control + 59) != 0))
        {
            bret = 1;
        }
        else
        {
            bret = 0;
        }
        byte bret_;
        if (bret != 0 && true == tkh(control))
        {
            bret_ = 1;
        }
        else
        {
            bret_ = 0;
        }
        return bret_ != 0;
    }

    /// <summary>
    /// Assign writes into the string object at offset 964, and GetDeviceName returns the first
    /// pointer-sized field of that same object as the character pointer.
    /// </summary>
    internal static unsafe void SetDeviceName(PlayerControl* control, char* deviceName)
    {
        Assign((irr.core.hb*)((byte*)control + 964), deviceName);
    }

    internal static unsafe char* GetDeviceName(PlayerControl* control)
    {
        return *(char**)((byte*)control + 964);
    }

    /// <summary>
    /// Walks all 36 records of 24 bytes from offset 84. In each record, the int at the start is the
    /// count and the pointer 8 bytes before it heads the ButtonMap* array. Each ButtonMap is
    /// deleted and its slot nulled before the count is set to 0; the array pointer itself is left
    /// in place.
    /// </summary>
    internal static unsafe void ClearControlMaps(PlayerControl* control)
    {
        byte* entry = (byte*)control + 84;
        uint index;
        var remaining = (uint)36;
        do
        {
            index = 0;
            // Testing before the do-while keeps a record with count 0 from touching slot 0.
            if (index < *(uint*)entry)
            {
                do
                {
                    ButtonMap** slot = *(ButtonMap***)(entry - 8) + index;
                    delete(*slot);
                    *slot = null;
                    index += 1;
                }
                while (index < *(uint*)entry);
            }
            *(uint*)entry = 0;
            entry = entry + 24;

            remaining = remaining - 1;
        }
        while (remaining > 0);
        return;
    }

    internal static unsafe void* Allocate(irr.core.hz* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.hz* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void DestroyDeviceMap(irr.core.ahj* map)
    {
        DeviceMapClear(map);
    }

    /// <summary>
    /// Searches a binary tree keyed by the device pointer value, taking the key as the first int at
    /// keyToFind. Each node keeps its key at +12, its left child at +0 and its right child at +4,
    /// and keys are compared as unsigned. Returns the node with an equal key, or null once a null
    /// child is reached, which includes an empty tree whose root pointer at the map's start is
    /// null.
    /// </summary>
    internal static unsafe irr.core.ahj.ahk* FindDeviceNode(irr.core.ahj* map, IInputDevice** keyToFind)
    {
        var node = *(irr.core.ahj.ahk**)map;
        var key = (uint)*(int*)keyToFind;
        while (node != null)
        {
            var nodeKey = *(uint*)((byte*)node + 12);
            if (key == nodeKey)
            {
                return node;
            }
            if (key < nodeKey)
            {
                node = *(irr.core.ahj.ahk**)node;
            }
            else
            {
                node = *(irr.core.ahj.ahk**)((byte*)node + 4);
            }
        }
        return null;
    }

    /// <summary>
    /// Node colour is the byte at +20, set to 1 here and 0 by SetNodeBlack; GetNodeParent reads the
    /// parent pointer at +8.
    /// </summary>
    internal static unsafe void SetNodeRed(irr.core.ahj.ahk* node)
    {
        *(sbyte*)((byte*)node + 20) = 1;
    }

    internal static unsafe void SetNodeBlack(irr.core.ahj.ahk* node)
    {
        *(sbyte*)((byte*)node + 20) = 0;
    }

    internal static unsafe irr.core.ahj.ahk* GetNodeParent(irr.core.ahj.ahk* node)
    {
        return *(irr.core.ahj.ahk**)((byte*)node + 8);
    }

    /// <summary>
    /// Zeroes every field from offset 0 through the byte at 40 and returns the same pointer so the
    /// call can be chained.
    /// </summary>
    internal static unsafe TouchManager.TouchInfo* InitTouchInfo(TouchManager.TouchInfo* info)
    {
        *(int*)info = 0;
        *(int*)((byte*)info + 4) = 0;
        *(int*)((byte*)info + 8) = 0;
        *(int*)((byte*)info + 12) = 0;
        *(int*)((byte*)info + 16) = 0;
        *(int*)((byte*)info + 20) = 0;
        *(int*)((byte*)info + 24) = 0;
        *(float*)((byte*)info + 28) = 0.0f;
        *(int*)((byte*)info + 32) = 0;
        *(int*)((byte*)info + 36) = 0;
        *(sbyte*)((byte*)info + 40) = 0;
        return info;
    }

    internal static unsafe TouchManager.TouchInfo* GetCurrentTouch(TouchManager* touch)
    {
        return *(TouchManager.TouchInfo**)((byte*)touch + 40);
    }

    /// <summary>
    /// Compares the uint at offset 32 of both infos. A null touchInfo is never newer, any non-null
    /// one beats a null compareInfo, and equal values are not newer. For example, 7 against 5 gives
    /// true and 5 against 5 gives false.
    /// </summary>
    internal static unsafe bool IsNewerTouch(TouchManager* touch, TouchManager.TouchInfo* touchInfo, TouchManager.TouchInfo* compareInfo)
    {
        bool result;
        if (touchInfo == null)
        {
            result = false;
        }
        else
        {
            if (compareInfo == null)
            {
                return true;
            }
            result = *(uint*)((byte*)touchInfo + 32) > *(uint*)((byte*)compareInfo + 32);
        }
        return result;
    }

    /// <summary>
    /// The touch manager gives 0.0 for every mapping, reports no buttons, and its
    /// IsTouchInputPressed is always false.
    /// </summary>
    internal static unsafe float GetTouchInputValue(TouchManager* touch, ButtonMap* buttonMap)
    {
        return 0.0f;
    }

    internal static unsafe bool IsTouchInputPressed(TouchManager* touch, ButtonMap* buttonMap)
    {
        return false;
    }

    internal static unsafe void UpdateTouchStates(TouchManager* touch)
    {
    }

    internal static unsafe int GetTouchButtonCount(TouchManager* touch)
    {
        return 0;
    }

    internal static unsafe int GetTouchDeviceType(TouchManager* touch)
    {
        return 1;
    }

    internal static unsafe bool TouchQueryFirstFlag(TouchManager* touch)
    {
        return false;
    }

    internal static unsafe bool TouchQuerySecondFlag(TouchManager* touch)
    {
        return false;
    }

    internal static unsafe void* Allocate(irr.core.ahd* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.ahd* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void UpdateLeapStates(LeapManager* leap)
    {
    }

    /// <summary>
    /// The Leap manager reports 13 buttons, against the 264 reported for the mouse.
    /// </summary>
    internal static unsafe int GetLeapButtonCount(LeapManager* leap)
    {
        return 13;
    }

    internal static unsafe int GetLeapDeviceType(LeapManager* leap)
    {
        return 0;
    }

    internal static unsafe bool LeapQueryFirstFlag(LeapManager* leap)
    {
        return false;
    }

    internal static unsafe bool LeapQuerySecondFlag(LeapManager* leap)
    {
        return false;
    }

    /// <summary>
    /// Same lookup as GetMouseButtonId: the map sits 4 bytes into the manager, the id 28 bytes into
    /// the entry, and -1 means the name was not found.
    /// </summary>
    internal static unsafe int GetLeapButtonId(LeapManager* leap, irr.core.et* buttonName)
    {
        LeapManager* stringc = (LeapManager*)((byte*)leap + 4);
        var buttonEntry = ButtonNameMapFind((irr.core.sq*)stringc, buttonName);
        int result;
        if (buttonEntry != null)
        {
            result = *(int*)((byte*)buttonEntry + 28);
        }
        else
        {
            result = -1;
        }
        return result;
    }

    /// <summary>
    /// Passes the address of tmy to _atexit_m so it is called at process exit.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        _atexit_m((delegate*<void>)(&tmy));
    }

    internal static unsafe void* Allocate(irr.core.ahn* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.ahn* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Runs the AttributeDefinition destructor on the value stored 8 bytes into the node; the
    /// node's own memory is not released here.
    /// </summary>
    internal static unsafe void DestroyAttributeListNode(irr.core.ahm.SKListNode* node)
    {
        AttributeDefinitionDestruct((AttributeDefinition*)((byte*)node + 8));
    }

    internal static unsafe void RegisterGridSceneNode(irr.scene.CGridSceneNode* grid)
    {
        SceneNodeOnRegisterSceneNode((irr.scene.ISceneNode*)grid);
    }

    /// <summary>
    /// Returns pointers into the grid node itself, not copies: the bounding box at 572 and the
    /// material at 316.
    /// </summary>
    internal static unsafe irr.core.gs* GetGridBoundingBox(irr.scene.CGridSceneNode* grid)
    {
        return (irr.core.gs*)((byte*)grid + 572);
    }

    internal static unsafe irr.video.SMaterial* GetGridMaterial(irr.scene.CGridSceneNode* grid, uint i)
    {
        return (irr.video.SMaterial*)((byte*)grid + 316);
    }

    /// <summary>
    /// The uint overloads treat a 32-bit value as an address. The object overloads unbox it, so the
    /// argument must be a boxed uint or the cast throws InvalidCastException.
    /// </summary>
    internal static unsafe irr.scene.ISceneNode* ToSceneNode(uint pointerAddress)
    {
        return (irr.scene.ISceneNode*)pointerAddress;
    }

    internal static unsafe irr.scene.ISceneNode* ToSceneNode(object pointerAddress)
    {
        return (irr.scene.ISceneNode*)(uint)pointerAddress;
    }

    internal static unsafe irr.gui.IGUIElement* ToGUIElement(uint pointerAddress)
    {
        return (irr.gui.IGUIElement*)pointerAddress;
    }

    internal static unsafe irr.gui.IGUIElement* ToGUIElement(object pointerAddress)
    {
        return (irr.gui.IGUIElement*)(uint)pointerAddress;
    }

    internal static void OnSearchRefresh(object sender, EventArgs e)
    {
        OEditor.RefreshSceneSearch();
    }

    /// <summary>
    /// Acts only when a node is selected, passing the slider's Value as a uint grid material index
    /// for that node.
    /// </summary>
    internal static unsafe void OnMaterialSliderChange(object sender, EventArgs e)
    {
        if (OEditor.GetSelectedNode() != null)
        {
            OEditor.SetMaterialGrid(OEditor.GetSelectedNode(), (uint)OEditor.Editor.SceneMaterials.materialSlider.Value);
        }
    }

    /// <summary>
    /// Copies nine consecutive floats, in three groups of three, from source to target and returns
    /// target for chaining.
    /// </summary>
    internal static unsafe irr.core.aai* CopyBox(irr.core.aai* target, irr.core.aai* source)
    {
        *(float*)target = *(float*)source;
        *(float*)((byte*)target + 4) = *(float*)((byte*)source + 4);
        *(float*)((byte*)target + 8) = *(float*)((byte*)source + 8);
        *(float*)((byte*)target + 12) = *(float*)((byte*)source + 12);
        *(float*)((byte*)target + 12 + 4) = *(float*)((byte*)source + 12 + 4);
        *(float*)((byte*)target + 12 + 8) = *(float*)((byte*)source + 12 + 8);
        *(float*)((byte*)target + 24) = *(float*)((byte*)source + 24);
        *(float*)((byte*)target + 24 + 4) = *(float*)((byte*)source + 24 + 4);
        *(float*)((byte*)target + 24 + 8) = *(float*)((byte*)source + 24 + 8);
        return target;
    }

    /// <summary>
    /// Runs only in context 0. StartMultipleAction and EndMultipleAction wrap every DeleteNode call
    /// so the undo system groups them, and both run even when nothing is selected. The selection
    /// count is re-read on each pass. Each tree node's Tag must be a Node whose own Tag unboxes to
    /// the uint passed to DeleteNode.
    /// </summary>
    internal static unsafe void OnDeleteSelectedNode(object sender, EventArgs e)
    {
        if (OEditor.GetActiveContext().Context == (OctoEditor.eContext)0)
        {
            OEditor.Editor.ActiveContext.UndoSystem.ActionManager.StartMultipleAction();
            var index = 0;
            if (0 < OSceneTree.GetSceneTree().SelectedNodes.Count)
            {
                do
                {
                    OEditor.DeleteNode((uint)((Node)OSceneTree.GetSceneTree().SelectedNodes[index].Tag).Tag);
                    index = index + 1;
                }
                while (index < OSceneTree.GetSceneTree().SelectedNodes.Count);
            }
            OEditor.Editor.ActiveContext.UndoSystem.ActionManager.EndMultipleAction();
        }
    }

    internal static void OnAnimatorListBoxChange(object sender, EventArgs e)
    {
        OEditor.SetAnimatorPropertyGridIndex(((ListBox)sender).SelectedIndex);
    }

    /// <summary>
    /// Reads the index before removal, removes that animator from the selected node and rebuilds
    /// the list box. It then reselects the same index if it still exists, else the one before it.
    /// For example, removing index 2 of three leaves two items; 2 is not below 2, so index 1 is
    /// selected. An empty list instead clears propAnimator and refreshes the property grid.
    /// </summary>
    internal static unsafe void OnAnimatorRemoveSelected(object sender, EventArgs e)
    {
        var listBox = OEditor.Editor.SceneAnimators.animatorListBox;
        var selectedIndex = listBox.SelectedIndex;
        OEditor.SetAnimatorPropertyGridIndex(listBox.SelectedIndex);
        OEditor.RemoveAnimator((uint)OEditor.GetSelectedNode(), selectedIndex);
        OEditor.SetAnimatorListBox(OEditor.GetSelectedNode());
        if (OEditor.Editor.SceneAnimators.animatorListBox.Items.Count > 0)
        {
            if (OEditor.Editor.SceneAnimators.animatorListBox.Items.Count > selectedIndex)
            {
                OEditor.Editor.SceneAnimators.animatorListBox.SelectedIndex = selectedIndex;
                return;
            }
            OEditor.Editor.SceneAnimators.animatorListBox.SelectedIndex = selectedIndex - 1;
            return;
        }
        OEditor.Editor.ActiveContext.propAnimator.Clear();
        OEditor.Editor.SceneAnimators.animatorPropertyGrid.Refresh();
    }

    internal static void OnCreateAnimatorAction(object sender, EventArgs e)
    {
        var createAnimatorAction = (OctoEditor.CreateAnimatorAction)sender;
    }

    /// <summary>
    /// Actions on the root node are ignored. A non-undo action deletes the whole node, while an
    /// undo action removes the animator at its Index, but only while the active context is a level.
    /// </summary>
    internal static unsafe void OnDeleteAnimatorAction(object sender, EventArgs e)
    {
        var deleteAnimatorAction = (OctoEditor.DeleteAnimatorAction)sender;
        if (deleteAnimatorAction.SceneNode == (uint)OEditor.GetRootSceneNode())
        {
            return;
        }
        if (!deleteAnimatorAction.IsUndoAction)
        {
            OEditor.DeleteNode(deleteAnimatorAction.SceneNode);
            return;
        }
        if (!OEditor.GetActiveContext().IsLevel())
        {
            return;
        }
        OEditor.RemoveAnimator(deleteAnimatorAction.SceneNode, deleteAnimatorAction.Index);
        return;
    }

    /// <summary>
    /// The wait cursor covers only the dialog's construction and is reset before the dialog is
    /// shown. The filter follows the context: .irr for levels, .xml otherwise.
    /// </summary>
    internal static void OnLevelSaveAs(object sender, EventArgs e)
    {
        Cursor.Current = Cursors.WaitCursor;
        var saveFileDialog = new SaveFileDialog();
        Cursor.Current = Cursors.Default;
        saveFileDialog.InitialDirectory = OEditor.Editor.GetStartupPath() + "Content\\Workshop\\";
        saveFileDialog.RestoreDirectory = false;
        if (OEditor.GetActiveContext().IsLevel())
        {
            saveFileDialog.Filter = "Level Files|*.irr";
        }
        else
        {
            saveFileDialog.Filter = "GUI Files|*.xml";
        }
        // Cancelling or an empty name leaves the context untouched. Otherwise the stripped path
        // becomes a recent file and the context name, and OnLevelSave then does the saving with
        // the same sender and arguments.
        if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
        {
            var text = OEditor.Editor.UserSettings.StripFullPath(saveFileDialog.FileName);
            OEditor.Editor.UserSettings.AddRecentFile(text);
            OEditor.GetActiveContext().ContextName = text;
            OnLevelSave(sender, e);
        }
    }

    /// <summary>
    /// Only raises GotoEditModeChange; this handler performs no mode switch itself.
    /// </summary>
    internal static void OnPlay(object sender, EventArgs e)
    {
        OEditor.GotoEditModeChange = true;
    }

    internal static unsafe void SerializeNodeData(EditorDataSerializer* serializer, irr.scene.ISceneNode* node)
    {
    }

    /// <summary>
    /// CollapseAll also collapses the root, so the root's path is looked up through the model and
    /// that node is expanded again, leaving the top level visible before the refresh.
    /// </summary>
    internal static void OnCollapseTree(object sender, EventArgs e)
    {
        OSceneTree.GetSceneTree().CollapseAll();
        var path = OEditor.Editor.SceneTreeAdv.GetModel().GetPath(OSceneTree.GetRootTreeViewNode());
        OSceneTree.GetSceneTree().FindNode(path).Expand();
        OSceneTree.GetSceneTree().Refresh();
    }

    /// <summary>
    /// The sender's Tag tells which menu the item came from. For the open-tab menu the save check
    /// is skipped. Otherwise CheckLevelSave runs, and a true result stops the load.
    /// </summary>
    internal static void OnLoadRecentLevel(object sender, EventArgs e)
    {
        var text = (ToolStripItem)sender;
        if (text.Tag == (object)OEditor.Editor.openTabMenuItem || !OEditor.CheckLevelSave())
        {
            // The path is loaded only when SwitchContext returns null, with true passed for the
            // open-tab menu and false for any other item.
            if ((object)OEditor.Editor.SwitchContext(text.Text) == null)
            {
                if (text.Tag == (object)OEditor.Editor.openTabMenuItem)
                {
                    OEditor.LoadContextPath(text.Text, true);
                    return;
                }
                OEditor.LoadContextPath(text.Text, false);
            }
        }
    }
}
