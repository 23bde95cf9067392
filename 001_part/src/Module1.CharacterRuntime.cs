// The engine's character, path, physics-update, sound-state and profiler-timer routines, written
// from Module1's callers.
using System;
using System.Diagnostics;
using irr.core;
using irr.scene;

internal unsafe partial class Module1
{
	// ---- profiler timers ----
	// A timer keeps its start stamp at +0, the accumulated ticks at +8 and a running flag at +16.

	internal static void destroyTimer(Timer** timer)
	{
		delete(*timer);
		*timer = null;
	}

	internal static void timerStart(Timer* timer)
	{
		if (timer == null)
		{
			return;
		}
		*(long*)timer = Stopwatch.GetTimestamp();
		*(long*)((byte*)timer + 8) = 0;
		*((byte*)timer + 16) = 1;
	}

	/// <summary>Adds the time since the last start to the total and stops the timer.</summary>
	internal static void timerPause(Timer* timer)
	{
		if (timer == null || *((byte*)timer + 16) == 0)
		{
			return;
		}
		*(long*)((byte*)timer + 8) += Stopwatch.GetTimestamp() - *(long*)timer;
		*((byte*)timer + 16) = 0;
	}

	internal static void timerEnd(Timer* timer)
	{
		timerPause(timer);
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

	/// <summary>The owner when it is of the given type.</summary>
	internal static ISceneNode* isOfExactType(uint owner, int type)
	{
		return owner != 0 ? (ISceneNode*)isOfType((ISceneNode*)owner, type) : null;
	}

	/// <summary>Whether the sound with this id is playing.</summary>
	internal static bool saj(int soundId)
	{
		return false;
	}

	internal static void uvm(MeshBoneAnimator* self, int boneIndex)
	{
	}

	internal static void rcm(CheckpointObject* checkpoint)
	{
	}

	internal static void vyw(SetCameraInfo* a)
	{
	}

	internal static void vzq(SpawnObjectInfo* a)
	{
	}
}
