/*
 * Maps zero-terminated type-name strings to scene node types and gives raw, offset-based access to
 * fields inside ParticleObject and PhysicsObject memory. It also sets default values in
 * PhysObjRespawn and PhysObjectSuspicion, and has small helpers for vectors, planes and
 * transforms. Most accessors read or write at a fixed byte offset from the object pointer. Some
 * first read a 32-bit value stored in the object, treat it as a pointer and add a further offset,
 * so the result points into a second object. Those offsets must match the object layouts exactly.
 * The only ordering rule here is in rrw, which runs rrx, then rry, then the embedded callback.
 */
using cpgf;
using cpgf.callback_internal;
using irr.core;
using irr.scene;
using physx;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// Tests the name against each known type-name constant in turn and returns the node type of
	/// the first one that NameEquals accepts. A name that matches none of them returns
	/// ESNT_UNKNOWN. Matching is exact byte equality, so a difference in case or any extra
	/// character also gives ESNT_UNKNOWN.
	/// </summary>
	internal unsafe static ESCENE_NODE_TYPE ObjectFactoryGetTypeFromName(ObjectFactory* factory, sbyte* name)
	{
		if (Module1.NameEquals(name, LightObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_LIGHT;
		}
		if (Module1.NameEquals(name, SubLevelObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_SUB_LEVEL;
		}
		if (Module1.NameEquals(name, InstancedObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_INSTANCED;
		}
		if (Module1.NameEquals(name, JointObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_JOINT;
		}
		if (Module1.NameEquals(name, MarkerObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_MARKER;
		}
		if (Module1.NameEquals(name, SplineObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_SPLINE;
		}
		if (Module1.NameEquals(name, DataBindingObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_DATA_BINDING;
		}
		if (Module1.NameEquals(name, VariableObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_VARIABLE;
		}
		if (Module1.NameEquals(name, LevelInfoTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_LEVEL_INFO;
		}
		if (Module1.NameEquals(name, CheckpointObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CHECKPOINT;
		}
		if (Module1.NameEquals(name, ObjectiveTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_OBJECTIVE;
		}
		if (Module1.NameEquals(name, ForceVolumeObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_FORCE_VOLUME;
		}
		if (Module1.NameEquals(name, PhysicsObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_PHYSICS;
		}
		if (Module1.NameEquals(name, PlayerObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_PLAYER;
		}
		if (Module1.NameEquals(name, AdvancedPhysicsObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_ADVANCED_PHYSICS;
		}
		if (Module1.NameEquals(name, TieObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_TIE;
		}
		if (Module1.NameEquals(name, TriggerObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_TRIGGER;
		}
		if (Module1.NameEquals(name, TriggerEventObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_TRIGGER_EVENT;
		}
		if (Module1.NameEquals(name, ConditionalTriggerObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CONDITIONAL_TRIGGER;
		}
		if (Module1.NameEquals(name, BillboardObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_BILLBOARD;
		}
		if (Module1.NameEquals(name, ParticleObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_PARTICLE;
		}
		if (Module1.NameEquals(name, SoundObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_SOUND;
		}
		if (Module1.NameEquals(name, CutsceneObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CUTSCENE;
		}
		if (Module1.NameEquals(name, CameraVolumeObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CAMERA_VOLUME;
		}
		if (Module1.NameEquals(name, CameraObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CAMERA;
		}
		if (Module1.NameEquals(name, CameraPathObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CAMERA_PATH;
		}
		if (Module1.NameEquals(name, CameraSplineObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CAMERA_SPLINE;
		}
		if (Module1.NameEquals(name, CharacterObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CHARACTER;
		}
		if (Module1.NameEquals(name, WaypointObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_WAYPOINT;
		}
		if (Module1.NameEquals(name, TextObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_TEXT;
		}
		if (Module1.NameEquals(name, WaterObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_WATER;
		}
		if (Module1.NameEquals(name, ConfigOctoMovementObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_CONFIG_OCTO_MOVEMENT;
		}
		if (Module1.NameEquals(name, VolumeLightObjectTypeName))
		{
			return ESCENE_NODE_TYPE.ESNT_VOLUME_LIGHT;
		}
		return ESCENE_NODE_TYPE.ESNT_UNKNOWN;
	}

	/// <summary>
	/// Steps through both strings while their bytes are equal and returns true only on reaching a
	/// shared zero terminator. If one string is a prefix of the other, its terminator differs from
	/// the other's next byte, so the result is false. For example, "Light" against "LightX" stops
	/// at index 5 (0 versus 'X') and returns false. Both pointers must reference zero-terminated
	/// strings.
	/// </summary>
	private unsafe static bool NameEquals(sbyte* name, sbyte* typeName)
	{
		while (*name == *typeName)
		{
			if (*name == 0)
			{
				return true;
			}
			name++;
			typeName++;
		}
		return false;
	}

	internal unsafe static void rni(ParticleObject* self)
	{
	}

	/// <summary>
	/// Adds 252 to the object's own address with no dereference, so the box lives inside the
	/// ParticleObject and stays valid only as long as that object does.
	/// </summary>
	internal unsafe static gs* ParticleObjectGetBoundingBox(ParticleObject* self)
	{
		return (gs*)((byte*)self + 252L);
	}

	internal unsafe static ESCENE_NODE_TYPE ParticleObjectGetObjectType(ParticleObject* self)
	{
		return (ESCENE_NODE_TYPE)PARTICLE_OBJECT_ID;
	}

	internal unsafe static IParticleSystemSceneNode* ParticleObjectGetParticleSystem(ParticleObject* self)
	{
		// Reads the 32-bit value stored at offset 292 and returns it as the particle system
		// pointer without checking it, so a stored zero comes back as null.
		return (IParticleSystemSceneNode*)(*(int*)((byte*)self + 292L));
	}

	/// <summary>
	/// True when the two vectors differ by more than the 1e-06 tolerance used by Vector3Equals, not on exact
	/// inequality.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Vector3NotEquals(vector3df* vector, vector3df* other)
	{
		return !Module1.Vector3Equals(vector, other, 1E-06f);
	}

	internal unsafe static void Destruct(eq* callback)
	{
		// Forwards entirely to rut, passing the same pointer typed as ey.
		Module1.rut(((ey*)callback));
	}

	/// <summary>
	/// Zeroes the vectors of three floats at 0, 12, 24, 36, 52 and 64, the byte at 48 and the other
	/// int and float slots. The only nonzero defaults are -100 at 80 and 10 at both 88 and 104. It
	/// returns the same pointer so the call can be chained.
	/// </summary>
	internal unsafe static PhysObjRespawn* Construct(PhysObjRespawn* respawn)
	{
		*(float*)respawn = *(float*)((byte*)respawn + 4L) = *(float*)((byte*)respawn + 8L) = 0f;
		*(float*)((byte*)respawn + 12L) = 0f;
		*(float*)((byte*)respawn + 12 + 4) = 0f;
		*(float*)((byte*)respawn + 12 + 8) = 0f;
		*(float*)((byte*)respawn + 24L) = 0f;
		*(float*)((byte*)respawn + 24 + 4) = 0f;
		*(float*)((byte*)respawn + 24 + 8) = 0f;
		*(float*)((byte*)respawn + 36L) = 0f;
		*(float*)((byte*)respawn + 36 + 4) = 0f;
		*(float*)((byte*)respawn + 36 + 8) = 0f;
		*(sbyte*)((byte*)respawn + 48L) = 0;
		*(float*)((byte*)respawn + 52L) = 0f;
		*(float*)((byte*)respawn + 52 + 4) = 0f;
		*(float*)((byte*)respawn + 52 + 8) = 0f;
		*(float*)((byte*)respawn + 64L) = 0f;
		*(float*)((byte*)respawn + 64 + 4) = 0f;
		*(float*)((byte*)respawn + 64 + 8) = 0f;
		*(int*)((byte*)respawn + 76L) = 0;
		*(float*)((byte*)respawn + 80L) = -100f;
		*(int*)((byte*)respawn + 84L) = 0;
		*(float*)((byte*)respawn + 88L) = 10f;
		*(int*)((byte*)respawn + 92L) = 0;
		*(sbyte*)((byte*)respawn + 96L) = 0;
		*(int*)((byte*)respawn + 100L) = 0;
		*(float*)((byte*)respawn + 104L) = 10f;
		*(int*)((byte*)respawn + 108L) = 0;
		*(float*)((byte*)respawn + 112L) = *(float*)((byte*)respawn + 116L) = 0f;
		*(int*)((byte*)respawn + 120L) = 0;
		*(float*)((byte*)respawn + 124L) = *(float*)((byte*)respawn + 128L) = 0f;
		return respawn;
	}

	internal unsafe static void AnimationCallbackOnAnimationEnd(AnimationCallback* callback, IAnimatedMeshSceneNode* node)
	{
		// Looks up the PhysicsObject of type PHYSICS_OBJECT_ID through FindFirstParentOfType. When
		// no such object is found, the end of the animation is ignored; otherwise rtc runs on that
		// object.
		PhysicsObject* ptr = (PhysicsObject*)Module1.FindFirstParentOfType((ISceneNode*)node, PHYSICS_OBJECT_ID);
		bool flag = ptr != null;
		if (flag)
		{
			Module1.rtc(ptr);
		}
	}

	internal unsafe static gs* PhysicsObjectGetBoundingBox(PhysicsObject* self)
	{
		// Reads the pointer stored at offset 328 (the same value rul returns) and adds 80, so the
		// box lives inside the object that pointer references. A stored zero yields address 80,
		// not null.
		return (gs*)(*(int*)((byte*)self + 328L) + 80);
	}

	internal unsafe static ESCENE_NODE_TYPE PhysicsObjectGetObjectType(PhysicsObject* self)
	{
		return (ESCENE_NODE_TYPE)PHYSICS_OBJECT_ID;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhysicsObjectSupportsAnimator(PhysicsObject* self, int animType)
	{
		// Accepts only the nine animator types listed here, including the raw values 3 and 0, and
		// returns false for any other type.
		return animType == ESNAT_MOVE_SPLINE || animType == ESNAT_MOVE_STRAIGHT || animType == 3 || animType == 0 || animType == ESNAT_ROTATION2 || animType == ESNAT_FLY_CIRCLE2 || animType == ESNAT_ANIMATE_SPLINE || animType == ESNAT_ATTACH_TO_MESH_BONE || animType == ESNAT_CONTROL_MESH_BONE;
	}

	/// <summary>
	/// Passes the same four arguments on to rpq when found is true and to rpr otherwise.
	/// </summary>
	internal unsafe static void rpp(PhysicsObject* self, PhysicsObject* otherObject, float overrideVelocity, float summedForce, [MarshalAs(UnmanagedType.U1)] bool found)
	{
		bool flag = found;
		if (flag)
		{
			Module1.rpq(self, otherObject, overrideVelocity, summedForce);
		}
		else
		{
			Module1.rpr(self, otherObject, overrideVelocity, summedForce);
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rqo(PhysicsObject* self)
	{
		// True only when both the byte at 352 and the byte at 244 are nonzero.
		return *(sbyte*)((byte*)self + 352L) != 0 && *(sbyte*)((byte*)self + 244L) != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rqp(PhysicsObject* self)
	{
		// True when the byte at 359 is set and the int at 344 is zero. Because rtq tests that same
		// int for nonzero, rqp being true means rtq is false.
		return *(sbyte*)((byte*)self + 359L) != 0 && *(int*)((byte*)self + 344L) == 0;
	}

	/// <summary>
	/// Copies the seven floats of a PhysX transform field by field: the four quaternion components
	/// at offsets 0 to 12, then the three position components at 16 to 24. It returns destination.
	/// </summary>
	internal unsafe static PxTransform* PxTransformCopy(PxTransform* destination, PxTransform* source)
	{
		*(float*)destination = *(float*)source;
		*(float*)((byte*)destination + 4L) = *(float*)((byte*)source + 4L);
		*(float*)((byte*)destination + 8L) = *(float*)((byte*)source + 8L);
		*(float*)((byte*)destination + 12L) = *(float*)((byte*)source + 12L);
		*(float*)((byte*)destination + 16L) = *(float*)((byte*)source + 16L);
		*(float*)((byte*)destination + 16 + 4) = *(float*)((byte*)source + 16 + 4);
		*(float*)((byte*)destination + 16 + 8) = *(float*)((byte*)source + 16 + 8);
		return destination;
	}

	internal unsafe static void NormalizePlane(PhysicsObject* self, aah* tempPlane2)
	{
		// Computes the reciprocal of the length of the normal (the first three floats) and scales
		// all four floats by it, including the distance, so the plane stays the same plane. For
		// example, (0, 3, 4, 10) has length 5 and becomes (0, 0.6, 0.8, 2). A zero-length normal
		// makes the factor infinite, so the results become NaN or infinity.
		float num = (float)(1.0 / (float)Math.Sqrt((double)(float)((double)(*(float*)tempPlane2) * (*(float*)tempPlane2) + (double)(*(float*)((byte*)tempPlane2 + 4L)) * (*(float*)((byte*)tempPlane2 + 4L)) + (double)(*(float*)((byte*)tempPlane2 + 8L)) * (*(float*)((byte*)tempPlane2 + 8L)))));
		*(float*)tempPlane2 = (float)((double)(*(float*)tempPlane2) * (double)num);
		*(float*)((byte*)tempPlane2 + 4L) = (float)((double)num * (double)(*(float*)((byte*)tempPlane2 + 4L)));
		*(float*)((byte*)tempPlane2 + 8L) = (float)((double)(*(float*)((byte*)tempPlane2 + 8L)) * (double)num);
		*(float*)((byte*)tempPlane2 + 12L) = (float)((double)num * (double)(*(float*)((byte*)tempPlane2 + 12L)));
	}

	/// <summary>
	/// Sets 3 at offsets 8 and 72, 1 at 56, the int 2 at 16 and -1 in the int slots at 20, 28, 40,
	/// 64, 80 and 88. Every other field, including the two bytes at 48 and 49, is set to zero. It
	/// returns the same pointer.
	/// </summary>
	internal unsafe static PhysObjectSuspicion* Construct(PhysObjectSuspicion* suspicion)
	{
		*(float*)suspicion = 0f;
		*(float*)((byte*)suspicion + 4L) = 0f;
		*(float*)((byte*)suspicion + 8L) = 3f;
		*(float*)((byte*)suspicion + 12L) = 0f;
		*(int*)((byte*)suspicion + 16L) = 2;
		*(int*)((byte*)suspicion + 20L) = -1;
		*(float*)((byte*)suspicion + 24L) = 0f;
		*(int*)((byte*)suspicion + 28L) = -1;
		*(float*)((byte*)suspicion + 32L) = 0f;
		*(float*)((byte*)suspicion + 36L) = 0f;
		*(int*)((byte*)suspicion + 40L) = -1;
		*(float*)((byte*)suspicion + 44L) = 0f;
		*(sbyte*)((byte*)suspicion + 48L) = 0;
		*(sbyte*)((byte*)suspicion + 49L) = 0;
		*(float*)((byte*)suspicion + 52L) = 0f;
		*(float*)((byte*)suspicion + 56L) = 1f;
		*(float*)((byte*)suspicion + 60L) = 0f;
		*(int*)((byte*)suspicion + 64L) = -1;
		*(float*)((byte*)suspicion + 68L) = 0f;
		*(float*)((byte*)suspicion + 72L) = 3f;
		*(float*)((byte*)suspicion + 76L) = 0f;
		*(int*)((byte*)suspicion + 80L) = -1;
		*(float*)((byte*)suspicion + 84L) = 0f;
		*(int*)((byte*)suspicion + 88L) = -1;
		return suspicion;
	}

	/// <summary>
	/// Runs the two update steps before handing the object to CallbackInvoke, keeping that order.
	/// </summary>
	internal unsafe static void rrw(PhysicsObject* self)
	{
		Module1.rrx(self);
		Module1.rry(self);
		// The callback is stored inside the PhysicsObject at offset 272, and the object itself is
		// passed as the dynamic node.
		Module1.CallbackInvoke((DynamicNodeCallback*)((byte*)self + 272L), (IDynamicNode*)self);
	}

	/// <summary>
	/// rsr, rst, rsv and rsx all start from the pointer stored at 312 and return addresses 16 bytes
	/// apart, at 76, 92, 108 and 124.
	/// </summary>
	internal unsafe static et* rsr(PhysicsObject* self)
	{
		return (et*)(*(int*)((byte*)self + 312L) + 76);
	}

	internal unsafe static et* rst(PhysicsObject* self)
	{
		return (et*)(*(int*)((byte*)self + 312L) + 92);
	}

	internal unsafe static et* rsv(PhysicsObject* self)
	{
		return (et*)(*(int*)((byte*)self + 312L) + 108);
	}

	internal unsafe static et* rsx(PhysicsObject* self)
	{
		return (et*)(*(int*)((byte*)self + 312L) + 124);
	}

	/// <summary>
	/// Stores the flag as a 0/1 byte at offset 378, which PhysicsObjectGetIgnoreTransform reads
	/// back.
	/// </summary>
	internal unsafe static void PhysicsObjectSetIgnoreTransform(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool ignoreTransform)
	{
		*(sbyte*)((byte*)self + 378L) = (sbyte)((!ignoreTransform) ? 0 : 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhysicsObjectGetIgnoreTransform(PhysicsObject* self)
	{
		return *(sbyte*)((byte*)self + 378L) != 0;
	}

	/// <summary>
	/// Stores the flag as a 0/1 byte at offset 355.
	/// </summary>
	internal unsafe static void PhysicsObjectSetOnTouch(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool onTouch)
	{
		*(sbyte*)((byte*)self + 355L) = (sbyte)((!onTouch) ? 0 : 1);
	}

	internal unsafe static PxUserData* PhysicsObjectGetUserData(PhysicsObject* self)
	{
		// Returns the 32-bit value at offset 308 as the user data pointer, without checking it.
		return (PxUserData*)(*(int*)((byte*)self + 308L));
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool rtq(PhysicsObject* self)
	{
		// Tests the same int at 344 that rqp requires to be zero.
		return *(int*)((byte*)self + 344L) != 0;
	}

	/// <summary>
	/// Keeps a counter of in-range notifications rather than a flag, so overlapping sources each
	/// add one and remove one. Calls must stay balanced: an extra "false" drives the count
	/// negative, and PhysicsObjectIsInRange then still reports true.
	/// </summary>
	internal unsafe static void PhysicsObjectSetInRange(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool inRange)
	{
		bool flag = inRange;
		if (flag)
		{
			*(int*)((byte*)self + 348L) = *(int*)((byte*)self + 348L) + 1;
		}
		else
		{
			*(int*)((byte*)self + 348L) = *(int*)((byte*)self + 348L) - 1;
		}
	}

	/// <summary>
	/// True for any nonzero count, including a negative one left by unbalanced calls to PhysicsObjectSetInRange.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhysicsObjectIsInRange(PhysicsObject* self)
	{
		return *(int*)((byte*)self + 348L) != 0;
	}

	/// <summary>
	/// Stores the flag as a 0/1 byte at offset 371.
	/// </summary>
	internal unsafe static void PhysicsObjectSetRimShading(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool rimShading)
	{
		*(sbyte*)((byte*)self + 371L) = (sbyte)((!rimShading) ? 0 : 1);
	}

	/// <summary>
	/// Every call sets the byte at 381 to 1 whatever the value of blocks, so that byte stays set
	/// after any call. Only the byte at 382 carries the requested value.
	/// </summary>
	internal unsafe static void PhysicsObjectSetBlocking(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool blocks)
	{
		*(sbyte*)((byte*)self + 381L) = 1;
		*(sbyte*)((byte*)self + 382L) = (sbyte)((!blocks) ? 0 : 1);
	}

	internal unsafe static et* rul(PhysicsObject* self)
	{
		// Returns the stored pointer at 328 itself; PhysicsObjectGetBoundingBox adds 80 to this
		// same value.
		return (et*)(*(int*)((byte*)self + 328L));
	}

	/// <summary>
	/// Scales the incoming score by the factor stored at 340. A scaled value below 1e8 is averaged
	/// evenly with the previous score at 336. For example, factor 2 and score 10 give 20, and with
	/// a previous score of 40 the stored result is 30. A scaled value of 1e8 or more, or NaN (which
	/// fails the comparison), replaces the stored score directly.
	/// </summary>
	internal unsafe static void PhysicsObjectUpdateScore(PhysicsObject* self, float score)
	{
		score = (float)((double)(*(float*)((byte*)self + 340L)) * (double)score);
		bool flag = score < 100000000f;
		if (flag)
		{
			score = (float)((*(float*)((byte*)self + 336L)) * 0.5 + score * 0.5);
		}
		*(float*)((byte*)self + 336L) = score;
	}

	/// <summary>
	/// Stores the flag as a 0/1 byte at offset 363, which PhysicsObjectIsOutlier reads back.
	/// </summary>
	internal unsafe static void PhysicsObjectSetOutlier(PhysicsObject* self, [MarshalAs(UnmanagedType.U1)] bool outlier)
	{
		*(sbyte*)((byte*)self + 363L) = (sbyte)((!outlier) ? 0 : 1);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool PhysicsObjectIsOutlier(PhysicsObject* self)
	{
		return *(sbyte*)((byte*)self + 363L) != 0;
	}

	/// <summary>
	/// Adds both components of other into vector in place and returns vector for chaining. Passing
	/// the same pointer twice doubles the vector.
	/// </summary>
	internal unsafe static eb* Vector2AddAssign(eb* vector, eb* other)
	{
		*(float*)vector = (*(float*)other) + (*(float*)vector);
		*(float*)((byte*)vector + 4L) = (*(float*)((byte*)other + 4L)) + (*(float*)((byte*)vector + 4L));
		return vector;
	}

	/// <summary>
	/// Subtracts both components of other from vector in place and returns vector. Passing the same
	/// pointer twice sets the vector to zero.
	/// </summary>
	internal unsafe static eb* Vector2SubtractAssign(eb* vector, eb* other)
	{
		*(float*)vector -= *(float*)other;
		*(float*)((byte*)vector + 4L) -= *(float*)((byte*)other + 4L);
		return vector;
	}
}
