/*
 * Helpers that read and write native structures through raw pointers at fixed byte offsets.
 * Pointers are stored and loaded as 32-bit int fields. The routines cover plane and matrix math,
 * accessors for a lightmap mesh buffer whose vertices are 0x2c bytes apart, allocator pairs that
 * forward to @new and delete, a lazily sorted pointer array searched by binary search, and PhysX
 * quaternion checks. The rest are small getters and setters for scene-node types (sound, spline,
 * sub-level, text and tie objects). Most methods share no state beyond the object passed as self.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// Copies the normal into the first three floats and stores minus the dot product of point and
    /// normal in the fourth. The dot product is summed in double as y, x, z before the cast to
    /// float. Example: normal (0,1,0) and point (5,2,7) give (0,1,0,-2), so points with n·p + d = 0
    /// satisfy y = 2.
    /// </summary>
    internal unsafe static irr.core.aah* Construct(irr.core.aah* self, irr.core.vector3df* MPoint, irr.core.vector3df* Normal)
    {
        float nx = *(float*)Normal;
        *(float*)self = nx;
        float ny = *(float*)((byte*)Normal + 0x4);
        *(float*)((byte*)self + 0x4) = ny;
        float nz = *(float*)((byte*)Normal + 0x8);
        *(float*)((byte*)self + 0x8) = nz;
        *(float*)((byte*)self + 0xc) = -(float)((double)*(float*)((byte*)MPoint + 0x4) * ny + (double)*(float*)MPoint * nx + (double)*(float*)((byte*)MPoint + 0x8) * nz);
        return self;
    }
    
    internal unsafe static InstancedInfo* InstancedInfoArrayAt(irr.core.InstancedInfoArray* self, uint index)
    {
        // Reads the element base pointer from self's first field and adds index times 8. Example:
        // index 3 gives base + 24. Nothing checks index against a count, so the caller must keep
        // it in range.
        return (InstancedInfo*)((int)(index * 0x8u) + *(int*)self);
    }
    
    internal unsafe static void* Allocate(irr.core.nj* self, uint cnt)
    {
        // self is never read; cnt goes to @new unchanged, so it must already be the byte count the
        // caller wants.
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.nj* self, void* ptr)
    {
        // ptr is handed to delete and must come from the @new call of the matching Allocate.
        delete(ptr);
    }
    
    internal unsafe static int PhysicsObjectArrayBinarySearch(irr.core.PhysicsObjectArray* self, PhysicsObject** element)
    {
        // Bit 0x2 of the byte at 0x14 marks the array as sorted, so the heap sort runs at most
        // once until that bit is cleared elsewhere.
        if ((*(byte*)((byte*)self + 0x14) & 0x2) == 0x0)
        {
            // The used-element count lives at 0x8, and the element pointer at offset 0.
            uint used = (uint)*(int*)((byte*)self + 0x8);
            // Zero or one element is already in order, so the sort is skipped, but the sorted bit
            // is still set below.
            if (used > 0x1u)
            {
                PhysicsObjectArrayHeapSort((PhysicsObject**)*(int*)self, (int)used);
            }
        }
        *(byte*)((byte*)self + 0x14) |= 0x2;
        // The search range is inclusive, 0 to used - 1. For an empty array it becomes 0 to -1.
        return PhysicsObjectArrayBinarySearch(self, element, 0x0, *(int*)((byte*)self + 0x8) - 0x1);
    }
    
    internal unsafe static void* Allocate(irr.core.fi* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.fi* self, void* ptr)
    {
        delete(ptr);
    }
    
    internal unsafe static void* Allocate(irr.core.PxVec3Allocator* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.PxVec3Allocator* self, void* ptr)
    {
        delete(ptr);
    }
    
    /// <summary>
    /// Zeroes nine floats, written as three groups of three at offsets 0x0, 0xc and 0x18.
    /// </summary>
    internal unsafe static irr.core.aai* Construct(irr.core.aai* self)
    {
        *(float*)self = 0f;
        *(float*)((byte*)self + 0x4) = 0f;
        *(float*)((byte*)self + 0x8) = 0f;
        *(float*)((byte*)self + 0xc) = 0f;
        *(float*)((byte*)self + 0xc + 0x4) = 0f;
        *(float*)((byte*)self + 0xc + 0x8) = 0f;
        *(float*)((byte*)self + 0x18) = 0f;
        *(float*)((byte*)self + 0x18 + 0x4) = 0f;
        *(float*)((byte*)self + 0x18 + 0x8) = 0f;
        return self;
    }
    
    internal unsafe static irr.video.SMaterial* MeshBufferGetMaterialConst(irr.scene.SMeshBufferLightMap* self)
    {
        // Returns the address of the material stored inside the buffer at 0x18, so writes through
        // the result change the buffer itself. The const and non-const forms are identical.
        return (irr.video.SMaterial*)((byte*)self + 0x18);
    }
    
    internal unsafe static irr.video.SMaterial* MeshBufferGetMaterial(irr.scene.SMeshBufferLightMap* self)
    {
        return (irr.video.SMaterial*)((byte*)self + 0x18);
    }
    
    internal unsafe static void* MeshBufferGetVerticesConst(irr.scene.SMeshBufferLightMap* self)
    {
        // The vertex array pointer sits at 0xe8, and its element count at 0xf0 is what
        // MeshBufferGetVertexCount returns.
        return (void*)*(int*)((byte*)self + 0xe8);
    }
    
    internal unsafe static void* MeshBufferGetVertices(irr.scene.SMeshBufferLightMap* self)
    {
        return (void*)*(int*)((byte*)self + 0xe8);
    }
    
    internal unsafe static uint MeshBufferGetVertexCount(irr.scene.SMeshBufferLightMap* self)
    {
        return (uint)*(int*)((byte*)self + 0xf0);
    }
    
    internal unsafe static irr.video.E_INDEX_TYPE MeshBufferGetIndexType(irr.scene.SMeshBufferLightMap* self)
    {
        // Always reports 16-bit indices, which matches the ushort* returned by the index getters.
        const int EIT_16BIT = 0;
        return (irr.video.E_INDEX_TYPE)EIT_16BIT;
    }
    
    internal unsafe static ushort* MeshBufferGetIndicesConst(irr.scene.SMeshBufferLightMap* self)
    {
        // The index array pointer is at 0x100 and the index count at 0x108.
        return (ushort*)*(int*)((byte*)self + 0x100);
    }
    
    internal unsafe static ushort* MeshBufferGetIndices(irr.scene.SMeshBufferLightMap* self)
    {
        return (ushort*)*(int*)((byte*)self + 0x100);
    }
    
    internal unsafe static uint MeshBufferGetIndexCount(irr.scene.SMeshBufferLightMap* self)
    {
        return (uint)*(int*)((byte*)self + 0x108);
    }
    
    internal unsafe static irr.core.gs* MeshBufferGetBoundingBox(irr.scene.SMeshBufferLightMap* self)
    {
        // The box is six floats at 0x118: the first corner at 0x118 and the second at 0x124.
        // MeshBufferRecalculateBoundingBox fills them.
        return (irr.core.gs*)((byte*)self + 0x118);
    }
    
    /// <summary>
    /// Copies all six floats from box as given. Nothing checks or reorders the two corners.
    /// </summary>
    internal unsafe static void MeshBufferSetBoundingBox(irr.scene.SMeshBufferLightMap* self, irr.core.gs* box)
    {
        *(float*)((byte*)self + 0x118) = *(float*)box;
        *(float*)((byte*)self + 0x118 + 0x4) = *(float*)((byte*)box + 0x4);
        *(float*)((byte*)self + 0x118 + 0x8) = *(float*)((byte*)box + 0x8);
        *(float*)((byte*)self + 0x118 + 0xc) = *(float*)((byte*)box + 0xc);
        *(float*)((byte*)self + 0x118 + 0xc + 0x4) = *(float*)((byte*)box + 0xc + 0x4);
        *(float*)((byte*)self + 0x118 + 0xc + 0x8) = *(float*)((byte*)box + 0xc + 0x8);
    }
    
    /// <summary>
    /// Rebuilds the box at 0x118 from the vertex positions. Each vertex is 0x2c bytes, and its
    /// position is the first three floats.
    /// </summary>
    internal unsafe static void MeshBufferRecalculateBoundingBox(irr.scene.SMeshBufferLightMap* self)
    {
        byte* box;
        byte* vertex;
        int offset;
        uint j;
        // With no vertices, both corners become the origin.
        if (*(int*)((byte*)self + 0xf0) == 0x0)
        {
            box = (byte*)self + 0x118;
            // The second corner is zeroed first, and the first corner is then copied from it, so
            // both end up equal.
            byte* maxEdge = box + 0xc;
            *(float*)maxEdge = 0f;
            *(float*)(maxEdge + 0x4) = 0f;
            *(float*)(maxEdge + 0x8) = 0f;
            *(float*)box = *(float*)maxEdge;
            *(float*)(box + 0x4) = *(float*)(maxEdge + 0x4);
            *(float*)(box + 0x8) = *(float*)(maxEdge + 0x8);
        }
        else
        {
            // Both corners are seeded with vertex 0's position, so the box starts as a single
            // point.
            vertex = (byte*)*(int*)((byte*)self + 0xe8);
            box = (byte*)self + 0x118;
            *(float*)(box + 0xc) = *(float*)vertex;
            *(float*)(box + 0xc + 0x4) = *(float*)(vertex + 0x4);
            *(float*)(box + 0xc + 0x8) = *(float*)(vertex + 0x8);
            *(float*)box = *(float*)vertex;
            *(float*)(box + 0x4) = *(float*)(vertex + 0x4);
            *(float*)(box + 0x8) = *(float*)(vertex + 0x8);
            // Vertex 0 is already in the box, so the loop starts at index 1 and at byte offset
            // 0x2c.
            j = 0x1u;
            if (0x1u < (uint)*(int*)((byte*)self + 0xf0))
            {
                offset = 0x2c;
                do
                {
                    // The base pointer is re-read from the buffer on every pass. Example: with 3
                    // vertices the loop reads offsets 44 and 88.
                    vertex = (byte*)(*(int*)((byte*)self + 0xe8) + offset);
                    // Hands the three position floats of each later vertex to
                    // AabboxAddInternalPoint, together with the box.
                    AabboxAddInternalPoint((irr.core.gs*)box, *(float*)vertex, *(float*)(vertex + 0x4), *(float*)(vertex + 0x8));
                    j = j + 0x1u;
                    offset = offset + 0x2c;
                }
                while (j < (uint)*(int*)((byte*)self + 0xf0));
            }
        }
    }
    
    internal unsafe static irr.core.vector3df* MeshBufferGetPositionConst(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        // Vertex i's position is at base + i * 44. Example: i = 2 gives base + 88. Nothing checks
        // i against the vertex count.
        return (irr.core.vector3df*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8));
    }
    
    internal unsafe static irr.core.vector3df* MeshBufferGetPosition(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        return (irr.core.vector3df*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8));
    }
    
    internal unsafe static irr.core.vector3df* MeshBufferGetNormalConst(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        // The normal follows the position, 0xc bytes into the vertex. For i = 2 that is base +
        // 100.
        return (irr.core.vector3df*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8) + 0xc);
    }
    
    internal unsafe static irr.core.vector3df* MeshBufferGetNormal(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        return (irr.core.vector3df*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8) + 0xc);
    }
    
    internal unsafe static irr.core.eb* MeshBufferGetTCoordsConst(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        // The texture coordinates start 0x1c bytes into the vertex. For i = 2 that is base + 116.
        return (irr.core.eb*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8) + 0x1c);
    }
    
    internal unsafe static irr.core.eb* MeshBufferGetTCoords(irr.scene.SMeshBufferLightMap* self, uint i)
    {
        return (irr.core.eb*)((int)(i * 0x2cu) + *(int*)((byte*)self + 0xe8) + 0x1c);
    }
    
    internal unsafe static irr.scene.E_HARDWARE_MAPPING MeshBufferGetVertexMappingHint(irr.scene.SMeshBufferLightMap* self)
    {
        // The vertex mapping hint is the int at 0x10, and the index hint is the int at 0x14.
        return (irr.scene.E_HARDWARE_MAPPING)(*(int*)((byte*)self + 0x10));
    }
    
    internal unsafe static irr.scene.E_HARDWARE_MAPPING MeshBufferGetIndexMappingHint(irr.scene.SMeshBufferLightMap* self)
    {
        return (irr.scene.E_HARDWARE_MAPPING)(*(int*)((byte*)self + 0x14));
    }
    
    /// <summary>
    /// Buffer 1 sets only the vertex hint, 2 only the index hint and 3 both. Any other value
    /// changes neither.
    /// </summary>
    internal unsafe static void MeshBufferSetHardwareMappingHint(irr.scene.SMeshBufferLightMap* self, irr.scene.E_HARDWARE_MAPPING NewMappingHint, irr.scene.E_BUFFER_TYPE Buffer)
    {
        const int EBT_VERTEX = 1;
        const int EBT_INDEX = 2;
        const int EBT_VERTEX_AND_INDEX = 3;
        if (((int)Buffer == EBT_VERTEX_AND_INDEX) || ((int)Buffer == EBT_VERTEX))
        {
            *(int*)((byte*)self + 0x10) = (int)NewMappingHint;
        }
        if (((int)Buffer == EBT_VERTEX_AND_INDEX) || ((int)Buffer == EBT_INDEX))
        {
            *(int*)((byte*)self + 0x14) = (int)NewMappingHint;
        }
    }
    
    /// <summary>
    /// Bumps the change counters at 0x8 (vertex) and 0xc (index), which MeshBufferGetVertexChangedId and MeshBufferGetIndexChangedId report. The
    /// counters wrap on int overflow.
    /// </summary>
    internal unsafe static void MeshBufferSetDirty(irr.scene.SMeshBufferLightMap* self, irr.scene.E_BUFFER_TYPE Buffer)
    {
        const int EBT_VERTEX = 1;
        const int EBT_INDEX = 2;
        const int EBT_VERTEX_AND_INDEX = 3;
        // The two independent ifs let value 3 bump both counters. Values other than 1, 2 or 3 bump
        // none.
        if (((int)Buffer == EBT_VERTEX_AND_INDEX) || ((int)Buffer == EBT_VERTEX))
        {
            *(int*)((byte*)self + 0x8) = *(int*)((byte*)self + 0x8) + 0x1;
        }
        if (((int)Buffer == EBT_VERTEX_AND_INDEX) || ((int)Buffer == EBT_INDEX))
        {
            *(int*)((byte*)self + 0xc) = *(int*)((byte*)self + 0xc) + 0x1;
        }
    }
    
    internal unsafe static uint MeshBufferGetVertexChangedId(irr.scene.SMeshBufferLightMap* self)
    {
        // The counter is returned as uint, so a value that wrapped negative reads back as a large
        // unsigned number.
        return (uint)*(int*)((byte*)self + 0x8);
    }
    
    internal unsafe static uint MeshBufferGetIndexChangedId(irr.scene.SMeshBufferLightMap* self)
    {
        return (uint)*(int*)((byte*)self + 0xc);
    }
    
    /// <summary>
    /// Walks the singly linked list whose head pointer is self's first field, following each node's
    /// next link at 0x8. It clears the field at 0xc in every node. Nodes are neither unlinked nor
    /// freed, and an empty list does nothing.
    /// </summary>
    internal unsafe static void DetachCallbackNodes(cpgf._internal.fr* self)
    {
        cpgf._internal.fs* node;
        node = (cpgf._internal.fs*)*(int*)self;
        if (null != node)
        {
            do
            {
                *(int*)((byte*)node + 0xc) = 0;
                node = (cpgf._internal.fs*)*(int*)((byte*)node + 0x8);
            }
            while (null != node);
        }
    }
    
    internal unsafe static void Destruct(cpgf._internal.fq* self)
    {
        // Reinterprets self as the fs* expected by ConnectionChainDestroy and passes it on.
        ConnectionChainDestroy((cpgf._internal.fs*)self);
    }
    
    /// <summary>
    /// The entries at 0x30, 0x34 and 0x38 are tested first, against an inline tolerance. These are
    /// the entries MatrixTransformVect adds as offsets. A nonzero one returns false before any
    /// FloatEquals call is made.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MatrixIsIdentity(irr.core.matrix4* self)
    {
        // The constant is initialised from a float literal, so it holds float 1e-6 widened to
        // double, not the exact double 1e-6.
        const double tolerance = 1e-06f;
        int zeroZ;
        float m14;
        int zeroY;
        float m13;
        int zeroX;
        float m12 = *(float*)((byte*)self + 0x30);
        // Tests |m12| <= tolerance without a call to FloatEquals.
        if (m12 + tolerance >= 0d && m12 - tolerance <= 0d)
        {
            zeroX = 0x1;
        }
        else
        {
            zeroX = 0x0;
        }
        if (0x0 != zeroX)
        {
            m13 = *(float*)((byte*)self + 0x34);
            if (m13 + tolerance >= 0d && m13 - tolerance <= 0d)
            {
                zeroY = 0x1;
            }
            else
            {
                zeroY = 0x0;
            }
            if (0x0 != zeroY)
            {
                m14 = *(float*)((byte*)self + 0x38);
                if (m14 + tolerance >= 0d && m14 - tolerance <= 0d)
                {
                    zeroZ = 0x1;
                }
                else
                {
                    zeroZ = 0x0;
                }
                // After the three zero checks, the entry at 0x3c must match 1 within 0.000001f
                // according to FloatEquals.
                if ((0x0 != zeroZ) && FloatEquals(*(float*)((byte*)self + 0x3c), 1f, 0.000001f))
                {
                    // The rows are then checked in order. The diagonal entries at 0x0, 0x14 and
                    // 0x28 must match 1 and all others 0. The && chains stop at the first
                    // mismatch.
                    if (FloatEquals(*(float*)self, 1f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x4), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x8), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0xc), 0f, 0.000001f))
                    {
                        if (FloatEquals(*(float*)((byte*)self + 0x10), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x14), 1f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x18), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x1c), 0f, 0.000001f))
                        {
                            if (FloatEquals(*(float*)((byte*)self + 0x20), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x24), 0f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x28), 1f, 0.000001f) && FloatEquals(*(float*)((byte*)self + 0x2c), 0f, 0.000001f))
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }
        // This is reached when any of the entries at 0x30, 0x34 or 0x38 falls outside the
        // tolerance, or the 0x3c check fails.
        return false;
    }
    
    /// <summary>
    /// Overwrites all sixteen entries. The scaled rotation goes in the upper 2x2 block, the
    /// translation at 0x20 and 0x24, and 1 at 0x28 and 0x3c. Example: rotateRad 0, scale (2,3),
    /// rotatecenter (0,0), translate (0.5,0.25) gives entries 2, 0, 0, 3 in the block and 0.5 and
    /// 0.25 at 0x20 and 0x24.
    /// </summary>
    internal unsafe static irr.core.matrix4* MatrixBuildTextureTransform(irr.core.matrix4* self, float rotateRad, irr.core.eb* rotatecenter, irr.core.eb* translate, irr.core.eb* scale)
    {
        float cr;
        float sr;
        // The cosine and sine are computed once in double and narrowed to float before use.
        cr = (float)System.Math.Cos(rotateRad);
        sr = (float)System.Math.Sin(rotateRad);
        *(float*)self = *(float*)scale * cr;
        *(float*)((byte*)self + 0x4) = *(float*)((byte*)scale + 0x4) * sr;
        *(float*)((byte*)self + 0x8) = 0f;
        *(float*)((byte*)self + 0xc) = 0f;
        *(float*)((byte*)self + 0x10) = -(sr * *(float*)scale);
        *(float*)((byte*)self + 0x14) = *(float*)((byte*)scale + 0x4) * cr;
        *(float*)((byte*)self + 0x18) = 0f;
        *(float*)((byte*)self + 0x1c) = 0f;
        *(float*)((byte*)self + 0x20) = (float)((double)*(float*)scale * cr * *(float*)rotatecenter - (double)*(float*)((byte*)rotatecenter + 0x4) * sr + *(float*)translate);
        *(float*)((byte*)self + 0x24) = (float)((double)*(float*)((byte*)scale + 0x4) * sr * *(float*)rotatecenter + (double)*(float*)((byte*)rotatecenter + 0x4) * cr + *(float*)((byte*)translate + 0x4));
        *(float*)((byte*)self + 0x28) = 1f;
        *(float*)((byte*)self + 0x2c) = 0f;
        *(float*)((byte*)self + 0x30) = 0f;
        *(float*)((byte*)self + 0x34) = 0f;
        *(float*)((byte*)self + 0x38) = 0f;
        *(float*)((byte*)self + 0x3c) = 1f;
        return self;
    }
    
    /// <summary>
    /// Sorts the pointer array in place, ascending by address, with the addresses compared as
    /// unsigned 64-bit values.
    /// </summary>
    internal unsafe static void PhysicsObjectArrayHeapSort(PhysicsObject** array_, int size)
    {
        // Shifts the base back by one slot so that indices are 1-based. The children of element e
        // are then 2e and 2e + 1, and virtualArray[1] is array_[0].
        PhysicsObject** virtualArray = array_ - 0x1;
        // With max = size + 1, the while conditions admit virtual indices 1 through size, which
        // cover all real elements.
        int virtualSize = size + 0x2;
        int element;
        int child;
        int max;
        PhysicsObject* temp;
        // Builds a max-heap from the last parent down. Example: size 5 starts at i = 2, which is
        // virtual element 3. It has no child below 6, so the real work starts at element 2. For
        // size 0 or 1, C# integer division gives i = 0 and the loop makes no swap.
        for (int i = (size - 0x1) / 0x2; i >= 0x0; i--)
        {
            element = i + 0x1;
            max = virtualSize - 0x1;
            while ((element << 0x1) < max)
            {
                child = element << 0x1;
                // Picks the larger of the two children when the right child is within the heap.
                if (child + 0x1 < max && (ulong)virtualArray[child] < (ulong)virtualArray[child + 0x1])
                {
                    child = child + 0x1;
                }
                // The parent is already at least as large as its larger child, so the heap
                // property holds below it.
                if ((ulong)virtualArray[element] >= (ulong)virtualArray[child])
                {
                    break;
                }
                temp = virtualArray[child];
                virtualArray[child] = virtualArray[element];
                virtualArray[element] = temp;
                element = child;
            }
        }
        // Each pass moves the current maximum from the root to position i. The heap then shrinks
        // to i elements.
        for (int i = size - 0x1; i > 0x0; i--)
        {
            // array_[0] is the heap root, virtualArray[1].
            temp = array_[0];
            array_[0] = array_[i];
            array_[i] = temp;
            element = 0x1;
            // max = i + 1 limits the sift to virtual indices 1 through i, so the sorted tail is
            // left untouched.
            max = i + 0x1;
            while ((element << 0x1) < max)
            {
                child = element << 0x1;
                if (child + 0x1 < max && (ulong)virtualArray[child] < (ulong)virtualArray[child + 0x1])
                {
                    child = child + 0x1;
                }
                if ((ulong)virtualArray[element] >= (ulong)virtualArray[child])
                {
                    break;
                }
                temp = virtualArray[child];
                virtualArray[child] = virtualArray[element];
                virtualArray[element] = temp;
                element = child;
            }
        }
    }
    
    /// <summary>
    /// The body is empty, so a call has no effect.
    /// </summary>
    internal unsafe static void rxv(void* self)
    {
    }
    
    /// <summary>
    /// Accessor for the pointer-sized field at offset 4. With set true it stores o and returns
    /// null. With set false it ignores o and returns the stored field.
    /// </summary>
    internal unsafe static void* rxw(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 0x4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 0x4);
    }
    
    internal unsafe static void MatrixTransformVect(irr.core.matrix4* self, irr.core.vector3df* @out, irr.core.vector3df* @in)
    {
        *(float*)@out = (float)((double)*(float*)((byte*)self + 0x10) * *(float*)((byte*)@in + 0x4) + (double)*(float*)@in * *(float*)self + (double)*(float*)((byte*)self + 0x20) * *(float*)((byte*)@in + 0x8) + *(float*)((byte*)self + 0x30));
        *(float*)((byte*)@out + 0x4) = (float)((double)*(float*)((byte*)self + 0x4) * *(float*)@in + (double)*(float*)((byte*)self + 0x14) * *(float*)((byte*)@in + 0x4) + (double)*(float*)((byte*)self + 0x24) * *(float*)((byte*)@in + 0x8) + *(float*)((byte*)self + 0x34));
        *(float*)((byte*)@out + 0x8) = (float)((double)*(float*)((byte*)self + 0x8) * *(float*)@in + (double)*(float*)((byte*)self + 0x18) * *(float*)((byte*)@in + 0x4) + (double)*(float*)((byte*)self + 0x28) * *(float*)((byte*)@in + 0x8) + *(float*)((byte*)self + 0x38));
    }
    
    /// <summary>
    /// Same plane construction as Construct, except that nothing is returned. The normal is not
    /// normalised here.
    /// </summary>
    internal unsafe static void PlaneSetFromPointNormal(irr.core.aah* self, irr.core.vector3df* point, irr.core.vector3df* nvector)
    {
        *(float*)self = *(float*)nvector;
        *(float*)((byte*)self + 0x4) = *(float*)((byte*)nvector + 0x4);
        // d is computed from the two floats just stored in self and the local nz, so it equals
        // minus point·normal. Example: point (1,2,3) and normal (0,0,2) give d = -6.
        float nz = *(float*)((byte*)nvector + 0x8);
        *(float*)((byte*)self + 0x8) = nz;
        *(float*)((byte*)self + 0xc) = -(float)((double)*(float*)((byte*)point + 0x4) * *(float*)((byte*)self + 0x4) + (double)*(float*)point * *(float*)self + (double)*(float*)((byte*)point + 0x8) * nz);
    }
    
    /// <summary>
    /// Sets the geometry type to eCONVEXMESH, a scale of (1,1,1) and a rotation quaternion of
    /// (0,0,0,1) in the scale block, and a null mesh pointer at 0x20.
    /// </summary>
    internal unsafe static physx.PxConvexMeshGeometry* Construct(physx.PxConvexMeshGeometry* self)
    {
        const int eCONVEXMESH = 4;
        *(int*)self = eCONVEXMESH;
        *(float*)((byte*)self + 0x4) = 1f;
        *(float*)((byte*)self + 0x4 + 0x4) = 1f;
        *(float*)((byte*)self + 0x4 + 0x8) = 1f;
        *(float*)((byte*)self + 0x4 + 0xc) = 0f;
        *(float*)((byte*)self + 0x4 + 0xc + 0x4) = 0f;
        *(float*)((byte*)self + 0x4 + 0xc + 0x8) = 0f;
        *(float*)((byte*)self + 0x4 + 0xc + 0xc) = 1f;
        *(int*)((byte*)self + 0x20) = 0;
        return self;
    }
    
    /// <summary>
    /// Tests x, y, z and w in that order by masking _fpclass of each with 0x207. It returns false
    /// at the first component whose mask result is nonzero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PxQuatIsFinite(physx.PxQuat* self)
    {
        float x;
        float w;
        float z;
        float y;
        x = *(float*)self;
        if (0x0 == (_fpclass(x) & 0x207))
        {
            y = *(float*)((byte*)self + 0x4);
            if (0x0 == (_fpclass(y) & 0x207))
            {
                z = *(float*)((byte*)self + 0x8);
                if (0x0 == (_fpclass(z) & 0x207))
                {
                    w = *(float*)((byte*)self + 0xc);
                    if (0x0 == (_fpclass(w) & 0x207))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
    
    /// <summary>
    /// Requires finite components and a length within 0.01 of 1. Example: (0,0,0,1) has length 1
    /// and passes, while (0,0,0,1.02) has length 1.02 and fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool PxQuatIsSane(physx.PxQuat* self)
    {
        float sum;
        double w;
        double z;
        double x;
        double y;
        bool isUnit;
        if (PxQuatIsFinite(self))
        {
            y = *(float*)((byte*)self + 0x4);
            x = *(float*)self;
            z = *(float*)((byte*)self + 0x8);
            w = *(float*)((byte*)self + 0xc);
            // The squares are summed in double and cast to float before the square root, and the
            // root is cast to float again.
            sum = (float)System.Math.Sqrt((double)(float)(x * x + y * y + z * z + w * w));
            if ((float)System.Math.Abs(sum - 1f) < 0.01f)
            {
                isUnit = true;
            }
            else
            {
                isUnit = false;
            }
            return isUnit;
        }
        else
        {
            return false;
        }
    }
    
    /// <summary>
    /// Writes only the diagonal entries at 0x0, 0x14 and 0x28. All other entries, including any
    /// rotation or translation, stay unchanged.
    /// </summary>
    internal unsafe static irr.core.matrix4* MatrixSetScale(irr.core.matrix4* self, irr.core.vector3df* scale)
    {
        *(float*)self = *(float*)scale;
        *(float*)((byte*)self + 0x14) = *(float*)((byte*)scale + 0x4);
        *(float*)((byte*)self + 0x28) = *(float*)((byte*)scale + 0x8);
        return self;
    }
    
    /// <summary>
    /// The body is empty.
    /// </summary>
    internal unsafe static void rys(RealisticWaterSceneNode* self)
    {
    }
    
    /// <summary>
    /// Reports the node type as WATER_OBJECT_ID.
    /// </summary>
    internal unsafe static irr.scene.ESCENE_NODE_TYPE RealisticWaterNodeGetType(RealisticWaterSceneNode* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(WATER_OBJECT_ID);
    }
    
    /// <summary>
    /// Scales all four plane components by 1/|normal|, so d is scaled as well and the plane keeps
    /// the same points. Example: (0,3,4,10) has length 5 and becomes (0,0.6,0.8,2). A zero normal
    /// makes the factor infinite, and the components become non-finite.
    /// </summary>
    internal unsafe static void NormalizePlane(irr.core.aah* tempPlane2)
    {
        float f;
        double z;
        double y;
        double x;
        y = *(float*)((byte*)tempPlane2 + 0x4);
        x = *(float*)tempPlane2;
        z = *(float*)((byte*)tempPlane2 + 0x8);
        f = (float)(1d / (float)System.Math.Sqrt((double)(float)(x * x + y * y + z * z)));
        *(float*)tempPlane2 *= f;
        *(float*)((byte*)tempPlane2 + 0x4) = f * *(float*)((byte*)tempPlane2 + 0x4);
        *(float*)((byte*)tempPlane2 + 0x8) *= f;
        *(float*)((byte*)tempPlane2 + 0xc) = f * *(float*)((byte*)tempPlane2 + 0xc);
    }
    
    /// <summary>
    /// The body is empty.
    /// </summary>
    internal unsafe static void rzf(void* self)
    {
    }
    
    /// <summary>
    /// Same field accessor as rxw: set stores o at offset 4 and returns null, otherwise the stored
    /// pointer is returned.
    /// </summary>
    internal unsafe static void* rzg(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 0x4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 0x4);
    }
    
    /// <summary>
    /// Always reports zero materials.
    /// </summary>
    internal unsafe static uint SoundObjectGetMaterialCount(SoundObject* self)
    {
        return 0u;
    }
    
    internal unsafe static irr.scene.ESCENE_NODE_TYPE SoundObjectGetType(SoundObject* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(SOUND_OBJECT_ID);
    }
    
    /// <summary>
    /// Uses the int at 0x1b4 as a call counter, and a negative value means the work is finished.
    /// Starting from 0, the call that sees 30 caches the ancestors, and the call that sees 31
    /// finishes.
    /// </summary>
    internal unsafe static void SoundObjectUpdateDelayedInit(SoundObject* self)
    {
        int delay;
        delay = *(int*)((byte*)self + 0x1b4);
        if (delay >= 0x0)
        {
            // At exactly 30, stores the first CHARACTER_OBJECT_ID ancestor at 0x170 and the first
            // PLAYER_OBJECT_ID ancestor at 0x174.
            if (delay == 0x1e)
            {
                *(int*)((byte*)self + 0x170) = (int)FindFirstParentOfType((irr.scene.ISceneNode*)self, CHARACTER_OBJECT_ID);
                *(int*)((byte*)self + 0x174) = (int)FindFirstParentOfType((irr.scene.ISceneNode*)self, PLAYER_OBJECT_ID);
            }
            // The counter is re-read from memory after the lookups.
            delay = *(int*)((byte*)self + 0x1b4);
            if (delay > 0x1e)
            {
                // saa is called only when the int at 0x180 equals 1. Either way the counter
                // becomes -1, so later calls skip everything.
                if (*(int*)((byte*)self + 0x180) == 0x1)
                {
                    saa(self);
                }
                *(int*)((byte*)self + 0x1b4) = -0x1;
            }
            else
            {
                *(int*)((byte*)self + 0x1b4) = delay + 0x1;
            }
        }
    }
    
    internal unsafe static SoundObject* SoundObjectGetParent(SoundObject* self)
    {
        // The parent pointer is at 0x16c. SoundObjectIsInParentChain walks the same field.
        return (SoundObject*)*(int*)((byte*)self + 0x16c);
    }
    
    internal unsafe static void SoundObjectSetVoiceoverAction(SoundObject* self, SoundObject.eVoiceverAction action)
    {
        *(int*)((byte*)self + 0x168) = (int)action;
    }
    
    /// <summary>
    /// Passes track to Assign together with the field at 0x158.
    /// </summary>
    internal unsafe static void SoundObjectSetTrack(SoundObject* self, sbyte* track)
    {
        Assign((irr.core.et*)((byte*)self + 0x158), track);
    }
    
    /// <summary>
    /// Climbs from root through the parent links at 0x16c until it reaches soundObject; self is not
    /// used. Example: for the chain A to B to C, root A with target C returns true after two steps,
    /// and an absent target returns false when C's parent is null. If root already equals
    /// soundObject, including when both are null, the result is true at once.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SoundObjectIsInParentChain(SoundObject* self, SoundObject* root, SoundObject* soundObject)
    {
        int parent;
        while (root != soundObject)
        {
            if (null == root)
            {
                return false;
            }
            parent = *(int*)((byte*)root + 0x16c);
            if (0x0 == parent)
            {
                return false;
            }
            root = (SoundObject*)parent;
        }
        return true;
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool sbd(SoundObject* self)
    {
        // Reports whether the byte at 0x1c3 is nonzero.
        return 0x0 != *(byte*)((byte*)self + 0x1c3);
    }
    
    internal unsafe static void SoundObjectSetSubtitleId(SoundObject* self, int subtitleID)
    {
        *(int*)((byte*)self + 0x1ac) = subtitleID;
        bool f;
        // The flag at 0x1c5 is true only for a positive id, so zero or a negative id clears it
        // while still storing the id.
        f = 0x0 < subtitleID;
        *(bool*)((byte*)self + 0x1c5) = f;
    }
    
    /// <summary>
    /// Fills a block at 0xfc: three consecutive floats at +0x18 get 1, 0 and duration. The float at
    /// +0x14 gets 0 or 1, the int at +0x28 gets 1, the float at +0x24 gets 0, and the byte at 0x1c9
    /// gets 1.
    /// </summary>
    internal unsafe static void SoundObjectFadeOut(SoundObject* self, float duration)
    {
        *(float*)((byte*)self + 0xfc + 0x18) = 1f;
        *(float*)((byte*)self + 0xfc + 0x18 + 0x4) = 0f;
        *(float*)((byte*)self + 0xfc + 0x18 + 0x8) = duration;
        // Only an exact 0f selects 0 for the +0x14 float, so any nonzero duration, however small,
        // stores 1.
        if (duration == 0f)
        {
            *(float*)((byte*)self + 0xfc + 0x14) = 0f;
        }
        else
        {
            *(float*)((byte*)self + 0xfc + 0x14) = 1f;
        }
        *(int*)((byte*)self + 0xfc + 0x28) = 0x1;
        *(float*)((byte*)self + 0xfc + 0x24) = 0f;
        *(sbyte*)((byte*)self + 0x1c9) = 0x1;
    }
    
    /// <summary>
    /// Zeroes thirteen 4-byte fields, 0x34 bytes in all. The one at 0x24 is written as a float.
    /// </summary>
    internal unsafe static FMOD_EVENT_INFO* Construct(FMOD_EVENT_INFO* self)
    {
        *(int*)self = 0;
        *(int*)((byte*)self + 0x4) = 0;
        *(int*)((byte*)self + 0x8) = 0;
        *(int*)((byte*)self + 0xc) = 0;
        *(int*)((byte*)self + 0x10) = 0;
        *(int*)((byte*)self + 0x14) = 0;
        *(int*)((byte*)self + 0x18) = 0;
        *(int*)((byte*)self + 0x1c) = 0;
        *(int*)((byte*)self + 0x20) = 0;
        *(float*)((byte*)self + 0x24) = 0f;
        *(int*)((byte*)self + 0x28) = 0;
        *(int*)((byte*)self + 0x2c) = 0;
        *(int*)((byte*)self + 0x30) = 0;
        return self;
    }
    
    internal unsafe static uint SplineObjectGetMaterialCount(SplineObject* self)
    {
        // Always reports zero materials.
        return 0u;
    }
    
    internal unsafe static irr.scene.ESCENE_NODE_TYPE SplineObjectGetType(SplineObject* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(SPLINE_OBJECT_ID);
    }
    
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool scl(SplineObject* self)
    {
        // Reports whether the byte at 0x284 is nonzero.
        return 0x0 != *(byte*)((byte*)self + 0x284);
    }
    
    internal unsafe static float scm(SplineObject* self)
    {
        // Returns the float stored at 0x270.
        return *(float*)((byte*)self + 0x270);
    }
    
    internal unsafe static SplineObject** SplineObjectArrayAt(irr.core.SplineObjectArray* self, uint index)
    {
        // Elements are 4-byte pointers, so index 5 gives base + 20. The index is not checked.
        return (SplineObject**)((int)(index * 0x4u) + *(int*)self);
    }
    
    internal unsafe static void* Allocate(irr.core.aau* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.aau* self, void* ptr)
    {
        delete(ptr);
    }
    
    internal unsafe static void* Allocate(irr.core.vector3dfAllocator* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.vector3dfAllocator* self, void* ptr)
    {
        delete(ptr);
    }
    
    /// <summary>
    /// Copies the three floats of e into ptr when ptr is non-null. A null ptr leaves memory
    /// untouched and still counts as constructed.
    /// </summary>
    internal unsafe static void ConstructElement(irr.core.vector3dfAllocator* self, irr.core.vector3df* ptr, irr.core.vector3df* e)
    {
        irr.core.vector3df* target;
        target = ptr;
        bool constructed = false;
        try
        {
            if (null != ptr)
            {
                *(float*)ptr = *(float*)e;
                *(float*)((byte*)ptr + 0x4) = *(float*)((byte*)e + 0x4);
                *(float*)((byte*)ptr + 0x8) = *(float*)((byte*)e + 0x8);
            }
            // constructed is set only after the copy, so the finally block runs the two-argument
            // delete only if the block is left before this line.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)target, (void*)ptr);
            }
        }
    }
    
    internal unsafe static irr.core.gs* SubLevelObjectGetBoundingBox(SubLevelObject* self)
    {
        // The bounding box is stored inside the object at 0x130.
        return (irr.core.gs*)((byte*)self + 0x130);
    }
    
    internal unsafe static irr.scene.ESCENE_NODE_TYPE SubLevelObjectGetType(SubLevelObject* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(SUB_LEVEL_OBJECT_ID);
    }
    
    /// <summary>
    /// The byte at 0x17a is the mark that MarkParentSubLevel sets.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SubLevelObjectIsMarked(SubLevelObject* self)
    {
        return 0x0 != *(byte*)((byte*)self + 0x17a);
    }
    
    internal unsafe static void MarkParentSubLevel(irr.scene.ISceneNode* node)
    {
        SubLevelObject* sublevelParent;
        // When hasSublevelParent returns null, nothing is marked.
        sublevelParent = (SubLevelObject*)hasSublevelParent(node);
        if (null != sublevelParent)
        {
            *(sbyte*)((byte*)sublevelParent + 0x17a) = 0x1;
        }
    }
    
    /// <summary>
    /// Bounds are inclusive on every axis, so a point on a face counts as inside. Example: box
    /// (0,0,0)-(1,1,1) contains (1,0.5,0). A NaN coordinate fails every comparison and the point
    /// counts as outside.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AabboxIsPointInside(irr.core.gs* self, irr.core.vector3df* p)
    {
        int inside;
        float px = *(float*)p;
        float py = *(float*)((byte*)p + 0x4);
        float pz = *(float*)((byte*)p + 0x8);
        if (px >= *(float*)self && px <= *(float*)((byte*)self + 0xc)
            && py >= *(float*)((byte*)self + 0x4) && py <= *(float*)((byte*)self + 0x10)
            && pz >= *(float*)((byte*)self + 0x8) && pz <= *(float*)((byte*)self + 0x14))
        {
            inside = 0x1;
        }
        else
        {
            inside = 0x0;
        }
        return 0x0 != inside;
    }
    
    internal unsafe static void TextObjectOnAnimate(TextObject* self, uint timeMs)
    {
        // The text object updates itself before the base scene-node animation runs for the same
        // time value.
        TextObjectUpdate(self);
        SceneNodeOnAnimate((irr.scene.ISceneNode*)self, timeMs);
    }
    
    internal unsafe static irr.core.gs* TextObjectGetBoundingBox(TextObject* self)
    {
        // The box at 0x13c and the dimension at 0x12c are both returned as addresses inside the
        // object.
        return (irr.core.gs*)((byte*)self + 0x13c);
    }
    
    internal unsafe static irr.core.jg* TextObjectGetDimension(TextObject* self)
    {
        return (irr.core.jg*)((byte*)self + 0x12c);
    }
    
    internal unsafe static irr.scene.ESCENE_NODE_TYPE TextObjectGetType(TextObject* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(TEXT_OBJECT_ID);
    }
    
    internal unsafe static void* Allocate(irr.core.aam* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.aam* self, void* ptr)
    {
        delete(ptr);
    }
    
    internal unsafe static char* String_CharAt(irr.core.hb* self, uint index)
    {
        // Characters are 2 bytes, so index 4 gives base + 8. The index is not checked against the
        // string length.
        return (char*)((int)(index * 0x2u) + *(int*)self);
    }
    
    internal unsafe static irr.scene.ESCENE_NODE_TYPE TieObjectGetType(TieObject* self)
    {
        return (irr.scene.ESCENE_NODE_TYPE)(TIE_OBJECT_ID);
    }
    
    internal unsafe static void TieObjectOnRegisterSceneNode(TieObject* self)
    {
        // Forwards to the PhysicsObject version by treating the tie object as a PhysicsObject. The
        // same cast is used in TieObjectSetVisible.
        PhysicsObjectOnRegisterSceneNode((PhysicsObject*)self);
    }
    
    internal unsafe static void TieObjectSetVisible(TieObject* self, [MarshalAs(UnmanagedType.U1)] bool isVisible)
    {
        PhysicsObjectSetVisible((PhysicsObject*)self, isVisible);
    }
    
    /// <summary>
    /// cutscene is ignored. sgi is called only when the byte at 0x18d is nonzero.
    /// </summary>
    internal unsafe static void sgh(TieObject* self, CutsceneObject* cutscene)
    {
        if (0x0 != *(byte*)((byte*)self + 0x18d))
        {
            sgi(self);
        }
    }
    
    internal unsafe static void* Allocate(irr.core.nm* self, uint cnt)
    {
        return @new(cnt);
    }
    
    internal unsafe static void Deallocate(irr.core.nm* self, void* ptr)
    {
        delete(ptr);
    }
    
    internal unsafe static cpgf.zw.GListNode* CreateNode(cpgf.zw* self, cpgf.zx* value)
    {
        cpgf.zw.GListNode* node;
        cpgf.zw.GListNode* result;
        // Each node is 24 bytes: two pointer fields at 0 and 4, and the copied callback from
        // offset 8.
        node = (cpgf.zw.GListNode*)@new(24u);
        bool constructed = false;
        try
        {
            if (null != node)
            {
                *(int*)node = 0;
                *(int*)((byte*)node + 0x4) = 0;
                // If CallbackCopy throws, constructed stays false, the finally block frees the
                // node and the exception propagates before the count at self + 4 is incremented.
                CallbackCopy((cpgf.zx*)((byte*)node + 0x8), value);
                result = node;
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)node);
            }
        }
        *(int*)((byte*)self + 0x4) = *(int*)((byte*)self + 0x4) + 0x1;
        return result;
    }
    
    /// <summary>
    /// The body is empty.
    /// </summary>
    internal unsafe static void sgx(void* self)
    {
    }
    
    /// <summary>
    /// Same field accessor as rxw: set stores o at offset 4 and returns null, otherwise the stored
    /// pointer is returned.
    /// </summary>
    internal unsafe static void* sgy(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        if (set)
        {
            *(int*)((byte*)self + 0x4) = (int)o;
            return null;
        }
        return (void*)*(int*)((byte*)self + 0x4);
    }
    
    /// <summary>
    /// The body is empty.
    /// </summary>
    internal unsafe static void shg(UnlockAchievementInfo* self)
    {
    }
}
