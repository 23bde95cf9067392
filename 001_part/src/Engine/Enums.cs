// The engine's own enums: only the members that Module1 names.

internal enum eControlType { }

/// <summary>
/// Values are numbered from 0 in declared order, so IN is 1, OUT is 2 and IN_OUT is 3, which equals
/// IN | OUT, though the enum has no Flags attribute.
/// </summary>
internal enum eDataBindingType
{
    DATA_BINDING_TYPE_UNKNOWN,
    DATA_BINDING_TYPE_IN,
    DATA_BINDING_TYPE_OUT,
    DATA_BINDING_TYPE_IN_OUT,
}

internal enum eDebugKeys { }

internal enum eDirection { }

internal enum eLanguageString { }

internal enum eLegSide { }

internal enum eLevelType { }

internal enum eMode { }

internal enum eObjectColor { }

internal enum eParticleBlendType { }

internal enum ePlayerPart { }

internal enum eSegment { }

internal enum eShaderQuality { }

/// <summary>
/// Both (2) and BOTH (4) are separate values, so a check against one does not match the other; ARM1
/// is 3.
/// </summary>
internal enum eSide
{
    Left,
    Right,
    Both,
    ARM1,
    BOTH,
}

internal enum eSound { }

/// <summary>
/// Values follow declaration order, from TriggerEnd_None at 0 to TriggerEnd_ForceUnlockAchievement
/// at 28, so inserting or reordering a member renumbers every member after it.
/// </summary>
internal enum eTriggerEnd
{
    TriggerEnd_None,
    TriggerEnd_SetProperty,
    TriggerEnd_ChangeAnimation,
    TriggerEnd_ChangeMaterial,
    TriggerEnd_ChangeMesh,
    TriggerEnd_ChangeState,
    TriggerEnd_PlaySound,
    TriggerEnd_ChangeMusic,
    TriggerEnd_MoveObject,
    TriggerEnd_RespawnObject,
    TriggerEnd_AddForce,
    TriggerEnd_RunTrigger,
    TriggerEnd_ResetTrigger,
    TriggerEnd_CancelTrigger,
    TriggerEnd_ChangeObjective,
    TriggerEnd_CheckpointLevel,
    TriggerEnd_AddSuspicion,
    TriggerEnd_ChangeSuspicionZone,
    TriggerEnd_ChangeVariable,
    TriggerEnd_ChangeGameAttribute,
    TriggerEnd_ToggleControls,
    TriggerEnd_OctoLimp,
    TriggerEnd_SetCamera,
    TriggerEnd_LockHUD,
    TriggerEnd_RunFakeTransition,
    TriggerEnd_Popup,
    TriggerEnd_RemovePopup,
    TriggerEnd_EndLevel,
    TriggerEnd_ForceUnlockAchievement,
}

internal enum eGamepadButton { }

internal enum eGamepadPlayer { }

internal enum eGamepadStick { }
