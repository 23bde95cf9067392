/*
 * Reads and writes fields of native game, shader, transition and physx structures by fixed offsets
 * from raw pointers, and builds small physx value types in caller-supplied memory. Pointers are
 * stored and read back as 32-bit ints throughout, so every layout here assumes 4-byte pointers.
 * Most getters and setters are single loads or stores with no validation. The physx conversion
 * helpers and Construct overloads write into a destination the caller owns and return that same
 * pointer so calls can be chained. Each Allocate/Deallocate pair forwards to one allocator, so a
 * block must be freed through the same pair that produced it.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// pqy reads the float at index 80 (byte 320), a different slot from the one pra writes (81)
    /// and from progress (78).
    /// </summary>
    internal unsafe static float pqy(TransitionManager* a)
    {
        return (float)*((float*)a + 80);
    }

    /// <summary>
    /// The type is stored as a raw int at int index 76 (byte 304), next to the layer at 77 and the
    /// progress at 78.
    /// </summary>
    internal unsafe static void TransitionManagerSetType(TransitionManager* a, TransitionManager.TransitionType type)
    {
        *((int*)a + 76) = (int)type;
    }

    /// <summary>
    /// pra writes the float at index 81 (byte 324). No getter shown here reads that slot.
    /// </summary>
    internal unsafe static void pra(TransitionManager* a, float time)
    {
        *((float*)a + 81) = time;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool TransitionManagerIsFading(TransitionManager* a)
    {
        // This is true if either flag byte, 348 or 349, is set. TransitionManagerIsFadingIn and TransitionManagerIsFadingOut read them one at a
        // time.
        return (*((byte*)a + 349) != 0 || *((byte*)a + 348) != 0) ? true : false;
    }

    /// <summary>
    /// Any nonzero byte counts as set, not only 1.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool TransitionManagerIsFadingIn(TransitionManager* a)
    {
        return *((byte*)a + 348) != 0;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool TransitionManagerIsFadingOut(TransitionManager* a)
    {
        return *((byte*)a + 349) != 0;
    }

    /// <summary>
    /// Progress is stored at float index 78 (byte 312) without clamping. prj tests this same slot
    /// against 1.0.
    /// </summary>
    internal unsafe static void TransitionManagerSetProgress(TransitionManager* a, float time)
    {
        *((float*)a + 78) = time;
    }

    internal unsafe static float TransitionManagerGetProgress(TransitionManager* a)
    {
        return (float)*((float*)a + 78);
    }

    /// <summary>
    /// The raw int at slot 77 is cast back without checking, so any int written by
    /// TransitionManagerSetLayer comes back unchanged, even one outside the enum's named members.
    /// </summary>
    internal unsafe static TransitionManager.TransitionLayer TransitionManagerGetLayer(TransitionManager* a)
    {
        return (TransitionManager.TransitionLayer)(*((int*)a + 77));
    }

    internal unsafe static void TransitionManagerSetLayer(TransitionManager* a, TransitionManager.TransitionLayer layer)
    {
        *((int*)a + 77) = (int)layer;
    }

    /// <summary>
    /// prj is true only when progress is within 1e-6 of 1.0 and the layer int equals 2. For
    /// example, progress 0.9999995 with layer 2 gives true, progress 0.99999 gives false, and
    /// progress 1.0 with layer 1 gives false.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool prj(TransitionManager* a)
    {
        return (((((double)*((float*)a + 78)) + 9.999999974752427E-07 >= 1.0 && ((double)*((float*)a + 78)) - 9.999999974752427E-07 <= 1.0) && *((int*)a + 77) == 2)) ? true : false;
    }

    /// <summary>
    /// The int at slot 8 (byte 32) of the game object is turned straight into a pointer. Null comes
    /// back as null, and nothing checks the pointer.
    /// </summary>
    internal unsafe static ShaderManager* GetShaderManager(Game* a)
    {
        return (ShaderManager*)*((int*)a + 8);
    }

    /// <summary>
    /// The side is the raw int at slot 85 (byte 340), cast without range checking.
    /// </summary>
    internal unsafe static eSide OctoLegGetSide(PxOctoLeg* a)
    {
        return (eSide)(*((int*)a + 85));
    }

    /// <summary>
    /// OnObstacleHit, OnConstraintBreak, prp, prq and OnContactModify ignore all their arguments
    /// and return at once. Nothing is recorded from these callbacks.
    /// </summary>
    internal unsafe static void PhysicsEventCallbackOnObstacleHit(PhysicsEventCallback* a, physx.PxControllerObstacleHit* param0)
    {
    }

    internal unsafe static void PhysicsEventCallbackOnConstraintBreak(PhysicsEventCallback* a, physx.PxConstraintInfo* param0, uint count)
    {
    }

    internal unsafe static void prp(PhysicsEventCallback* a, physx.PxActor** param0, uint param1)
    {
    }

    internal unsafe static void prq(PhysicsEventCallback* a, physx.PxActor** param0, uint param1)
    {
    }

    /// <summary>
    /// Controllers and obstacles always get 4. This is the same value the shape overload returns
    /// when its user-data test fails.
    /// </summary>
    internal unsafe static uint PhysicsEventCallbackGetBehaviorFlags(PhysicsEventCallback* a, physx.PxController* param0)
    {
        return 4;
    }

    internal unsafe static uint PhysicsEventCallbackGetBehaviorFlags(PhysicsEventCallback* a, physx.PxObstacle* param0)
    {
        return 4;
    }

    internal unsafe static void PhysicsEventCallbackOnContactModify(PhysicsEventCallback* a, physx.PxContactModifyPair* pairs, uint count)
    {
    }

    /// <summary>
    /// The result is 1 only when the shape has usable user data whose int at slot 1 is positive,
    /// whose int at slot 3 is zero, and for which rqj returns true. In every other case the default
    /// 4 is returned. For example, user data holding 7 at slot 1 and 0 at slot 3 yields 1 if rqj(7)
    /// is true, while 0 at slot 3 with 0 at slot 1 yields 4.
    /// </summary>
    internal unsafe static uint PhysicsEventCallbackGetBehaviorFlags(PhysicsEventCallback* a, physx.PxShape* shape)
    {
        uint num = 4;
        void* ptr;
        PxUserData* ptr2;
        uint num2;
        // The user-data pointer sits at int slot 2 (byte 8) of the shape. It is read again below
        // after the null-and-sentinel test passes.
        ptr = (void*)(PxUserData*)*((int*)shape + 2);
        int num3;
        if (ptr != null &&

            (int)ptr != 1398031171)
        {
            num3 = 1;
        }
        else
        {
            num3 = 0;
        }
        if (num3 > 0)
        {
            ptr2 = (PxUserData*)*((int*)shape + 2);
            // The int is read as unsigned, so a negative stored value becomes a large positive one
            // and still passes the greater-than-zero test.
            num2 = (uint)*((int*)ptr2 + 1);
            // The checks short-circuit, so rqj is called only when the first two conditions
            // already hold.
            if (num2 > 0 &&

                *((int*)ptr2 + 3) == 0 && rqj(num2))
            {
                num = 1;
            }
        }
        return num;
    }

    internal unsafe static PxUserData** UserDataArrayAt(irr.core.PxUserDataArray* a, uint index)
    {
        // The element address is the base pointer at offset 0 plus index * 4, so a pointer is
        // assumed to be 4 bytes. The index is not range-checked, so callers keep it below the
        // count that UserDataArrayGetSize returns.
        return ((PxUserData**)((uint)((int)((uint)index * (uint)4)) + (uint)*((int*)a + 0)));
    }

    /// <summary>
    /// The element count is the int at slot 2 (byte 8), read as unsigned. UserDataArrayAt does not
    /// consult it.
    /// </summary>
    internal unsafe static uint UserDataArrayGetSize(irr.core.PxUserDataArray* a)
    {
        return (uint)*((int*)a + 2);
    }

    /// <summary>
    /// psm stores the pointer s as a 32-bit int at slot 2 of a and overwrites whatever was there.
    /// </summary>
    internal unsafe static void psm(ud* a, tx* s)
    {
        *((int*)a + 2) = (int)s;
    }

    /// <summary>
    /// The 16-bit flag word is zero-extended, so 0x8001 becomes 32769 rather than a negative
    /// number.
    /// </summary>
    internal unsafe static uint PxFlags16ToUInt(physx.ug* a)
    {
        return (uint)*((ushort*)a + 0);
    }

    /// <summary>
    /// Reports whether any bit of the 16-bit flag word is set.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool ContactPairFlagsIsAnySet(physx.PxContactPairFlags* a)
    {
        return (*((ushort*)a + 0) > 0) ? true : false;
    }

    /// <summary>
    /// The flags of a are masked by param2, the result is written into b, and b is returned so it
    /// can go straight into ContactPairFlagsIsAnySet. For example, flags 0x0005 masked with 0x0004
    /// store 0x0004 in b.
    /// </summary>
    internal unsafe static physx.PxContactPairFlags* ContactPairFlagsAnd(physx.PxContactPairFlags* a, physx.PxContactPairFlags* b, physx.PxContactPairFlag.Enum param2)
    {
        *((short*)b + 0) = (short)((*((ushort*)a + 0) & (ushort)param2));
        return b;
    }

    /// <summary>
    /// pth reads the int at slot 35 (byte 140) of the game object.
    /// </summary>
    internal unsafe static int pth(Game* a)
    {
        return *((int*)a + 35);
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool PhysicsManagerIsUserDataValid(PhysicsManager* a, void* userData)
    {
        int num;
        // This uses the same null-or-sentinel test as PhysicsEventCallbackGetBehaviorFlags on shapes, so both must agree on what
        // counts as missing user data.
        if (userData != null &&

            (int)userData != 1398031171)
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return (num > 0) ? true : false;
    }

    /// <summary>
    /// The aggregate pointer is stored at int slot 18 (byte 72) and overwrites whatever was there.
    /// </summary>
    internal unsafe static void PhysicsFactorySetAggregate(PhysicsFactory* a, physx.PxAggregate* aggregate)
    {
        *((int*)a + 18) = (int)aggregate;
    }

    /// <summary>
    /// b receives the per-component product, computed in double and narrowed to float. For example,
    /// (1,2,3) times (4,5,6) gives (4,10,18). Each component reads its inputs before writing the
    /// same index of b, so b may be the same vector as a or other.
    /// </summary>
    internal unsafe static irr.core.vector3df* Vector3Multiply(irr.core.vector3df* a, irr.core.vector3df* b, irr.core.vector3df* other)
    {
        *((float*)b + 0) = (float)(((double)*((float*)other + 0)) * ((double)*((float*)a + 0)));
        *((float*)b + 1) = (float)(((double)*((float*)other + 1)) * ((double)*((float*)a + 1)));
        *((float*)b + 2) = (float)(((double)*((float*)other + 2)) * ((double)*((float*)a + 2)));
        return b;
    }

    /// <summary>
    /// The extent is the box's second corner (floats 3 to 5) minus its first corner (floats 0 to
    /// 2). A box from (1,2,3) to (4,6,8) gives (3,4,5). A box whose corners are swapped gives
    /// negative components.
    /// </summary>
    internal unsafe static irr.core.vector3df* BoundingBoxGetExtent(irr.core.gs* a, irr.core.vector3df* b)
    {
        *((float*)b + 0) = (float)(((double)*((float*)a + 3)) - ((double)*((float*)a + 0)));
        *((float*)b + 1) = (float)(((double)*((float*)a + 4)) - ((double)*((float*)a + 1)));
        *((float*)b + 2) = (float)(((double)*((float*)a + 5)) - ((double)*((float*)a + 2)));
        return b;
    }

    internal unsafe static physx.PxMaterial** PxMaterialArrayAt(irr.core.PxMaterialArray* a, uint index)
    {
        // This uses the same 4-byte-element layout as UserDataArrayAt.
        return ((physx.PxMaterial**)((uint)((int)((uint)index * (uint)4)) + (uint)*((int*)a + 0)));
    }

    /// <summary>
    /// A descriptor is valid only if ControllerDescIsValid accepts it, floats 28 and 29 are both
    /// strictly positive, and float 17 is no more than twice float 28 plus float 29.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool CapsuleControllerDescIsValid(physx.PxCapsuleControllerDesc* a)
    {
        bool condret_0;
        bool condret_1;
        bool condret_2;
        bool condret_3;
        condret_0 = ControllerDescIsValid((physx.PxControllerDesc*)a);
        if (condret_0 == false)
        {
            return false;
        }
        if (((double)*((float*)a + 28)) <= 0.0)
        {
            return false;
        }
        if (((double)*((float*)a + 29)) <= 0.0)
        {
            return false;
        }
        // For example, float 28 = 0.5 and float 29 = 1.8 give a limit of 2.8, so float 17 = 0.5
        // passes and float 17 = 3.0 fails. The later condret steps only copy this result.
        if (((double)*((float*)a + 17)) > ((double)*((float*)a + 28)) * 2.0 + (double)*((float*)a + 29))
        {
            condret_2 = false;
        }
        else
        {
            condret_2 = true;
        }
        if (condret_2)
        {
            condret_1 = true;
        }
        else
        {
            condret_1 = false;
        }
        if (condret_1)
        {
            condret_3 = true;
        }
        else
        {
            condret_3 = false;
        }
        return condret_3;
    }

    /// <summary>
    /// The checks run as a chain: float 19 must be at least 0, float 20 at least 1.0, floats 18,
    /// 13, 17 and 16 at least 0, and int slot 26 nonzero. Once a check fails, every later stage is
    /// forced to 0 and the result is false.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool ControllerDescIsValid(physx.PxControllerDesc* a)
    {
        int condret_0;
        if (((double)*((float*)a + 19)) < 0.0)
        {
            condret_0 = 0;
        }
        else
        {
            condret_0 = 1;
        }
        int condret_1;
        if (condret_0 == 0)
        {
            condret_1 = 0;
        }
        else
        {
            int condret_2;
            if (((double)*((float*)a + 20)) < 1.0)
            {
                condret_2 = 0;
            }
            else
            {
                condret_2 = 1;
            }
            condret_1 = condret_2;
        }
        int condret_3;
        if (condret_1 == 0)
        {
            condret_3 = 0;
        }
        else
        {
            int condret_4;
            if (((double)*((float*)a + 18)) < 0.0)
            {
                condret_4 = 0;
            }
            else
            {
                condret_4 = 1;
            }
            condret_3 = condret_4;
        }
        int condret_5;
        if (condret_3 == 0)
        {
            condret_5 = 0;
        }
        else
        {
            int condret_6;
            if (((double)*((float*)a + 13)) < 0.0)
            {
                condret_6 = 0;
            }
            else
            {
                condret_6 = 1;
            }
            condret_5 = condret_6;
        }
        int condret_7;
        if (condret_5 == 0)
        {
            condret_7 = 0;
        }
        else
        {
            int condret_8;
            if (((double)*((float*)a + 17)) < 0.0)
            {
                condret_8 = 0;
            }
            else
            {
                condret_8 = 1;
            }
            condret_7 = condret_8;
        }
        int condret_9;
        if (condret_7 == 0)
        {
            condret_9 = 0;
        }
        else
        {
            int condret_10;
            if (((double)*((float*)a + 16)) < 0.0)
            {
                condret_10 = 0;
            }
            else
            {
                condret_10 = 1;
            }
            condret_9 = condret_10;
        }
        int condret_11;
        if (condret_9 == 0)
        {
            condret_11 = 0;
        }
        else
        {
            int condret_12;
            // Int slot 26 is checked only for being nonzero. When it is stored as a pointer, null
            // fails the descriptor.
            if (*((int*)a + 26) != 0)
            {
                condret_12 = 1;
            }
            else
            {
                condret_12 = 0;
            }
            condret_11 = condret_12;
        }
        return (condret_11 > 0) ? true : false;
    }

    /// <summary>
    /// The geometry tag 5 goes at int 0. The seven scale floats are copied to bytes 4 to 31, the
    /// flags byte to byte 32, and the mesh pointer to byte 36. The mesh is not checked or
    /// reference-counted here.
    /// </summary>
    internal unsafe static physx.PxTriangleMeshGeometry* Construct(physx.PxTriangleMeshGeometry* a, physx.PxTriangleMesh* mesh, physx.PxMeshScale* scaling, physx.PxMeshGeometryFlags* flags)
    {
        *((int*)a + 0) = 5;
        *((float*)a + 1) = *((float*)scaling + 0);
        *((float*)a + 2) = *((float*)scaling + 1);
        *((float*)a + 3) = *((float*)scaling + 2);
        *((float*)a + 4) = *((float*)scaling + 3);
        *((float*)a + 5) = *((float*)scaling + 4);
        *((float*)a + 6) = *((float*)scaling + 5);
        *((float*)a + 7) = *((float*)scaling + 6);
        *((byte*)a + 32) = *((byte*)flags + 0);
        uint i;
        sbyte* condret_0;
        condret_0 = ((sbyte*)((byte*)a + 33));
        i = 0;
        // Bytes 33 to 35 lie between the flags byte and the mesh pointer. Zeroing them leaves no
        // stale memory in the constructed value.
        for (; i < 3; i = (uint)i + (uint)1) {
            *((byte*)((uint)i + (uint)condret_0) + 0) = (byte)0;
        };
        *((int*)a + 9) = (int)mesh;
        return a;
    }

    /// <summary>
    /// This follows the triangle-mesh layout but with tag 4 and no flags byte, so the mesh pointer
    /// sits at int slot 8 (byte 32).
    /// </summary>
    internal unsafe static physx.PxConvexMeshGeometry* Construct(physx.PxConvexMeshGeometry* a, physx.PxConvexMesh* mesh, physx.PxMeshScale* scaling)
    {
        *((int*)a + 0) = 4;
        *((float*)a + 1) = *((float*)scaling + 0);
        *((float*)a + 2) = *((float*)scaling + 1);
        *((float*)a + 3) = *((float*)scaling + 2);
        *((float*)a + 4) = *((float*)scaling + 3);
        *((float*)a + 5) = *((float*)scaling + 4);
        *((float*)a + 6) = *((float*)scaling + 5);
        *((float*)a + 7) = *((float*)scaling + 6);
        *((int*)a + 8) = (int)mesh;
        return a;
    }

    /// <summary>
    /// Zeroes the four ints (16 bytes) of the collision data.
    /// </summary>
    internal unsafe static physx.PxClothCollisionData* Construct(physx.PxClothCollisionData* a)
    {
        *((int*)a + 0) = 0;
        *((int*)a + 1) = 0;
        *((int*)a + 2) = 0;
        *((int*)a + 3) = 0;
        return a;
    }

    /// <summary>
    /// x and y are read into locals before any write, and z is copied before x and y are stored.
    /// The result is therefore correct whether or not a and vector share memory.
    /// </summary>
    internal unsafe static physx.PxVec3* ToPxVec3(physx.PxVec3* a, irr.core.vector3df* vector)
    {
        float yVal;
        float xVal;
        xVal = ((float)*((float*)vector + 0));
        yVal = ((float)*((float*)vector + 1));
        *((float*)a + 2) = ((float)*((float*)vector + 2));
        *((float*)a + 0) = xVal;
        *((float*)a + 1) = yVal;
        return a;
    }

    /// <summary>
    /// Each double is narrowed to float, so large coordinates lose precision. For example,
    /// 100000.123456789 becomes 100000.125.
    /// </summary>
    internal unsafe static physx.PxVec3* ToPxVec3(physx.PxVec3* a, physx.PxExtendedVec3* vector)
    {
        *((float*)a + 0) = ((float)*((double*)vector + 0));
        *((float*)a + 1) = ((float)*((double*)vector + 1));
        *((float*)a + 2) = ((float)*((double*)vector + 2));
        return a;
    }

    /// <summary>
    /// Same as the vector3df-to-PxVec3 conversion, with the same read-before-write order.
    /// </summary>
    internal unsafe static irr.core.vector3df* ToVector3df(irr.core.vector3df* a, physx.PxVec3* vector)
    {
        float yVal;
        float xVal;
        xVal = ((float)*((float*)vector + 0));
        yVal = ((float)*((float*)vector + 1));
        *((float*)a + 2) = ((float)*((float*)vector + 2));
        *((float*)a + 0) = xVal;
        *((float*)a + 1) = yVal;
        return a;
    }

    internal unsafe static irr.core.vector3df* ToVector3df(irr.core.vector3df* a, physx.PxExtendedVec3* vector)
    {
        *((float*)a + 0) = ((float)*((double*)vector + 0));
        *((float*)a + 1) = ((float)*((double*)vector + 1));
        *((float*)a + 2) = ((float)*((double*)vector + 2));
        return a;
    }

    /// <summary>
    /// Both layouts hold x, y, z, w at float indices 0 to 3. All four are read before any write, so
    /// the copy also works in place.
    /// </summary>
    internal unsafe static irr.core.quaternion* ToQuaternion(irr.core.quaternion* a, physx.PxQuat* q)
    {
        float yVal;
        float zVal;
        float xVal;
        float wVal;
        xVal = ((float)*((float*)q + 0));
        wVal = ((float)*((float*)q + 3));
        zVal = ((float)*((float*)q + 2));
        yVal = ((float)*((float*)q + 1));
        *((float*)a + 0) = xVal;
        *((float*)a + 1) = yVal;
        *((float*)a + 2) = zVal;
        *((float*)a + 3) = wVal;
        return a;
    }

    internal unsafe static physx.PxQuat* ToPxQuat(physx.PxQuat* a, irr.core.quaternion* q)
    {
        float yVal;
        float zVal;
        float xVal;
        float wVal;
        xVal = ((float)*((float*)q + 0));
        wVal = ((float)*((float*)q + 3));
        zVal = ((float)*((float*)q + 2));
        yVal = ((float)*((float*)q + 1));
        *((float*)a + 0) = xVal;
        *((float*)a + 1) = yVal;
        *((float*)a + 2) = zVal;
        *((float*)a + 3) = wVal;
        return a;
    }

    /// <summary>
    /// Two negative components are flipped together, which keeps the handedness of the scale. Y and
    /// z are tried first, then x and z, then x and y. For example, (-2,3,-4) becomes (2,3,4). A
    /// single negative component is left alone, as in (-1,2,3). With all three negative, only y and
    /// z flip, so (-1,-1,-1) becomes (-1,1,1).
    /// </summary>
    internal unsafe static void ToPositiveScale(irr.core.vector3df* scale)
    {
        if (((double)*((float*)scale + 1)) < 0.0 && ((double)*((float*)scale + 2)) < 0.0)
        {
            *((float*)scale + 1) = (float)(-((double)*((float*)scale + 1)));
            *((float*)scale + 2) = (float)(-((double)*((float*)scale + 2)));
        }
        else
        {
            if (((double)*((float*)scale + 0)) < 0.0)
            {
                if (((double)*((float*)scale + 2)) < 0.0)
                {
                    *((float*)scale + 0) = (float)(-((double)*((float*)scale + 0)));
                    *((float*)scale + 2) = (float)(-((double)*((float*)scale + 2)));
                }
                else
                {
                    if (((double)*((float*)scale + 0)) < 0.0 && ((double)*((float*)scale + 1)) < 0.0)
                    {
                        *((float*)scale + 0) = (float)(-((double)*((float*)scale + 0)));
                        *((float*)scale + 1) = (float)(-((double)*((float*)scale + 1)));
                    }
                }
            }
        }
    }

    /// <summary>
    /// pvp only forwards to pvo.
    /// </summary>
    internal unsafe static void pvp(PhysicsManager* a)
    {
        pvo(a);
    }

    /// <summary>
    /// pwk is true when the byte at offset 384 is nonzero.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool pwk(PhysicsManager* a)
    {
        return (*((byte*)a + 384) > 0) ? true : false;
    }

    /// <summary>
    /// For player index 1, each listed group bit is shifted left by 6, so 256 becomes 16384 and
    /// 8192 becomes 524288. The combined masks 3072 (1024|2048) and 16128 (all six bits from 256 to
    /// 8192) map the same way. Any other player index, or any other group value such as 768, is
    /// returned unchanged.
    /// </summary>
    internal static PhysicsManager.eCollisionGroup GetPlayerCollisionGroup(PhysicsManager.eCollisionGroup group, int playerIndex)
    {
        if (playerIndex == 1)
        {
            if (group == (PhysicsManager.eCollisionGroup)256)
            {
                return (PhysicsManager.eCollisionGroup)(16384);
            }
            if (group == (PhysicsManager.eCollisionGroup)512)
            {
                return (PhysicsManager.eCollisionGroup)(32768);
            }
            if (group == (PhysicsManager.eCollisionGroup)1024)
            {
                return (PhysicsManager.eCollisionGroup)(65536);
            }
            if (group == (PhysicsManager.eCollisionGroup)2048)
            {
                return (PhysicsManager.eCollisionGroup)(131072);
            }
            if (group == (PhysicsManager.eCollisionGroup)4096)
            {
                return (PhysicsManager.eCollisionGroup)(262144);
            }
            if (group == (PhysicsManager.eCollisionGroup)8192)
            {
                return (PhysicsManager.eCollisionGroup)(524288);
            }
            if (group == (PhysicsManager.eCollisionGroup)3072)
            {
                return (PhysicsManager.eCollisionGroup)(196608);
            }
            if (group == (PhysicsManager.eCollisionGroup)16128)
            {
                return (PhysicsManager.eCollisionGroup)(1032192);
            }
        }
        return group;
    }

    internal unsafe static irr.scene.CVertexBuffer** VertexBufferArrayAt(irr.core.VertexBufferArray* a, uint index)
    {
        // This uses the same 4-byte-element layout as UserDataArrayAt.
        return ((irr.scene.CVertexBuffer**)((uint)((int)((uint)index * (uint)4)) + (uint)*((int*)a + 0)));
    }

    internal unsafe static void* Allocate(irr.core.vd* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vd* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// This copies all eight ints of the descriptor: the actor pointer, force, mode and position.
    /// Assign does exactly the same.
    /// </summary>
    internal unsafe static PhysicsManager.ForceDescriptor* Construct(PhysicsManager.ForceDescriptor* a, PhysicsManager.ForceDescriptor* param0)
    {
        *((int*)a + 0) = *((int*)param0 + 0);
        *((float*)a + 1) = *((float*)param0 + 1);
        *((float*)a + 2) = *((float*)param0 + 2);
        *((float*)a + 3) = *((float*)param0 + 3);
        *((int*)a + 4) = *((int*)param0 + 4);
        *((float*)a + 5) = *((float*)param0 + 5);
        *((float*)a + 6) = *((float*)param0 + 6);
        *((float*)a + 7) = *((float*)param0 + 7);
        return a;
    }

    internal unsafe static PhysicsManager.ForceDescriptor* Assign(PhysicsManager.ForceDescriptor* a, PhysicsManager.ForceDescriptor* param0)
    {
        *((int*)a + 0) = *((int*)param0 + 0);
        *((float*)a + 1) = *((float*)param0 + 1);
        *((float*)a + 2) = *((float*)param0 + 2);
        *((float*)a + 3) = *((float*)param0 + 3);
        *((int*)a + 4) = *((int*)param0 + 4);
        *((float*)a + 5) = *((float*)param0 + 5);
        *((float*)a + 6) = *((float*)param0 + 6);
        *((float*)a + 7) = *((float*)param0 + 7);
        return a;
    }

    /// <summary>
    /// Copy-constructs a descriptor in memory the allocator already obtained. A null ptr skips
    /// construction and still counts as success.
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.ForceDescriptorAllocator* a, PhysicsManager.ForceDescriptor* ptr, PhysicsManager.ForceDescriptor* param1)
    {
        bool visited_0;
        visited_0 = false;
        try
        {
            if (ptr != null)
            {
                Construct(ptr, param1);
            }
            visited_0 = true;
        }
        finally
        {
            if (!visited_0)
            {
                // This runs only if Construct threw before visited_0 was set. The two-argument
                // delete then receives ptr, and the exception keeps propagating.
                delete((void*)ptr, (void*)ptr);
            }
        }
    }

    /// <summary>
    /// Must receive only pointers from the PxDefaultAllocator Allocate below, because _aligned_free
    /// pairs with _aligned_malloc.
    /// </summary>
    internal unsafe static void Deallocate(physx.PxDefaultAllocator* a, void* ptr)
    {
        _aligned_free(ptr);
    }

    /// <summary>
    /// Allocations are aligned to 16 bytes, and the name, file and line arguments are ignored.
    /// Memory from here must be freed through Deallocate with _aligned_free, not with delete.
    /// </summary>
    internal unsafe static void* Allocate(physx.PxDefaultAllocator* a, uint size, sbyte* param1, sbyte* param2, int param3)
    {
        return _aligned_malloc(size, (uint)16);
    }

    internal unsafe static void* Allocate(irr.core.ForceDescriptorAllocator* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.ForceDescriptorAllocator* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.vi* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vi* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.vh* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vh* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.vg* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vg* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.vf* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vf* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.ve* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.ve* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// The layout is the actor at 0, the force at 1 to 3, the mode at 4 and the position at 5 to 7,
    /// matching the copy in Construct.
    /// </summary>
    internal unsafe static PhysicsManager.ForceDescriptor* Construct(PhysicsManager.ForceDescriptor* a, physx.PxRigidDynamic* actor, physx.PxVec3* force, physx.PxForceMode.Enum forceMode, physx.PxVec3* pos)
    {
        *((int*)a + 0) = (int)actor;
        *((float*)a + 1) = *((float*)force + 0);
        *((float*)a + 2) = *((float*)force + 1);
        *((float*)a + 3) = *((float*)force + 2);
        *((int*)a + 4) = (int)forceMode;
        *((float*)a + 5) = *((float*)pos + 0);
        *((float*)a + 6) = *((float*)pos + 1);
        *((float*)a + 7) = *((float*)pos + 2);
        return a;
    }

    /// <summary>
    /// Zeroes the statistics in three stretches: ints 13 to 16, then ints 17 to 212, then ints 5 to
    /// 11 and 0 to 4 and 12. No int from 0 to 212 is left uninitialized.
    /// </summary>
    internal unsafe static physx.PxSimulationStatistics* Construct(physx.PxSimulationStatistics* a)
    {
        *((int*)a + 13) = 0;
        *((int*)a + 15) = 0;
        *((int*)a + 14) = 0;
        *((int*)a + 16) = 0;
        physx.PxSimulationStatistics* currentParam0;
        uint value;
        uint var_0;
        // The 7-by-7 loop walks param0 from int 115 to int 163. Each step zeroes the same position
        // in four 49-int tables that start at ints 17, 66, 115 and 164. For example, the first
        // step clears ints 17, 66, 115 and 164, and the last clears 65, 114, 163 and 212.
        currentParam0 = ((physx.PxSimulationStatistics*)((int*)a + 115));
        var_0 = 7;
        for (; var_0 > 0; var_0 = (uint)var_0 - (uint)1) {
            physx.PxSimulationStatistics* param0;
            param0 = ((physx.PxSimulationStatistics*)currentParam0);
            value = 7;
            for (; value > 0; value = (uint)value - (uint)1) {
                *((int*)param0 + -98) = 0;
                *((int*)param0 + 0) = 0;
                *((int*)param0 + -49) = 0;
                *((int*)param0 + 49) = 0;
                param0 = ((physx.PxSimulationStatistics*)((int*)param0 + 1));
            };
            currentParam0 = ((physx.PxSimulationStatistics*)param0);
        };
        *((int*)a + 5) = 0;
        *((int*)a + 6) = 0;
        *((int*)a + 7) = 0;
        *((int*)a + 8) = 0;
        *((int*)a + 9) = 0;
        *((int*)a + 10) = 0;
        *((int*)a + 11) = 0;
        *((int*)a + 0) = 0;
        *((int*)a + 1) = 0;
        *((int*)a + 2) = 0;
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 12) = 0;
        return a;
    }

    /// <summary>
    /// Most fields start at zero, and three tolerances are scaled from the tolerances argument.
    /// Float 14 is scale[0] times 0.01, float 15 is scale[0] times 0.025, and float 16 is scale[2]
    /// times 0.2. For example, scale[0] = 1 and scale[2] = 10 give 0.01, 0.025 and 2.0. The
    /// remaining ints receive the fixed values written below.
    /// </summary>
    internal unsafe static physx.PxSceneDesc* Construct(physx.PxSceneDesc* a, physx.PxTolerancesScale* scale)
    {
        *((float*)a + 0) = (float)0;
        *((float*)a + 1) = (float)0;
        *((float*)a + 2) = (float)0;
        *((int*)a + 3) = 0;
        *((int*)a + 4) = 0;
        *((int*)a + 5) = 0;
        *((int*)a + 6) = 0;
        *((int*)a + 7) = 0;
        *((int*)a + 8) = 0;
        *((int*)a + 9) = 0;
        *((int*)a + 10) = 0;
        *((int*)a + 11) = 0;
        *((int*)a + 12) = 0;
        *((int*)a + 13) = 0;
        *((float*)a + 14) = *((float*)scale + 0) * 0.01f;
        *((float*)a + 15) = (float)((((double)*((float*)scale + 0)) * 0.02500000037252903));
        *((float*)a + 16) = (float)((((double)*((float*)scale + 2)) * 0.20000000298023224));
        *((short*)a + 34) = (short)0;
        *((int*)a + 18) = 0;
        *((int*)a + 19) = 0;
        *((int*)a + 20) = 0;
        *((int*)a + 21) = 2;
        *((int*)a + 22) = 1;
        *((int*)a + 23) = 100;
        *((int*)a + 24) = 0;
        *((int*)a + 25) = 32;
        *((float*)a + 26) = (float)2;
        *((float*)a + 27) = (float)2;
        *((int*)a + 28) = 0;
        *((int*)a + 29) = 65536;
        *((int*)a + 30) = 8192;
        return a;
    }

    internal unsafe static void* Allocate(irr.core.vm* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vm* a, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.us* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.us* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Builds a rotation from an angle and an axis: w is the cosine of half the angle, and x, y, z
    /// are the axis scaled by its sine. For example, angle pi about (0,0,1) gives roughly
    /// (0,0,1,0). The result has unit length only when the axis does.
    /// </summary>
    internal unsafe static physx.PxQuat* Construct(physx.PxQuat* a, float angleRadians, physx.PxVec3* unitAxis)
    {
        float value;
        float sin;
        value = 5.00000000E-01f * angleRadians;
        sin = (float)System.Math.Sin((double)value);
        *((float*)a + 3) = (float)System.Math.Cos((double)value);
        *((float*)a + 0) = (float)((((double)*((float*)unitAxis + 0)) * ((double)sin)));
        *((float*)a + 1) = (float)((((double)*((float*)unitAxis + 1)) * ((double)sin)));
        *((float*)a + 2) = (float)((((double)*((float*)unitAxis + 2)) * ((double)sin)));
        return a;
    }

    /// <summary>
    /// b receives a divided by its four-component length. For example, (0,0,0,2) becomes (0,0,0,1).
    /// An all-zero quaternion gives an infinite factor, so every component becomes NaN. The factor
    /// is computed once from a before b is written, so b may be a.
    /// </summary>
    internal unsafe static physx.PxQuat* PxQuatGetNormalized(physx.PxQuat* a, physx.PxQuat* b)
    {
        float value;
        double var_0;
        double var_1;
        double var_2;
        double var_3;
        var_2 = (double)*((float*)a + 1);
        var_0 = (double)*((float*)a + 0);
        var_1 = (double)*((float*)a + 2);
        var_3 = (double)*((float*)a + 3);
        value = (float)((1.0d / ((float)System.Math.Sqrt((double)((float)((((var_0 * var_0) + (var_2 * var_2)) + (var_1 * var_1)) + (var_3 * var_3)))))));
        *((float*)b + 0) = (float)((((double)*((float*)a + 0)) * ((double)value)));
        *((float*)b + 1) = (float)((((double)value) * ((double)*((float*)a + 1))));
        *((float*)b + 2) = (float)((((double)*((float*)a + 2)) * ((double)value)));
        *((float*)b + 3) = (float)((((double)value) * ((double)*((float*)a + 3))));
        return b;
    }

    /// <summary>
    /// The material pointer is stored at int slot 2 (byte 8). CircleShaderOnSetMaterial uses the
    /// same slot in its own type.
    /// </summary>
    internal unsafe static void ShaderGlowOnSetMaterial(ShaderGlow* a, irr.video.SMaterial* material)
    {
        *((int*)a + 2) = (int)material;
    }

    internal unsafe static void CircleShaderOnSetMaterial(CircleShader* a, irr.video.SMaterial* material)
    {
        *((int*)a + 2) = (int)material;
    }

    /// <summary>
    /// qao registers qap through _atexit_m, so qap runs at process exit. Calling qao twice
    /// registers qap twice.
    /// </summary>
    internal unsafe static void qao()
    {
        _atexit_m((delegate*<void>)(&qap));
    }

    /// <summary>
    /// qau reads int slot 24 of the shader manager, and qav reads the neighboring slot 25.
    /// </summary>
    internal unsafe static int qau(ShaderManager* a)
    {
        return *((int*)a + 24);
    }

    internal unsafe static int qav(ShaderManager* a)
    {
        return *((int*)a + 25);
    }

    /// <summary>
    /// The color is shifted down by 1 before the switch. Color 1 reads slot 33, 2 reads slot 36, 3
    /// reads slot 34 and 5 reads slot 35. Every other color, including 0 and 4, returns null.
    /// </summary>
    internal unsafe static irr.video.ITexture* ShaderManagerGetColorTexture(ShaderManager* a, eObjectColor color)
    {
        irr.video.ITexture* texture;
        texture = null;
        switch (color - (eObjectColor)0x00000001) {
        case 0:
            texture = ((irr.video.ITexture*)*((int*)a + 33));
            break;
        case 1:
            texture = ((irr.video.ITexture*)*((int*)a + 36));
            break;
        case 2:
            texture = ((irr.video.ITexture*)*((int*)a + 34));
            break;
        case 4:
            texture = ((irr.video.ITexture*)*((int*)a + 35));
            break;
        }
        return texture;
    }

    internal unsafe static irr.video.E_MATERIAL_TYPE ShaderManagerGetMaterialType(ShaderManager* a, int flags)
    {
        int value;
        value = 0;
        // Shader materials are used only when the level at offset 32 is at least 2 and the quality
        // at offset 38 is not 2. ShaderManagerUsesShaders tests the same condition.
        if (*((int*)a + 32) >= 2 && *((int*)a + 38) != 2)
        {
            int result;
            result = GetShader((uint)flags);
            // A result of 0 or below triggers one retry with flags 0. If that retry is still
            // negative, the material stays 0. A first result of exactly 0 also retries.
            if (result <= 0)
            {
                result = GetShader(0);
            }
            if (result >= 0)
            {
                value = result;
            }
        }
        else
        {
            // Bit 1 takes precedence over bit 512, so flags 513 yield 13 and flags 512 alone yield
            // 2.
            if (((uint)flags & (uint)1u) == (uint)1)
            {
                value = 13;
            }
            else
            {
                if (((uint)flags & (uint)512u) == (uint)512)
                {
                    value = 2;
                }
                else
                {
                    value = 0;
                }
            }
        }
        return (irr.video.E_MATERIAL_TYPE)value;
    }

    /// <summary>
    /// Blend type 1 reads slot 30, 3 reads slot 29 and 2 reads slot 31. Type 4 is the constant 14,
    /// and any other value, including 0, falls back to slot 28.
    /// </summary>
    internal unsafe static int ShaderManagerGetParticleMaterial(ShaderManager* a, eParticleBlendType blendType)
    {
        if (blendType == (eParticleBlendType)1)
        {
            return *((int*)a + 30);
        }
        else
        {
            if (blendType == (eParticleBlendType)3)
            {
                return *((int*)a + 29);
            }
            else
            {
                if (blendType == (eParticleBlendType)2)
                {
                    return *((int*)a + 31);
                }
                else
                {
                    if (blendType == (eParticleBlendType)4)
                    {
                        return (int)14;
                    }
                    else
                    {
                        return *((int*)a + 28);
                    }
                }
            }
        }
    }

    /// <summary>
    /// qbd returns the raw int at slot 32, the same level that the shader checks require to be at
    /// least 2.
    /// </summary>
    internal unsafe static int qbd(ShaderManager* a)
    {
        return *((int*)a + 32);
    }

    /// <summary>
    /// Returns the same condition as the shader branch of ShaderManagerGetMaterialType, so the two
    /// must change together.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool ShaderManagerUsesShaders(ShaderManager* a)
    {
        bool condret_0;
        if (*((int*)a + 32) >= 2 && *((int*)a + 38) != 2)
        {
            condret_0 = true;
            return condret_0;
        }
        else
        {
            condret_0 = false;
            return condret_0;
        }
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    internal unsafe static bool ShaderManagerGetUseArrays(ShaderManager* a)
    {
        return ((*((byte*)a + 156) != 0)) ? true : false;
    }

    /// <summary>
    /// The bool is stored as a single byte, 0 or 1, at offset 156, which is what ShaderManagerGetUseArrays reads.
    /// </summary>
    internal unsafe static void ShaderManagerSetUseArrays(ShaderManager* a, [MarshalAsAttribute(UnmanagedType.U1)] bool useArrays)
    {
        *((byte*)a + 156) = (byte)((useArrays) ? 1 : 0);
    }

    /// <summary>
    /// Quality is the raw int at slot 38. A stored value of 2 turns off the shader path in both
    /// checks that test it.
    /// </summary>
    internal unsafe static eShaderQuality ShaderManagerGetQuality(ShaderManager* a)
    {
        return (eShaderQuality)(*((int*)a + 38));
    }

    /// <summary>
    /// qbl reads int slot 23 as a material type.
    /// </summary>
    internal unsafe static irr.video.E_MATERIAL_TYPE qbl(ShaderManager* a)
    {
        return (irr.video.E_MATERIAL_TYPE)(*((int*)a + 23));
    }

    /// <summary>
    /// qbm picks slot 27 for lit materials and slot 26 otherwise.
    /// </summary>
    internal unsafe static irr.video.E_MATERIAL_TYPE qbm(ShaderManager* a, [MarshalAsAttribute(UnmanagedType.U1)] bool lit)
    {
        if (lit)
        {
            return (irr.video.E_MATERIAL_TYPE)(*((int*)a + 27));
        }
        else
        {
            return (irr.video.E_MATERIAL_TYPE)(*((int*)a + 26));
        }
    }

    internal unsafe static void* Allocate(irr.core.ht* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.ht* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Walks a binary search tree whose root pointer is int 0 of the map. Each node holds left at
    /// int 0, right at int 1 and key at int 3. The walk returns the first node whose key matches,
    /// or null for an empty map or a missing key. The cost is one step per tree level.
    /// </summary>
    internal unsafe static irr.core.vs.vt* IntMapFind(irr.core.vs* a, int* keyToFind)
    {
        irr.core.vs.vt* node;
        node = ((irr.core.vs.vt*)*((int*)a + 0));
        if (node != null)
        {
            int key;
            int nodeKey;
            key = *keyToFind;
            do
            {
                nodeKey = *((int*)node + 3);
                if (key == nodeKey)
                {
                    return node;
                }
                // Keys compare as signed ints, so -5 goes left of 3. The tree must be ordered the
                // same way for lookups to succeed.
                if (key < nodeKey)
                {
                    node = ((irr.core.vs.vt*)*((int*)node + 0));
                }
                else
                {
                    node = ((irr.core.vs.vt*)*((int*)node + 1));
                }
            } while (node != null);
        }
        return null;
    }

    /// <summary>
    /// The byte at offset 20 of the node is a 0/1 flag, which IntMapNodeSetRed sets and IntMapNodeSetBlack clears.
    /// </summary>
    internal unsafe static void IntMapNodeSetRed(irr.core.vs.vt* a)
    {
        *((sbyte*)a + 20) = (sbyte)1;
    }

    internal unsafe static void IntMapNodeSetBlack(irr.core.vs.vt* a)
    {
        *((sbyte*)a + 20) = (sbyte)0;
    }

    /// <summary>
    /// The parent pointer is at int slot 2, between the child links at slots 0 and 1 and the key at
    /// slot 3.
    /// </summary>
    internal unsafe static irr.core.vs.vt* IntMapNodeGetParent(irr.core.vs.vt* a)
    {
        return (irr.core.vs.vt*)*((int*)a + 2);
    }

    /// <summary>
    /// Elements are 16 bytes apart from the base pointer at int 0. The index is not range-checked
    /// against StringArrayGetSize, which reads int slot 2.
    /// </summary>
    internal unsafe static irr.core.et* StringArrayAt(irr.core.stringcArray* a, uint index)
    {
        return ((irr.core.et*)((uint)((int)((uint)index * (uint)16)) + (uint)*((int*)a + 0)));
    }

    internal unsafe static uint StringArrayGetSize(irr.core.stringcArray* a)
    {
        return (uint)*((int*)a + 2);
    }

    internal unsafe static void* Allocate(irr.core.vu* a, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.vu* a, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// The material pointer is stored at int slot 62 (byte 248), unlike the glow and circle
    /// shaders, which use slot 2.
    /// </summary>
    internal unsafe static void MeterShaderOnSetMaterial(MeterShader* a, irr.video.SMaterial* material)
    {
        *((int*)a + 62) = (int)material;
    }
}
