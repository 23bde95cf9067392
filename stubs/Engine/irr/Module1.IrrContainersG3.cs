// Stand-in for Irrlicht's core::array, core::map, core::string and matrix/quaternion helpers, written
// from Module1's callers. Layouts (32-bit):
//   array: data pointer +0, allocated +4, used +8, allocator +12, strategy +16 (0 safe, 1 double),
//          flags +20 (bit 0 free when destroyed, bit 1 sorted).
//   map:   root node +0, size +4; node: left +0, right +4, parent +8, key +12, then value and the
//          red flag (its offset differs per map, as the callers' setRed/setBlack helpers show).
//   string: characters +0, allocated +4, used (terminator included) +8.
using System;
using cpgf;
using irr.core;
using irr.gui;
using irr.scene;
using physx;
using std;

internal unsafe partial class Module1
{
	// ---- array ----

	private static void IrrArray_Reallocate(void* array, uint newSize, bool canShrink, uint elementSize)
	{
		uint* header = (uint*)array;
		uint allocated = header[1];
		if (allocated == newSize || (!canShrink && newSize < allocated))
		{
			return;
		}
		byte* oldData = (byte*)header[0];
		byte* newData = (byte*)@new(newSize * elementSize);
		uint used = header[2];
		uint keep = used < newSize ? used : newSize;
		if (keep != 0)
		{
			Buffer.MemoryCopy(oldData, newData, (long)newSize * elementSize, (long)keep * elementSize);
		}
		header[0] = (uint)newData;
		header[1] = newSize;
		if (newSize < used)
		{
			header[2] = newSize;
		}
		delete(oldData);
	}

	private static void IrrArray_Insert(void* array, void* element, uint index, uint elementSize)
	{
		uint* header = (uint*)array;
		byte* copy = stackalloc byte[(int)elementSize];
		// The element may live inside the array itself, so it is copied before any move.
		Buffer.MemoryCopy(element, copy, elementSize, elementSize);
		uint used = header[2];
		if (used + 1 > header[1])
		{
			uint allocated = header[1];
			uint newAlloc = used + 1;
			if (*(int*)((byte*)array + 16) == 1)
			{
				newAlloc += allocated < 500 ? (allocated < 5 ? 5u : used) : used >> 2;
			}
			IrrArray_Reallocate(array, newAlloc, true, elementSize);
		}
		byte* data = (byte*)header[0];
		if (index < used)
		{
			Buffer.MemoryCopy(data + index * elementSize, data + (index + 1) * elementSize,
				(long)(used - index) * elementSize, (long)(used - index) * elementSize);
		}
		Buffer.MemoryCopy(copy, data + index * elementSize, elementSize, elementSize);
		*((byte*)array + 20) &= unchecked((byte)~2);
		header[2] = used + 1;
	}

	private static void IrrArray_Clear(void* array, uint elementSize, bool elementsAreStrings)
	{
		uint* header = (uint*)array;
		if ((*((byte*)array + 20) & 1) != 0)
		{
			byte* data = (byte*)header[0];
			if (elementsAreStrings)
			{
				for (uint i = 0; i < header[2]; i++)
				{
					delete((void*)*(uint*)(data + i * elementSize));
				}
			}
			delete(data);
		}
		header[0] = 0;
		header[1] = 0;
		header[2] = 0;
		*((byte*)array + 20) |= 2;
	}

	/// <summary>Inserts a copy of element at index, growing the array as its strategy says.</summary>
	internal static void insert<TArray, TElement>(TArray* array, TElement* element, uint index)
		where TArray : unmanaged where TElement : unmanaged
	{
		IrrArray_Insert(array, element, index, (uint)sizeof(TElement));
	}

	/// <summary>Inserts an 8-byte position into the glyph position cache.</summary>
	internal static void xje(jv* array, ea* element, uint index)
	{
		IrrArray_Insert(array, element, index, 8u);
	}

	/// <summary>Inserts a 16-byte rectangle.</summary>
	internal static void xjf(jx* array, ji* element, uint index)
	{
		IrrArray_Insert(array, element, index, 16u);
	}

	/// <summary>Inserts an 8-byte HUD texture entry.</summary>
	internal static void wmo(amr* array, CGUIHud.HudTextureInfo* element, uint index)
	{
		IrrArray_Insert(array, element, index, 8u);
	}

	/// <summary>Reallocates the array of 48-byte glyphs.</summary>
	internal static void xik(aoj* array, uint newSize, bool canShrink)
	{
		IrrArray_Reallocate(array, newSize, canShrink, 48u);
	}

	/// <summary>Reallocates the byte buffer of a memory file.</summary>
	internal static void xlj(amq* array, uint newSize, bool canShrink)
	{
		IrrArray_Reallocate(array, newSize, canShrink, 1u);
	}

	/// <summary>Clears an array of 16-byte strings, freeing each string's characters.</summary>
	internal static void nln(js* array)
	{
		IrrArray_Clear(array, 16u, true);
	}

	/// <summary>Clears an array of 4-byte entries.</summary>
	internal static void nrc(lg* array)
	{
		IrrArray_Clear(array, 4u, false);
	}

	// ---- map ----

	private static void IrrMap_Clear(void* map, int keyStringOffset)
	{
		// Post-order: children are freed before their parent.
		byte* node = (byte*)*(uint*)map;
		while (node != null)
		{
			byte* left = (byte*)*(uint*)node;
			byte* right = (byte*)*(uint*)(node + 4);
			if (left != null)
			{
				*(uint*)node = 0;
				node = left;
				continue;
			}
			if (right != null)
			{
				*(uint*)(node + 4) = 0;
				node = right;
				continue;
			}
			byte* parent = (byte*)*(uint*)(node + 8);
			if (keyStringOffset >= 0)
			{
				delete((void*)*(uint*)(node + keyStringOffset));
			}
			delete(node);
			node = parent;
		}
		*(uint*)map = 0;
		*(uint*)((byte*)map + 4) = 0;
	}

	private static bool IrrMap_IsRed(byte* node, int redOffset)
	{
		return node != null && node[redOffset] != 0;
	}

	private static void IrrMap_SetChild(byte* parent, int side, byte* child)
	{
		*(uint*)(parent + side) = (uint)child;
		if (child != null)
		{
			*(uint*)(child + 8) = (uint)parent;
		}
	}

	private static void IrrMap_Rotate(void* map, byte* p, bool left, int redOffset)
	{
		int down = left ? 4 : 0;
		int up = left ? 0 : 4;
		byte* pivot = (byte*)*(uint*)(p + down);
		IrrMap_SetChild(p, down, (byte*)*(uint*)(pivot + up));
		byte* parent = (byte*)*(uint*)(p + 8);
		if (parent == null)
		{
			*(uint*)map = (uint)pivot;
			*(uint*)(pivot + 8) = 0;
			pivot[redOffset] = 0;
		}
		else
		{
			IrrMap_SetChild(parent, *(uint*)parent == (uint)p ? 0 : 4, pivot);
		}
		IrrMap_SetChild(pivot, up, p);
	}

	/// <summary>
	/// Links a new red node into the tree by its key and rebalances; a node whose key is already
	/// present is not linked and false is returned.
	/// </summary>
	private static bool IrrMap_Insert(void* map, byte* newNode, int redOffset, delegate*<byte*, byte*, int> compare)
	{
		byte* node = (byte*)*(uint*)map;
		if (node == null)
		{
			*(uint*)map = (uint)newNode;
			*(uint*)(newNode + 8) = 0;
			newNode[redOffset] = 0;
			*(uint*)((byte*)map + 4) = 1;
			return true;
		}
		while (true)
		{
			int order = compare(newNode + 12, node + 12);
			if (order == 0)
			{
				return false;
			}
			int side = order < 0 ? 0 : 4;
			byte* next = (byte*)*(uint*)(node + side);
			if (next == null)
			{
				IrrMap_SetChild(node, side, newNode);
				break;
			}
			node = next;
		}
		*(uint*)((byte*)map + 4) += 1;
		node = newNode;
		while (*(uint*)map != (uint)node && IrrMap_IsRed((byte*)*(uint*)(node + 8), redOffset))
		{
			byte* parent = (byte*)*(uint*)(node + 8);
			byte* grand = (byte*)*(uint*)(parent + 8);
			bool parentIsLeft = *(uint*)grand == (uint)parent;
			byte* uncle = (byte*)*(uint*)(grand + (parentIsLeft ? 4 : 0));
			if (IrrMap_IsRed(uncle, redOffset))
			{
				parent[redOffset] = 0;
				uncle[redOffset] = 0;
				grand[redOffset] = 1;
				node = grand;
				continue;
			}
			if (parentIsLeft && *(uint*)(parent + 4) == (uint)node)
			{
				node = parent;
				IrrMap_Rotate(map, node, true, redOffset);
			}
			else if (!parentIsLeft && *(uint*)parent == (uint)node)
			{
				node = parent;
				IrrMap_Rotate(map, node, false, redOffset);
			}
			parent = (byte*)*(uint*)(node + 8);
			grand = (byte*)*(uint*)(parent + 8);
			parent[redOffset] = 0;
			grand[redOffset] = 1;
			IrrMap_Rotate(map, grand, !parentIsLeft, redOffset);
		}
		((byte*)*(uint*)map)[redOffset] = 0;
		return true;
	}

	private static int IrrMap_CompareUInt(byte* a, byte* b)
	{
		uint x = *(uint*)a;
		uint y = *(uint*)b;
		return x == y ? 0 : (x < y ? -1 : 1);
	}

	private static int IrrMap_CompareString(byte* a, byte* b)
	{
		if (pcw((hb*)a, (hb*)b))
		{
			return 0;
		}
		return xko((hb*)a, (hb*)b) ? -1 : 1;
	}

	/// <summary>Clears the set of scene nodes (24-byte nodes).</summary>
	internal static void uur(aks* map)
	{
		IrrMap_Clear(map, -1);
	}

	/// <summary>Clears the direction map (24-byte nodes).</summary>
	internal static void wcn(alz* map)
	{
		IrrMap_Clear(map, -1);
	}

	/// <summary>Clears the direction map (20-byte nodes).</summary>
	internal static void wco(amb* map)
	{
		IrrMap_Clear(map, -1);
	}

	/// <summary>Clears the map keyed by unsigned int.</summary>
	internal static void wwv(anp* map)
	{
		IrrMap_Clear(map, -1);
	}

	/// <summary>Clears the glyph page map.</summary>
	internal static void xit(aok* map)
	{
		IrrMap_Clear(map, -1);
	}

	/// <summary>
	/// Inserts a 36-byte node: the key string copied at +12, the face pointer at +28, red flag at
	/// +32. A key already present leaves the map unchanged.
	/// </summary>
	internal static void xjh(aoh* map, hb* k, SGUITTFace** v)
	{
		byte* node = (byte*)@new(36u);
		for (int i = 0; i < 36; i++)
		{
			node[i] = 0;
		}
		uint used = *(uint*)((byte*)k + 8);
		byte* chars = (byte*)@new(used);
		Buffer.MemoryCopy((void*)*(uint*)k, chars, used, used);
		*(uint*)(node + 12) = (uint)chars;
		*(uint*)(node + 16) = used;
		*(uint*)(node + 20) = used;
		*(uint*)(node + 28) = *(uint*)v;
		node[32] = 1;
		if (!IrrMap_Insert(map, node, 32, &IrrMap_CompareString))
		{
			delete(chars);
			delete(node);
		}
	}

	/// <summary>Inserts a 24-byte node: key +12, glyph page +16, red flag +20.</summary>
	internal static void xjl(aok* map, uint* k, CGUITTGlyphPage** v)
	{
		byte* node = (byte*)@new(24u);
		*(uint*)node = 0;
		*(uint*)(node + 4) = 0;
		*(uint*)(node + 8) = 0;
		*(uint*)(node + 12) = *k;
		*(uint*)(node + 16) = *(uint*)v;
		*(uint*)(node + 20) = 0;
		node[20] = 1;
		if (!IrrMap_Insert(map, node, 20, &IrrMap_CompareUInt))
		{
			delete(node);
		}
	}

	/// <summary>
	/// Removes a node of the face map: it is rotated down until it has no right child, its left
	/// child takes its place, and its key string and the node are freed. Null gives false.
	/// </summary>
	internal static bool xib(aoh* map, aoh.aoi* node)
	{
		byte* p = (byte*)node;
		if (p == null)
		{
			return false;
		}
		while (*(uint*)(p + 4) != 0)
		{
			IrrMap_Rotate(map, p, true, 32);
		}
		byte* left = (byte*)*(uint*)p;
		byte* parent = (byte*)*(uint*)(p + 8);
		if (parent == null)
		{
			*(uint*)map = (uint)left;
			if (left != null)
			{
				*(uint*)(left + 8) = 0;
				left[32] = 0;
			}
		}
		else
		{
			IrrMap_SetChild(parent, *(uint*)parent == (uint)p ? 0 : 4, left);
		}
		delete((void*)*(uint*)(p + 12));
		delete(p);
		*(uint*)((byte*)map + 4) -= 1;
		return true;
	}

	// ---- string ----

	/// <summary>String equality: same characters up to the terminator and the same used count.</summary>
	internal static bool pcw(hb* left, hb* right)
	{
		sbyte* a = (sbyte*)*(uint*)left;
		sbyte* b = (sbyte*)*(uint*)right;
		int i = 0;
		for (; a[i] != 0 && b[i] != 0; i++)
		{
			if (a[i] != b[i])
			{
				return false;
			}
		}
		return a[i] == b[i] && *(uint*)((byte*)left + 8) == *(uint*)((byte*)right + 8);
	}

	/// <summary>String order: the first differing character decides, else the shorter is less.</summary>
	internal static bool xko(hb* left, hb* right)
	{
		sbyte* a = (sbyte*)*(uint*)left;
		sbyte* b = (sbyte*)*(uint*)right;
		for (int i = 0; a[i] != 0 && b[i] != 0; i++)
		{
			int diff = a[i] - b[i];
			if (diff != 0)
			{
				return diff < 0;
			}
		}
		return *(uint*)((byte*)left + 8) < *(uint*)((byte*)right + 8);
	}

	/// <summary>
	/// Assigns a 16-bit string: the used count (terminator included) is copied and the buffer
	/// regrown only when it is too small.
	/// </summary>
	internal static void qqf(ju* self, ju* other)
	{
		if (self == other)
		{
			return;
		}
		uint used = *(uint*)((byte*)other + 8);
		ushort* source = (ushort*)*(uint*)other;
		if (used > *(uint*)((byte*)self + 4))
		{
			delete((void*)*(uint*)self);
			*(uint*)self = (uint)@new(used * 2u);
			*(uint*)((byte*)self + 4) = used;
		}
		ushort* target = (ushort*)*(uint*)self;
		for (uint i = 0; i < used; i++)
		{
			target[i] = source[i];
		}
		*(uint*)((byte*)self + 8) = used;
	}

	// ---- matrix, quaternion ----

	/// <summary>Element (row, col) of a 4x4 float matrix: M[row * 4 + col].</summary>
	internal static float* xzs(cn* matrix, int row, int col)
	{
		return (float*)matrix + row * 4 + col;
	}

	/// <summary>Normalizes a quaternion (x, y, z, w); a unit one is returned unchanged.</summary>
	internal static quaternion* ndb(quaternion* self)
	{
		float* q = (float*)self;
		float n = q[0] * q[0] + q[1] * q[1] + q[2] * q[2] + q[3] * q[3];
		if (n == 1f)
		{
			return self;
		}
		float scale = (float)(1.0 / Math.Sqrt(n));
		q[0] *= scale;
		q[1] *= scale;
		q[2] *= scale;
		q[3] *= scale;
		return self;
	}

	// ---- element copies ----

	/// <summary>The 12-byte element copy with the addresses given as 32-bit values.</summary>
	internal static void sdf(aav* self, int ptr, int e)
	{
		sdf(self, (bo*)(uint)ptr, (bo*)(uint)e);
	}

	/// <summary>Copy-constructs a 48-byte glyph in place.</summary>
	internal static void xjo(SGUITTGlyph* self, SGUITTGlyph* other)
	{
		Buffer.MemoryCopy(other, self, 48, 48);
	}

	/// <summary>Copy-constructs a 16-byte list value in place (the value slot of a 24-byte node).</summary>
	internal static void uvs(fp* self, fp* other)
	{
		Buffer.MemoryCopy(other, self, 16, 16);
	}
}
