internal partial class Module1
{
    /// <summary>
    /// Each component of c becomes (a - b) * d + b, computed in double and stored as float, so d =
    /// 1 yields a and d = 0 yields b. For example, a.x = 10, b.x = 2 and d = 0.25 give (8 * 0.25) +
    /// 2 = 4. Each component reads only the inputs at its own offset before writing it, so c may be
    /// the same vector as a or b. Returning c lets calls be chained.
    /// </summary>
    internal static unsafe irr.core.vector3df* Vector3Interpolate(irr.core.vector3df* c, irr.core.vector3df* a, irr.core.vector3df* b, double d)
    {
        *(float*)c = (float)(((double)(*(float*)a) - (double)(*(float*)b)) * d + (double)(*(float*)b));
        *(float*)((nint)c + 4) = (float)(((double)(*(float*)((nint)a + 4)) - (double)(*(float*)((nint)b + 4))) * d + (double)(*(float*)((nint)b + 4)));
        *(float*)((nint)c + 8) = (float)(((double)(*(float*)((nint)a + 8)) - (double)(*(float*)((nint)b + 8))) * d + (double)(*(float*)((nint)b + 8)));
        return c;
    }

    /// <summary>
    /// The paired &gt;= and &lt;= tests amount to plain equality on the ints at offsets 0 and 4.
    /// The second int is read only when the first ints match, and the method returns true only when
    /// both match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PositionEquals(irr.core.ea* a, irr.core.ea* other)
    {
        int otherX = *(int*)other;
        int thisX = *(int*)a;
        if (thisX >= otherX && thisX <= otherX)
        {
            int otherY = *(int*)((nint)other + 4);
            int thisY = *(int*)((nint)a + 4);
            if (thisY >= otherY && thisY <= otherY) return true;
        }
        return false;
    }

    internal static unsafe void* Allocate(irr.core.fa* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.fa* a, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void* PairAllocatorAllocate(irr.core.PairAllocator* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void PairAllocatorDeallocate(irr.core.PairAllocator* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Disposing the sound map only clears it. Nothing else in the map object is reset here.
    /// </summary>
    internal static unsafe void SoundMapDispose(irr.core.ajq* a)
    {
        SoundMapClear(a);
    }

    /// <summary>
    /// Walks the tree from the root pointer at offset 0 of the map. Each node keeps its left child
    /// at 0, its right child at 4 and its key at 12, and keys are compared as signed ints. For
    /// example, searching for 5 from a root keyed 8 goes left, and from a child keyed 3 goes right.
    /// An empty map, or a key that is not present, returns null.
    /// </summary>
    internal static unsafe irr.core.ajq.ajr* SoundMapFind(irr.core.ajq* a, eSound* keyToFind)
    {
        irr.core.ajq.ajr* node = (irr.core.ajq.ajr*)*(int*)a;
        if (node != null)
        {
            int key = *(int*)keyToFind;
            do
            {
                int nodeKey = *(int*)((nint)node + 12);
                if (key == nodeKey)
                    return node;
                if (key < nodeKey)
                    node = (irr.core.ajq.ajr*)*(int*)node;
                else node = (irr.core.ajq.ajr*)*(int*)((nint)node + 4);
            }
            while (node != null);
        }
        return null;
    }

    /// <summary>
    /// Searches an array of 8-byte entries whose data pointer is at offset 0 and whose count is at
    /// 8. Entries are ordered by the first int (signed) and then the second (unsigned). left and
    /// right are inclusive bounds from the caller. An empty array returns -1 at once, whatever the
    /// bounds.
    /// </summary>
    internal static unsafe int PairArrayBinarySearch(irr.core.PairArray* a, std.ajp* element, int left, int right)
    {
        if (*(int*)((nint)a + 8) == 0)
            return -1;
        int data = *(int*)a;
        int elementFirst = *(int*)element;
        uint elementSecond = (uint)(*(int*)((nint)element + 4));
        int middle;
        bool elementLess;
        bool entryLess;
        do
        {
            // + binds tighter than >>, so this is (left + right) / 2 for non-negative bounds. For
            // example, with entries (1,0), (3,5), (3,9), searching for (3,9) over 0..2 probes
            // index 1, moves left to 2, then finds a match at 2.
            middle = left + right >> 1;
            std.ajp* entry = (std.ajp*)(middle * 8 + data);
            int entryFirst = *(int*)entry;
            uint entrySecond = (uint)(*(int*)((nint)entry + 4));
            elementLess = elementFirst < entryFirst || (elementFirst == entryFirst && elementSecond < entrySecond);
            entryLess = entryFirst < elementFirst || (entryFirst == elementFirst && entrySecond < elementSecond);
            if (elementLess)
                right = middle - 1;
            else left = middle + 1;
            // Neither value is less than the other only on an exact match. The break keeps middle
            // at the matching index even though left or right has already moved.
            if (!elementLess && !entryLess)
                break;
        }
        while (left <= right);
        // If the loop ended because left passed right, the flags still hold the last, unequal
        // probe, so the method returns -1.
        if (!elementLess && !entryLess)
            return middle;
        return -1;
    }

    /// <summary>
    /// Copies the two ints of e into ptr. A null ptr is a no-op.
    /// </summary>
    internal static unsafe void PairAllocatorConstruct(irr.core.PairAllocator* a, std.ajp* ptr, std.ajp* e)
    {
        std.ajp* allocation;

        allocation = ptr;
        var constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
                return;
            }
            *(int*)ptr = *(int*)e;
            *(int*)((nint)ptr + 4) = *(int*)((nint)e + 4);
            constructed = true;
        }
        finally
        {
            // constructed stays false only if the copy throws. Only in that case is
            // delete(allocation, ptr) called.
            if (!constructed)
                delete(allocation, ptr);
        }
    }

    /// <summary>
    /// The parent pointer sits at offset 8 of a sound map node, after the two child pointers.
    /// </summary>
    internal static unsafe irr.core.ajq.ajr* SoundMapNodeGetParent(irr.core.ajq.ajr* a)
    {
        return (irr.core.ajq.ajr*)*(int*)((nint)a + 8);
    }

    /// <summary>
    /// The color byte at offset 20 is set to 1 here and to 0 by SoundMapNodeSetBlack.
    /// </summary>
    internal static unsafe void SoundMapNodeSetRed(irr.core.ajq.ajr* a)
    {
        *(sbyte*)((nint)a + 20) = 1;
    }

    internal static unsafe void SoundMapNodeSetBlack(irr.core.ajq.ajr* a)
    {
        *(sbyte*)((nint)a + 20) = 0;
    }

    /// <summary>
    /// The byte at 160 is set to 1 by LegsStartTrip and cleared by the idle branch of
    /// LegsUpdateTrip. A new trip can start only while it is zero.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LegsCanTrip(OctoLegsController* a)
    {
        return *(byte*)((nint)a + 160) == 0;
    }

    /// <summary>
    /// The method acts only when walking is being disabled and the side at offset 28 is not 2.
    /// Enabling walking changes nothing.
    /// </summary>
    internal static unsafe void LegsCanWalk(OctoLegsController* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool canWalk, eLegSide side)
    {
        if (!canWalk)
        {
            int currentSide = *(int*)((nint)a + 28);
            if (currentSide != 2)
            {
                // Side 2 always calls uab with the current side. Side 1 or 0 calls it only when it
                // matches the current side. For example, side 1 with current side 0 makes no call.
                if (side == (eLegSide)2 || (side == (eLegSide)1 && currentSide == 1))
                    uab(a, (eSide)currentSide);
                else if (side == (eLegSide)0 && currentSide == 0)
                    uab(a, (eSide)0);
            }
        }
    }

    /// <summary>
    /// The state at 136 selects the work: 1 calls uad with true, 2 calls uad with false, and any
    /// other value clears the trip flag at 160, the two pointers at 140 and 144, and the byte at
    /// 168.
    /// </summary>
    internal static unsafe void LegsUpdateTrip(OctoLegsController* a, float timestep)
    {
        float remaining;
        int state = *(int*)((nint)a + 136);
        if (state == 1)
        {
            uad(a, true);
        }
        else if (state == 2)
        {
            uad(a, false);
        }
        else
        {
            *(sbyte*)((nint)a + 160) = 0;
            *(int*)((nint)a + 144) = 0;
            *(int*)((nint)a + 140) = 0;
            *(sbyte*)((nint)a + 168) = 0;
        }
        // The countdown at 172 drops on every call, whatever the state, and nothing here reloads
        // it. Once it reaches zero, every later call adds 1 to the counter at 164 and sets 168
        // again. For example, 0.2 minus a 0.25 timestep gives -0.05, so the counter goes from 1 to
        // 2.
        remaining = (float)((double)(*(float*)((nint)a + 172)) - (double)timestep);
        *(float*)((nint)a + 172) = remaining;
        if (remaining <= 0f)
        {
            *(int*)((nint)a + 164) = *(int*)((nint)a + 164) + 1;
            *(sbyte*)((nint)a + 168) = 1;
        }
    }

    /// <summary>
    /// Does nothing while the trip flag at 160 is already set. Otherwise it records state 1, the
    /// foot and hazard pointers (stored as 32-bit ints) and the force, then arms the trip.
    /// </summary>
    internal static unsafe void LegsStartTrip(OctoLegsController* a, physx.PxRigidDynamic* tripHazard, physx.PxRigidDynamic* colFoot, physx.PxVec3* force)
    {
        float length;
        float invLength;
        double x;
        double y;
        double z;
        if (*(byte*)((nint)a + 160) == 0)
        {
            *(int*)((nint)a + 136) = 1;
            *(int*)((nint)a + 140) = (int)colFoot;
            *(int*)((nint)a + 144) = (int)tripHazard;
            *(float*)((nint)a + 148) = *(float*)force;
            *(float*)((nint)a + 148 + 4) = *(float*)((nint)force + 4);
            *(float*)((nint)a + 148 + 8) = *(float*)((nint)force + 8);
            *(float*)((nint)a + 152) = 0f;
            // Offset 152 is the same slot as 148 + 4, so the stored y component has just been
            // zeroed before this length is taken. For example, a force of (3, 7, 4) is stored as
            // (3, 0, 4), with length 5, and ends up as (0.6, 0, 0.8).
            y = *(float*)((nint)a + 148 + 4);
            x = *(float*)((nint)a + 148);
            z = *(float*)((nint)a + 148 + 8);
            // The squared length is rounded to float before the square root.
            length = (float)System.Math.Sqrt((float)(x * x + y * y + z * z));
            // A zero-length vector is left as (0, 0, 0) instead of being divided by zero.
            if (length > 0f)
            {
                invLength = (float)(1d / length);
                *(float*)((nint)a + 148) = (float)((double)(*(float*)((nint)a + 148)) * (double)invLength);
                *(float*)((nint)a + 148 + 4) = (float)((double)(*(float*)((nint)a + 148 + 4)) * (double)invLength);
                *(float*)((nint)a + 148 + 8) = (float)((double)(*(float*)((nint)a + 148 + 8)) * (double)invLength);
            }
            *(sbyte*)((nint)a + 160) = 1;
            *(int*)((nint)a + 164) = 1;
            *(float*)((nint)a + 172) = 0.2f;
            *(sbyte*)((nint)a + 168) = 1;
        }
    }

    /// <summary>
    /// Reads the same side field at 28 that LegsCanWalk tests and passes to uab.
    /// </summary>
    internal static unsafe eSide LegsGetActiveSide(OctoLegsController* a)
    {
        return (eSide)(*(int*)((nint)a + 28));
    }

    internal static unsafe float uag(OctoLegsController* a)
    {
        return *(float*)((nint)a + 92);
    }

    /// <summary>
    /// Side 1 selects the vector at offset 44. Every other side, including 0 and 2, selects the
    /// vector at 56.
    /// </summary>
    internal static unsafe irr.core.vector3df* uah(OctoLegsController* a, eSide side)
    {
        if (side == (eSide)1)
            return (irr.core.vector3df*)((nint)a + 44);
        return (irr.core.vector3df*)((nint)a + 56);
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE PxOctoArmGetObjectType(PxOctoArm* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)PLAYER_ARMS_ID;
    }

    internal static unsafe void uak(PxOctoArm* a)
    {
    }

    internal static unsafe void uan(PxOctoArm.ArmSegment* a)
    {
        ugj((PxOctoSegment*)a);
    }

    /// <summary>
    /// jcc is computed from jce at the time of the call. A later change to jce does not update jcc
    /// until this runs again.
    /// </summary>
    internal static void uao()
    {
        jcc = jce * 3f;
    }

    /// <summary>
    /// a points 252 bytes into the arm. uax receives the address 252 bytes earlier, and then ugp
    /// receives a itself as the segment container.
    /// </summary>
    internal static unsafe void uav(PxOctoArm* a)
    {
        uax((PxOctoArm*)((nint)a - 252));
        ugp((PxOctoSegmentContainer*)a);
    }

    /// <summary>
    /// True only when the byte at 341 is set, a target is present at 364 (see PxOctoArmGetTarget)
    /// and nothing is held at 368 (see PxOctoArmGetGrabbedObject).
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxOctoArmHasObjectSelectedForGrab(PxOctoArm* a)
    {
        if (*(byte*)((nint)a + 341) != 0 && *(int*)((nint)a + 364) != 0 && *(int*)((nint)a + 368) == 0)
            return true;
        return false;
    }

    internal static unsafe void PxOctoArmResetGrab(PxOctoArm* a)
    {
        // The method acts only while no shape is stored at 484 (see PxOctoArmSetShape). With a
        // shape set, the grab bytes and the stretch stay unchanged.
        if (*(int*)((nint)a + 484) == 0)
        {
            *(sbyte*)((nint)a + 341) = 0;
            *(sbyte*)((nint)a + 342) = 0;
            ArmSetStretch(a, (PxOctoArm.eStretch)1);
        }
    }

    /// <summary>
    /// The shape pointer is stored as a 32-bit int. PxOctoArmResetGrab reads it as a non-null test.
    /// </summary>
    internal static unsafe void PxOctoArmSetShape(PxOctoArm* a, physx.PxShape* shape)
    {
        *(int*)((nint)a + 484) = (int)shape;
    }

    internal static unsafe void ubs(PxOctoArm* a)
    {
        ubk(a);
    }

    /// <summary>
    /// True only when the byte at 343 (also read by udg) is set and the grabbed object at 368 is
    /// non-null with its byte at 357 set. A null grabbed object gives false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ubv(PxOctoArm* a)
    {
        PhysicsObject* physicsObject;
        bool result;

        result = false;
        if (*(byte*)((nint)a + 343) != 0)
        {
            physicsObject = (PhysicsObject*)*(int*)((nint)a + 368);
            if (physicsObject != null && *(byte*)((nint)physicsObject + 357) != 0)
                result = true;
        }
        return result;
    }

    internal static unsafe void PxOctoArmSetTarget(PxOctoArm* a, PhysicsObject* target)
    {
        uint current;
        current = (uint)(*(int*)((nint)a + 364));
        // Setting the same target again does nothing, so PhysicsObjectSetInRange is not called twice for one object.
        // The old target is released before the new one is marked.
        if ((uint)target != current)
        {
            if (current != 0)
                PhysicsObjectSetInRange((PhysicsObject*)current, false);
            *(int*)((nint)a + 364) = (int)target;
            // A null target only releases the old one and leaves the slot at 364 empty.
            if (target != null)
                PhysicsObjectSetInRange(target, true);
        }
    }

    /// <summary>
    /// Every hit is reported as blocking. filterData and hit are not read.
    /// </summary>
    internal static unsafe physx.PxSceneQueryHitType.Enum SingleRayCallbackPostFilter(SingleRayCallback* a, physx.PxFilterData* filterData, physx.PxSceneQueryHit* hit)
    {
        return physx.PxSceneQueryHitType.Enum.eBLOCK;
    }

    /// <summary>
    /// uct and ucu write and read the same float at offset 532.
    /// </summary>
    internal static unsafe void uct(PxOctoArm* a, float value)
    {
        *(float*)((nint)a + 532) = value;
    }

    internal static unsafe float ucu(PxOctoArm* a)
    {
        return *(float*)((nint)a + 532);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxOctoArmIsGrabbing(PxOctoArm* a)
    {
        // Reads the byte at 341 that PxOctoArmSetGrabbing writes, PxOctoArmResetGrab clears and
        // PxOctoArmHasObjectSelectedForGrab tests.
        return *(byte*)((nint)a + 341) != 0;
    }

    internal static unsafe void PxOctoArmSetGrabbing(PxOctoArm* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isGrabbing)
    {
        *(byte*)((nint)a + 341) = isGrabbing ? (byte)1 : (byte)0;
    }

    /// <summary>
    /// The byte at 590 is read back only by PxOctoArmShouldGrab in this file.
    /// </summary>
    internal static unsafe void PxOctoArmSetShouldGrab(PxOctoArm* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool shouldGrab)
    {
        *(byte*)((nint)a + 590) = shouldGrab ? (byte)1 : (byte)0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxOctoArmShouldGrab(PxOctoArm* a)
    {
        return *(byte*)((nint)a + 590) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool udb(PxOctoArm* a)
    {
        return *(byte*)((nint)a + 376) != 0;
    }

    /// <summary>
    /// The byte at set is copied as is to 452, and its logical inverse is stored at 589. Right
    /// after this call, PxOctoArmGetCanArmAtPosition and udd return opposite answers. For example,
    /// a byte of 1 stores 1 and 0.
    /// </summary>
    internal static unsafe void PxOctoArmCanArmAtPosition(PxOctoArm* a, bool* set)
    {
        *(byte*)((nint)a + 452) = *(byte*)set;
        *(byte*)((nint)a + 589) = *(byte*)set == 0 ? (byte)1 : (byte)0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool udd(PxOctoArm* a)
    {
        return *(byte*)((nint)a + 589) != 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxOctoArmGetCanArmAtPosition(PxOctoArm* a)
    {
        return *(byte*)((nint)a + 452) != 0;
    }

    /// <summary>
    /// The float behind height is copied into 504. The pointer itself is not kept.
    /// </summary>
    internal static unsafe void PxOctoArmReportHeightTweak(PxOctoArm* a, float* height)
    {
        *(float*)((nint)a + 504) = *(float*)height;
    }

    /// <summary>
    /// Reads the same byte at 343 that ubv requires.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool udg(PxOctoArm* a)
    {
        return *(byte*)((nint)a + 343) != 0;
    }

    internal static unsafe PhysicsObject* PxOctoArmGetTarget(PxOctoArm* a)
    {
        return (PhysicsObject*)*(int*)((nint)a + 364);
    }

    /// <summary>
    /// The timer at 536 is shared by the set, decrease and get methods below.
    /// </summary>
    internal static unsafe void PxOctoArmSetTimer(PxOctoArm* a, float timer)
    {
        *(float*)((nint)a + 536) = timer;
    }

    /// <summary>
    /// There is no clamp at zero. For example, 1.0 decreased by 0.3 twice gives about 0.4, and a
    /// third and fourth decrease take it below zero.
    /// </summary>
    internal static unsafe void PxOctoArmDecreaseTimer(PxOctoArm* a, float param1)
    {
        *(float*)((nint)a + 536) = (float)((double)(*(float*)((nint)a + 536)) - (double)param1);
    }

    internal static unsafe float PxOctoArmGetTimer(PxOctoArm* a)
    {
        return *(float*)((nint)a + 536);
    }

    internal static unsafe PhysicsObject* PxOctoArmGetGrabbedObject(PxOctoArm* a)
    {
        return (PhysicsObject*)*(int*)((nint)a + 368);
    }

    /// <summary>
    /// Inserts at the index equal to the count at offset 8, which appends after the last element.
    /// </summary>
    internal static unsafe void SegmentArrayPushBack(irr.core.PxOctoSegmentArray* a, PxOctoSegment** element)
    {
        OctoSegmentArrayInsert(a, element, (uint)(*(int*)((nint)a + 8)));
    }

    internal static unsafe PxOctoSegment** SegmentArrayAt(irr.core.PxOctoSegmentArray* a, uint index)
    {
        // The address is the data pointer at offset 0 plus index * 4. The caller must keep index
        // below the count at offset 8, because the address is computed without comparing the two.
        return (PxOctoSegment**)((int)(index * 4u) + *(int*)a);
    }

    internal static unsafe void* Allocate(irr.core.ub* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.ub* a, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe void* Allocate(irr.core.uc* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.uc* a, void* ptr)
    {
        delete(ptr);
    }

    internal static unsafe irr.core.EIntersectionRelation3D PlaneClassifyPointRelation(irr.core.aah* a, irr.core.vector3df* point)
    {
        float distance;
        // The signed distance is normal·point + d, with the normal at offsets 0..8 and d at 12.
        // The dot product is rounded to float before d is added. For example, normal (0, 1, 0), d
        // = -2 and point y = 5 give 3, which is FRONT.
        distance = (float)((double)(float)((double)(*(float*)((nint)point + 4)) * (double)(*(float*)((nint)a + 4)) + (double)(*(float*)point) * (double)(*(float*)a) + (double)(*(float*)((nint)point + 8)) * (double)(*(float*)((nint)a + 8))) + (double)(*(float*)((nint)a + 12)));
        // Distances within ±1e-6 of zero count as planar, which absorbs float rounding on points
        // lying on the plane.
        if (distance < -1E-06f)
            return irr.core.EIntersectionRelation3D.ISREL3D_BACK;
        if (distance > 1E-06f)
            return irr.core.EIntersectionRelation3D.ISREL3D_FRONT;
        return irr.core.EIntersectionRelation3D.ISREL3D_PLANAR;
    }

    /// <summary>
    /// Fills every field with a fixed default: the ints at 0 and 8 and all the floats are 0, except
    /// -1 at offset 4 and -1f at 36. a is returned for chaining.
    /// </summary>
    internal static unsafe physx.PxRaycastHit* RaycastHitConstruct(physx.PxRaycastHit* a)
    {
        *(int*)((nint)a + 0) = 0;
        *(int*)((nint)a + 4) = -1;
        *(int*)((nint)a + 8) = 0;
        *(float*)((nint)a + 12) = 0f;
        *(float*)((nint)a + 12 + 4) = 0f;
        *(float*)((nint)a + 12 + 8) = 0f;
        *(float*)((nint)a + 24) = 0f;
        *(float*)((nint)a + 24 + 4) = 0f;
        *(float*)((nint)a + 24 + 8) = 0f;
        *(float*)((nint)a + 36) = -1f;
        *(float*)((nint)a + 40) = 0f;
        *(float*)((nint)a + 44) = 0f;
        return a;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxVec3IsFinite(physx.PxVec3* a)
    {
        // The components are checked in the order x, y, z, and the first one whose _fpclass result
        // shares a bit with the mask ends the check with false. True needs all three to pass.
        float x = *(float*)((nint)a + 0);
        if (0 == (_fpclass(x) & 519))
        {
            float y = *(float*)((nint)a + 4);
            if (0 == (_fpclass(y) & 519))
            {
                float z = *(float*)((nint)a + 8);
                if (0 == (_fpclass(z) & 519))
                    return true;
            }
        }
        return false;
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE PxOctoLegGetObjectType(PxOctoLeg* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)PLAYER_LEGS_ID;
    }

    internal static unsafe void uew(PxOctoLeg* a)
    {
    }

    /// <summary>
    /// For example, jem = 2 gives jei = 0.5 here and jeg = 12 from uez. Both copy jem at call time.
    /// </summary>
    internal static void uey()
    {
        jei = jem * 0.25f;
    }

    internal static void uez()
    {
        jeg = jem * 6f;
    }

    internal static unsafe void ufc(PxOctoLeg.LegSegment* a)
    {
        ugj((PxOctoSegment*)a);
    }

    internal static unsafe void uff(PxOctoLeg.FootSegment* a)
    {
        ugj((PxOctoSegment*)a);
    }

    internal static unsafe void ufj(PxOctoLeg.ToeSegment* a)
    {
        ugj((PxOctoSegment*)a);
    }

    /// <summary>
    /// Same pattern as uav. ufq receives the address 252 bytes before a, then ugp receives a as the
    /// container.
    /// </summary>
    internal static unsafe void ufp(PxOctoLeg* a)
    {
        ufq((PxOctoLeg*)((nint)a - 252));
        ugp((PxOctoSegmentContainer*)a);
    }

    /// <summary>
    /// The body pointer is read from offset 344 and can be null if nothing set it.
    /// </summary>
    internal static unsafe IOctoBodyNode* PxOctoLegGetBody(PxOctoLeg* a)
    {
        return (IOctoBodyNode*)*(int*)((nint)a + 344);
    }

    /// <summary>
    /// Stores the target blend at 36 and compares it with the float at 40. The byte at 48 is 1 only
    /// when blend is larger, and 44 holds blend minus that value. The duration goes to 32, and the
    /// float at 28 restarts at 0. For example, 40 = 0.2 and blend 0.8 give 1 and 0.6.
    /// </summary>
    internal static unsafe void SegmentContainerSetBlend(PxOctoSegmentContainer* a, float blend, float transitionTime)
    {
        *(float*)((nint)a + 36) = blend;
        if ((double)blend > (double)(*(float*)((nint)a + 40)))
            *(byte*)((nint)a + 48) = 1;
        else *(byte*)((nint)a + 48) = 0;
        *(float*)((nint)a + 44) = (float)((double)blend - (double)(*(float*)((nint)a + 40)));
        *(float*)((nint)a + 32) = transitionTime;
        *(float*)((nint)a + 28) = 0f;
    }

    internal static unsafe uint SegmentContainerGetSegmentCount(PxOctoSegmentContainer* a)
    {
        return (uint)(*(int*)((nint)a + 12));
    }

    /// <summary>
    /// Always returns null, whatever the segment b.
    /// </summary>
    internal static unsafe PxOctoSegment* SegmentContainerGetSegment(PxOctoSegmentContainer* a, eSegment b)
    {
        return null;
    }

    internal static unsafe void* Allocate(irr.core.acx* a, uint cnt)
    {
        return @new(cnt);
    }

    internal static unsafe void Deallocate(irr.core.acx* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// uhf and uhh pass the stache to ugo and ugp as a plain segment container.
    /// </summary>
    internal static unsafe void uhf(PxOctoStache* a)
    {
        ugo((PxOctoSegmentContainer*)a);
    }

    internal static unsafe void uhh(PxOctoStache* a)
    {
        ugp((PxOctoSegmentContainer*)a);
    }

    internal static unsafe void PxOctoStacheAddForce(PxOctoStache* a, irr.core.vector3df* force, physx.PxForceMode.Enum forceMode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool addContinuously)
    {
        SegmentContainerAddForce((PxOctoSegmentContainer*)a, force, forceMode, addContinuously);
    }

    internal static unsafe void uhl(PxOctoTorso.TorsoSegment* a)
    {
        ugj((PxOctoSegment*)a);
    }

    internal static unsafe void uhu(PxOctoTorso* a)
    {
        ugp((PxOctoSegmentContainer*)a);
    }

    /// <summary>
    /// When the byte at 52 is set, the float at 56 is zeroed and the vector at 60 is copied to
    /// offsets 84..92. The byte at 52 is cleared in either case, so a second call changes nothing.
    /// </summary>
    internal static unsafe void uib(PxOctoTorso* a)
    {
        if (*(byte*)((nint)a + 52) != 0)
        {
            *(float*)((nint)a + 56) = 0f;
            *(float*)((nint)a + 56 + 28) = *(float*)((nint)a + 60);
            *(float*)((nint)a + 56 + 32) = *(float*)((nint)a + 60 + 4);
            *(float*)((nint)a + 56 + 36) = *(float*)((nint)a + 60 + 8);
        }
        *(sbyte*)((nint)a + 52) = 0;
    }

    internal static unsafe void uig()
    {
        // Registers uih with _atexit_m so it runs at process exit.
        _atexit_m(uih);
    }

    /// <summary>
    /// Only the character map at offset 20 is cleared. The other Suspicion fields are left as they
    /// are.
    /// </summary>
    internal static unsafe void SuspicionDestruct(Suspicion* a)
    {
        CharacterObjectMapClear((irr.core.ajx*)((nint)a + 20));
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool uiq(Suspicion* a)
    {
        if (*(int*)((nint)a + 16) > 0)
            return true;
        return false;
    }

    /// <summary>
    /// The safe zone is a counter, not a flag, so overlapping zones nest. Entering twice and
    /// leaving once leaves 1, which still counts as inside. Nothing stops it going below zero, and
    /// then more entries are needed.
    /// </summary>
    internal static unsafe void SuspicionSetInSafeZone(Suspicion* a, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isInSafeZone)
    {
        if (isInSafeZone)
            *(int*)((nint)a + 36) = *(int*)((nint)a + 36) + 1;
        else *(int*)((nint)a + 36) = *(int*)((nint)a + 36) - (int)1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SuspicionIsInSafeZone(Suspicion* a)
    {
        if (*(int*)((nint)a + 36) > 0)
            return true;
        return false;
    }

    /// <summary>
    /// Sets both floats at offsets 0 and 4 to 100. SuspicionReset sets them back to 0.
    /// </summary>
    internal static unsafe void uiw(Suspicion* a)
    {
        *(float*)((nint)a + 4) = 100f;
        *(float*)((nint)a + 0) = 100f;
    }

    /// <summary>
    /// The map is cleared first, then every counter and flag is zeroed, including the safe-zone
    /// counter at 36, so earlier entries are forgotten.
    /// </summary>
    internal static unsafe void SuspicionReset(Suspicion* a)
    {
        CharacterObjectMapClear((irr.core.ajx*)((nint)a + 20));
        *(float*)((nint)a + 0) = 0f;
        *(float*)((nint)a + 4) = 0f;
        *(float*)((nint)a + 8) = 0f;
        *(int*)((nint)a + 16) = 0;
        *(float*)((nint)a + 28) = 0f;
        *(float*)((nint)a + 32) = 0f;
        *(int*)((nint)a + 36) = 0;
        *(sbyte*)((nint)a + 40) = 0;
        *(sbyte*)((nint)a + 41) = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool uiy(Suspicion* a)
    {
        return *(byte*)((nint)a + 40) != 0;
    }

    internal static unsafe void CharacterMapDispose(irr.core.ajx* a)
    {
        CharacterObjectMapClear(a);
    }

    /// <summary>
    /// The root is stored in the iterator's first slot. The walk then follows left children to the
    /// leftmost node, the smallest key, which goes in the second slot. An empty map leaves both
    /// slots null.
    /// </summary>
    internal static unsafe irr.core.ajx.Iterator* CharacterMapGetIterator(irr.core.ajx* a, irr.core.ajx.Iterator* b)
    {
        irr.core.ajx.ajy* node;
        int root;
        int leftChild;

        root = *(int*)a;
        *(int*)((nint)b + 0) = root;
        node = (irr.core.ajx.ajy*)root;
        if (node != null)
        {
            while (true)
            {
                leftChild = *(int*)((nint)node + 0);
                if (leftChild == 0) break;
                node = (irr.core.ajx.ajy*)leftChild;
            }
        }
        *(int*)((nint)b + 4) = (int)node;
        return b;
    }

    /// <summary>
    /// Same tree walk as SoundMapFind, with the enum key at offset 12 compared as a signed int.
    /// </summary>
    internal static unsafe irr.core.ajz.aka* CharacterTypeMapFind(irr.core.ajz* a, ECharacterType* keyToFind)
    {
        irr.core.ajz.aka* node = (irr.core.ajz.aka*)*(int*)a;
        if (node != null)
        {
            int key = *(int*)keyToFind;
            do
            {
                int nodeKey = *(int*)((nint)node + 12);
                if (key == nodeKey)
                    return node;
                if (key < nodeKey)
                    node = (irr.core.ajz.aka*)*(int*)node;
                else node = (irr.core.ajz.aka*)*(int*)((nint)node + 4);
            }
            while (node != null);
        }
        return null;
    }

    /// <summary>
    /// Keys sit at offset 12 as in the other maps, but these nodes keep their color byte at 36
    /// rather than 20.
    /// </summary>
    internal static unsafe irr.core.akb.akc* SuspicionTypeMapFind(irr.core.akb* a, ESuspicionType* keyToFind)
    {
        irr.core.akb.akc* node = (irr.core.akb.akc*)*(int*)a;
        if (node != null)
        {
            int key = *(int*)keyToFind;
            do
            {
                int nodeKey = *(int*)((nint)node + 12);
                if (key == nodeKey)
                    return node;
                if (key < nodeKey)
                    node = (irr.core.akb.akc*)*(int*)node;
                else node = (irr.core.akb.akc*)*(int*)((nint)node + 4);
            }
            while (node != null);
        }
        return null;
    }

    internal static unsafe irr.core.ajx.ajy* CharacterMapFind(irr.core.ajx* a, CharacterObject** keyToFind)
    {
        irr.core.ajx.ajy* node = (irr.core.ajx.ajy*)*(int*)a;
        if (node != null)
        {
            // Keys here are object pointers and are compared as unsigned values, unlike the signed
            // enum keys of the other maps.
            uint key = (uint)(*(int*)keyToFind);
            do
            {
                uint nodeKey = (uint)(*(int*)((nint)node + 12));
                if (key == nodeKey)
                    return node;
                if (key < nodeKey)
                    node = (irr.core.ajx.ajy*)*(int*)node;
                else node = (irr.core.ajx.ajy*)*(int*)((nint)node + 4);
            }
            while (node != null);
        }
        return null;
    }

    internal static unsafe irr.core.ajx.ajy* CharacterMapNodeGetParent(irr.core.ajx.ajy* a)
    {
        return (irr.core.ajx.ajy*)*(int*)((nint)a + 8);
    }

    internal static unsafe irr.core.ajz.aka* CharacterTypeMapNodeGetParent(irr.core.ajz.aka* a)
    {
        return (irr.core.ajz.aka*)*(int*)((nint)a + 8);
    }

    internal static unsafe void CharacterMapNodeSetRed(irr.core.ajx.ajy* a)
    {
        *(sbyte*)((nint)a + 20) = 1;
    }

    internal static unsafe void CharacterMapNodeSetBlack(irr.core.ajx.ajy* a)
    {
        *(sbyte*)((nint)a + 20) = 0;
    }

    internal static unsafe void CharacterTypeMapNodeSetRed(irr.core.ajz.aka* a)
    {
        *(sbyte*)((nint)a + 20) = 1;
    }

    internal static unsafe void CharacterTypeMapNodeSetBlack(irr.core.ajz.aka* a)
    {
        *(sbyte*)((nint)a + 20) = 0;
    }

    /// <summary>
    /// Suspicion type nodes keep their color at offset 36. The character maps use 20.
    /// </summary>
    internal static unsafe void SuspicionTypeMapNodeSetRed(irr.core.akb.akc* a)
    {
        *(sbyte*)((nint)a + 36) = 1;
    }

    internal static unsafe void SuspicionTypeMapNodeSetBlack(irr.core.akb.akc* a)
    {
        *(sbyte*)((nint)a + 36) = 0;
    }

    internal static unsafe irr.core.akb.akc* SuspicionTypeMapNodeGetParent(irr.core.akb.akc* a)
    {
        return (irr.core.akb.akc*)*(int*)((nint)a + 8);
    }

    /// <summary>
    /// The camera volume trigger adds no work of its own to registration or animation. Both go to
    /// the TriggerObject versions.
    /// </summary>
    internal static unsafe void CamVolumeTriggerOnRegisterSceneNode(CamVolumeTrigger* a)
    {
        TriggerObjectOnRegisterSceneNode((TriggerObject*)a);
    }

    internal static unsafe void CamVolumeTriggerOnAnimate(CamVolumeTrigger* a, uint timeMs)
    {
        TriggerObjectOnAnimate((TriggerObject*)a, timeMs);
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE CamVolumeTriggerGetObjectType(CamVolumeTrigger* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)CAMERA_VOLUME_OBJECT_ID;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool uks(CamVolumeTrigger* a)
    {
        // Reads the byte at offset 852 of the camera volume trigger.
        return *(byte*)((nint)a + 852) != 0;
    }

    internal static unsafe void ConditionalTriggerOnRegisterSceneNode(ConditionalTrigger* a)
    {
        TriggerObjectOnRegisterSceneNode((TriggerObject*)a);
    }

    internal static unsafe void ulf(ConditionalTrigger* a)
    {
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE ConditionalTriggerGetObjectType(ConditionalTrigger* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)CONDITIONAL_TRIGGER_OBJECT_ID;
    }

    internal static unsafe void ConditionalTriggerSetRandom(ConditionalTrigger* a, float random)
    {
        *(float*)((nint)a + 792) = random;
    }

    internal static unsafe void ConditionalTriggerDisableTimer(ConditionalTrigger* a)
    {
        *(float*)((nint)a + 780) = -1f;
    }

    /// <summary>
    /// For example, a timer at 2 raised with 5 becomes 5, and raising it with 3 afterwards leaves
    /// 5.
    /// </summary>
    internal static unsafe void ConditionalTriggerRaiseTimer(ConditionalTrigger* a, float timer)
    {
        // A negative value at 780 means disabled (see ConditionalTriggerDisableTimer); otherwise the value only ever rises to
        // the larger timer.
        if (*(float*)((nint)a + 780) >= 0f && (double)(*(float*)((nint)a + 780)) < (double)timer)
            *(float*)((nint)a + 780) = timer;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ulv(BinaryExpression* a)
    {
        // Returns true without reading the expression.
        return true;
    }

    /// <summary>
    /// umm and umn each set one list global and null the other, so after either call at most one of
    /// jky and jkx is non-null.
    /// </summary>
    internal static unsafe void umm(irr.core.ex* list)
    {
        jky = list;
        jkx = (irr.core.akg*)((nint)0);
    }

    internal static unsafe void umn(irr.core.akg* list)
    {
        jkx = list;
        jky = (irr.core.ex*)((nint)0);
    }

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ul* StdStringCopyConstruct(std.ul* a, std.ul* _Right)
    {
        *(int*)((nint)a + 20) = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = 0;
        // Capacity 15, size 0 and a zero first byte are written first, so the append starts from a
        // valid empty string. Position 0 with count uint.MaxValue takes the whole of _Right.
        StdStringAppend(a, _Right, 0u, uint.MaxValue);
        return a;
    }

    internal static unsafe void umr(std.akj* a)
    {
        // Deletes the pointer stored at offset 0. The field itself is left unchanged.
        delete((void*)*(int*)a);
    }

    /// <summary>
    /// The element count argument is ignored, and the node is passed straight to delete.
    /// </summary>
    internal static unsafe void Deallocate(std.akl* a, std.akk._Node* _Ptr, uint __unnamed001)
    {
        delete(_Ptr);
    }

    internal static unsafe void InsertRange(std.akf* a, std.ake _Where, std.ake _First, std.ake _Last)
    {
        std.forward_iterator_tag forwardTag;
        std.bidirectional_iterator_tag bidirectionalTag;

        // A bidirectional tag is built and passed as the forward tag to the five-argument
        // InsertRange overload.
        bidirectionalTag = new std.bidirectional_iterator_tag();
        forwardTag = bidirectionalTag;
        InsertRange(a, _Where, _First, _Last, forwardTag);
    }

    internal static unsafe void TokenPairDestruct(TokenPair* a)
    {
        int* capacity;

        capacity = (int*)((nint)a + 20);
        // A capacity of 16 or more means the text lives in a heap buffer pointed to from offset 0,
        // which is freed. With capacity 15, nothing is deleted.
        if (16u <= (uint)(*capacity))
            delete((void*)*(int*)a);
        *capacity = 15;
        *(int*)((nint)a + 16) = 0;
        *(sbyte*)a = 0;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IteratorNotEquals(std.ake* a, std.ake* _Right)
    {
        // Only the first int of each iterator, its position, is compared.
        return (byte)(*(int*)a != *(int*)_Right ? 1 : 0) != 0;
    }

    /// <summary>
    /// The force volume uses the TriggerObject behavior for registration, animation and attribute
    /// loading, adding only its own type id.
    /// </summary>
    internal static unsafe void ForceVolumeObjectOnRegisterSceneNode(ForceVolumeObject* a)
    {
        TriggerObjectOnRegisterSceneNode((TriggerObject*)a);
    }

    internal static unsafe void ForceVolumeObjectOnAnimate(ForceVolumeObject* a, uint timeMs)
    {
        TriggerObjectOnAnimate((TriggerObject*)a, timeMs);
    }

    internal static unsafe irr.scene.ESCENE_NODE_TYPE ForceVolumeObjectGetObjectType(ForceVolumeObject* a)
    {
        return (irr.scene.ESCENE_NODE_TYPE)FORCE_VOLUME_OBJECT_ID;
    }

    internal static unsafe void ForceVolumeObjectDeserializeAttributes(ForceVolumeObject* a, irr.io.IAttributes* @in, irr.io.SAttributeReadWriteOptions* options)
    {
        TriggerObjectDeserializeAttributes((TriggerObject*)a, @in, options);
    }
}
