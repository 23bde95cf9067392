// Stand-in for Irrlicht's core maps, arrays, strings, vectors and triangles used by the scene objects,
// the game's managers, the input devices and the player's body, written from Module1's callers. The
// layouts and the helpers that do the work are those of Module1.IrrArray.cs, Module1.IrrMap.cs and
// Module1.IrrString.cs.
using System;
using irr.core;

internal unsafe partial class Module1
{
    // ---- equality with tolerance ----

    /// <summary>core::equals: a and b differ by at most the tolerance.</summary>
    internal static bool FloatEquals(float a, float b, float tolerance)
    {
        return a + tolerance >= b && a - tolerance <= b;
    }

    /// <summary>vector3df::equals: every component within the tolerance.</summary>
    internal static bool Vector3Equals(vector3df* self, vector3df* other, float tolerance)
    {
        var a = (float*)self;
        var b = (float*)other;
        return FloatEquals(a[0], b[0], tolerance) && FloatEquals(a[1], b[1], tolerance) && FloatEquals(a[2], b[2], tolerance);
    }

    // ---- strings ----

    /// <summary>stringw = stringw (WideStringAssign returns the target after it).</summary>
    internal static void WideStringCopy(hb* self, hb* other)
    {
        Assign(self, other);
    }

    // ---- maps ----

    /// <summary>Clears the map&lt;stringc, …&gt; that NamedValueMapDestruct destroys; the key strings are freed with their nodes.</summary>
    internal static void NamedValueMapClear(agl* map)
    {
        IrrMapClear(map, 12);
    }

    /// <summary>map&lt;stringc, …&gt;::find: the node whose key equals k, or null.</summary>
    internal static void* NamedValueMapFind(agl* map, et* k)
    {
        return IrrMapFind(map, k);
    }

    /// <summary>Clears the map&lt;stringc, int&gt; of button names (ButtonNameMapDestroy).</summary>
    internal static void ButtonNameMapClear(sq* map)
    {
        IrrMapClear(map, 12);
    }

    /// <summary>
    /// map&lt;stringc, int&gt;::insert (ButtonNameMapSetEntry's new entry): a 36-byte node with the key copied at 12,
    /// the value at 28 and the red flag at 32 (ButtonNameMapNodeSetRed/ButtonNameMapNodeSetBlack).
    /// </summary>
    internal static void ButtonNameMapInsert(sq* map, et* key, int* value)
    {
        byte* node = IrrMapNewNode(36, key);
        *(int*)(node + 28) = *value;
        IrrMapInsertNode(map, node, 32, &IrrMapCompareStringC, true);
    }

    /// <summary>Clears the device map keyed by uint (DestroyDeviceMap).</summary>
    internal static void DeviceMapClear(ahj* map)
    {
        IrrMapClear(map);
    }

    /// <summary>Clears the map keyed by eSound (SoundMapDispose).</summary>
    internal static void SoundMapClear(ajq* map)
    {
        IrrMapClear(map);
    }

    /// <summary>Clears the map keyed by CharacterObject* (Suspicion's tree at +20).</summary>
    internal static void CharacterObjectMapClear(ajx* map)
    {
        IrrMapClear(map);
    }

    /// <summary>Clears the map keyed by ISceneNode* (SceneNodeMapDispose).</summary>
    internal static void SceneNodeMapClear(SceneNodeMap* map)
    {
        IrrMapClear(map);
    }

    // ---- arrays ----

    /// <summary>array&lt;PxOctoSegment*&gt;::insert (SegmentArrayPushBack appends at the count).</summary>
    internal static void OctoSegmentArrayInsert(PxOctoSegmentArray* array, PxOctoSegment** element, uint index)
    {
        IrrArrayInsert(array, element, index, 4u);
    }

    /// <summary>array&lt;vector3df&gt;::insert (Vector3ArrayPushBack appends at the count).</summary>
    internal static void Vector3ArrayInsert(vector3dfArray* array, vector3df* element, uint index)
    {
        IrrArrayInsert(array, element, index, 12u);
    }

    /// <summary>
    /// Quicksort partition over the 8-byte distance elements (an int, then the float distance at
    /// +4) from left to right: the right element is the pivot, nearer elements move before it.
    /// Returns the pivot's final index (QuickSort recurses around it).
    /// </summary>
    internal static int QuickSortPartition(vq* array, int left, int right)
    {
        long* elements = (long*)array;
        float pivot = *(float*)((byte*)(elements + right) + 4);
        int store = left;
        for (int i = left; i < right; i++)
        {
            if (*(float*)((byte*)(elements + i) + 4) < pivot)
            {
                long swap = elements[i];
                elements[i] = elements[store];
                elements[store] = swap;
                store++;
            }
        }
        long last = elements[right];
        elements[right] = elements[store];
        elements[store] = last;
        return store;
    }

    // ---- triangle3df (three vector3df: A +0, B +12, C +24) ----

    /// <summary>triangle3df assignment: copies the 36 bytes.</summary>
    internal static void TriangleCopy(triangle3df* self, triangle3df* other)
    {
        Buffer.MemoryCopy(other, self, 36, 36);
    }

    private static void Vec3Sub(float* a, float* b, float* result)
    {
        result[0] = a[0] - b[0];
        result[1] = a[1] - b[1];
        result[2] = a[2] - b[2];
    }

    private static void Vec3Cross(float* a, float* b, float* result)
    {
        result[0] = a[1] * b[2] - a[2] * b[1];
        result[1] = a[2] * b[0] - a[0] * b[2];
        result[2] = a[0] * b[1] - a[1] * b[0];
    }

    private static float Vec3Dot(float* a, float* b)
    {
        return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
    }

    /// <summary>
    /// Where the line meets the triangle's plane; false when the line runs parallel to it.
    /// </summary>
    internal static bool TriangleGetIntersectionOfPlaneWithLine(triangle3df* triangle, vector3df* linePoint, vector3df* lineVect, vector3df* outIntersection)
    {
        var t = (float*)triangle;
        float* ab = stackalloc float[3];
        float* ac = stackalloc float[3];
        float* normal = stackalloc float[3];
        Vec3Sub(t + 3, t, ab);
        Vec3Sub(t + 6, t, ac);
        Vec3Cross(ab, ac, normal);
        var point = (float*)linePoint;
        var direction = (float*)lineVect;
        float t2 = Vec3Dot(normal, direction);
        if (t2 == 0f)
        {
            return false;
        }
        float d = Vec3Dot(normal, t);
        float s = -(Vec3Dot(normal, point) - d) / t2;
        var result = (float*)outIntersection;
        result[0] = point[0] + direction[0] * s;
        result[1] = point[1] + direction[1] * s;
        result[2] = point[2] + direction[2] * s;
        return true;
    }

    private static bool IsOnSameSide(float* p1, float* p2, float* a, float* b)
    {
        float* ba = stackalloc float[3];
        float* pa = stackalloc float[3];
        float* cp1 = stackalloc float[3];
        float* cp2 = stackalloc float[3];
        Vec3Sub(b, a, ba);
        Vec3Sub(p1, a, pa);
        Vec3Cross(ba, pa, cp1);
        Vec3Sub(p2, a, pa);
        Vec3Cross(ba, pa, cp2);
        return Vec3Dot(cp1, cp2) >= 0f;
    }

    /// <summary>True when the point (on the triangle's plane) lies inside the triangle or on its edges.</summary>
    internal static bool TriangleIsPointInside(triangle3df* triangle, vector3df* point)
    {
        var t = (float*)triangle;
        var p = (float*)point;
        return IsOnSameSide(p, t, t + 3, t + 6) && IsOnSameSide(p, t + 3, t, t + 6) && IsOnSameSide(p, t + 6, t, t + 3);
    }

    // ---- overloads of matrix4 and array helpers ----

    /// <summary>matrix4::transformVect in place (MatrixTransformBox transforms both box corners this way).</summary>
    internal static void MatrixTransformVect(matrix4* self, vector3df* vect)
    {
        float* copy = stackalloc float[3];
        Buffer.MemoryCopy(vect, copy, 12, 12);
        MatrixTransformVect(self, vect, (vector3df*)copy);
    }

    /// <summary>
    /// array&lt;PhysicsObject*&gt;::binary_search over [left, right] of the sorted pointers (ordered
    /// by address, as the heapsort before it orders them): the index of the element, or -1.
    /// </summary>
    internal static int PhysicsObjectArrayBinarySearch(PhysicsObjectArray* self, PhysicsObject** element, int left, int right)
    {
        return IrrArrayBinarySearch(self, *(uint*)element, left, right);
    }
}
