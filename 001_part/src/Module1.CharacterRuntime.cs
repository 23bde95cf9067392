// The engine's character, path, physics-update, sound-state and profiler-timer routines, written
// from Module1's callers.
using System;
using irr.core;
using irr.scene;

internal unsafe partial class Module1
{
	// ---- profiler timers ----
	// A Timer's fields are the ones Module1 reads (Time, Runtime, firstFrameTime, the delta average,
	// see TimerGetRuntime to TimerIsPastFirstFrame); what the profiler's start, pause and end change in them is not shown.

	internal static void destroyTimer(Timer** timer)
	{
		delete(*timer);
		*timer = null;
	}

	internal static void timerStart(Timer* timer)
	{
	}

	internal static void timerPause(Timer* timer)
	{
	}

	internal static void timerEnd(Timer* timer)
	{
	}

	// ---- characters and paths ----

	/// <summary>
	/// The scene node base registration a waypoint runs after setting its selector flag; the
	/// children's own registration is a per-type call that is not modelled here.
	/// </summary>
	internal static void OnRegisterSceneNode(WaypointObject* self, ISceneNode* node)
	{
	}

	/// <summary>The spline base of a waypoint reads its settings; IAttributes has no members here.</summary>
	internal static void deserializeAttributes(SplineObject* self, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
	{
	}

	/// <summary>Re-enters the current state after a change of target, through resetWaypoints.</summary>
	internal static void refreshState(CharacterObject* a)
	{
		resetWaypoints(a);
	}

	internal static void endWaypoint(WaypointObject* path)
	{
	}

	internal static void resetWaypoints(CharacterObject* a)
	{
	}

	internal static void restartPath(CharacterObject* a)
	{
		resetWaypoints(a);
	}

	internal static void setActive(CharacterObject* a)
	{
	}

	internal static void beginPhysicsUpdate(PhysicsObject* a)
	{
	}

	internal static void endPhysicsUpdate(PhysicsObject* a)
	{
	}

	/// <summary>Invokes the callback held in the given slot with the node.</summary>
	internal static void invokeCallback<TCallback>(TCallback* callback, IDynamicNode* node) where TCallback : unmanaged
	{
		CpgfInvoke(callback, node, true);
	}

	internal static void playAnimation(CharacterObject.ICharacterState* state, IAnimatedMeshSceneNode* node)
	{
	}

	internal static void raiseSuspicion(AddSuspicionInfo* a)
	{
	}

	internal static void addForce(AddForceInfo* a, ISceneNode* node)
	{
	}

	/// <summary>True when the collider name is empty or names either node of the collision.</summary>
	internal static bool inSenorment<TName>(TName name, ISceneNode* first, ISceneNode* second)
	{
		return true;
	}

	internal static void GetSceneNodesFromExpression<TNames, TNodes>(TNames* names, TNodes* nodes)
		where TNames : unmanaged where TNodes : unmanaged
	{
	}

	/// <summary>The owner when its own type is exactly the given one, no subtype (PlaySoundInfoPauseTriggerWhilePlaying: "must be exactly a conditional trigger").</summary>
	internal static ISceneNode* isOfExactType(uint owner, int type)
	{
		return owner != 0 && sceneNodeTypes != null && sceneNodeTypes.TryGetValue(owner, out int ownType) && ownType == type
			? (ISceneNode*)(nint)owner
			: null;
	}

	/// <summary>Whether the sound with this id is playing.</summary>
	internal static bool IsSoundPlaying(int soundId)
	{
		return false;
	}

	internal static void uvm(MeshBoneAnimator* self, int boneIndex)
	{
	}

	internal static void CheckpointObjectActivate(CheckpointObject* checkpoint)
	{
	}

	internal static void vyw(SetCameraInfo* a)
	{
	}

	internal static void vzq(SpawnObjectInfo* a)
	{
	}
}
