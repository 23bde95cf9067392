/*
 * Reads and writes fields of native engine and physics structures through raw pointers at fixed
 * byte offsets, so every helper depends on the structures keeping exactly those layouts. Scene
 * node helpers share one node layout: the name object at 8, the absolute matrix at 24, position,
 * rotation and scale at 152, 164 and 176, and flag bytes from 240 on. Array helpers share a layout
 * with the data pointer at 0, the capacity at 4 and the used count at 8. SetUsed grows the array
 * before it stores the count, and At returns the data pointer plus index times the element size.
 * Math helpers build matrices and quaternions in double and round each result to float. Transition
 * helpers share flags at 348 and 349 and floats at 312, 316 and 320: a start call sets them,
 * Update advances the fade and Draw picks a fade style from the int at 304.
 */
using System;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.VisualC;
using WeifenLuo.WinFormsUI.Docking;
using Aga.Controls.Tree;
using OctoEditor;

internal partial class Module1
{
    /// <summary>
    /// EBT_VERTEX_AND_INDEX bumps both counters. EBT_VERTEX bumps only the one at offset 8,
    /// EBT_INDEX only the one at offset 12. Any other type changes neither. MeshBufferGetVertexChangedId and MeshBufferGetIndexChangedId read them
    /// back.
    /// </summary>
    internal unsafe static void MeshBufferSetDirty(irr.scene.rm* meshBuffer, irr.scene.E_BUFFER_TYPE Buffer)
    {
        // The two tests are separate ifs, not else-if, which is what lets EBT_VERTEX_AND_INDEX
        // pass both of them.
        if (Buffer == irr.scene.E_BUFFER_TYPE.EBT_VERTEX_AND_INDEX || Buffer == irr.scene.E_BUFFER_TYPE.EBT_VERTEX)
        {
            *(int*)((byte*)meshBuffer + 8) = *(int*)((byte*)meshBuffer + 8) + 1;
        }
        if (Buffer == irr.scene.E_BUFFER_TYPE.EBT_VERTEX_AND_INDEX || Buffer == irr.scene.E_BUFFER_TYPE.EBT_INDEX)
        {
            *(int*)((byte*)meshBuffer + 12) = *(int*)((byte*)meshBuffer + 12) + 1;
        }
    }

    /// <summary>
    /// Reads the int counter as uint, so in an unchecked context a counter that wraps still reads
    /// as rising: 2147483647 plus one is stored as int.MinValue and reads back as 2147483648.
    /// </summary>
    internal unsafe static uint MeshBufferGetVertexChangedId(irr.scene.rm* meshBuffer)
    {
        return *(uint*)((byte*)meshBuffer + 8);
    }

    internal unsafe static uint MeshBufferGetIndexChangedId(irr.scene.rm* meshBuffer)
    {
        return *(uint*)((byte*)meshBuffer + 12);
    }

    /// <summary>
    /// Placement-style construction into memory the caller already has. A null ptr marks the work
    /// as done and returns, so the finally block does not call delete. Otherwise Construct copies
    /// element into ptr. If Construct throws, constructed stays false and the finally block passes
    /// both pointers to the two-argument delete before the exception moves on.
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.SParticleAllocator* allocator, irr.scene.SParticle* ptr, irr.scene.SParticle* element)
    {
        irr.scene.SParticle* original = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
                return;
            }
            Construct(ptr, element);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)ptr);
            }
        }
    }

    /// <summary>
    /// Two-byte stride from the data pointer at offset 0, so index 5 gives data + 10.
    /// </summary>
    internal unsafe static ushort* IndexArrayAt(irr.core.u16Array* array, uint index)
    {
        return (ushort*)(*(byte**)array + index * 2);
    }

    /// <summary>
    /// Reallocates only when usedNow is greater than the capacity at offset 4; shrinking just
    /// lowers the count. With capacity 8, usedNow 10 reallocates to 10 and stores 10, while usedNow
    /// 3 stores 3 and keeps capacity 8.
    /// </summary>
    internal unsafe static void IndexArraySetUsed(irr.core.u16Array* array, uint usedNow)
    {
        if (*(uint*)((byte*)array + 4) < usedNow)
        {
            IndexArrayReallocate(array, usedNow, true);
        }
        *(int*)((byte*)array + 8) = (int)usedNow;
    }

    /// <summary>
    /// Same grow-then-set rule as IndexArraySetUsed, applied to the vertex array.
    /// </summary>
    internal unsafe static void VertexArraySetUsed(irr.core.px* array, uint usedNow)
    {
        if (*(uint*)((byte*)array + 4) < usedNow)
        {
            VertexArrayReallocate(array, usedNow, true);
        }
        *(int*)((byte*)array + 8) = (int)usedNow;
    }

    /// <summary>
    /// 36-byte stride per vertex, so index 2 gives data + 72.
    /// </summary>
    internal unsafe static irr.video.S3DVertex* VertexArrayAt(irr.core.px* array, uint index)
    {
        return (irr.video.S3DVertex*)(*(byte**)array + index * 36);
    }

    /// <summary>
    /// Reads the quaternion as x, y, z, w at floats 0 to 3, the order QuaternionFromAngleAxis
    /// writes, and fills all 16 floats of dest. The formula assumes a unit quaternion. For
    /// (0,0,0,1), m[0], m[5] and m[10] come out 1 and every off-diagonal entry 0, which is the
    /// identity.
    /// </summary>
    internal unsafe static void QuaternionGetMatrix(irr.core.quaternion* quaternion, irr.core.matrix4* dest)
    {
        float* q = (float*)quaternion;
        float* m = (float*)dest;
        m[0] = (float)(1 - (double)q[1] * 2 * q[1] - (double)q[2] * 2 * q[2]);
        m[4] = (float)((double)q[2] * 2 * q[3] + (double)q[0] * 2 * q[1]);
        m[8] = (float)((double)q[0] * 2 * q[2] - (double)q[1] * 2 * q[3]);
        // m[12], m[13] and m[14] are set to zero, so any translation already in dest is lost.
        m[12] = 0;
        m[1] = (float)((double)q[0] * 2 * q[1] - (double)q[2] * 2 * q[3]);
        m[5] = (float)(1 - (double)q[0] * 2 * q[0] - (double)q[2] * 2 * q[2]);
        m[9] = (float)((double)q[2] * 2 * q[1] + (double)q[0] * 2 * q[3]);
        m[13] = 0;
        m[2] = (float)((double)q[0] * 2 * q[2] + (double)q[1] * 2 * q[3]);
        m[6] = (float)((double)q[2] * 2 * q[1] - (double)q[0] * 2 * q[3]);
        m[10] = (float)(1 - (double)q[0] * 2 * q[0] - (double)q[1] * 2 * q[1]);
        m[14] = 0;
        m[3] = 0;
        m[7] = 0;
        m[11] = 0;
        m[15] = 1;
    }

    /// <summary>
    /// Angle is in radians, as Math.Sin and Math.Cos expect. w is cos(angle/2) and x, y, z are the
    /// axis times sin(angle/2). For angle pi about (0,0,1) the result is about (0,0,1,0). The axis
    /// is not normalized here, so an axis that is not unit length gives a quaternion that is not
    /// unit length. The same pointer is returned for chaining.
    /// </summary>
    internal unsafe static irr.core.quaternion* QuaternionFromAngleAxis(irr.core.quaternion* quaternion, float angle, irr.core.vector3df* axis)
    {
        float sinHalf;
        float halfAngle = angle * 0.5f;
        sinHalf = (float)System.Math.Sin((double)halfAngle);
        *(float*)((byte*)quaternion + 12) = (float)System.Math.Cos((double)halfAngle);
        *(float*)quaternion = (float)((double)(*(float*)axis) * (double)sinHalf);
        *(float*)((byte*)quaternion + 4) = (float)((double)(*(float*)((byte*)axis + 4)) * (double)sinHalf);
        *(float*)((byte*)quaternion + 8) = (float)((double)(*(float*)((byte*)axis + 8)) * (double)sinHalf);
        return quaternion;
    }

    /// <summary>
    /// Reads the pointer stored at the start of the name field at node+8, the field both SceneNodeSetName
    /// overloads write.
    /// </summary>
    internal unsafe static sbyte* SceneNodeGetName(irr.scene.ISceneNode* node)
    {
        return *(sbyte**)((byte*)node + 8);
    }

    internal unsafe static void SceneNodeSetName(irr.scene.ISceneNode* node, irr.core.et* name)
    {
        // Hands the name object at node+8 to Assign, which does the copy. The other overload does
        // the same with a C string as the source.
        Assign((irr.core.et*)((byte*)node + 8), name);
    }

    internal unsafe static void SceneNodeSetName(irr.scene.ISceneNode* node, sbyte* name)
    {
        Assign((irr.core.et*)((byte*)node + 8), name);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SceneNodeIsVisible(irr.scene.ISceneNode* node)
    {
        // Any nonzero byte at 244 reads as visible.
        return *(byte*)((byte*)node + 244) != 0;
    }

    internal unsafe static void SceneNodeSetVisible(irr.scene.ISceneNode* node, [MarshalAs(UnmanagedType.U1)] bool isVisible)
    {
        *(bool*)((byte*)node + 244) = isVisible;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pjz(irr.scene.ISceneNode* node)
    {
        // Same byte test as SceneNodeIsVisible, on the byte at 245, which pka writes.
        return *(byte*)((byte*)node + 245) != 0;
    }

    internal unsafe static void pka(irr.scene.ISceneNode* node, [MarshalAs(UnmanagedType.U1)] bool isVisible)
    {
        *(bool*)((byte*)node + 245) = isVisible;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SceneNodeIsPickable(irr.scene.ISceneNode* node)
    {
        // Pickable flag is the byte at 248, one past the byte at 247 that the transform setters
        // raise.
        return *(byte*)((byte*)node + 248) != 0;
    }

    internal unsafe static void SceneNodeSetPickable(irr.scene.ISceneNode* node, [MarshalAs(UnmanagedType.U1)] bool isPickable)
    {
        *(bool*)((byte*)node + 248) = isPickable;
    }

    internal unsafe static int SceneNodeGetId(irr.scene.ISceneNode* node)
    {
        // Node id is the int at 232.
        return *(int*)((byte*)node + 232);
    }

    internal unsafe static void SceneNodeSetId(irr.scene.ISceneNode* node, int id)
    {
        *(int*)((byte*)node + 232) = id;
    }

    internal unsafe static uint SceneNodeGetMaterialCount(irr.scene.ISceneNode* node)
    {
        return 0;
    }

    /// <summary>
    /// Reads floats 12, 13 and 14 (bytes 48 to 56) into locals before writing any output, so the
    /// reads are not disturbed by the writes. A matrix whose m[12..14] hold (1,2,3) yields (1,2,3).
    /// </summary>
    internal unsafe static irr.core.vector3df* MatrixGetTranslation(irr.core.matrix4* matrix, irr.core.vector3df* result)
    {
        float z, y;
        float x = *(float*)((byte*)matrix + 48);
        y = *(float*)((byte*)matrix + 52);
        z = *(float*)((byte*)matrix + 56);
        *(float*)result = x;
        *(float*)((byte*)result + 4) = y;
        *(float*)((byte*)result + 8) = z;
        return result;
    }

    /// <summary>
    /// Same translation read as MatrixGetTranslation, from the matrix stored at node+24 (the one SceneNodeGetAbsoluteTransformation returns).
    /// </summary>
    internal unsafe static irr.core.vector3df* SceneNodeGetAbsolutePosition(irr.scene.ISceneNode* node, irr.core.vector3df* result)
    {
        float z, y;
        float x = *(float*)((byte*)node + 24 + 48);
        y = *(float*)((byte*)node + 24 + 52);
        z = *(float*)((byte*)node + 24 + 56);
        *(float*)result = x;
        *(float*)((byte*)result + 4) = y;
        *(float*)((byte*)result + 8) = z;
        return result;
    }

    /// <summary>
    /// The int at 240 fills bytes 240 to 243 and stops just short of the visible byte at 244.
    /// </summary>
    internal unsafe static void SceneNodeSetDebugDataVisible(irr.scene.ISceneNode* node, int state)
    {
        *(int*)((byte*)node + 240) = state;
    }

    internal unsafe static irr.scene.ITriangleSelector* SceneNodeGetTriangleSelector(irr.scene.ISceneNode* node)
    {
        // Returns the selector pointer stored at node+228 as it is.
        return *(irr.scene.ITriangleSelector**)((byte*)node + 228);
    }

    internal unsafe static irr.scene.ESCENE_NODE_TYPE SceneNodeGetType(irr.scene.ISceneNode* node)
    {
        return irr.scene.ESCENE_NODE_TYPE.ESNT_UNKNOWN;
    }

    internal unsafe static irr.scene.ISceneNode* SceneNodeClone(irr.scene.ISceneNode* node, irr.scene.ISceneNode* newParent, irr.scene.ISceneManager* newManager)
    {
        return null;
    }

    internal unsafe static irr.scene.ISceneManager* SceneNodeGetSceneManager(irr.scene.ISceneNode* node)
    {
        // Returns the manager pointer stored at node+224.
        return *(irr.scene.ISceneManager**)((byte*)node + 224);
    }

    internal unsafe static void* Allocate(irr.core.gp* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.gp* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Forwards to plm with the pointer cast to the base node type.
    /// </summary>
    internal unsafe static void pln(irr.scene.IParticleSystemSceneNode* node)
    {
        plm((irr.scene.ISceneNode*)node);
    }

    internal unsafe static irr.core.vector3df* SceneNodeGetPosition(irr.scene.ISceneNode* node)
    {
        // Returns an address inside the node rather than a copy, so it is valid only while the
        // node exists.
        return (irr.core.vector3df*)((byte*)node + 152);
    }

    internal unsafe static irr.core.vector3df* SceneNodeGetRotation(irr.scene.ISceneNode* node)
    {
        return (irr.core.vector3df*)((byte*)node + 164);
    }

    internal unsafe static irr.core.vector3df* SceneNodeGetScale(irr.scene.ISceneNode* node)
    {
        return (irr.core.vector3df*)((byte*)node + 176);
    }

    /// <summary>
    /// Every setter here also sets the byte at 247. Writing through the pointers from SceneNodeGetPosition, SceneNodeGetRotation or
    /// SceneNodeGetScale leaves that byte unchanged.
    /// </summary>
    internal unsafe static void SceneNodeSetPosition(irr.scene.ISceneNode* node, irr.core.vector3df* newpos)
    {
        *(float*)((byte*)node + 152) = *(float*)newpos;
        *(float*)((byte*)node + 152 + 4) = *(float*)((byte*)newpos + 4);
        *(float*)((byte*)node + 152 + 8) = *(float*)((byte*)newpos + 8);
        *(sbyte*)((byte*)node + 247) = 1;
    }

    internal unsafe static void SceneNodeSetRotation(irr.scene.ISceneNode* node, irr.core.vector3df* rotation)
    {
        *(float*)((byte*)node + 164) = *(float*)rotation;
        *(float*)((byte*)node + 164 + 4) = *(float*)((byte*)rotation + 4);
        *(float*)((byte*)node + 164 + 8) = *(float*)((byte*)rotation + 8);
        *(sbyte*)((byte*)node + 247) = 1;
    }

    internal unsafe static void SceneNodeSetScale(irr.scene.ISceneNode* node, irr.core.vector3df* scale)
    {
        *(float*)((byte*)node + 176) = *(float*)scale;
        *(float*)((byte*)node + 176 + 4) = *(float*)((byte*)scale + 4);
        *(float*)((byte*)node + 176 + 8) = *(float*)((byte*)scale + 8);
        *(sbyte*)((byte*)node + 247) = 1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SceneNodeHasNonIdentityTransform(irr.scene.ISceneNode* node)
    {
        // Compares the 16 floats of the absolute matrix at node+24 with the identity, starting
        // with the last four (bytes 72 to 84, the translation and the final 1). Returns false only
        // when all 16 match exactly. A translation of (0,0,5) returns true at the first test, and
        // because the comparison is exact, a diagonal of 1.0000001 also counts as non-identity.
        if (*(float*)((byte*)node + 72) == 0 && *(float*)((byte*)node + 76) == 0 && *(float*)((byte*)node + 80) == 0 && *(float*)((byte*)node + 84) == 1)
        {
            if (*(float*)((byte*)node + 24) == 1 && *(float*)((byte*)node + 28) == 0 && *(float*)((byte*)node + 32) == 0 && *(float*)((byte*)node + 36) == 0)
            {
                if (*(float*)((byte*)node + 40) == 0 && *(float*)((byte*)node + 44) == 1 && *(float*)((byte*)node + 48) == 0 && *(float*)((byte*)node + 52) == 0)
                {
                    if (*(float*)((byte*)node + 56) == 0 && *(float*)((byte*)node + 60) == 0 && *(float*)((byte*)node + 64) == 1 && *(float*)((byte*)node + 68) == 0)
                    {
                        return false;
                    }
                    return true;
                }
                return true;
            }
            return true;
        }
        return true;
    }

    /// <summary>
    /// The 16 floats at node+24 are the ones SceneNodeHasNonIdentityTransform tests and
    /// SceneNodeGetAbsolutePosition reads.
    /// </summary>
    internal unsafe static irr.core.matrix4* SceneNodeGetAbsoluteTransformation(irr.scene.ISceneNode* node)
    {
        return (irr.core.matrix4*)((byte*)node + 24);
    }

    /// <summary>
    /// Computes other_a times other_b with four-float columns: entry i + 4j is row i of other_a
    /// dotted with column j of other_b. Entries are written while later ones are still being read,
    /// so matrix must not overlap either input. If other_a is the identity, the result equals
    /// other_b.
    /// </summary>
    internal unsafe static irr.core.matrix4* MatrixSetByProduct(irr.core.matrix4* matrix, irr.core.matrix4* other_a, irr.core.matrix4* other_b)
    {
        float* m = (float*)matrix;
        float* m1 = (float*)other_a;
        float* m2 = (float*)other_b;
        m[0] = (float)((double)m1[0] * m2[0] + (double)m1[4] * m2[1] + (double)m1[8] * m2[2] + (double)m2[3] * m1[12]);
        m[1] = (float)((double)m1[5] * m2[1] + (double)m1[1] * m2[0] + (double)m1[9] * m2[2] + (double)m2[3] * m1[13]);
        m[2] = (float)((double)m1[6] * m2[1] + (double)m1[2] * m2[0] + (double)m1[10] * m2[2] + (double)m2[3] * m1[14]);
        m[3] = (float)((double)m1[7] * m2[1] + (double)m2[0] * m1[3] + (double)m1[11] * m2[2] + (double)m2[3] * m1[15]);
        m[4] = (float)((double)m1[0] * m2[4] + (double)m1[4] * m2[5] + (double)m1[8] * m2[6] + (double)m2[7] * m1[12]);
        m[5] = (float)((double)m1[5] * m2[5] + (double)m1[1] * m2[4] + (double)m1[9] * m2[6] + (double)m2[7] * m1[13]);
        m[6] = (float)((double)m1[6] * m2[5] + (double)m1[2] * m2[4] + (double)m1[10] * m2[6] + (double)m2[7] * m1[14]);
        m[7] = (float)((double)m1[7] * m2[5] + (double)m2[4] * m1[3] + (double)m1[11] * m2[6] + (double)m2[7] * m1[15]);
        m[8] = (float)((double)m1[0] * m2[8] + (double)m1[4] * m2[9] + (double)m1[8] * m2[10] + (double)m2[11] * m1[12]);
        m[9] = (float)((double)m1[5] * m2[9] + (double)m1[1] * m2[8] + (double)m1[9] * m2[10] + (double)m2[11] * m1[13]);
        m[10] = (float)((double)m1[6] * m2[9] + (double)m1[2] * m2[8] + (double)m1[10] * m2[10] + (double)m1[14] * m2[11]);
        m[11] = (float)((double)m1[7] * m2[9] + (double)m2[8] * m1[3] + (double)m1[11] * m2[10] + (double)m1[15] * m2[11]);
        m[12] = (float)((double)m2[13] * m1[4] + (double)m2[12] * m1[0] + (double)m2[14] * m1[8] + (double)m2[15] * m1[12]);
        m[13] = (float)((double)m2[13] * m1[5] + (double)m2[12] * m1[1] + (double)m2[14] * m1[9] + (double)m2[15] * m1[13]);
        m[14] = (float)((double)m2[12] * m1[2] + (double)m1[6] * m2[13] + (double)m2[14] * m1[10] + (double)m2[15] * m1[14]);
        m[15] = (float)((double)m2[12] * m1[3] + (double)m1[7] * m2[13] + (double)m1[11] * m2[14] + (double)m1[15] * m2[15]);
        return matrix;
    }

    internal unsafe static void pmf(SceneObject* sceneObject)
    {
    }

    internal unsafe static irr.scene.ESCENE_NODE_TYPE SceneObjectGetType(SceneObject* sceneObject)
    {
        return irr.scene.ESCENE_NODE_TYPE.ESNT_EMPTY;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool pmu(SceneTreeIterator* iterator)
    {
        // True only when the int at iterator+16 is zero.
        return *(int*)((byte*)iterator + 16) == 0;
    }

    /// <summary>
    /// Stores the material pointer itself at shader+8; the material is not copied.
    /// </summary>
    internal unsafe static void WaterShaderOnSetMaterial(WaterShader* shader, irr.video.SMaterial* material)
    {
        *(irr.video.SMaterial**)((byte*)shader + 8) = material;
    }

    internal unsafe static void* Allocate(irr.core.hq* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.hq* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static void* Allocate(irr.core.hs* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.hs* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Takes the point pointer from meshDesc+4 and the count from meshDesc+8. It walks the points
    /// with a 12-byte stride and the particles with a 16-byte stride, writing each point's x, y, z
    /// and then the inverse mass. A mass of 2 gives an inverse mass of 0.5. A mass of 0 gives
    /// infinity from the double division. clothParticles must have room for the full count.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ClothMeshDescFillParticles(physx.PxClothMeshDesc* meshDesc, physx.PxClothParticle* clothParticles, float massPerParticle)
    {
        float* particle;
        float* point;
        uint index;
        float invMass;
        physx.PxVec3* points = *(physx.PxVec3**)((byte*)meshDesc + 4);
        index = 0;
        // With a count of zero nothing is written and the inverse mass is never computed.
        if (0 < *(uint*)((byte*)meshDesc + 8))
        {
            invMass = (float)(1 / (double)massPerParticle);
            particle = (float*)clothParticles;
            point = (float*)points;
            do
            {
                particle[0] = point[0];
                particle[1] = point[1];
                particle[2] = point[2];
                particle[3] = invMass;
                index = index + 1;
                point = point + 3;
                particle = particle + 4;
            } while (index < *(uint*)((byte*)meshDesc + 8));
        }
        // The result is true on every path.
        return true;
    }

    /// <summary>
    /// Same grow-then-set rule as IndexArraySetUsed, for 16-byte cloth particles.
    /// </summary>
    internal unsafe static void ClothParticleArraySetUsed(irr.core.PxClothParticleArray* array, uint usedNow)
    {
        if (*(uint*)((byte*)array + 4) < usedNow)
        {
            ClothParticleArrayReallocate(array, usedNow, true);
        }
        *(int*)((byte*)array + 8) = (int)usedNow;
    }

    /// <summary>
    /// 16-byte particle stride, matching ClothMeshDescFillParticles's 4 floats per particle.
    /// </summary>
    internal unsafe static physx.PxClothParticle* ClothParticleArrayAt(irr.core.PxClothParticleArray* array, uint index)
    {
        return (physx.PxClothParticle*)(*(byte**)array + index * 16);
    }

    /// <summary>
    /// Returns the raw data pointer, which suits bulk writes of 16-byte records such as those
    /// ClothMeshDescFillParticles produces.
    /// </summary>
    internal unsafe static physx.PxClothParticle* ClothParticleArrayGetPointer(irr.core.PxClothParticleArray* array)
    {
        return *(physx.PxClothParticle**)array;
    }

    internal unsafe static void* Allocate(irr.core.PxClothParticleAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.PxClothParticleAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal unsafe static physx.PxVec3* PxVec3ArrayAt(irr.core.PxVec3Array* array, uint index)
    {
        // 12-byte stride, three floats per vector, so index 3 gives data + 36.
        return (physx.PxVec3*)(*(byte**)array + index * 12);
    }

    /// <summary>
    /// Same placement pattern as ConstructElement, copying 16 bytes: position plus inverse mass.
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.PxClothParticleAllocator* allocator, physx.PxClothParticle* ptr, physx.PxClothParticle* element)
    {
        physx.PxClothParticle* original = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
                return;
            }
            *(float*)ptr = *(float*)element;
            *(float*)((byte*)ptr + 4) = *(float*)((byte*)element + 4);
            *(float*)((byte*)ptr + 8) = *(float*)((byte*)element + 8);
            *(float*)((byte*)ptr + 12) = *(float*)((byte*)element + 12);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)ptr);
            }
        }
    }

    /// <summary>
    /// Same placement pattern as ConstructElement, copying 12 bytes (x, y, z).
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.PxVec3Allocator* allocator, physx.PxVec3* ptr, physx.PxVec3* element)
    {
        physx.PxVec3* original = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
                return;
            }
            *(float*)ptr = *(float*)element;
            *(float*)((byte*)ptr + 4) = *(float*)((byte*)element + 4);
            *(float*)((byte*)ptr + 8) = *(float*)((byte*)element + 8);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)ptr);
            }
        }
    }

    internal unsafe static void UIntArrayPushBack(irr.core.u32Array* array, uint* element)
    {
        // Inserts at the index equal to the used count at offset 8, which places the element after
        // the last one.
        UIntArrayInsert(array, element, *(uint*)((byte*)array + 8));
    }

    /// <summary>
    /// Negates x, y and z and keeps w, so (1,2,3,4) becomes (-1,-2,-3,4). All four values are read
    /// before any is written, so result may be the same pointer as quat. For a unit quaternion this
    /// is the inverse rotation.
    /// </summary>
    internal unsafe static physx.PxQuat* PxQuatGetConjugate(physx.PxQuat* quat, physx.PxQuat* result)
    {
        float w, z, y;
        float x = -*(float*)quat;
        y = -*(float*)((byte*)quat + 4);
        z = -*(float*)((byte*)quat + 8);
        w = *(float*)((byte*)quat + 12);
        *(float*)result = x;
        *(float*)((byte*)result + 4) = y;
        *(float*)((byte*)result + 8) = z;
        *(float*)((byte*)result + 12) = w;
        return result;
    }

    /// <summary>
    /// Computes quat times q, with result passed as the middle argument. Components are written one
    /// by one while the inputs are still being read, so result must not overlap quat or q. If quat
    /// is the identity (0,0,0,1), every product component equals the matching component of q.
    /// </summary>
    internal unsafe static physx.PxQuat* PxQuatMultiply(physx.PxQuat* quat, physx.PxQuat* result, physx.PxQuat* q)
    {
        float* lhs = (float*)quat;
        float* rhs = (float*)q;
        float* product = (float*)result;
        product[0] = (float)((double)rhs[0] * lhs[3] + (double)lhs[0] * rhs[3] + (double)rhs[2] * lhs[1] - (double)rhs[1] * lhs[2]);
        product[1] = (float)((double)rhs[1] * lhs[3] + (double)lhs[1] * rhs[3] + (double)lhs[2] * rhs[0] - (double)rhs[2] * lhs[0]);
        product[2] = (float)((double)lhs[2] * rhs[3] + (double)rhs[2] * lhs[3] + (double)rhs[1] * lhs[0] - (double)lhs[1] * rhs[0]);
        product[3] = (float)((double)rhs[3] * lhs[3] - (double)rhs[0] * lhs[0] - (double)rhs[1] * lhs[1] - (double)lhs[2] * rhs[2]);
        return result;
    }

    /// <summary>
    /// Sets the identity quaternion, x, y, z = 0 and w = 1.
    /// </summary>
    internal unsafe static physx.PxQuat* Construct(physx.PxQuat* quat)
    {
        *(float*)quat = 0;
        *(float*)((byte*)quat + 4) = 0;
        *(float*)((byte*)quat + 8) = 0;
        *(float*)((byte*)quat + 12) = 1;
        return quat;
    }

    /// <summary>
    /// Writes zero into the leading int and ir as the float at offset 4.
    /// </summary>
    internal unsafe static physx.PxSphereGeometry* Construct(physx.PxSphereGeometry* geometry, float ir)
    {
        *(int*)geometry = 0;
        *(float*)((byte*)geometry + 4) = ir;
        return geometry;
    }

    /// <summary>
    /// Copies seven floats: the rotation quaternion in the first 16 bytes, then the position in the
    /// next 12.
    /// </summary>
    [SpecialName]
    internal unsafe static physx.PxTransform* Assign(physx.PxTransform* transform, physx.PxTransform* other)
    {
        *(float*)transform = *(float*)other;
        *(float*)((byte*)transform + 4) = *(float*)((byte*)other + 4);
        *(float*)((byte*)transform + 8) = *(float*)((byte*)other + 8);
        *(float*)((byte*)transform + 12) = *(float*)((byte*)other + 12);
        *(float*)((byte*)transform + 16) = *(float*)((byte*)other + 16);
        *(float*)((byte*)transform + 16 + 4) = *(float*)((byte*)other + 16 + 4);
        *(float*)((byte*)transform + 16 + 8) = *(float*)((byte*)other + 16 + 8);
        return transform;
    }

    internal unsafe static uint ppf(TieManager* manager)
    {
        // Returns the uint at manager+16.
        return *(uint*)((byte*)manager + 16);
    }

    internal unsafe static void TieMapDispose(irr.core.tl* map)
    {
        TieDescriptionMapClear(map);
    }

    internal unsafe static void* Allocate(irr.core.TieDescriptionAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal unsafe static void Deallocate(irr.core.TieDescriptionAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// Copies the int at 0, then gives each nested field to its own Assign: the et fields at 4 and
    /// 20 and the hb fields at 36 and 52, 16 bytes apart.
    /// </summary>
    internal unsafe static TieDescription* Assign(TieDescription* description, TieDescription* other)
    {
        *(int*)description = *(int*)other;
        Assign((irr.core.et*)((byte*)description + 4), (irr.core.et*)((byte*)other + 4));
        Assign((irr.core.et*)((byte*)description + 20), (irr.core.et*)((byte*)other + 20));
        Assign((irr.core.hb*)((byte*)description + 36), (irr.core.hb*)((byte*)other + 36));
        Assign((irr.core.hb*)((byte*)description + 52), (irr.core.hb*)((byte*)other + 52));
        return description;
    }

    internal unsafe static irr.core.tl.tn* TieMapFind(irr.core.tl* map, int* keyToFind)
    {
        // Binary search from the root pointer at map offset 0. Each node keeps its int key at
        // offset 12, its left child at 0 and its right child at 4. A smaller key goes left and a
        // larger key goes right, so looking for 7 under a root of 10 goes left. Returns null when
        // the tree is empty or the key is missing.
        irr.core.tl.tn* node = *(irr.core.tl.tn**)map;
        if (node != null)
        {
            int nodeKey;
            int key = *keyToFind;
            do
            {
                nodeKey = *(int*)((byte*)node + 12);
                if (key == nodeKey)
                {
                    return node;
                }
                if (key < nodeKey)
                {
                    node = *(irr.core.tl.tn**)node;
                }
                else
                {
                    node = *(irr.core.tl.tn**)((byte*)node + 4);
                }
            } while (node != null);
        }
        return null;
    }

    /// <summary>
    /// Same placement pattern as ConstructElement, using Construct for the copy.
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.TieDescriptionAllocator* allocator, TieDescription* ptr, TieDescription* element)
    {
        TieDescription* original = ptr;
        bool constructed = false;
        try
        {
            if (ptr == null)
            {
                constructed = true;
                return;
            }
            Construct(ptr, element);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)original, (void*)ptr);
            }
        }
    }

    /// <summary>
    /// The byte at 84 holds the colour: 1 for red and 0 for black, the same byte TieMapNodeIsRed
    /// tests.
    /// </summary>
    internal unsafe static void TieMapNodeSetRed(irr.core.tl.tn* node)
    {
        *(sbyte*)((byte*)node + 84) = 1;
    }

    internal unsafe static void TieMapNodeSetBlack(irr.core.tl.tn* node)
    {
        *(sbyte*)((byte*)node + 84) = 0;
    }

    internal unsafe static irr.core.tl.tn* TieMapNodeGetLeftChild(irr.core.tl.tn* node)
    {
        return *(irr.core.tl.tn**)node;
    }

    internal unsafe static irr.core.tl.tn* TieMapNodeGetParent(irr.core.tl.tn* node)
    {
        // The parent pointer is at offset 8, after the left and right child pointers at 0 and 4.
        return *(irr.core.tl.tn**)((byte*)node + 8);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool TieMapNodeIsRed(irr.core.tl.tn* node)
    {
        return *(byte*)((byte*)node + 84) != 0;
    }

    /// <summary>
    /// The byte at 349 is tested before the one at 348, so if both are set only TransitionManagerUpdateFadeOut runs. TransitionManagerStartFadeIn and
    /// TransitionManagerStartFadeOut always set exactly one of them.
    /// </summary>
    internal unsafe static void TransitionManagerUpdate(TransitionManager* manager, float timeStep)
    {
        // When neither byte is set, Update does nothing.
        if (*(byte*)((byte*)manager + 349) != 0)
        {
            TransitionManagerUpdateFadeOut(manager, timeStep);
        }
        else if (*(byte*)((byte*)manager + 348) != 0)
        {
            TransitionManagerUpdateFadeIn(manager, timeStep);
        }
    }

    internal unsafe static void TransitionManagerDraw(TransitionManager* manager)
    {
        // Nothing is drawn while the float at 312 is zero or below. Because the test is a negated
        // <=, a NaN value still goes on to draw. The mode int at 304 picks the fade, and any value
        // outside 0 to 5 draws nothing.
        if (!(*(float*)((byte*)manager + 312) <= 0))
        {
            switch (*(int*)((byte*)manager + 304))
            {
            case 0:
                // Modes 0 and 1 differ only in whether the int at 328 or at 332 is passed.
                TransitionManagerDrawColorFade(manager, *(int*)((byte*)manager + 328));
                break;
            case 1:
                TransitionManagerDrawColorFade(manager, *(int*)((byte*)manager + 332));
                break;
            case 2:
                // The int at 332, passed as is in mode 1, is reinterpreted here as uint with the
                // same bits.
                TransitionManagerDrawTextureFade(manager, (uint)*(int*)((byte*)manager + 332), true);
                break;
            case 3:
                TransitionManagerDrawTextureFade(manager, (uint)*(int*)((byte*)manager + 336), true);
                break;
            // The float at 316 is set before TransitionManagerDrawTextureFade so the call sees the new value. TransitionManagerSetDuration writes the
            // same field.
            case 4:
                *(float*)((byte*)manager + 316) = 100;
                TransitionManagerDrawTextureFade(manager, (uint)*(int*)((byte*)manager + 332), true);
                break;
            // Mode 5 also overwrites the float at 316, this time with 0.5, before pqw is called
            // with the int at 340.
            case 5:
                *(float*)((byte*)manager + 316) = 0.5f;
                pqw(manager, (uint)*(int*)((byte*)manager + 340));
                break;
            }
        }
    }

    /// <summary>
    /// Flag 348 on and 349 off, with both floats at 312 and 320 reset to 0. TransitionManagerStartFadeOut is the mirror image
    /// with 1.
    /// </summary>
    internal unsafe static void TransitionManagerStartFadeIn(TransitionManager* manager)
    {
        *(sbyte*)((byte*)manager + 348) = 1;
        *(sbyte*)((byte*)manager + 349) = 0;
        *(float*)((byte*)manager + 312) = 0;
        *(float*)((byte*)manager + 320) = 0;
    }

    internal unsafe static void TransitionManagerStartFadeOut(TransitionManager* manager)
    {
        *(sbyte*)((byte*)manager + 348) = 0;
        *(sbyte*)((byte*)manager + 349) = 1;
        *(float*)((byte*)manager + 312) = 1;
        *(float*)((byte*)manager + 320) = 1;
    }

    /// <summary>
    /// Draw modes 4 and 5 overwrite this same field every time they draw, so a value set here does
    /// not last while either mode is active.
    /// </summary>
    internal unsafe static void TransitionManagerSetDuration(TransitionManager* manager, float time)
    {
        *(float*)((byte*)manager + 316) = time;
    }
}
