/*
 * Implements per-type behaviour for trigger, objective and animator scene nodes, plus
 * standard-library string and stream-buffer helpers, all working through raw unmanaged pointers.
 * Every method reads or writes fields at fixed byte offsets from self, so each offset must match
 * the native layout of the type it is given. Trigger objects hold settings that can be copied to
 * another instance, and a mode field that TriggerObjectEvaluateCondition uses to pick a check
 * before TriggerObjectUpdateHasFired runs. A pointer-keyed binary tree holds scene-node sets for
 * triggers, and the remaining methods return animator type ids, convert matrices to quaternions
 * and manage small arrays.
 */
using System;
using System.Runtime.CompilerServices;
using cpgf;
using irr.core;
using irr.scene;
using physx;
using std;

internal partial class Module1
{
	/// <summary>
	/// Zeroes two ints, then the int at offset 8, then two groups of three floats at 12 and 24, and
	/// returns self so construction can be chained.
	/// </summary>
	internal static unsafe CollisionEvent* CollisionEventConstruct(CollisionEvent* self)
	{
		*(int*)self = 0;
		*(int*)((IntPtr)self + 4) = 0;
		*(int*)((IntPtr)self + 8) = 0;
		*(float*)((IntPtr)self + 12) = 0f;
		*(float*)((IntPtr)self + 12 + 4) = 0f;
		*(float*)((IntPtr)self + 12 + 8) = 0f;
		*(float*)((IntPtr)self + 24) = 0f;
		*(float*)((IntPtr)self + 24 + 4) = 0f;
		*(float*)((IntPtr)self + 24 + 8) = 0f;
		return self;
	}
	internal unsafe static void GuidanceTriggerOnRegisterSceneNode(GuidanceTrigger* self)
	{
		// Handles the guidance trigger through the TriggerObject layout, which ends up in
		// SceneNodeOnRegisterSceneNode.
		TriggerObjectOnRegisterSceneNode((TriggerObject*)self);
	}
	internal unsafe static void GuidanceTriggerOnAnimate(GuidanceTrigger* self, uint timeMs)
	{
		TriggerObjectOnAnimate((TriggerObject*)self, timeMs);
	}
	internal unsafe static ESCENE_NODE_TYPE GuidanceTriggerGetObjectType(GuidanceTrigger* self)
	{
		// Returns the GUIDE_OBJECT_ID constant as a node type, so type checks can tell guidance
		// triggers apart from plain trigger objects.
		return (ESCENE_NODE_TYPE)GUIDE_OBJECT_ID;
	}
	internal unsafe static void ObjectiveOnRegisterSceneNode(Objective* self)
	{
		SceneNodeOnRegisterSceneNode((ISceneNode*)self);
	}
	internal unsafe static void uol(Objective* self)
	{
	}
	/// <summary>
	/// Reports zero materials.
	/// </summary>
	internal unsafe static uint ObjectiveGetMaterialCount(Objective* self)
	{
		return 0u;
	}
	internal unsafe static gs* ObjectiveGetBoundingBox(Objective* self)
	{
		// Returns the address of the box stored inside the object at offset 256, not a copy, so
		// the caller sees later changes to it.
		return (gs*)((IntPtr)self + 256);
	}
	internal unsafe static ESCENE_NODE_TYPE ObjectiveGetObjectType(Objective* self)
	{
		return (ESCENE_NODE_TYPE)OBJECTIVE_ID;
	}
	internal unsafe static bool ObjectiveIsActive(Objective* self)
	{
		// Active means the visible byte at 317 is set and the complete byte at 316 is clear. A
		// visible objective that is complete gives false, and so does a hidden one.
		return *(sbyte*)((IntPtr)self + 317) != 0 && *(sbyte*)((IntPtr)self + 316) == 0;
	}
	internal unsafe static bool ObjectiveIsComplete(Objective* self)
	{
		return *(sbyte*)((IntPtr)self + 316) != 0;
	}
	internal unsafe static int upa(Objective* self)
	{
		return *(int*)((IntPtr)self + 300);
	}
	internal unsafe static hb* upb(Objective* self)
	{
		// Returns the address of the data at offset 280, not its value.
		return (hb*)((IntPtr)self + 280);
	}
	internal unsafe static int upc(Objective* self)
	{
		return *(int*)((IntPtr)self + 308);
	}
	internal unsafe static bool ObjectiveIsVisible(Objective* self)
	{
		return *(sbyte*)((IntPtr)self + 317) != 0;
	}
	internal unsafe static bool upg(ConstantExpression* self)
	{
		return false;
	}
	internal unsafe static void upn(akm* self)
	{
		// The member at offset 96 is torn down twice, first as a stringbuf and then as its
		// stream-buffer base, in that order.
		akm* value = (akm*)((IntPtr)self + 96);
		StringbufDestruct(value);
		StreambufDestruct((ue*)value);
	}
	internal unsafe static ul* StdStringAppend(ul* self, sbyte* _Ptr)
	{
		sbyte* right = _Ptr;
		// Finds the string's length by scanning to the terminating zero. "abc" leaves right three
		// bytes past _Ptr, and an empty string leaves count at 0.
		if (*_Ptr != 0)
		{
			do
			{
				right = right + 1;
			}
			while (*right != 0);
		}
		// The pointer difference is narrowed to int before being passed on as the character count.
		int count = (int)((long)right - (long)_Ptr);
		return StdStringAppend(self, _Ptr, (uint)count);
	}
	internal unsafe static void* Allocate(ako* self, uint cnt)
	{
		// Passes cnt unchanged to @new. Deallocate releases the block with delete.
		return @new(cnt);
	}
	internal unsafe static void Deallocate(ako* self, void* ptr)
	{
		delete(ptr);
	}
	/// <summary>
	/// Moves the get position back one character. This only succeeds when a current position exists
	/// and lies past the beginning of the buffer. Otherwise it returns -1.
	/// </summary>
	internal unsafe static int StringBufPutBackFail(stringbuf* self, int _Meta)
	{
		if (StreambufGetCurrent((uf*)self) != null && (ulong)(long)StreambufGetCurrent((uf*)self) > (ulong)(long)StreambufGetBegin((uf*)self))
		{
			bool rejected = false;
			// A _Meta of -1 means "just step back". Any other value must be written into the slot
			// being stepped over.
			if (-1 != _Meta)
			{
				sbyte* ptr = StreambufGetCurrent((uf*)self) - 1;
				// When the character differs from the one already there and bit 2 of the flags at
				// offset 64 is set, the put-back is refused and the buffer is left unchanged.
				if (unchecked((sbyte)_Meta) != *ptr && (*(int*)((IntPtr)self + 64) & 2) != 0)
				{
					rejected = true;
				}
			}
			if (!rejected)
			{
				StreambufAdvanceGet((uf*)self, -1);
				if (-1 != _Meta)
				{
					*StreambufGetCurrent((uf*)self) = unchecked((sbyte)_Meta);
				}
				int result;
				// A plain step-back reports 0 rather than -1, so callers don't mistake it for
				// failure.
				if (_Meta == -1)
				{
					result = 0;
				}
				else
				{
					result = _Meta;
				}
				return result;
			}
		}
		return -1;
	}
	/// <summary>
	/// Returns the next character without consuming it, or -1 when nothing more can be read.
	/// </summary>
	internal unsafe static int StringBufUnderflow(stringbuf* self)
	{
		if (StreambufGetCurrent((uf*)self) != null)
		{
			if ((ulong)(long)StreambufGetCurrent((uf*)self) < (ulong)(long)StreambufGetEnd((uf*)self))
			{
				// The byte is widened as unsigned, giving 0 to 255, so a 0xFF character can't be
				// confused with -1.
				return (int)(byte)(*StreambufGetCurrent((uf*)self));
			}
			// When the get area is used up, it can still grow into written data. This requires bit
			// 4 of the flags at 64 to be clear and a put area to exist, with either put ahead of
			// get or the high-water mark at 60 ahead of get.
			if ((*(int*)((IntPtr)self + 64) & 4) == 0 && StreambufPutCurrent((uf*)self) != null && ((ulong)(long)StreambufPutCurrent((uf*)self) > (ulong)(long)StreambufGetCurrent((uf*)self) || !((uint)(*(int*)((IntPtr)self + 60)) <= (ulong)(long)StreambufGetCurrent((uf*)self))))
			{
				// Raises the high-water mark to the put position when put has moved past it. For
				// example, a mark of 12 with put at 15 becomes 15, and the get area is then
				// extended to end there.
				if (!((uint)(*(int*)((IntPtr)self + 60)) >= (ulong)(long)StreambufPutCurrent((uf*)self)))
				{
					*(int*)((IntPtr)self + 60) = (int)StreambufPutCurrent((uf*)self);
				}
				StreambufSetGetArea((uf*)self, StreambufGetBegin((uf*)self), StreambufGetCurrent((uf*)self), *(int*)((IntPtr)self + 60));
				return (int)(byte)(*StreambufGetCurrent((uf*)self));
			}
		}
		return -1;
	}
	/// <summary>
	/// Bit 1 of the flags at 64 marks a buffer this object allocated. Only then is the block at the
	/// get-area begin freed.
	/// </summary>
	internal unsafe static void StringBufTidy(stringbuf* self)
	{
		if ((*(int*)((IntPtr)self + 64) & 1) != 0)
		{
			if (StreambufPutCurrent((uf*)self) != null)
			{
				StreambufPutEnd((uf*)self);
			}
			else
			{
				StreambufGetEnd((uf*)self);
			}
			StreambufGetBegin((uf*)self);
			delete((void*)StreambufGetBegin((uf*)self));
		}
		// After any freeing, the get and put areas and the mark are zeroed, and bit 1 is cleared,
		// so no pointer still refers to the released block.
		StreambufSetGetArea((uf*)self, 0, 0, 0);
		StreambufSetPutArea((uf*)self, 0, 0);
		*(int*)((IntPtr)self + 60) = 0;
		*(int*)((IntPtr)self + 64) = *(int*)((IntPtr)self + 64) & -2;
	}
	/// <summary>
	/// Counts the right-hand C string's length the same way StdStringAppend does.
	/// </summary>
	internal unsafe static bool StdStringEquals(ul* _Left, sbyte* _Right)
	{
		sbyte* right = _Right;
		if (*_Right != 0)
		{
			do
			{
				right = right + 1;
			}
			while (*right != 0);
		}
		int count = (int)((long)right - (long)_Right);
		// Passes the int at offset 16 as the number of left-hand characters to compare. The result
		// is true only when StdStringCompare returns 0 for the full lengths of both sides.
		return StdStringCompare(_Left, 0u, (uint)(*(int*)((IntPtr)_Left + 16)), _Right, (uint)count) == 0;
	}
	/// <summary>
	/// Compares up to _Count bytes as unsigned values, returning -1, 0 or 1 at the first
	/// difference. A zero count returns 0. Comparing "abc" with "abd" over 3 bytes gives -1 at the
	/// third byte.
	/// </summary>
	internal unsafe static int CharTraitsCompare(sbyte* _First1, sbyte* _First2, uint _Count)
	{
		uint remaining = _Count;
		sbyte* ptr = _First2;
		int result = 0;
		if (_Count != 0)
		{
			int left = (byte)(*_First1);
			int right = (byte)(*_First2);
			// Keeping the distance between the two buffers lets the single pointer ptr walk both:
			// the left byte is read at ptr + distance.
			int distance = (int)((long)_First1 - (long)_First2);
			while (true)
			{
				if (left < right)
				{
					result = -1;
					break;
				}
				if (left > right)
				{
					result = 1;
					break;
				}
				// Stops after the last byte in the count without reading past it.
				if (remaining == 1u)
				{
					break;
				}
				remaining -= 1u;
				ptr = ptr + 1;
				left = (byte)(*(ptr + distance));
				right = (byte)(*ptr);
			}
		}
		return result;
	}
	internal unsafe static void TriggerEventObjectOnRegisterSceneNode(TriggerEventObject* self)
	{
		SceneNodeOnRegisterSceneNode((ISceneNode*)self);
	}
	/// <summary>
	/// Writes -1 into the float at offset 276.
	/// </summary>
	internal unsafe static void ure(TriggerEventObject* self)
	{
		*(float*)((IntPtr)self + 276) = -1f;
	}
	internal unsafe static void urg(TriggerEventObject* self)
	{
	}
	/// <summary>
	/// Reports zero materials.
	/// </summary>
	internal unsafe static uint TriggerEventObjectGetMaterialCount(TriggerEventObject* self)
	{
		return 0u;
	}
	internal unsafe static ESCENE_NODE_TYPE TriggerEventObjectGetObjectType(TriggerEventObject* self)
	{
		// Returns TRIGGER_EVENT_OBJECT_ID as the node type.
		return (ESCENE_NODE_TYPE)TRIGGER_EVENT_OBJECT_ID;
	}
	internal unsafe static void urp(TriggerEventObject* self)
	{
		pmc((ISceneNode*)self);
	}
	internal unsafe static void TriggerObjectOnRegisterSceneNode(TriggerObject* self)
	{
		SceneNodeOnRegisterSceneNode((ISceneNode*)self);
	}
	internal unsafe static void usa(TriggerObject* self)
	{
	}
	/// <summary>
	/// Reports zero materials.
	/// </summary>
	internal unsafe static uint TriggerObjectGetMaterialCount(TriggerObject* self)
	{
		return 0u;
	}
	/// <summary>
	/// Copies trigger settings field by field onto nb. Fields at 564, 580, 480, 512, 496, 748 and
	/// 600 go through Assign rather than a raw copy, so their contents are copied rather than their
	/// pointers shared.
	/// </summary>
	internal unsafe static void TriggerObjectCopySettingsTo(TriggerObject* self, TriggerObject* nb)
	{
		*(float*)((IntPtr)nb + 304) = *(float*)((IntPtr)self + 304);
		*(float*)((IntPtr)nb + 304 + 4) = *(float*)((IntPtr)self + 304 + 4);
		*(float*)((IntPtr)nb + 304 + 8) = *(float*)((IntPtr)self + 304 + 8);
		*(float*)((IntPtr)nb + 304 + 12) = *(float*)((IntPtr)self + 304 + 12);
		*(float*)((IntPtr)nb + 304 + 12 + 4) = *(float*)((IntPtr)self + 304 + 12 + 4);
		*(float*)((IntPtr)nb + 304 + 12 + 8) = *(float*)((IntPtr)self + 304 + 12 + 8);
		*(int*)((IntPtr)nb + 528) = *(int*)((IntPtr)self + 528);
		*(int*)((IntPtr)nb + 532) = *(int*)((IntPtr)self + 532);
		*(int*)((IntPtr)nb + 676) = *(int*)((IntPtr)self + 676);
		*(float*)((IntPtr)nb + 680) = *(float*)((IntPtr)self + 680);
		*(sbyte*)((IntPtr)nb + 695) = *(sbyte*)((IntPtr)self + 695);
		*(sbyte*)((IntPtr)nb + 696) = *(sbyte*)((IntPtr)self + 696);
		*(int*)((IntPtr)nb + 708) = *(int*)((IntPtr)self + 708);
		*(int*)((IntPtr)nb + 704) = *(int*)((IntPtr)self + 704);
		*(sbyte*)((IntPtr)nb + 703) = *(sbyte*)((IntPtr)self + 703);
		*(int*)((IntPtr)nb + 544) = *(int*)((IntPtr)self + 544);
		*(int*)((IntPtr)nb + 552) = *(int*)((IntPtr)self + 552);
		*(float*)((IntPtr)nb + 556) = *(float*)((IntPtr)self + 556);
		*(float*)((IntPtr)nb + 620) = *(float*)((IntPtr)self + 620);
		*(float*)((IntPtr)nb + 628) = *(float*)((IntPtr)self + 628);
		*(int*)((IntPtr)nb + 616) = *(int*)((IntPtr)self + 616);
		*(int*)((IntPtr)nb + 624) = *(int*)((IntPtr)self + 624);
		*(int*)((IntPtr)nb + 640) = *(int*)((IntPtr)self + 640);
		// Fields are written directly into nb. Only the Assign calls go through a separate copy
		// routine.
		Assign((et*)((IntPtr)nb + 564), (et*)((IntPtr)self + 564));
		Assign((et*)((IntPtr)nb + 580), (et*)((IntPtr)self + 580));
		*(sbyte*)((IntPtr)nb + 596) = *(sbyte*)((IntPtr)self + 596);
		*(int*)((IntPtr)nb + 632) = *(int*)((IntPtr)self + 632);
		*(int*)((IntPtr)nb + 540) = *(int*)((IntPtr)self + 540);
		*(sbyte*)((IntPtr)nb + 697) = *(sbyte*)((IntPtr)self + 697);
		*(sbyte*)((IntPtr)nb + 684) = *(sbyte*)((IntPtr)self + 684);
		*(int*)((IntPtr)nb + 676) = *(int*)((IntPtr)self + 676);
		Assign((et*)((IntPtr)nb + 480), (et*)((IntPtr)self + 480));
		Assign((et*)((IntPtr)nb + 512), (et*)((IntPtr)self + 512));
		Assign((et*)((IntPtr)nb + 496), (et*)((IntPtr)self + 496));
		*(float*)((IntPtr)nb + 668) = *(float*)((IntPtr)self + 668);
		*(sbyte*)((IntPtr)nb + 737) = *(sbyte*)((IntPtr)self + 737);
		*(int*)((IntPtr)nb + 688) = *(int*)((IntPtr)self + 688);
		*(sbyte*)((IntPtr)nb + 739) = *(sbyte*)((IntPtr)self + 739);
		*(sbyte*)((IntPtr)nb + 740) = *(sbyte*)((IntPtr)self + 740);
		*(int*)((IntPtr)nb + 768) = *(int*)((IntPtr)self + 768);
		Assign((et*)((IntPtr)nb + 748), (et*)((IntPtr)self + 748));
		*(float*)((IntPtr)nb + 772) = *(float*)((IntPtr)self + 772);
		*(float*)((IntPtr)nb + 776) = *(float*)((IntPtr)self + 776);
		*(int*)((IntPtr)nb + 644) = *(int*)((IntPtr)self + 644);
		*(float*)((IntPtr)nb + 652) = *(float*)((IntPtr)self + 652);
		*(sbyte*)((IntPtr)nb + 736) = *(sbyte*)((IntPtr)self + 736);
		*(int*)((IntPtr)nb + 732) = *(int*)((IntPtr)self + 732);
		*(sbyte*)((IntPtr)nb + 698) = *(sbyte*)((IntPtr)self + 698);
		Assign((et*)((IntPtr)nb + 600), (et*)((IntPtr)self + 600));
	}
	/// <summary>
	/// Returns TRIGGER_OBJECT_ID as the node type.
	/// </summary>
	internal unsafe static ESCENE_NODE_TYPE TriggerObjectGetObjectType(TriggerObject* self)
	{
		return (ESCENE_NODE_TYPE)TRIGGER_OBJECT_ID;
	}
	/// <summary>
	/// Only writes the byte at 699. Nothing else about the node is changed here.
	/// </summary>
	internal unsafe static void TriggerObjectSetHidden(TriggerObject* self, bool hidden)
	{
		*(bool*)((IntPtr)self + 699) = hidden;
	}
	internal unsafe static void ust(TriggerObject* self)
	{
		// The node set is cleared before usm runs.
		TriggerObjectClearNodeSet(self);
		usm(self);
	}
	/// <summary>
	/// Physics objects always pass. Player objects pass only when the body flag at 703 is 1. Other
	/// nodes are offered to TriggerObjectIsNodeInside and then to TriggerObjectAcceptsPlayer.
	/// </summary>
	internal unsafe static bool TriggerObjectAcceptsNode(TriggerObject* self, ISceneNode* node, PxActor* actor)
	{
		// isOfType returns non-null when the node matches the given id. That lets physics objects
		// pass whatever the flags are.
		if (isOfType(node, PHYSICS_OBJECT_ID) != null || (*(sbyte*)((IntPtr)self + 703) == 1 && isOfType(node, PLAYER_OBJECT_ID) != null))
		{
			return true;
		}
		// The player check is reached only when the node is not already counted as inside.
		if (!TriggerObjectIsNodeInside(self, node, actor))
		{
			return TriggerObjectAcceptsPlayer(self, node, actor);
		}
		return true;
	}
	/// <summary>
	/// Sets the mode at 528 to 2. TriggerObjectEvaluateCondition maps mode 2 to
	/// TriggerObjectCheckNodesInside.
	/// </summary>
	internal unsafe static void TriggerObjectSetBodyParts(TriggerObject* self, bool body, bool arms, bool leftLeg, bool rightLeg)
	{
		*(int*)((IntPtr)self + 528) = 2;
		*(sbyte*)((IntPtr)self + 703) = (body ? ((sbyte)1) : ((sbyte)0));
		// Arms selected stores ARM1; no arms stores BOTH.
		eSide side = ((!arms) ? eSide.BOTH : eSide.ARM1);
		*(int*)((IntPtr)self + 704) = (int)side;
		// Leg choices are encoded at 708 as follows: both legs give 3, left only gives 1, right
		// only gives 0, and neither gives 2.
		if (leftLeg)
		{
			if (rightLeg)
			{
				*(int*)((IntPtr)self + 708) = 3;
			}
			else
			{
				*(int*)((IntPtr)self + 708) = 1;
			}
		}
		else if (rightLeg)
		{
			*(int*)((IntPtr)self + 708) = 0;
		}
		else
		{
			*(int*)((IntPtr)self + 708) = 2;
		}
	}
	/// <summary>
	/// Evaluates the trigger's condition according to its mode, then updates the fired state.
	/// </summary>
	internal unsafe static void TriggerObjectEvaluateCondition(TriggerObject* self)
	{
		// Skips evaluation when already fired (693) while byte 696 is set, or while the counter at
		// 664 is still below 3. A counter of 2 always returns early.
		if ((*(sbyte*)((IntPtr)self + 693) != 0 && *(sbyte*)((IntPtr)self + 696) != 0) || *(int*)((IntPtr)self + 664) < 3)
		{
			return;
		}
		// Mode 1 fires unconditionally. Unknown modes leave the fired flag untouched, but TriggerObjectUpdateHasFired
		// still runs.
		switch (*(int*)((IntPtr)self + 528) - 1)
		{
		case 0:
			*(sbyte*)((IntPtr)self + 693) = 1;
			break;
		// Modes 2 and 3 share the node-inside check.
		case 2:
		case 1:
			TriggerObjectCheckNodesInside(self);
			break;
		case 3:
			utj(self);
			break;
		case 4:
			utk(self);
			break;
		case 5:
			utl(self);
			break;
		case 6:
			utm(self);
			break;
		case 7:
			utn(self);
			break;
		case 8:
			uto(self);
			break;
		case 9:
			utp(self);
			break;
		case 10:
			TriggerObjectCheckVariable(self);
			break;
		case 11:
			utr(self);
			break;
		case 12:
			utt(self);
			break;
		case 13:
			utu(self);
			break;
		case 14:
			utv(self);
			break;
		}
		// Runs after every mode that reaches the switch, whether or not the flag changed.
		TriggerObjectUpdateHasFired(self);
	}
	/// <summary>
	/// Compares a variable against the threshold at 556 and writes the result to the fired byte at
	/// 693. The byte is overwritten on every call, so it can return to 0.
	/// </summary>
	internal unsafe static void TriggerObjectCheckVariable(TriggerObject* self)
	{
		bool triggered = false;
		uint variable = (uint)(*(int*)((IntPtr)self + 548));
		// A variable id of 0 never triggers.
		if (variable != 0)
		{
			// The operator at 552 is 0 for greater than, 1 for less than and 2 for equal within
			// 1e-6. Any other value leaves triggered false. With a threshold of 5 and a value of
			// 6, operator 0 gives true.
			switch (*(int*)((IntPtr)self + 552))
			{
			case 0:
				triggered = GetVariableValueById(variable) > *(float*)((IntPtr)self + 556);
				break;
			case 1:
				triggered = GetVariableValueById(variable) < *(float*)((IntPtr)self + 556);
				break;
			case 2:
				triggered = FloatEquals(*(float*)((IntPtr)self + 556), GetVariableValueById(variable), 1E-06f) ? true : false;
				break;
			}
		}
		*(sbyte*)((IntPtr)self + 693) = (triggered ? ((sbyte)1) : ((sbyte)0));
	}
	/// <summary>
	/// Resets runtime state: the fired flags, the timer at 672, the set at 724 and the counter at
	/// 660. It then calls TriggerObjectResetEvaluationCounter.
	/// </summary>
	internal unsafe static void TriggerObjectReset(TriggerObject* self)
	{
		*(sbyte*)((IntPtr)self + 692) = 0;
		*(float*)((IntPtr)self + 672) = 0f;
		*(sbyte*)((IntPtr)self + 693) = 0;
		*(sbyte*)((IntPtr)self + 694) = 0;
		SceneNodeSetClear((aks*)((IntPtr)self + 724));
		*(int*)((IntPtr)self + 660) = 0;
		TriggerObjectResetEvaluationCounter(self);
	}
	/// <summary>
	/// Sets the byte at 701, then calls the overload with the trigger itself as the node.
	/// </summary>
	internal unsafe static void uub(TriggerObject* self)
	{
		*(sbyte*)((IntPtr)self + 701) = 1;
		uub(self, (ISceneNode*)self);
	}
	internal unsafe static akg* uuc(TriggerObject* self)
	{
		// Returns the block at 360 only when the byte at 739 is set and the trigger has fired. In
		// every other case it returns the block at 328.
		if (*(sbyte*)((IntPtr)self + 739) != 0 && *(sbyte*)((IntPtr)self + 693) != 0)
		{
			return (akg*)((IntPtr)self + 360);
		}
		return (akg*)((IntPtr)self + 328);
	}
	internal unsafe static void uug(TriggerObject* self)
	{
		pmc((ISceneNode*)self);
	}
	internal unsafe static bool uui(TriggerObject* self)
	{
		return *(sbyte*)((IntPtr)self + 740) != 0;
	}
	/// <summary>
	/// Pauses nest as a counter at 744. Each true adds one, and each false removes one but never
	/// goes below zero. The calls true, true, false leave 1, and an extra false at 0 leaves 0.
	/// </summary>
	internal unsafe static void TriggerObjectSetPaused(TriggerObject* self, bool paused)
	{
		if (paused)
		{
			*(int*)((IntPtr)self + 744) = *(int*)((IntPtr)self + 744) + 1;
		}
		else
		{
			int pauseCount = *(int*)((IntPtr)self + 744);
			if (pauseCount > 0)
			{
				*(int*)((IntPtr)self + 744) = pauseCount - 1;
			}
		}
	}
	internal unsafe static void* Allocate(pi* self, uint cnt)
	{
		return @new(cnt);
	}
	internal unsafe static void Deallocate(pi* self, void* ptr)
	{
		delete(ptr);
	}
	internal unsafe static void TriggerNodeMapDispose(aks* self)
	{
		// Disposing the map just empties it through SceneNodeSetClear.
		SceneNodeSetClear(self);
	}
	/// <summary>
	/// Searches a binary tree whose root pointer is at offset 0 of the map. Each node keeps its
	/// left child at 0, its right child at 4, its parent at 8, its key at 12 and a colour byte at
	/// 20.
	/// </summary>
	internal unsafe static aks.akt* TriggerNodeMapFind(aks* self, ISceneNode** keyToFind)
	{
		aks.akt* node = (aks.akt*)(*(int*)self);
		while (node != null)
		{
			// Keys are scene-node pointer values compared as unsigned ints. A smaller key goes
			// left; anything else goes right. The search returns null when the key is absent.
			uint key = (uint)(*(int*)keyToFind);
			uint nodeKey = (uint)(*(int*)((IntPtr)node + 12));
			if (key == nodeKey)
			{
				return node;
			}
			node = ((key < nodeKey) ? ((aks.akt*)(*(int*)node)) : ((aks.akt*)(*(int*)((IntPtr)node + 4))));
		}
		return null;
	}
	/// <summary>
	/// Colour byte 1 marks a red node and 0 a black one.
	/// </summary>
	internal unsafe static void TriggerNodeMapNodeSetRed(aks.akt* self)
	{
		*(sbyte*)((IntPtr)self + 20) = 1;
	}
	internal unsafe static void TriggerNodeMapNodeSetBlack(aks.akt* self)
	{
		*(sbyte*)((IntPtr)self + 20) = 0;
	}
	internal unsafe static aks.akt* TriggerNodeMapNodeGetParent(aks.akt* self)
	{
		return (aks.akt*)(*(int*)((IntPtr)self + 8));
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE MeshBoneAnimatorGetType(MeshBoneAnimator* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ATTACH_TO_MESH_BONE;
	}
	/// <summary>
	/// Stores the node pointer as a raw 32-bit value; no reference is taken here.
	/// </summary>
	internal unsafe static void MeshBoneAnimatorSetNode(MeshBoneAnimator* self, ISceneNode* node)
	{
		*(int*)((IntPtr)self + 52) = (int)node;
	}
	internal unsafe static void uvn(MeshBoneAnimator* self)
	{
		uvm(self, *(int*)((IntPtr)self + 48));
	}
	/// <summary>
	/// Allocates a 24-byte list node with its two link ints zeroed and copy-constructs the value at
	/// offset 8.
	/// </summary>
	internal unsafe static fo.GListNode* ListCreateNode(fo* self, fp* value)
	{
		fo.GListNode* ptr = (fo.GListNode*)@new(24u);
		bool constructed = false;
		fo.GListNode* result;
		try
		{
			if (ptr != null)
			{
				*(int*)ptr = 0;
				*(int*)((IntPtr)ptr + 4) = 0;
				Construct((fp*)((IntPtr)ptr + 8), value);
				result = ptr;
			}
			else
			{
				result = null;
			}
			// Reached only when Construct did not throw. On a throw, constructed stays false, the
			// finally block frees the node and the list's size at offset 4 is not increased.
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete((void*)ptr);
			}
		}
		*(int*)((IntPtr)self + 4) = *(int*)((IntPtr)self + 4) + 1;
		return result;
	}
	internal unsafe static void uvx(void* self)
	{
	}
	/// <summary>
	/// Acts as a getter and setter for the pointer at offset 4. With set true it stores o and
	/// returns null; otherwise it returns the stored pointer. uwd and uwx do the same.
	/// </summary>
	internal unsafe static void* uvy(void* self, void* o, bool set)
	{
		if (set)
		{
			*(int*)((IntPtr)self + 4) = (int)o;
			return null;
		}
		return (void*)(*(int*)((IntPtr)self + 4));
	}
	internal unsafe static void uwc(void* self)
	{
	}
	internal unsafe static void* uwd(void* self, void* o, bool set)
	{
		if (set)
		{
			*(int*)((IntPtr)self + 4) = (int)o;
			return null;
		}
		return (void*)(*(int*)((IntPtr)self + 4));
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE ControlMeshBoneAnimatorGetType(ControlMeshBoneAnimator* self)
	{
		// Returns ESNAT_CONTROL_MESH_BONE as the animator type.
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_CONTROL_MESH_BONE;
	}
	internal unsafe static void uww(void* self)
	{
	}
	internal unsafe static void* uwx(void* self, void* o, bool set)
	{
		if (set)
		{
			*(int*)((IntPtr)self + 4) = (int)o;
			return null;
		}
		return (void*)(*(int*)((IntPtr)self + 4));
	}
	internal unsafe static quaternion* QuaternionSetFromMatrix(quaternion* self, matrix4* other)
	{
		// The trace adds the diagonal elements at float indices 0, 5 and 10, plus 1. An identity
		// matrix gives 4.
		float trace = (float)((double)(*(float*)other) + (double)(*(float*)((IntPtr)other + 20)) + *(float*)((IntPtr)other + 40) + 1.0);
		float scale;
		// Uses the w-based formula only when the trace is positive and not within 1e-4 of zero.
		// For the identity, scale is 2*sqrt(4) = 4, which gives w = 1 and x = y = z = 0.
		if (trace > 0f && (!(trace + 9.9999997473787516E-05 >= 0.0) || !(trace - 9.9999997473787516E-05 <= 0.0)))
		{
			scale = (float)Math.Sqrt(trace) * 2f;
			float inverse = (float)(1.0 / (double)scale);
			*(float*)self = (float)(((double)(*(float*)((IntPtr)other + 36)) - (double)(*(float*)((IntPtr)other + 24))) * (double)inverse);
			*(float*)((IntPtr)self + 4) = (float)(((double)(*(float*)((IntPtr)other + 8)) - (double)(*(float*)((IntPtr)other + 32))) * (double)inverse);
			*(float*)((IntPtr)self + 8) = (float)(((double)(*(float*)((IntPtr)other + 16)) - (double)(*(float*)((IntPtr)other + 4))) * (double)inverse);
			*(float*)((IntPtr)self + 12) = scale * 0.25f;
		}
		else if ((double)(*(float*)other) > (double)(*(float*)((IntPtr)other + 20)) && (double)(*(float*)other) > (double)(*(float*)((IntPtr)other + 40)))
		{
			// Element 0 dominates here, so scale equals 4x, and the other components are sums and
			// differences of off-diagonal pairs divided by it.
			scale = (float)Math.Sqrt((float)((double)(*(float*)other) + 1.0 - (double)(*(float*)((IntPtr)other + 20)) - (double)(*(float*)((IntPtr)other + 40)))) * 2f;
			float inverse = (float)(1.0 / (double)scale);
			*(float*)self = scale * 0.25f;
			*(float*)((IntPtr)self + 4) = (float)(((double)(*(float*)((IntPtr)other + 16)) + (double)(*(float*)((IntPtr)other + 4))) * (double)inverse);
			*(float*)((IntPtr)self + 8) = (float)(((double)(*(float*)((IntPtr)other + 32)) + (double)(*(float*)((IntPtr)other + 8))) * (double)inverse);
			*(float*)((IntPtr)self + 12) = (float)(((double)(*(float*)((IntPtr)other + 36)) - (double)(*(float*)((IntPtr)other + 24))) * (double)inverse);
		}
		else if ((double)(*(float*)((IntPtr)other + 20)) > (double)(*(float*)((IntPtr)other + 40)))
		{
			// Element 5 dominates here, so scale equals 4y.
			scale = (float)Math.Sqrt((float)((double)(*(float*)((IntPtr)other + 20)) + 1.0 - (double)(*(float*)other) - (double)(*(float*)((IntPtr)other + 40)))) * 2f;
			float inverse = (float)(1.0 / (double)scale);
			*(float*)self = (float)(((double)(*(float*)((IntPtr)other + 16)) + (double)(*(float*)((IntPtr)other + 4))) * (double)inverse);
			*(float*)((IntPtr)self + 4) = scale * 0.25f;
			*(float*)((IntPtr)self + 8) = (float)(((double)(*(float*)((IntPtr)other + 36)) + (double)(*(float*)((IntPtr)other + 24))) * (double)inverse);
			*(float*)((IntPtr)self + 12) = (float)(((double)(*(float*)((IntPtr)other + 8)) - (double)(*(float*)((IntPtr)other + 32))) * (double)inverse);
		}
		else
		{
			// The m22 diagonal is dominant, so scale = 4z. Its w term reads elements (1,0) and
			// (0,1) through MatrixElementAt, which is the same m[4] - m[1] difference as in the other
			// branches.
			scale = (float)Math.Sqrt((float)((double)(*(float*)((IntPtr)other + 40)) + 1.0 - (double)(*(float*)other) - (double)(*(float*)((IntPtr)other + 20)))) * 2f;
			float inverse = (float)(1.0 / (double)scale);
			*(float*)self = (float)(((double)(*(float*)((IntPtr)other + 32)) + (double)(*(float*)((IntPtr)other + 8))) * (double)inverse);
			*(float*)((IntPtr)self + 4) = (float)(((double)(*(float*)((IntPtr)other + 36)) + (double)(*(float*)((IntPtr)other + 24))) * (double)inverse);
			*(float*)((IntPtr)self + 8) = scale * 0.25f;
			*(float*)((IntPtr)self + 12) = (float)(((double)(*MatrixElementAt(other, 1, 0)) - (double)(*MatrixElementAt(other, 0, 1))) * (double)inverse);
		}
		// The result is passed through QuaternionNormalize before returning, so callers receive whatever QuaternionNormalize
		// yields for the computed values.
		return QuaternionNormalize(self);
	}
	internal unsafe static uint AnimatorFactoryGetCreatableTypeCount(AnimatorFactory* self)
	{
		// Reports 15 creatable types. Together with AnimatorFactoryGetCreatableType, indices 0 to
		// 14 map to types 1000 to 1014.
		return 15u;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorFactoryGetCreatableType(AnimatorFactory* self, uint idx)
	{
		// idx is not range-checked, so index 20 yields type 1020.
		return (ESCENE_NODE_ANIMATOR_TYPE)(idx + 1000);
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorFlyCircleGetType(AnimatorFlyCircle* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_FLY_CIRCLE2;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorFlyStraightGetType(AnimatorFlyStraight* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_MOVE_STRAIGHT;
	}
	internal unsafe static bool AnimatorFlyStraightHasFinished(AnimatorFlyStraight* self)
	{
		// Reads the finished byte at 104.
		return *(sbyte*)((IntPtr)self + 104) != 0;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorFollowSplineGetType(AnimatorFollowSpline* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_MOVE_SPLINE;
	}
	internal unsafe static bool AnimatorFollowSplineHasFinished(AnimatorFollowSpline* self)
	{
		// Reads the finished byte at 108.
		return *(sbyte*)((IntPtr)self + 108) != 0;
	}
	/// <summary>
	/// Wraps the index by a single size: with size 5, -1 becomes 4 and 5 becomes 0. 12 becomes 7,
	/// which is still out of range, so callers must keep idx between -size and 2*size.
	/// </summary>
	internal unsafe static int AnimatorFollowSplineClampIndex(AnimatorFollowSpline* self, int idx, int size)
	{
		if (idx < 0)
		{
			return idx + size;
		}
		return (idx >= size) ? (idx - size) : idx;
	}
	/// <summary>
	/// Removes one 12-byte element by copying each later element down one slot, then reducing the
	/// count at offset 8. With a count of 4, erasing index 1 moves 2 to 1 and 3 to 2 and leaves a
	/// count of 3.
	/// </summary>
	internal unsafe static void Vector3ArrayErase(abi* self, uint index)
	{
		uint next = (uint)((int)index + 1);
		// Erasing the last element skips the loop and only reduces the count.
		if (next < (uint)(*(int*)((IntPtr)self + 8)))
		{
			abi* dest = (abi*)((IntPtr)self + 12);
			int offset = (int)next * 12;
			do
			{
				// The data pointer at offset 0 plus offset is the source, and src - 12 is the slot
				// it moves into.
				int src = *(int*)self + offset;
				ConstructElement((vector3dfAllocator*)dest, src - 12, src);
				next++;
				offset += 12;
			}
			while (next < (uint)(*(int*)((IntPtr)self + 8)));
		}
		*(int*)((IntPtr)self + 8) = *(int*)((IntPtr)self + 8) + -1;
	}
	internal unsafe static quaternion* QuaternionArrayAt(quaternionArray* self, uint index)
	{
		// Indexes 16-byte quaternions from the data pointer at offset 0, with no bounds check.
		return (quaternion*)((int)(index * 16u) + *(int*)self);
	}
	internal unsafe static void* Allocate(ale* self, uint cnt)
	{
		return @new(cnt);
	}
	internal unsafe static void Deallocate(ale* self, void* ptr)
	{
		delete(ptr);
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorRotateTowardsGetType(AnimatorRotateTowards* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ROTATE_TOWARDS;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE AnimatorRotationGetType(AnimatorRotation* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ROTATION2;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE TextureAnimatorGetType(TextureAnimator* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ANIMATE_TEXTURE;
	}
	internal unsafe static void TextureAnimatorSetFrameRange(TextureAnimator* self, int start, int end)
	{
		// Forwards to the TextureAnimation embedded at offset 36.
		TextureAnimationSetFrameRange((TextureAnimation*)((IntPtr)self + 36), start, end);
	}
	internal unsafe static void* Vector2AllocatorAllocate(alf* self, uint cnt)
	{
		return @new(cnt);
	}
	internal unsafe static void Vector2AllocatorDeallocate(alf* self, void* ptr)
	{
		delete(ptr);
	}
	/// <summary>
	/// Copies the two floats of e into ptr when ptr is non-null. If the copy fails, constructed
	/// stays false and the finally block releases the storage.
	/// </summary>
	internal unsafe static void Vector2AllocatorConstruct(alf* self, eb* ptr, eb* e)
	{
		eb* original = ptr;
		bool constructed = false;
		try
		{
			if (ptr != null)
			{
				*(float*)ptr = *(float*)e;
				*(float*)((IntPtr)ptr + 4) = *(float*)((IntPtr)e + 4);
			}
			constructed = true;
		}
		finally
		{
			if (!constructed)
			{
				delete(original, ptr);
			}
		}
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE ColorAnimatorGetType(ColorAnimator* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ANIMATE_COLOR;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE FrameAnimatorGetType(FrameAnimator* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_ANIMATE_FRAME;
	}
	internal unsafe static ESCENE_NODE_ANIMATOR_TYPE ParentAnimatorGetType(ParentAnimator* self)
	{
		return (ESCENE_NODE_ANIMATOR_TYPE)ESNAT_PARENT_TO_OBJECT;
	}
	/// <summary>
	/// Stores the fade-in time at offset 20.
	/// </summary>
	internal unsafe static void FadeInOutAffectorSetFadeInTime(CParticleFadeInOutAffector* self, float fadeInTime)
	{
		*(float*)((IntPtr)self + 20) = fadeInTime;
	}
	/// <summary>
	/// The unsigned fade-out time is converted to float, so 250 is stored as 250.0.
	/// </summary>
	internal unsafe static void FadeInOutAffectorSetFadeOutTime(CParticleFadeInOutAffector* self, uint fadeOutTime)
	{
		*(float*)((IntPtr)self + 24) = fadeOutTime;
	}
}
