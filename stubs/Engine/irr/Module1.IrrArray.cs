// Stand-in for Irrlicht's core::array, written from Module1's callers.
// Layout (32-bit): data pointer at 0, allocated count at 4, used count at 8, allocator at 12,
// allocation strategy at 16, flags byte at 20 (1 = free when destroyed, 2 = sorted, see
// SceneNodeArray_BinarySearch). The engine's code reads the data pointer at 0 as a full 64-bit
// pointer (IndexArrayAt, VertexArrayAt, …), so the allocated count at 4 stays 0: every growth reallocates to the size
// asked for, and the used count stands for the capacity (the grow-then-set steps such as IndexArraySetUsed find
// 0 below any count and call reallocate, which keeps the used elements).
using System;

internal unsafe partial class Module1
{
    // insert(element, index) for each element type the callers use.
    internal static void WideStringArrayInsert(irr.core.js* array, irr.core.hb* element, uint index)
    {
        // Wide strings: the element is first copied into a string of its own (it may lie inside this
        // array), and that copy is then moved into the new slot.
        byte* copy = stackalloc byte[16];
        *(ulong*)copy = 0;
        *(ulong*)(copy + 8) = 0;
        Assign((irr.core.hb*)copy, element);
        Buffer.MemoryCopy(copy, IrrArrayOpenSlot(array, index, 16), 16, 16);
    }

    internal static void OptionCycleArrayInsert(irr.core.li* array, CGUIOptionCycle** element, uint index)
    {
        IrrArrayInsert(array, element, index, 4);
    }

    internal static void VertexArrayInsert(irr.core.px* array, irr.video.S3DVertex* element, uint index)
    {
        // S3DVertex is 36 bytes (see VertexArrayAt).
        IrrArrayInsert(array, element, index, 36);
    }

    internal static void UIntArrayInsert(irr.core.u32Array* array, uint* element, uint index)
    {
        IrrArrayInsert(array, element, index, 4);
    }

    internal static void DefineArrayInsert(irr.core.wi* array, SDefineExp* element, uint index)
    {
        SDefineExp copy = *element;
        Construct((SDefineExp*)IrrArrayOpenSlot(array, index, (uint)sizeof(SDefineExp)), &copy);
    }

    internal static void DimensionArrayInsert(irr.core.dimension2duArray* array, irr.core.bm* element, uint index)
    {
        // Two 32-bit fields (see DimensionEquals).
        IrrArrayInsert(array, element, index, 8);
    }

    /// <summary>linear_search from the start index for an equal pointer; -1 when absent.</summary>
    internal static int AnimatedMeshNodeArrayLinearSearch(AnimatedMeshNodeArray* array, irr.scene.IAnimatedMeshSceneNode** element, uint start)
    {
        uint used = *(uint*)((byte*)array + 8);
        uint* data = (uint*)(nint)(*(uint*)array);
        uint wanted = (uint)(nint)(*element);
        for (uint i = start; i < used; i++)
        {
            if (data[i] == wanted) return (int)i;
        }
        return -1;
    }

    /// <summary>binary_search over a sorted array of node pointers in [left, right]; -1 when absent.</summary>
    internal static int SceneNodeArray_BinarySearch(irr.core.ex* array, irr.scene.ISceneNode** element, int left, int right)
    {
        return IrrArrayBinarySearch(array, (uint)(nint)(*element), left, right);
    }

    /// <summary>binary_search over [left, right] of an array of 32-bit pointers sorted by address; -1 when absent.</summary>
    private static int IrrArrayBinarySearch(void* array, uint wanted, int left, int right)
    {
        uint* data = (uint*)(nint)(*(uint*)array);
        while (left <= right)
        {
            int middle = (left + right) >> 1;
            if (data[middle] == wanted) return middle;
            if (wanted < data[middle]) right = middle - 1;
            else left = middle + 1;
        }
        return -1;
    }

    // reallocate(new_size, canShrink) for each element type.
    internal static void ParticleArrayReallocate(irr.core.SParticleArray* array, uint newSize, bool canShrink)
    {
        IrrArrayReallocate(array, newSize, canShrink, (uint)sizeof(irr.scene.SParticle));
    }

    internal static void IndexArrayReallocate(irr.core.u16Array* array, uint newSize, bool canShrink)
    {
        // 2-byte indices (see IndexArrayAt).
        IrrArrayReallocate(array, newSize, canShrink, 2);
    }

    internal static void VertexArrayReallocate(irr.core.px* array, uint newSize, bool canShrink)
    {
        IrrArrayReallocate(array, newSize, canShrink, 36);
    }

    internal static void ClothParticleArrayReallocate(irr.core.PxClothParticleArray* array, uint newSize, bool canShrink)
    {
        // 16-byte cloth particles (see ClothParticleArraySetUsed).
        IrrArrayReallocate(array, newSize, canShrink, 16);
    }

    internal static void LightNodeArrayReallocate(irr.core.th* array, uint newSize, bool canShrink)
    {
        IrrArrayReallocate(array, newSize, canShrink, 4);
    }

    /// <summary>array = array for the frame array of a TextureAnimation: the elements are copied into a buffer of its own.</summary>
    internal static irr.core.lg* RectArrayAssign(irr.core.lg* self, irr.core.lg* other)
    {
        if (self == other) return self;
        const uint size = 16; // rectangles, see TextureAnimationGetCurrentFrameRect
        void* old = (void*)(nint)(*(uint*)self);
        if (old != null) delete(old);
        uint used = *(uint*)((byte*)other + 8);
        byte* data = used == 0 ? null : (byte*)@new(used * size);
        if (used != 0)
        {
            Buffer.MemoryCopy((void*)(nint)(*(uint*)other), data, used * size, used * size);
        }
        *(uint*)self = (uint)(nint)data;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = used;
        *(int*)((byte*)self + 16) = *(int*)((byte*)other + 16);
        *((byte*)self + 20) = *((byte*)other + 20);
        return self;
    }

    /// <summary>Partition step of QuickSort over 32-bit elements: the last element is the pivot; returns its final index.</summary>
    internal static int QuickSortPartition(irr.core.fk* array, int left, int right)
    {
        int* data = (int*)array;
        int pivot = data[right];
        int store = left;
        for (int i = left; i < right; i++)
        {
            if (data[i] < pivot)
            {
                int swap = data[i];
                data[i] = data[store];
                data[store] = swap;
                store++;
            }
        }
        data[right] = data[store];
        data[store] = pivot;
        return store;
    }

    /// <summary>
    /// Makes room for one element at index (the block grows by one), shifts the elements after it up
    /// by one, raises the used count and clears the sorted flag. Returns the free slot.
    /// </summary>
    private static byte* IrrArrayOpenSlot(void* array, uint index, uint size)
    {
        uint used = *(uint*)((byte*)array + 8);
        IrrArrayReallocate(array, used + 1, false, size);
        byte* data = (byte*)(nint)(*(uint*)array);
        if (index > used) index = used;
        if (index < used)
        {
            Buffer.MemoryCopy(data + index * size, data + (index + 1) * size, (used - index) * size, (used - index) * size);
        }
        *(uint*)((byte*)array + 8) = used + 1;
        *((byte*)array + 20) = (byte)(*((byte*)array + 20) & ~2);
        return data + index * size;
    }

    /// <summary>insert(element, index) for plain elements: the element is copied first, since it may lie inside the array.</summary>
    private static void IrrArrayInsert(void* array, void* element, uint index, uint size)
    {
        byte* copy = stackalloc byte[(int)size];
        Buffer.MemoryCopy(element, copy, size, size);
        Buffer.MemoryCopy(copy, IrrArrayOpenSlot(array, index, size), size, size);
    }

    /// <summary>
    /// Moves the used elements (at most newSize) into a new block of newSize elements and frees the
    /// old block; without canShrink a size below the used count is refused. Elements are moved byte
    /// for byte, which hands owned buffers (strings) over to the new block. The allocated count at 4
    /// stays 0 (see the top of this file).
    /// </summary>
    private static void IrrArrayReallocate(void* array, uint newSize, bool canShrink, uint size)
    {
        uint used = *(uint*)((byte*)array + 8);
        if (!canShrink && newSize < used) return;
        byte* old = (byte*)(nint)(*(uint*)array);
        byte* data = (byte*)@new(newSize * size);
        uint keep = used < newSize ? used : newSize;
        if (old != null && keep != 0)
        {
            Buffer.MemoryCopy(old, data, newSize * size, keep * size);
        }
        if (old != null) delete(old);
        *(uint*)array = (uint)(nint)data;
        *(uint*)((byte*)array + 4) = 0;
        if (used > newSize) *(uint*)((byte*)array + 8) = newSize;
    }

    /// <summary>
    /// clear(): with the free-when-destroyed flag (1) the block is freed, and for an array of
    /// pointer-first elements (strings) each element's buffer before it; the array is then empty
    /// and counts as sorted.
    /// </summary>
    private static void IrrArrayClear(void* array, uint size, bool elementsOwnBuffers)
    {
        byte* data = (byte*)(nint)(*(uint*)array);
        if ((*((byte*)array + 20) & 1) != 0 && data != null)
        {
            if (elementsOwnBuffers)
            {
                uint used = *(uint*)((byte*)array + 8);
                for (uint i = 0; i < used; i++)
                {
                    IrrStringFree(data + i * size);
                }
            }
            delete(data);
        }
        *(uint*)array = 0;
        *(uint*)((byte*)array + 4) = 0;
        *(uint*)((byte*)array + 8) = 0;
        *((byte*)array + 20) |= 2;
    }
}
