// Stand-in for Irrlicht's core::array, core::map and matrix/quaternion helpers, written from Module1's
// callers. The layouts and the helpers that do the work are those of Module1.IrrArray.cs,
// Module1.IrrMap.cs and Module1.IrrString.cs.
using System;
using cpgf;
using irr.core;
using irr.gui;
using irr.scene;
using physx;
using std;

internal unsafe partial class Module1
{
	// ---- array (the helpers are in Module1.IrrArray.cs) ----

	/// <summary>Inserts a copy of element at index, growing the array as its strategy says.</summary>
	internal static void insert<TArray, TElement>(TArray* array, TElement* element, uint index)
		where TArray : unmanaged where TElement : unmanaged
	{
		IrrArrayInsert(array, element, index, (uint)sizeof(TElement));
	}

	/// <summary>Inserts an 8-byte position into the glyph position cache.</summary>
	internal static void PositionArrayInsert(PositionArray* array, ea* element, uint index)
	{
		IrrArrayInsert(array, element, index, 8u);
	}

	/// <summary>Inserts a 16-byte rectangle.</summary>
	internal static void RectArrayInsert(RectArray* array, ji* element, uint index)
	{
		IrrArrayInsert(array, element, index, 16u);
	}

	/// <summary>Inserts an 8-byte HUD texture entry.</summary>
	internal static void HudTextureArrayInsert(HudTextureArray* array, CGUIHud.HudTextureInfo* element, uint index)
	{
		IrrArrayInsert(array, element, index, 8u);
	}

	/// <summary>Reallocates the array of 48-byte glyphs.</summary>
	internal static void GlyphArrayReallocate(GlyphArray* array, uint newSize, bool canShrink)
	{
		IrrArrayReallocate(array, newSize, canShrink, 48u);
	}

	/// <summary>Reallocates the byte buffer of a memory file.</summary>
	internal static void ByteArrayReallocate(amq* array, uint newSize, bool canShrink)
	{
		IrrArrayReallocate(array, newSize, canShrink, 1u);
	}

	/// <summary>Clears an array of 16-byte strings, freeing each string's characters.</summary>
	internal static void WideStringArrayClear(js* array)
	{
		IrrArrayClear(array, 16u, true);
	}

	/// <summary>Clears an array of 4-byte entries.</summary>
	internal static void OptionValueArrayClear(lg* array)
	{
		IrrArrayClear(array, 4u, false);
	}

	// ---- map (the helpers are in Module1.IrrMap.cs) ----

	/// <summary>Clears the set of scene nodes (24-byte nodes).</summary>
	internal static void SceneNodeSetClear(aks* map)
	{
		IrrMapClear(map);
	}

	/// <summary>Clears the direction map (24-byte nodes).</summary>
	internal static void DirectionMapClear(alz* map)
	{
		IrrMapClear(map);
	}

	/// <summary>Clears the direction map (20-byte nodes).</summary>
	internal static void DirectionMapClear(amb* map)
	{
		IrrMapClear(map);
	}

	/// <summary>Clears the map keyed by unsigned int.</summary>
	internal static void OptionsListMapClear(anp* map)
	{
		IrrMapClear(map);
	}

	/// <summary>Clears the glyph page map.</summary>
	internal static void GlyphPageMapClear(aok* map)
	{
		IrrMapClear(map);
	}

	/// <summary>
	/// Inserts a 36-byte node: the key string copied at +12, the face pointer at +28, red flag at
	/// +32. A key already present leaves the map unchanged.
	/// </summary>
	internal static void FaceMapInsert(aoh* map, hb* k, SGUITTFace** v)
	{
		byte* node = IrrMapNewNode(36, null);
		Assign((hb*)(node + 12), k);
		*(uint*)(node + 28) = *(uint*)v;
		IrrMapInsertNode(map, node, 32, &IrrMapCompareStringW, true);
	}

	/// <summary>Inserts a 24-byte node: key +12, glyph page +16, red flag +20.</summary>
	internal static void GlyphPageMapInsert(aok* map, uint* k, CGUITTGlyphPage** v)
	{
		byte* node = IrrMapNewNode(24, null);
		*(uint*)(node + 12) = *k;
		*(uint*)(node + 16) = *(uint*)v;
		IrrMapInsertNode(map, node, 20, &IrrMapCompareUInt, false);
	}

	/// <summary>
	/// Removes a node of the face map: it is rotated down until it has no right child, its left
	/// child takes its place, and its key string and the node are freed. Null gives false.
	/// </summary>
	internal static bool FaceMapRemove(aoh* map, aoh.aoi* node)
	{
		byte* p = (byte*)node;
		if (p == null)
		{
			return false;
		}
		while (IrrMapRight(p) != null)
		{
			IrrMapRotateLeft(map, p);
		}
		byte* left = IrrMapLeft(p);
		if (left != null)
		{
			IrrMapReplaceChild(map, p, left);
		}
		else if (IrrMapParent(p) == null)
		{
			*(uint*)map = 0;
		}
		else if (IrrMapLeft(IrrMapParent(p)) == p)
		{
			IrrMapSetLeft(IrrMapParent(p), null);
		}
		else
		{
			IrrMapSetRight(IrrMapParent(p), null);
		}
		if (*(uint*)map != 0)
		{
			((byte*)(nint)(*(uint*)map))[32] = 0;
		}
		IrrStringFree(p + 12);
		delete(p);
		return true;
	}

	// ---- string ----

	// ---- matrix, quaternion ----

	/// <summary>Element (row, col) of a 4x4 float matrix: M[row * 4 + col].</summary>
	internal static float* MatrixElementAt(matrix4* matrix, int row, int col)
	{
		return (float*)matrix + row * 4 + col;
	}

	/// <summary>Normalizes a quaternion (x, y, z, w); a unit one is returned unchanged.</summary>
	internal static quaternion* QuaternionNormalize(quaternion* self)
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
	internal static void ConstructElement(vector3dfAllocator* self, int ptr, int e)
	{
		ConstructElement(self, (vector3df*)(uint)ptr, (vector3df*)(uint)e);
	}

	/// <summary>Copy-constructs a 48-byte glyph in place.</summary>
	internal static void Construct(SGUITTGlyph* self, SGUITTGlyph* other)
	{
		Buffer.MemoryCopy(other, self, 48, 48);
	}

	/// <summary>Copy-constructs a 16-byte list value in place (the value slot of a 24-byte node).</summary>
	internal static void Construct(fp* self, fp* other)
	{
		Buffer.MemoryCopy(other, self, 16, 16);
	}
}
