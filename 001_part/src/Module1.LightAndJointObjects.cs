/*
 * Reads and writes fields of engine scene-node objects (instanced, joint, level-info, light and
 * marker objects) at fixed byte offsets. It also supplies their fixed type codes, zero material
 * counts, and boxes returned by address. Light objects hold an SLight inline at offset 252, so the
 * radius, type and shadow setters edit parts of that struct, and Construct fills its defaults.
 * Three PhysX joint-limit validators first run PxJointLimitParametersIsValid on the shared leading
 * fields, then check their own floats for finiteness and range. Box helpers transform two corners
 * and reorder them per axis, and the object factory maps 33 indices to type codes.
 */
using irr.core;
using irr.scene;
using irr.video;
using physx;

internal partial class Module1
{
    /// <summary>
    /// Reads the physics-object pointer stored at byte offset 284 of the instanced object, so
    /// instancedObject must point to a live object.
    /// </summary>
    internal static unsafe PhysicsObject* InstancedObjectGetPhysicsObject (InstancedObject* instancedObject)
    {
        PhysicsObject* physicsObject = *(PhysicsObject**) ((nint) instancedObject + ((nint) 284u));
        return physicsObject;
    }

    /// <summary>
    /// Copies the floats at offsets 352 and 356 of the instanced object into the first and second
    /// floats of point. It returns point so the filled value can be used in one expression.
    /// </summary>
    internal static unsafe eb* ric (InstancedObject* instancedObject, eb* point)
    {
        *(float*) point = *(float*) ((nint) instancedObject + ((nint) 352u));
        *(float*) ((nint) point + ((nint) 4u)) = *(float*) ((nint) instancedObject + ((nint) 356u));
        return point;
    }

    /// <summary>
    /// Fills the box from two points, one written at offset 0 and one at offset 12, then sorts
    /// them. The two points can come in any order, because AabboxRepair makes the first corner the minimum
    /// on every axis.
    /// </summary>
    internal static unsafe void MatrixTransformBox (matrix4* source, gs* box)
    {
        MatrixTransformVect(source, (vector3df*) box);
        // The second corner begins 12 bytes in, right after the three floats of the first corner,
        // which is the layout AabboxRepair compares.
        MatrixTransformVect(source, (vector3df*) ((nint) box + ((nint) 12u)));
        AabboxRepair(box);
    }

    /// <summary>
    /// Sorts each axis of a box stored as six floats, with the first corner at offsets 0, 4 and 8
    /// and the second at 12, 16 and 20, so the first holds the smaller value on every axis. Axes
    /// are handled independently: corners (5,0,9) and (1,2,3) become (1,0,3) and (5,2,9).
    /// </summary>
    internal static unsafe void AabboxRepair (gs* box)
    {
        // num is the one temporary shared by all three swaps.
        float num;
        // The comparison is done in double; if either value is NaN the test is false and that axis
        // is left as it was.
        if ((((double) (*(float*) box)) > ((double) (*(float*) ((nint) box + ((nint) 12u))))))
        {
            num = *(float*) box;
            *(float*) box = *(float*) ((nint) box + ((nint) 12u));
            *(float*) ((nint) box + ((nint) 12u)) = num;
        }
        if ((((double) (*(float*) ((nint) box + ((nint) 4u)))) > ((double) (*(float*) ((nint) box + ((nint) 16u))))))
        {
            num = *(float*) ((nint) box + ((nint) 4u));
            *(float*) ((nint) box + ((nint) 4u)) = *(float*) ((nint) box + ((nint) 16u));
            *(float*) ((nint) box + ((nint) 16u)) = num;
        }
        if ((((double) (*(float*) ((nint) box + ((nint) 8u)))) > ((double) (*(float*) ((nint) box + ((nint) 20u))))))
        {
            num = *(float*) ((nint) box + ((nint) 8u));
            *(float*) ((nint) box + ((nint) 8u)) = *(float*) ((nint) box + ((nint) 20u));
            *(float*) ((nint) box + ((nint) 20u)) = num;
        }
    }

    /// <summary>
    /// Empty body; calling it changes nothing.
    /// </summary>
    internal static unsafe void rii (void* self)
    {
    }

    /// <summary>
    /// Reads or writes the pointer at offset 4 of self, depending on set. In write mode it returns
    /// null rather than the stored pointer, so a caller that wants the value back must call again
    /// with set false.
    /// </summary>
    internal static unsafe void* rij (void* self, void* value, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool @set)
    {
        if (@set)
        {
            *(void**) ((nint) self + ((nint) 4u)) = value;
            return null;
        }

        return *(void**) ((nint) self + ((nint) 4u));
    }

    /// <summary>
    /// Adds other to left component-wise into result and returns result; each sum is formed in
    /// double and narrowed back to float. result may be the same as left or other, because each
    /// component reads only its own two inputs before it is written.
    /// </summary>
    internal static unsafe eb* Vector2Add (eb* left, eb* result, eb* other)
    {
        float num = (float) ((double) (*(float*) other) + ((double) (*(float*) left)));
        *(float*) result = num;
        num = (float) ((double) (*(float*) ((nint) other + ((nint) 4u))) + ((double) (*(float*) ((nint) left + ((nint) 4u)))));
        *(float*) ((nint) result + ((nint) 4u)) = num;
        return result;
    }

    /// <summary>
    /// Ignores joint and returns the fixed JOINT_OBJECT_ID, so every joint reports the same node
    /// type.
    /// </summary>
    internal static unsafe ESCENE_NODE_TYPE JointObjectGetObjectType (JointObject* joint)
    {
        return (ESCENE_NODE_TYPE) JOINT_OBJECT_ID;
    }

    /// <summary>
    /// Forwards registration to the shared scene-node routine, passing the joint as an ISceneNode.
    /// </summary>
    internal static unsafe void JointObjectOnRegisterSceneNode (JointObject* joint)
    {
        SceneNodeOnRegisterSceneNode((ISceneNode*) joint);
    }

    internal static unsafe void rje (JointObject* joint)
    {
    }

    /// <summary>
    /// Returns the address of the box at offset 252 rather than a copy, so writes through the
    /// result change the joint's own box.
    /// </summary>
    internal static unsafe gs* JointObjectGetBoundingBox (JointObject* joint)
    {
        return (gs*) ((nint) joint + ((nint) 252u));
    }

    /// <summary>
    /// Reports zero materials, so loops bounded by this count run no iterations.
    /// </summary>
    internal static unsafe uint JointObjectGetMaterialCount (JointObject* joint)
    {
        return 0u;
    }

    /// <summary>
    /// Validates a paired joint limit. It returns true only if the shared parameters pass PxJointLimitParametersIsValid, both
    /// bounds at offsets 16 and 20 are finite, and the first bound is not below the second. The
    /// float at offset 12 must also be finite and no larger than the gap between the bounds.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxJointLimitPairIsValid (PxJointLimitPair* limit)
    {
        // The shared fields are checked first; if they fail, false is returned without reading the
        // bounds.
        if (PxJointLimitParametersIsValid((PxJointLimitParameters*) limit))
        {
            // _fpclass masked with 519 gives zero only for finite values; the same test recurs in
            // each validator below.
            if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 16u)))))) & 519)))
            {
                if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 20u)))))) & 519)))
                {
                    // Equal bounds pass. Example: 1.0 at offset 16 and -1.0 at offset 20 pass this
                    // test.
                    if ((((double) (*(float*) ((nint) limit + ((nint) 16u)))) >= ((double) (*(float*) ((nint) limit + ((nint) 20u))))))
                    {
                        if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 12u)))))) & 519)))
                        {
                            // With those bounds the gap is 2.0, so the float at offset 12 may be
                            // at most 2.0: 0.5 passes and 3.0 fails.
                            if ((((double) (*(float*) ((nint) limit + ((nint) 12u)))) <= ((double) (*(float*) ((nint) limit + ((nint) 16u)))) - ((double) (*(float*) ((nint) limit + ((nint) 20u))))))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Checks a cone limit: the shared parameters must be valid, then the two angles at offsets 16
    /// and 20 must each be finite and strictly between 0 and pi. Both ends are open, so 0 and pi
    /// themselves fail.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxJointLimitConeIsValid (PxJointLimitCone* limit)
    {
        if (PxJointLimitParametersIsValid((PxJointLimitParameters*) limit))
        {
            if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 16u)))))) & 519)))
            {
                // (0u) is converted to double for the comparison, so zero and negative angles fail
                // here.
                if ((((double) (*(float*) ((nint) limit + ((nint) 16u)))) > (0u)))
                {
                    // The bound is pi rounded to float and then widened, which is slightly above
                    // the double value of pi.
                    if ((((double) (*(float*) ((nint) limit + ((nint) 16u)))) < ((double) 3.1415926535897931E+0f)))
                    {
                        if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 20u)))))) & 519)))
                        {
                            if ((((double) (*(float*) ((nint) limit + ((nint) 20u)))) > (0u)))
                            {
                                if ((((double) (*(float*) ((nint) limit + ((nint) 20u)))) < ((double) 3.1415926535897931E+0f)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Checks the four floats shared by every limit type. The pair, cone and plain validators reach
    /// them by casting their own pointer, so these fields must sit at offsets 0 to 12 of each
    /// limit. Offset 0 must be finite and within [0, 1], offsets 4 and 8 finite and not negative,
    /// and offset 12 only finite, with either sign. Example: 0.5, 0, 10, -0.01 passes, while 1.5 at
    /// offset 0 fails.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxJointLimitParametersIsValid (PxJointLimitParameters* parameters)
    {
        if ((0u == ((((uint) (_fpclass(*(float*) parameters)))) & 519)))
        {
            if ((((double) (*(float*) parameters)) >= (0u)))
            {
                if ((((double) (*(float*) parameters)) <= ((double) 1.0E+0f)))
                {
                    if ((0u == ((((uint) (_fpclass(*(float*) ((nint) parameters + ((nint) 4u)))))) & 519)))
                    {
                        if ((((double) (*(float*) ((nint) parameters + ((nint) 4u)))) >= (0u)))
                        {
                            if ((0u == ((((uint) (_fpclass(*(float*) ((nint) parameters + ((nint) 8u)))))) & 519)))
                            {
                                if ((((double) (*(float*) ((nint) parameters + ((nint) 8u)))) >= (0u)))
                                {
                                    if ((0u == ((((uint) (_fpclass(*(float*) ((nint) parameters + ((nint) 12u)))))) & 519)))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// A plain limit needs the shared fields plus a finite float at offset 16; that float's value
    /// has no range check.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool PxJointLimitIsValid (PxJointLimit* limit)
    {
        if (PxJointLimitParametersIsValid((PxJointLimitParameters*) limit))
        {
            if ((0u == ((((uint) (_fpclass(*(float*) ((nint) limit + ((nint) 16u)))))) & 519)))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Same forwarding to the shared scene-node routine as the joint version.
    /// </summary>
    internal static unsafe void LevelInfoOnRegisterSceneNode (LevelInfo* levelInfo)
    {
        SceneNodeOnRegisterSceneNode((ISceneNode*) levelInfo);
    }

    /// <summary>
    /// Empty body; calling it has no effect.
    /// </summary>
    internal static unsafe void rjy (LevelInfo* levelInfo)
    {
    }

    /// <summary>
    /// Reports zero materials, as the joint and marker objects do.
    /// </summary>
    internal static unsafe uint LevelInfoGetMaterialCount (LevelInfo* levelInfo)
    {
        return 0u;
    }

    /// <summary>
    /// Returns the box at offset 260 by address, so callers can change it in place.
    /// </summary>
    internal static unsafe gs* LevelInfoGetBoundingBox (LevelInfo* levelInfo)
    {
        return (gs*) ((nint) levelInfo + ((nint) 260u));
    }

    /// <summary>
    /// Ignores levelInfo and returns the fixed LEVEL_INFO_ID.
    /// </summary>
    internal static unsafe ESCENE_NODE_TYPE LevelInfoGetObjectType (LevelInfo* levelInfo)
    {
        return (ESCENE_NODE_TYPE) LEVEL_INFO_ID;
    }

    /// <summary>
    /// Stores the mesh path into the string held inline at offset 468, the same field that LevelInfoGetMeshPath
    /// returns.
    /// </summary>
    internal static unsafe void LevelInfoSetMeshPath (LevelInfo* levelInfo, sbyte* meshPath)
    {
        Assign((et*) ((nint) levelInfo + ((nint) 468u)), meshPath);
    }

    /// <summary>
    /// Returns the mesh-node pointer stored at offset 256; the box from LevelInfoGetBoundingBox
    /// starts 4 bytes later, at 260.
    /// </summary>
    internal static unsafe IAnimatedMeshSceneNode* LevelInfoGetMeshNode (LevelInfo* levelInfo)
    {
        return *(IAnimatedMeshSceneNode**) ((nint) levelInfo + ((nint) 256u));
    }

    /// <summary>
    /// Returns the trigger-object pointer stored at offset 448.
    /// </summary>
    internal static unsafe TriggerObject* LevelInfoGetTriggerObject (LevelInfo* levelInfo)
    {
        return *(TriggerObject**) ((nint) levelInfo + ((nint) 448u));
    }

    /// <summary>
    /// Returns the address of the inline string, so the caller sees later changes made by
    /// LevelInfoSetMeshPath.
    /// </summary>
    internal static unsafe et* LevelInfoGetMeshPath (LevelInfo* levelInfo)
    {
        return (et*) ((nint) levelInfo + ((nint) 468u));
    }

    /// <summary>
    /// Stores the mode as an int at offset 516, with no range check on the value.
    /// </summary>
    internal static unsafe void LevelInfoSetMode (LevelInfo* levelInfo, eMode mode)
    {
        *(int*) ((nint) levelInfo + ((nint) 516u)) = ((int) (mode));
    }

    /// <summary>
    /// Returns the address of the three-float vector at offset 412; the vector that rkq returns
    /// follows directly, 12 bytes later at 424.
    /// </summary>
    internal static unsafe vector3df* rkp (LevelInfo* levelInfo)
    {
        return (vector3df*) ((nint) levelInfo + ((nint) 412u));
    }

    /// <summary>
    /// Returns the address of the vector at offset 424, which ends where nothing else in this file
    /// reads until offset 448.
    /// </summary>
    internal static unsafe vector3df* rkq (LevelInfo* levelInfo)
    {
        return (vector3df*) ((nint) levelInfo + ((nint) 424u));
    }

    /// <summary>
    /// Treats the whole byte at offset 537 as the flag, so any nonzero value gives true;
    /// LightObjectGetCastShadow, by contrast, tests only bit 0.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool rkr (LevelInfo* levelInfo)
    {
        return (((byte) (*(sbyte*) ((nint) levelInfo + ((nint) 537u)))) != 0);
    }

    /// <summary>
    /// Same whole-byte test on the byte at offset 540.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool rks (LevelInfo* levelInfo)
    {
        return (((byte) (*(sbyte*) ((nint) levelInfo + ((nint) 540u)))) != 0);
    }

    /// <summary>
    /// Returns a fixed type code, the same value that ObjectFactoryGetCreatableType gives for index
    /// 0.
    /// </summary>
    internal static unsafe ESCENE_NODE_TYPE LightObjectGetObjectType (LightObject* lightObject)
    {
        return (ESCENE_NODE_TYPE) 1952999276;
    }

    /// <summary>
    /// Copies the given light data into the light stored inline at offset 252, which LightObjectGetLightData and xzz
    /// both return.
    /// </summary>
    internal static unsafe void LightObjectSetLightData (LightObject* lightObject, SLight* light)
    {
        Assign((SLight*) ((nint) lightObject + ((nint) 252u)), light);
    }

    /// <summary>
    /// Returns the inline light at offset 252 by address. The radius (348), light type (352) and
    /// shadow flag (356) lie inside it at its offsets 96, 100 and 104, so the setters below edit
    /// this same light.
    /// </summary>
    internal static unsafe SLight* LightObjectGetLightData (LightObject* lightObject)
    {
        return (SLight*) ((nint) lightObject + ((nint) 252u));
    }

    /// <summary>
    /// Returns the same address as LightObjectGetLightData.
    /// </summary>
    internal static unsafe SLight* xzz (LightObject* lightObject)
    {
        return (SLight*) ((nint) lightObject + ((nint) 252u));
    }

    /// <summary>
    /// The bounding box at 360 starts right after the light's shadow-flag byte and is returned by
    /// address.
    /// </summary>
    internal static unsafe gs* LightObjectGetBoundingBox (LightObject* lightObject)
    {
        return (gs*) ((nint) lightObject + ((nint) 360u));
    }

    /// <summary>
    /// Stores the radius and derives the attenuation triple (0, 1/radius, 0) so falloff is linear
    /// in the radius. For example, radius 50 gives 0.02. A radius of 0 yields infinity, because the
    /// division is done in double without a check. LightObjectUpdateBoundingBox runs last so it sees both new values.
    /// </summary>
    internal static unsafe void LightObjectSetRadius (LightObject* lightObject, float radius)
    {
        *(float*) ((nint) lightObject + ((nint) 348u)) = radius;
        *(float*) ((nint) lightObject + ((nint) 300u)) = 0;
        *(float*) ((nint) lightObject + ((nint) 300u) + ((nint) 4u)) = (float) (1d / radius);
        *(float*) ((nint) lightObject + ((nint) 300u) + ((nint) 8u)) = 0;
        LightObjectUpdateBoundingBox(lightObject);
    }

    /// <summary>
    /// Reads the light's field at its offset 96 (object offset 348), so a radius stored by
    /// LightObjectSetLightData is also returned here.
    /// </summary>
    internal static unsafe float LightObjectGetRadius (LightObject* lightObject)
    {
        return *(float*) ((nint) lightObject + ((nint) 348u));
    }

    /// <summary>
    /// Stores the type as an int at offset 352, the light's offset 100, with no range check.
    /// </summary>
    internal static unsafe void LightObjectSetLightType (LightObject* lightObject, E_LIGHT_TYPE type)
    {
        *(int*) ((nint) lightObject + ((nint) 352u)) = ((int) (type));
    }

    internal static unsafe E_LIGHT_TYPE LightObjectGetLightType (LightObject* lightObject)
    {
        return ((E_LIGHT_TYPE) ((int) (*(int*) ((nint) lightObject + ((nint) 352u)))));
    }

    /// <summary>
    /// Sets only bit 0 of the byte at offset 356 to shadow and keeps the other seven bits, using
    /// ((s ^ b) &amp; 1) ^ b. Example: with b = 6 (binary 110) and shadow true, ((1 ^ 6) &amp; 1) ^
    /// 6 = 7; with b = 7 and shadow false, (7 &amp; 1) ^ 7 = 6.
    /// </summary>
    internal static unsafe void LightObjectEnableCastShadow (LightObject* lightObject, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool shadow)
    {
        *(sbyte*) ((nint) lightObject + ((nint) 356u)) = (sbyte) ((((((uint) ((byte) ((shadow) ? 1 : 0)))) ^ ((*(byte*) ((nint) lightObject + ((nint) 356u)))))) & 1 ^ (*(byte*) ((nint) lightObject + ((nint) 356u))));
    }

    [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool LightObjectGetCastShadow (LightObject* lightObject)
    {
        // Tests bit 0 only, so other bits in that byte do not affect the result.
        return ((((byte) (*(sbyte*) ((nint) lightObject + ((nint) 356u)))) & 1) != 0);
    }

    /// <summary>
    /// Fills an SLight in place with defaults and returns the same pointer. Offsets 0, 16 and 32
    /// take four-float colours: black with alpha 1, then white twice. Offset 48 gets the triple (1,
    /// 0, 0), which LightObjectSetRadius later replaces with (0, 1/radius, 0). Floats 45, 0 and 2
    /// go to offsets 60 to 68, a zero vector to 72 and (0, 0, 1) to 84. Offset 96 (the radius slot)
    /// gets 100, offset 100 (the type slot) gets 0, and bit 0 of byte 104 (the shadow flag) is set
    /// with the other bits kept.
    /// </summary>
    internal static unsafe SLight* Construct (SLight* lightData)
    {
        *(float*) ((nint) lightData + ((nint) 0u)) = 0;
        *(float*) ((nint) lightData + ((nint) 4u)) = 0;
        *(float*) ((nint) lightData + ((nint) 8u)) = 0;
        *(float*) ((nint) lightData + ((nint) 12u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 16u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 16u) + ((nint) 4u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 16u) + ((nint) 8u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 16u) + ((nint) 12u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 32u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 32u) + ((nint) 4u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 32u) + ((nint) 8u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 32u) + ((nint) 12u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 48u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 48u) + ((nint) 4u)) = 0;
        *(float*) ((nint) lightData + ((nint) 48u) + ((nint) 8u)) = 0;
        *(float*) ((nint) lightData + ((nint) 60u)) = 45f;
        *(float*) ((nint) lightData + ((nint) 64u)) = 0;
        *(float*) ((nint) lightData + ((nint) 68u)) = 2f;
        *(float*) ((nint) lightData + ((nint) 72u)) = 0;
        *(float*) ((nint) lightData + ((nint) 72u) + ((nint) 4u)) = 0;
        *(float*) ((nint) lightData + ((nint) 72u) + ((nint) 8u)) = 0;
        *(float*) ((nint) lightData + ((nint) 84u)) = 0;
        *(float*) ((nint) lightData + ((nint) 84u) + ((nint) 4u)) = 0;
        *(float*) ((nint) lightData + ((nint) 84u) + ((nint) 8u)) = 1f;
        *(float*) ((nint) lightData + ((nint) 96u)) = 100f;
        *(int*) ((nint) lightData + ((nint) 100u)) = 0;
        *(sbyte*) ((nint) lightData + ((nint) 104u)) = ((sbyte) ((*(byte*) ((nint) lightData + ((nint) 104u))) | 1));
        return lightData;
    }

    /// <summary>
    /// Registers through plm rather than SceneNodeOnRegisterSceneNode, unlike the other object
    /// types in this file.
    /// </summary>
    internal static unsafe void LightSceneNodeOnRegisterSceneNode (ILightSceneNode* node)
    {
        plm((ISceneNode*) node);
    }

    /// <summary>
    /// Ignores marker and returns the fixed MARKER_OBJECT_ID.
    /// </summary>
    internal static unsafe ESCENE_NODE_TYPE MarkerObjectGetObjectType (MarkerObject* marker)
    {
        return (ESCENE_NODE_TYPE) MARKER_OBJECT_ID;
    }

    /// <summary>
    /// Same forwarding to the shared scene-node routine as the joint and level-info versions.
    /// </summary>
    internal static unsafe void MarkerObjectOnRegisterSceneNode (MarkerObject* marker)
    {
        SceneNodeOnRegisterSceneNode((ISceneNode*) marker);
    }

    /// <summary>
    /// Empty body; calling it has no effect.
    /// </summary>
    internal static unsafe void rmk (MarkerObject* marker)
    {
    }

    /// <summary>
    /// Returns the box at offset 252 by address, the same offset the joint object uses.
    /// </summary>
    internal static unsafe gs* MarkerObjectGetBoundingBox (MarkerObject* marker)
    {
        return (gs*) ((nint) marker + ((nint) 252u));
    }

    /// <summary>
    /// Reports zero materials.
    /// </summary>
    internal static unsafe uint MarkerObjectGetMaterialCount (MarkerObject* marker)
    {
        return 0u;
    }

    /// <summary>
    /// Must match the number of indices ObjectFactoryGetCreatableType handles (0 through 32). If an entry is added or
    /// removed, both methods must change together.
    /// </summary>
    internal static unsafe uint ObjectFactoryGetCreatableTypeCount (ObjectFactory* factory)
    {
        return 33u;
    }

    /// <summary>
    /// Maps an index to a fixed type code through a chain of equality tests, and ignores factory.
    /// Index 0 returns the same code as LightObjectGetObjectType.
    /// </summary>
    internal static unsafe ESCENE_NODE_TYPE ObjectFactoryGetCreatableType (ObjectFactory* factory, uint idx)
    {
        if ((idx == 0))
        {
            return (ESCENE_NODE_TYPE) 1952999276;
        }

        if ((idx == 1))
        {
            return (ESCENE_NODE_TYPE) 1819700339;
        }

        if ((idx == 2))
        {
            return (ESCENE_NODE_TYPE) 1953721961;
        }

        if ((idx == 3))
        {
            return (ESCENE_NODE_TYPE) 1953394538;
        }

        if ((idx == 4))
        {
            return (ESCENE_NODE_TYPE) 1919644269;
        }

        if ((idx == 5))
        {
            return (ESCENE_NODE_TYPE) 1701735539;
        }

        if ((idx == 6))
        {
            return (ESCENE_NODE_TYPE) 1635017060;
        }

        if ((idx == 7))
        {
            return (ESCENE_NODE_TYPE) 1701601910;
        }

        if ((idx == 8))
        {
            return (ESCENE_NODE_TYPE) 1768715884;
        }

        if ((idx == 9))
        {
            return (ESCENE_NODE_TYPE) 1801676899;
        }

        if ((idx == 10))
        {
            return (ESCENE_NODE_TYPE) 1768579695;
        }

        if ((idx == 11))
        {
            return (ESCENE_NODE_TYPE) 1701016166;
        }

        if ((idx == 12))
        {
            return (ESCENE_NODE_TYPE) 2020829296;
        }

        if ((idx == 13))
        {
            return (ESCENE_NODE_TYPE) 2020831329;
        }

        if ((idx == 14))
        {
            return (ESCENE_NODE_TYPE) 1936025972;
        }

        if ((idx == 15))
        {
            return (ESCENE_NODE_TYPE) 829582448;
        }

        if ((idx == 16))
        {
            return (ESCENE_NODE_TYPE) 1919382132;
        }

        if ((idx == 17))
        {
            return (ESCENE_NODE_TYPE) 1701278324;
        }

        if ((idx == 18))
        {
            return (ESCENE_NODE_TYPE) 1684959075;
        }

        if ((idx == 19))
        {
            return (ESCENE_NODE_TYPE) 1819044194;
        }

        if ((idx == 20))
        {
            return (ESCENE_NODE_TYPE) 828601456;
        }

        if ((idx == 21))
        {
            return (ESCENE_NODE_TYPE) 1684959091;
        }

        if ((idx == 22))
        {
            return (ESCENE_NODE_TYPE) 1937012067;
        }

        if ((idx == 23))
        {
            return (ESCENE_NODE_TYPE) 1987210595;
        }

        if ((idx == 24))
        {
            return (ESCENE_NODE_TYPE) 1869770083;
        }

        if ((idx == 25))
        {
            return (ESCENE_NODE_TYPE) 829451619;
        }

        if ((idx == 26))
        {
            return (ESCENE_NODE_TYPE) 1936878947;
        }

        if ((idx == 27))
        {
            return (ESCENE_NODE_TYPE) 1952674403;
        }

        if ((idx == 28))
        {
            return (ESCENE_NODE_TYPE) 1887002999;
        }

        if ((idx == 29))
        {
            return (ESCENE_NODE_TYPE) 1954047348;
        }

        if ((idx == 30))
        {
            return (ESCENE_NODE_TYPE) 829584503;
        }

        if ((idx == 31))
        {
            return (ESCENE_NODE_TYPE) 1702260589;
        }

        int num;
        // Reached for index 32 and above. Index 32 gets its own code, while any index of 33 or
        // more returns 1852534389 instead of failing.
        if ((idx != 32))
        {
            num = 1852534389;
        }
        else
        {
            num = 1953262966;
        }

        return (ESCENE_NODE_TYPE) num;
    }
}
