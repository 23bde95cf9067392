// The engine's trigger runtime: trigger conditions, trigger event records and their constructors,
// objectives and scene lookups by id, written from Module1's callers.
using System;
using irr.core;
using irr.scene;
using physx;

internal unsafe partial class Module1
{
	// ---- scene lookup ----
	// The scene graph is walked from the root of the active editor scene: ISceneNode keeps its
	// parent at +188, its children list at +192 (first list node; a list node holds next at +0
	// and the element at +8) and its id at +232.

	private static ISceneNode* SceneRootNode()
	{
		var context = OEditor.GetActiveContext();
		if (context == null)
		{
			return null;
		}
		var node = (ISceneNode*)(context.MainCamera != 0 ? context.MainCamera : context.SelectedNode);
		while (node != null && *(uint*)((byte*)node + 188) != 0)
		{
			node = (ISceneNode*)*(uint*)((byte*)node + 188);
		}
		return node;
	}

	private static ISceneNode* SceneFindById(ISceneNode* node, int id)
	{
		if (node == null)
		{
			return null;
		}
		if (*(int*)((byte*)node + 232) == id)
		{
			return node;
		}
		for (byte* link = (byte*)*(uint*)((byte*)node + 192); link != null; link = (byte*)*(uint*)link)
		{
			ISceneNode* found = SceneFindById((ISceneNode*)*(uint*)(link + 8), id);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	internal static ISceneNode* FindObjectWithId(int id)
	{
		return SceneFindById(SceneRootNode(), id);
	}

	internal static ISceneNode* FindObjectWithIdAndType(int id, int type)
	{
		ISceneNode* node = FindObjectWithId(id);
		return node != null ? (ISceneNode*)isOfType(node, type) : null;
	}

	/// <summary>The object with this id when it is of the given type (or one of its subtypes).</summary>
	internal static ISceneNode* GetObjectWithIdAndType(int id, int type)
	{
		return FindObjectWithIdAndType(id, type);
	}

	/// <summary>The value of the variable object with this id; 0 when there is none.</summary>
	internal static float GetVariableValueById(uint variableId)
	{
		var variable = (VariableObject*)FindObjectWithIdAndType((int)variableId, VARIABLE_OBJECT_ID);
		return variable != null ? VariableObjectGetValue(variable) : 0f;
	}

	// ---- trigger conditions ----

	/// <summary>Modes 2 and 3: fired while any accepted node is inside (the node set at +724, size at +728).</summary>
	internal static void TriggerObjectCheckNodesInside(TriggerObject* self)
	{
		*(sbyte*)((byte*)self + 693) = (sbyte)(*(int*)((byte*)self + 728) != 0 ? 1 : 0);
	}

	// Modes 4 to 10 and 12 to 15: the callers show only that each one evaluates its condition into
	// the fired flag at +693; what each condition tests is not shown, so the flag is left as it is.
	internal static void utj(TriggerObject* self) { }
	internal static void utk(TriggerObject* self) { }
	internal static void utl(TriggerObject* self) { }
	internal static void utm(TriggerObject* self) { }
	internal static void utn(TriggerObject* self) { }
	internal static void uto(TriggerObject* self) { }
	internal static void utp(TriggerObject* self) { }
	internal static void utr(TriggerObject* self) { }
	internal static void utt(TriggerObject* self) { }
	internal static void utu(TriggerObject* self) { }
	internal static void utv(TriggerObject* self) { }

	/// <summary>After evaluation: a fired trigger is marked as having fired (+692, cleared by TriggerObjectReset).</summary>
	internal static void TriggerObjectUpdateHasFired(TriggerObject* self)
	{
		if (*(sbyte*)((byte*)self + 693) != 0)
		{
			*(sbyte*)((byte*)self + 692) = 1;
		}
	}

	/// <summary>Called at the end of TriggerObjectReset's reset; the evaluation counter at +664 starts again.</summary>
	internal static void TriggerObjectResetEvaluationCounter(TriggerObject* self)
	{
		*(int*)((byte*)self + 664) = 0;
	}

	/// <summary>Accepts a node that is already in the trigger's node set at +724.</summary>
	internal static bool TriggerObjectIsNodeInside(TriggerObject* self, ISceneNode* node, PxActor* actor)
	{
		return TriggerNodeMapFind((aks*)((byte*)self + 724), &node) != null;
	}

	/// <summary>Last filter offered by TriggerObjectAcceptsNode: player objects pass when no body filter is set (+703 is 0).</summary>
	internal static bool TriggerObjectAcceptsPlayer(TriggerObject* self, ISceneNode* node, PxActor* actor)
	{
		return *(sbyte*)((byte*)self + 703) == 0 && isOfType(node, PLAYER_OBJECT_ID) != null;
	}

	/// <summary>The trigger's own teardown: it empties the node set at +724.</summary>
	internal static void TriggerObjectClearNodeSet(TriggerObject* self)
	{
		SceneNodeSetClear((aks*)((byte*)self + 724));
	}

	/// <summary>The scene object teardown that follows TriggerObjectClearNodeSet.</summary>
	internal static void usm(TriggerObject* self)
	{
		pmc((ISceneNode*)self);
	}

	/// <summary>
	/// The scene node base registration that uub runs after marking the trigger registered; the
	/// children's own registration is a per-type call that is not modelled here.
	/// </summary>
	internal static void uub(TriggerObject* self, ISceneNode* node)
	{
	}

	internal static void cancel(TriggerObject* self)
	{
		TriggerObjectReset(self);
	}

	/// <summary>A cancelled event object forgets its running time (+276, as ure sets it).</summary>
	internal static void cancel(TriggerEventObject* self)
	{
		ure(self);
	}

	internal static void cancel(CutsceneObject* self)
	{
	}

	// ---- trigger event records ----
	// The base record is 20 bytes: +4 the event object (TriggerEventInfoSetEventObject), +8 the owning trigger (PlaySoundInfoPauseTriggerWhilePlaying reads it),
	// +12 and +16 the record's own settings.

	/// <summary>Builds the 20-byte base record for the owning trigger.</summary>
	internal static TriggerEventInfo* TriggerEventInfoConstruct(TriggerEventInfo* self, TriggerObject* trig)
	{
		InitEventInfo(self, 20, trig);
		return self;
	}

	private static void InitEventInfo(void* self, int size, TriggerObject* trig)
	{
		for (int i = 0; i < size; i++)
		{
			((byte*)self)[i] = 0;
		}
		*(uint*)((byte*)self + 8) = (uint)trig;
	}

	/// <summary>Copies the base settings (+12, +16) of this record onto the new one.</summary>
	internal static void copyEventInfo(TriggerEventInfo* self, TriggerEventInfo* newInfo)
	{
		if (newInfo == null)
		{
			return;
		}
		*(int*)((byte*)newInfo + 12) = *(int*)((byte*)self + 12);
		*(int*)((byte*)newInfo + 16) = *(int*)((byte*)self + 16);
	}

	/// <summary>Reports the record as triggered to its event object (+4) through the base record.</summary>
	internal static void TriggerEventInfoReportTriggered(TriggerEventInfo* self, int value)
	{
		notifyTriggered(self, value);
	}

	/// <summary>Records the trigger report in the base settings slot at +12.</summary>
	internal static void notifyTriggered(TriggerEventInfo* self, int value)
	{
		*(int*)((byte*)self + 12) = value;
	}

	internal static EndLevelInfo* EndLevelInfoConstruct(EndLevelInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x54, trig); return self; }
	internal static MoveObjectInfo* MoveObjectInfoConstruct(MoveObjectInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x90, trig); return self; }
	internal static PlaySoundInfo* PlaySoundInfoConstruct(PlaySoundInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x3C, trig); return self; }
	internal static PopupScreenInfo* PopupScreenInfoConstruct(PopupScreenInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x8C, trig); return self; }
	internal static RemovePopupInfo* RemovePopupInfoConstruct(RemovePopupInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x34, trig); return self; }
	internal static SetCameraInfo* SetCameraInfoConstruct(SetCameraInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x24, trig); return self; }
	internal static SetObjectPropertyInfo* SetObjectPropertyInfoConstruct(SetObjectPropertyInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x78, trig); return self; }
	internal static SpawnObjectInfo* SpawnObjectInfoConstruct(SpawnObjectInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x68, trig); return self; }
	internal static ToggleControlsInfo* ToggleControlsInfoConstruct(ToggleControlsInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x44, trig); return self; }
	internal static ChangeAnimationInfo* ChangeAnimationInfoConstruct(ChangeAnimationInfo* self, TriggerObject* trig) { InitEventInfo(self, 0xAC, trig); return self; }
	internal static ChangeMaterialInfo* ChangeMaterialInfoConstruct(ChangeMaterialInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x40, trig); return self; }
	internal static ChangeMeshInfo* ChangeMeshInfoConstruct(ChangeMeshInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x2C, trig); return self; }
	internal static ChangeCharacterStateInfo* ChangeCharacterStateInfoConstruct(ChangeCharacterStateInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x84, trig); return self; }
	internal static ChangeMusicInfo* ChangeMusicInfoConstruct(ChangeMusicInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x44, trig); return self; }
	internal static AddForceInfo* AddForceInfoConstruct(AddForceInfo* self, TriggerObject* trig) { InitEventInfo(self, 0xFC, trig); return self; }
	internal static RunTriggerInfo* RunTriggerInfoConstruct(RunTriggerInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x18, trig); return self; }
	internal static ResetTriggerInfo* ResetTriggerInfoConstruct(ResetTriggerInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x18, trig); return self; }
	internal static CancelTriggerInfo* CancelTriggerInfoConstruct(CancelTriggerInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x18, trig); return self; }
	internal static ChangeObjectiveInfo* ChangeObjectiveInfoConstruct(ChangeObjectiveInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x1C, trig); return self; }
	internal static LevelCheckpointInfo* LevelCheckpointInfoConstruct(LevelCheckpointInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x18, trig); return self; }
	internal static AddSuspicionInfo* AddSuspicionInfoConstruct(AddSuspicionInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x44, trig); return self; }
	internal static ChangeSuspicionZone* ChangeSuspicionZoneConstruct(ChangeSuspicionZone* self, TriggerObject* trig) { InitEventInfo(self, 0x48, trig); return self; }
	internal static ChangeVariableInfo* ChangeVariableInfoConstruct(ChangeVariableInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x24, trig); return self; }
	internal static ChangeGameAttributeInfo* ChangeGameAttributeInfoConstruct(ChangeGameAttributeInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x44, trig); return self; }
	internal static OctoLimpInfo* OctoLimpInfoConstruct(OctoLimpInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x18, trig); return self; }
	internal static ChangeUIInfo* ChangeUIInfoConstruct(ChangeUIInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x34, trig); return self; }
	internal static RunFakeTransitionInfo* RunFakeTransitionInfoConstruct(RunFakeTransitionInfo* self, TriggerObject* trig) { InitEventInfo(self, 0x1C, trig); return self; }

	// The same constructors under the names used by addToTrigger.
	internal static AddForceInfo* construct(AddForceInfo* self, TriggerObject* trig) { return AddForceInfoConstruct(self, trig); }
	internal static AddSuspicionInfo* construct(AddSuspicionInfo* self, TriggerObject* trig) { return AddSuspicionInfoConstruct(self, trig); }
	internal static ChangeAnimationInfo* construct(ChangeAnimationInfo* self, TriggerObject* trig) { return ChangeAnimationInfoConstruct(self, trig); }
	internal static ChangeCharacterStateInfo* construct(ChangeCharacterStateInfo* self, TriggerObject* trig) { return ChangeCharacterStateInfoConstruct(self, trig); }
	internal static ChangeGameAttributeInfo* construct(ChangeGameAttributeInfo* self, TriggerObject* trig) { return ChangeGameAttributeInfoConstruct(self, trig); }
	internal static ChangeMaterialInfo* construct(ChangeMaterialInfo* self, TriggerObject* trig) { return ChangeMaterialInfoConstruct(self, trig); }
	internal static ChangeMeshInfo* construct(ChangeMeshInfo* self, TriggerObject* trig) { return ChangeMeshInfoConstruct(self, trig); }
	internal static ChangeMusicInfo* construct(ChangeMusicInfo* self, TriggerObject* trig) { return ChangeMusicInfoConstruct(self, trig); }
	internal static ChangeSuspicionZone* construct(ChangeSuspicionZone* self, TriggerObject* trig) { return ChangeSuspicionZoneConstruct(self, trig); }
	internal static ChangeUIInfo* construct(ChangeUIInfo* self, TriggerObject* trig) { return ChangeUIInfoConstruct(self, trig); }

	// ---- objectives ----
	// +316 is the completed flag (ObjectiveIsComplete) and +317 the visible flag (ObjectiveIsVisible); ObjectiveIsActive is visible and not done.

	internal static void setComplete(Objective* self, bool complete)
	{
		*(sbyte*)((byte*)self + 316) = (sbyte)(complete ? 1 : 0);
	}

	internal static void setVisible(Objective* self, bool visible)
	{
		*(sbyte*)((byte*)self + 317) = (sbyte)(visible ? 1 : 0);
	}

	/// <summary>A failed objective is no longer complete.</summary>
	internal static void fail(Objective* self)
	{
		setComplete(self, false);
	}
}
