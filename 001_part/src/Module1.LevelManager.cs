/*
 * Reads and writes fields of native engine and game objects through raw pointers at fixed byte
 * offsets, instead of through typed members. The helpers cover material flag packing, axis-aligned
 * box updates, rotating a point about a center, building a perspective matrix, int-keyed tree
 * lookups, list walks, and getters and setters on level, event and language objects. The functions
 * keep no state of their own: all state lives in the structures passed in. Each pointer must
 * therefore address a live object with the layout these offsets assume.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using irr;
using irr.core;
using irr.scene;
using irr.gui;
using irr.video;
using cpgf;
using cpgf.callback_internal;
using cpgf._internal;

internal unsafe partial class Module1
{

    // --- functions ---

    internal static void MaterialSetFlag(SMaterial* material, E_MATERIAL_FLAG flag, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        // Most flags are single bits packed into bytes 204 and 205. Each such case clears its mask
        // and then ORs in the new bit, so neighbouring bits are kept. Example for EMF_LIGHTING set
        // to true with byte 204 = 0b0101: (0b0101 & ~8) | 8 gives 0b1101.
        byte* bytes = (byte*)material;
        byte bit = (byte)(value ? 1 : 0);
        switch (flag)
        {
            case E_MATERIAL_FLAG.EMF_WIREFRAME:
                bytes[204] = (byte)((bytes[204] & ~1) | bit);
                break;
            case E_MATERIAL_FLAG.EMF_POINTCLOUD:
                bytes[204] = (byte)((bytes[204] & ~2) | (bit << 1));
                break;
            case E_MATERIAL_FLAG.EMF_GOURAUD_SHADING:
                bytes[204] = (byte)((bytes[204] & ~4) | (bit << 2));
                break;
            case E_MATERIAL_FLAG.EMF_LIGHTING:
                bytes[204] = (byte)((bytes[204] & ~8) | (bit << 3));
                break;
            // Unlike the packed flags, this writes a whole bool byte at offset 188.
            case E_MATERIAL_FLAG.EMF_ZBUFFER:
                *(bool*)(bytes + 188) = value;
                break;
            case E_MATERIAL_FLAG.EMF_ZWRITE_ENABLE:
                bytes[204] = (byte)((bytes[204] & ~16) | (bit << 4));
                break;
            case E_MATERIAL_FLAG.EMF_BACK_FACE_CULLING:
                bytes[204] = (byte)((bytes[204] & ~32) | (bit << 5));
                break;
            case E_MATERIAL_FLAG.EMF_FRONT_FACE_CULLING:
                bytes[204] = (byte)((bytes[204] & ~64) | (bit << 6));
                break;
            case E_MATERIAL_FLAG.EMF_BILINEAR_FILTER:
                // The filter flags are applied to all 8 texture layers, which lie 16 bytes apart
                // from the start of the material. This case changes only bit 0 of byte 5 in each
                // layer.
                for (int layer = 0; layer < 8; layer++)
                {
                    byte* textureLayer = bytes + 16 * layer;
                    textureLayer[5] = (byte)((textureLayer[5] & 0xFE) | bit);
                }
                break;
            case E_MATERIAL_FLAG.EMF_TRILINEAR_FILTER:
                for (int layer = 0; layer < 8; layer++)
                {
                    byte* textureLayer = bytes + 16 * layer;
                    textureLayer[5] = (byte)((textureLayer[5] & 0xFD) | (bit << 1));
                }
                break;
            case E_MATERIAL_FLAG.EMF_ANISOTROPIC_FILTER:
                for (int layer = 0; layer < 8; layer++)
                {
                    byte* textureLayer = bytes + 16 * layer;
                    // Byte 6 of each layer is replaced outright with 0xFF or 0, not masked.
                    textureLayer[6] = (byte)(value ? 0xFF : 0);
                }
                break;
            case E_MATERIAL_FLAG.EMF_FOG_ENABLE:
                // 0x7F clears only bit 7, and bit << 7 is 0x80 or 0.
                bytes[204] = (byte)((bytes[204] & 0x7F) | (bit << 7));
                break;
            case E_MATERIAL_FLAG.EMF_NORMALIZE_NORMALS:
                bytes[205] = (byte)((bytes[205] & ~1) | bit);
                break;
            case E_MATERIAL_FLAG.EMF_TEXTURE_WRAP:
                for (int layer = 0; layer < 8; layer++)
                {
                    byte* textureLayer = bytes + 16 * layer;
                    // The whole byte 4 of each layer is overwritten with the same value in both
                    // nibbles: 0x11 for true and 0x00 for false.
                    textureLayer[4] = (byte)((bit & 15) | (bit << 4));
                }
                break;
            case E_MATERIAL_FLAG.EMF_ANTI_ALIASING:
                // The enum value replaces all of byte 189.
                E_ANTI_ALIASING_MODE antiAliasing = value ? E_ANTI_ALIASING_MODE.EAAM_SIMPLE : E_ANTI_ALIASING_MODE.EAAM_OFF;
                bytes[189] = (byte)antiAliasing;
                break;
            case E_MATERIAL_FLAG.EMF_COLOR_MASK:
                E_COLOR_PLANE colorPlane = value ? E_COLOR_PLANE.ECP_ALL : E_COLOR_PLANE.ECP_NONE;
                // The colour plane occupies the low nibble of byte 190. The value is cut to 4
                // bits, and the high nibble is kept.
                bytes[190] = (byte)((bytes[190] & 0xF0) | ((int)colorPlane & 15));
                break;
            case E_MATERIAL_FLAG.EMF_COLOR_MATERIAL:
                E_COLOR_MATERIAL colorMaterial = value ? E_COLOR_MATERIAL.ECM_DIFFUSE : E_COLOR_MATERIAL.ECM_NONE;
                // The colour material occupies bits 4 to 6 of byte 190 (mask 0x70), so bit 7 and
                // the colour-plane nibble are left untouched.
                bytes[190] = (byte)((bytes[190] & ~0x70) | (((int)colorMaterial << 4) & 0x70));
                break;
            case E_MATERIAL_FLAG.EMF_USE_MIP_MAPS:
                bytes[205] = (byte)((bytes[205] & ~2) | (bit << 1));
                break;
            case E_MATERIAL_FLAG.EMF_BLEND_OPERATION:
                // Only the low 4 bits of the int at offset 192 receive the blend operation. The
                // other 28 bits are preserved.
                E_BLEND_OPERATION blendOperation = value ? E_BLEND_OPERATION.EBO_ADD : E_BLEND_OPERATION.EBO_NONE;
                *(int*)(bytes + 192) = (*(int*)(bytes + 192) & ~15) | ((int)blendOperation & 15);
                break;
            case E_MATERIAL_FLAG.EMF_POLYGON_OFFSET:
                // The low three bits of byte 196 become exactly 0 or 1. Then the lowest bit of the
                // int at offset 200 is cleared, since & -2 masks off bit 0.
                bytes[196] = (byte)((bytes[196] & ~7) | bit);
                *(int*)(bytes + 200) = *(int*)(bytes + 200) & -2;
                break;
            // A flag with no case here is ignored and the material is left unchanged.
            default:
                break;
        }
    }

    internal static void* Allocate(qm* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(qm* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static gs* MeshGetBoundingBox(SMesh* mesh)
    {
        // Returns a pointer into the mesh itself at offset 32, not a copy, so writes through it
        // change the mesh.
        return (gs*)((byte*)mesh + 32);
    }

    internal static gs* AabboxAssign(gs* box, gs* other)
    {
        // A box is six floats: minimum x, y, z at indices 0 to 2 and maximum x, y, z at 3 to 5, as
        // AabboxAddInternalPoint reads them.
        float* target = (float*)box;
        float* source = (float*)other;
        target[0] = source[0];
        target[1] = source[1];
        target[2] = source[2];
        target[3] = source[3];
        target[4] = source[4];
        target[5] = source[5];
        return box;
    }

    internal static void AabboxAddInternalPoint(gs* box, float x, float y, float z)
    {
        float* edges = (float*)box;
        // Grows the box just enough to contain the point, and leaves it unchanged for a point
        // already inside. Example: box (0,0,0)-(1,1,1) plus point (2,-1,0.5) becomes
        // (0,-1,0)-(2,1,1).
        if (x > edges[3])
        {
            edges[3] = x;
        }
        if (y > edges[4])
        {
            edges[4] = y;
        }
        if (z > edges[5])
        {
            edges[5] = z;
        }
        if (x < edges[0])
        {
            edges[0] = x;
        }
        if (y < edges[1])
        {
            edges[1] = y;
        }
        if (z < edges[2])
        {
            edges[2] = z;
        }
    }

    internal static void AabboxAddInternalBox(gs* box, gs* other)
    {
        float* edges = (float*)other;
        // Adding the two corners of the other box is enough, because any box holding both corners
        // holds everything between them.
        AabboxAddInternalPoint(box, edges[3], edges[4], edges[5]);
        AabboxAddInternalPoint(box, edges[0], edges[1], edges[2]);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool orz(CIrrRiftInterface* rift)
    {
        // Treats any nonzero byte at offset 92 as true.
        return *((byte*)rift + 92) != 0;
    }

    internal static void osb(CIrrRiftInterface* rift)
    {
        osa(rift);
    }

    internal static void Vector3RotateXZBy(vector3df* point, double degrees, vector3df* center)
    {
        // The angle is scaled by cbt before reaching Math.Cos and Math.Sin, which take radians.
        degrees = (cbt * degrees);
        float* p = (float*)point;
        float* c = (float*)center;
        double cosine = Math.Cos(degrees), sine = Math.Sin(degrees);
        // The point is moved relative to the center, rotated in the XZ plane, then moved back; Y
        // is untouched. The result is x' = x cos - z sin and z' = z cos + x sin. Example: point
        // (1,0,0) about the origin with cos 0 and sin 1 ends at (0,0,1).
        p[0] = p[0] - c[0];
        float offset = p[2] - c[2];
        // The new Z is computed before p[0] is overwritten, because it needs the old X offset.
        float rotated = (float)((offset * cosine) + (p[0] * sine));
        p[0] = (float)((p[0] * cosine) - (offset * sine));
        p[2] = rotated;
        p[0] = c[0] + p[0];
        p[2] = c[2] + p[2];
    }

    /// <summary>
    /// Same as Vector3RotateXZBy, but in the XY plane. Z is left unchanged.
    /// </summary>
    internal static void Vector3RotateXYBy(vector3df* point, double degrees, vector3df* center)
    {
        degrees = (cbt * degrees);
        float* p = (float*)point;
        float* c = (float*)center;
        double cosine = Math.Cos(degrees), sine = Math.Sin(degrees);
        p[0] = p[0] - c[0];
        float offset = p[1] - c[1];
        // Here y' = y cos + x sin and x' = x cos - y sin, using the same ordering trick as the XZ
        // version.
        float rotated = (float)((offset * cosine) + (p[0] * sine));
        p[0] = (float)((p[0] * cosine) - (offset * sine));
        p[1] = rotated;
        p[0] = c[0] + p[0];
        p[1] = c[1] + p[1];
    }

    internal static void Vector3RotateYZBy(vector3df* point, double degrees, vector3df* center)
    {
        degrees = (cbt * degrees);
        float* p = (float*)point;
        float* c = (float*)center;
        double cosine = Math.Cos(degrees), sine = Math.Sin(degrees);
        // Rotates in the YZ plane and leaves X untouched: z' = z cos + y sin and y' = y cos - z
        // sin, both relative to the center.
        p[2] = p[2] - c[2];
        float offset = p[1] - c[1];
        float rotated = (float)((p[2] * cosine) + (offset * sine));
        p[1] = (float)((offset * cosine) - (p[2] * sine));
        p[2] = rotated;
        p[2] = c[2] + rotated;
        p[1] = c[1] + p[1];
    }

    internal static matrix4* MatrixBuildProjectionPerspectiveFovLH(matrix4* matrix, float fieldOfViewRadians, float aspectRatio, float zNear, float zFar)
    {
        double depth, far;
        // height is the cotangent of half the field of view, and width divides it by the aspect
        // ratio. Example: a field of view of pi/2 gives height 1, and with aspect 2, width 0.5.
        double height = (1.0 / Math.Tan(fieldOfViewRadians * 0.5)), width = (height / aspectRatio);
        float* m = (float*)matrix;
        m[0] = (float)width;
        m[1] = 0;
        m[2] = 0;
        m[3] = 0;
        m[4] = 0;
        m[5] = (float)height;
        m[6] = 0;
        m[7] = 0;
        m[8] = 0;
        m[9] = 0;
        far = zFar;
        depth = (far - zNear);
        // Depth maps z = zNear to 0 and z = zFar to 1 after the divide. Example: near 1 and far
        // 101 give m[10] = 1.01 and m[14] = -1.01. Equal near and far make depth zero, and the
        // double division then yields infinities or NaN.
        m[10] = (float)(far / depth);
        // m[11] = 1 and m[15] = 0 copy view-space z into w, which sets up the perspective divide.
        m[11] = 1;
        m[12] = 0;
        m[13] = 0;
        m[14] = (float)((-zNear * (double)zFar) / depth);
        m[15] = 0;
        return matrix;
    }

    internal static void osj(void* self)
    {
    }

    internal static void* osk(void* self, void* o, [MarshalAs(UnmanagedType.U1)] bool set)
    {
        // One pointer slot at offset 4 serves as both setter and getter. With set true it stores o
        // and returns null; otherwise it ignores o and returns the stored pointer.
        void** slot = (void**)((byte*)self + 4);
        if (set)
        {
            *slot = o;
            return null;
        }
        return *slot;
    }

    internal static void ShaderCallbackOnSetMaterial(IShaderConstantSetCallBack* callback, SMaterial* material)
    {
    }

    internal static bm* Construct(bm* dimension, uint* width, uint* height)
    {
        // The unsigned width and height are cast to int, so values above int.MaxValue wrap
        // negative unless the build uses checked arithmetic.
        int* size = (int*)dimension;
        size[0] = (int)*width;
        size[1] = (int)*height;
        return dimension;
    }

    internal static matrix4* MatrixSetTranslation(matrix4* matrix, vector3df* translation)
    {
        // Only the translation entries 12 to 14 are replaced, and the rest of the matrix is kept.
        float* m = (float*)matrix;
        float* t = (float*)translation;
        m[12] = t[0];
        m[13] = t[1];
        m[14] = t[2];
        return matrix;
    }

    internal static void DestroyCallback(rb* callback)
    {
        CallbackDestroy((bs*)callback);
    }

    internal static hb* osz(LanguageManager* manager, int index)
    {
        // Entries are 156 bytes apart, the same size Assign copies for a LanguageDescription, in
        // the array whose pointer is at offset 20. osz returns an entry's first field and ota the
        // field at +16. No bounds check is made: index 2 gives files + 312 and files + 328.
        byte* files = *(byte**)((byte*)manager + 20);
        return (hb*)((156 * index) + files);
    }

    internal static hb* ota(LanguageManager* manager, int index)
    {
        byte* files = *(byte**)((byte*)manager + 20);
        return (hb*)((156 * index) + files + 16);
    }

    internal static uint LanguageManagerGetLanguageCount(LanguageManager* manager)
    {
        // The count is stored as an int at offset 28, so a negative value would come back as a
        // large uint.
        return (uint)*(int*)((byte*)manager + 28);
    }

    internal static void InvokeCallback(VoidCallbackList* list)
    {
        CallbackListInvoke(list);
    }

    internal static void* Allocate(LanguageDescriptionAllocator* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(LanguageDescriptionAllocator* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static rd.re* LanguageStringMapFind(rd* map, eLanguageString* keyToFind)
    {
        // This is a binary search tree with the root pointer at the start of the map. Each node
        // has its left child at 0, right child at 4, parent at 8 and int key at 12. Smaller keys
        // go left and others right, and null means not found.
        rd.re* node = *(rd.re**)map;
        int key = *(int*)keyToFind;
        while (node != null)
        {
            int nodeKey = *(int*)((byte*)node + 12);
            if (key == nodeKey)
            {
                return node;
            }
            if (key < nodeKey)
            {
                node = *(rd.re**)node;
            }
            else
            {
                node = *(rd.re**)((byte*)node + 4);
            }
        }
        return null;
    }

    internal static LanguageManager.LanguageDescription* Assign(LanguageManager.LanguageDescription* target, LanguageManager.LanguageDescription* source)
    {
        byte* to = (byte*)target;
        byte* from = (byte*)source;
        // Copies each field through its own Assign: two strings at 0 and 16, six fields 16 bytes
        // apart from 32 to 112, then seven ints from 128 to 152, 156 bytes in all. Returns target.
        Assign((hb*)to, (hb*)from);
        Assign((hb*)(to + 16), (hb*)(from + 16));
        Assign((et*)(to + 32), (et*)(from + 32));
        Assign((et*)(to + 48), (et*)(from + 48));
        Assign((et*)(to + 64), (et*)(from + 64));
        Assign((et*)(to + 80), (et*)(from + 80));
        Assign((et*)(to + 96), (et*)(from + 96));
        Assign((et*)(to + 112), (et*)(from + 112));
        *(int*)(to + 128) = *(int*)(from + 128);
        *(int*)(to + 132) = *(int*)(from + 132);
        *(int*)(to + 136) = *(int*)(from + 136);
        *(int*)(to + 140) = *(int*)(from + 140);
        *(int*)(to + 144) = *(int*)(from + 144);
        *(int*)(to + 148) = *(int*)(from + 148);
        *(int*)(to + 152) = *(int*)(from + 152);
        return target;
    }

    internal static void DetachCallbackNodes(cj* list)
    {
        // Follows the next pointer at offset 8 from the head and zeroes the int at offset 12 in
        // each node. Nodes are neither unlinked nor freed.
        ck* node = *(ck**)list;
        while (node != null)
        {
            *(int*)((byte*)node + 12) = 0;
            node = *(ck**)((byte*)node + 8);
        }
    }

    /// <summary>
    /// Builds the element in place with Construct. If Construct throws, the finally block calls delete on the
    /// slot and the exception carries on. A null ptr skips construction but still counts as done.
    /// </summary>
    internal static void ConstructElement(LanguageDescriptionAllocator* allocator, LanguageManager.LanguageDescription* ptr, LanguageManager.LanguageDescription* element)
    {
        LanguageManager.LanguageDescription* allocated = ptr;
        bool constructed = false;
        try
        {
            if (ptr != null)
            {
                Construct(ptr, element);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, ptr);
            }
        }
    }

    /// <summary>
    /// In these nodes the colour byte sits at offset 32, where 1 marks red and 0 black. The parent
    /// pointer at 8 matches the layout LanguageStringMapFind walks.
    /// </summary>
    internal static void LanguageStringMapNodeSetRed(rd.re* node)
    {
        *((byte*)node + 32) = 1;
    }

    internal static void LanguageStringMapNodeSetBlack(rd.re* node)
    {
        *((byte*)node + 32) = 0;
    }

    internal static rd.re* LanguageStringMapNodeGetParent(rd.re* node)
    {
        return *(rd.re**)((byte*)node + 8);
    }

    internal static void oun(LevelDebugManager* manager)
    {
    }

    /// <summary>
    /// Clears only the int at offset 12 and leaves the rest of the manager as it was.
    /// </summary>
    internal static void ouy(LevelDebugManager* manager)
    {
        *(int*)((byte*)manager + 12) = 0;
    }

    internal static void* Allocate(ro* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(ro* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static void AnimatedMeshNodeArrayPushFront(AnimatedMeshNodeArray* array, IAnimatedMeshSceneNode** element)
    {
        AnimatedMeshNodeArrayLinearSearch(array, element, 0u);
    }

    internal static IAnimatedMeshSceneNode** AnimatedMeshNodeArrayAt(AnimatedMeshNodeArray* array, uint index)
    {
        // The array's first field points to its elements. The address of element index is returned
        // without a bounds check.
        return *(IAnimatedMeshSceneNode***)array + index;
    }

    internal static void* Allocate(rq* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(rq* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static void* Allocate(gr* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(gr* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static IGUIElement* GuiElementGetParent(IGUIElement* element)
    {
        // The parent pointer is read from offset 24, and null is passed through unchanged.
        return *(IGUIElement**)((byte*)element + 24);
    }

    internal static PhysicsManager* GetPhysicsManager(Game* game)
    {
        // The physics manager pointer lives at offset 4 of the game object.
        return *(PhysicsManager**)((byte*)game + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool owc(LevelEvent* levelEvent)
    {
        // owc reports true without touching the event. owd sets the flag byte at offset 5 and owe
        // reads it back, so owe is true after any owd call.
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool owd(LevelEvent* levelEvent)
    {
        *((byte*)levelEvent + 5) = 1;
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool owe(LevelEvent* levelEvent)
    {
        return *((byte*)levelEvent + 5) != 0;
    }

    internal static int LoadLevelEventGetType(LoadLevelEvent* levelEvent)
    {
        // Each event class reports a fixed type code: 0 to 7 for these classes, and 9 for
        // ReturnToMainMenuEvent.
        return 0;
    }

    internal static int UnloadLevelEventGetType(UnloadLevelEvent* levelEvent)
    {
        return 1;
    }

    internal static int RestartLevelEventGetType(RestartLevelEvent* levelEvent)
    {
        return 2;
    }

    internal static int RestartFromCheckpointEventGetType(RestartFromCheckpointEvent* levelEvent)
    {
        return 3;
    }

    internal static int SaveCheckpointEventGetType(SaveCheckpointEvent* levelEvent)
    {
        return 4;
    }

    internal static int ClearCheckpointEventGetType(ClearCheckpointEvent* levelEvent)
    {
        return 5;
    }

    internal static int ClearMenusEventGetType(ClearMenusEvent* levelEvent)
    {
        return 6;
    }

    internal static int TransitionEventGetType(TransitionEvent* levelEvent)
    {
        return 7;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool oxz(ReturnToMainMenuEvent* levelEvent)
    {
        *((byte*)levelEvent + 5) = 1;
        return true;
    }

    internal static int ReturnToMainMenuEventGetType(ReturnToMainMenuEvent* levelEvent)
    {
        return 9;
    }

    internal static void oyg()
    {
        // Registers oyh to run at process exit through _atexit_m.
        _atexit_m(&oyh);
    }

    internal static void DestroyCallback(ry* callback)
    {
        CallbackDestroy((sa*)callback);
    }

    internal static void oyn(LevelManager* manager)
    {
    }

    internal static void oyo(LevelManager* manager)
    {
        // The debug manager pointer at offset 204 is used for all three calls. ouo always runs,
        // and oup then ouq run only when CONFIG_ALLOW_DEBUG_OPTIONS is set.
        ouo(*(LevelDebugManager**)((byte*)manager + 204));
        if (CONFIG_ALLOW_DEBUG_OPTIONS)
        {
            oup(*(LevelDebugManager**)((byte*)manager + 204));
            ouq(*(LevelDebugManager**)((byte*)manager + 204));
        }
    }

    internal static void oys(LevelManager* manager)
    {
        // Invokes the callback list embedded at offset 80 first, then passes the impact effect
        // manager stored at offset 188 to ojv.
        CallbackListInvoke((VoidCallbackList*)((byte*)manager + 80));
        ojv(*(ImpactEffectManager**)((byte*)manager + 188));
    }

    internal static void LevelManagerSetPositionAndRotation(LevelManager* manager, vector3df* pos, vector3df* rot)
    {
        // Position and rotation are three floats each, at offsets 256 and 268. After both are
        // copied, byte 284 is set to 1.
        float* position = (float*)((byte*)manager + 256);
        float* rotation = (float*)((byte*)manager + 268);
        position[0] = ((float*)pos)[0];
        position[1] = ((float*)pos)[1];
        position[2] = ((float*)pos)[2];
        rotation[0] = ((float*)rot)[0];
        rotation[1] = ((float*)rot)[1];
        rotation[2] = ((float*)rot)[2];
        *((byte*)manager + 284) = 1;
    }

    internal static LevelInfo* LevelManagerGetLevelInfo(LevelManager* manager)
    {
        // The level info pointer is kept at offset 212. The setter below overwrites it without
        // freeing the previous one.
        return *(LevelInfo**)((byte*)manager + 212);
    }

    internal static void LevelManagerSetLevelInfo(LevelManager* manager, LevelInfo* info)
    {
        *(LevelInfo**)((byte*)manager + 212) = info;
    }

    internal static OctoAnalytics* LevelManagerGetAnalytics(LevelManager* manager, int playerIndex)
    {
        // Looks up per-player analytics through the analytics manager pointer stored at offset
        // 216.
        return AnalyticsManagerGetPlayerAnalytics(*(AnalyticsManager**)((byte*)manager + 216), playerIndex);
    }

    internal static void LevelManagerSetLevelPath(LevelManager* manager, char* levelPath)
    {
        // The level path string lives inline at offset 240 and is replaced through Assign.
        Assign((hb*)((byte*)manager + 240), levelPath);
    }

    internal static void LevelManagerSetLevelType(LevelManager* manager, eLevelType type)
    {
        *(int*)((byte*)manager + 280) = (int)type;
    }

    internal static eLevelType LevelManagerGetLevelType(LevelManager* manager)
    {
        return (eLevelType)(*(int*)((byte*)manager + 280));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool paa(LevelManager* manager)
    {
        return *(int*)((byte*)manager + 280) == 1;
    }

    internal static void pab(LevelManager* manager, IAnimatedMesh* animMesh)
    {
    }

    internal static void InvokeCallback(rz* callback, LevelCallbackEvent* p0)
    {
        CallbackListInvoke(callback, p0);
    }

    internal static void* Allocate(fg* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(fg* allocator, void* ptr)
    {
        delete(ptr);
    }

    internal static void* Allocate(fh* allocator, uint cnt)
    {
        return @new(cnt);
    }

    internal static void Deallocate(fh* allocator, void* ptr)
    {
        delete(ptr);
    }

    /// <summary>
    /// The same tree search as LanguageStringMapFind, for sd nodes.
    /// </summary>
    internal static sd.se* IntMapFind(sd* map, int* keyToFind)
    {
        sd.se* node = *(sd.se**)map;
        int key = *keyToFind;
        while (node != null)
        {
            int nodeKey = *(int*)((byte*)node + 12);
            if (key == nodeKey)
            {
                return node;
            }
            if (key < nodeKey)
            {
                node = *(sd.se**)node;
            }
            else
            {
                node = *(sd.se**)((byte*)node + 4);
            }
        }
        return null;
    }

    internal static hb* WideStringArrayAt(js* array, uint index)
    {
        // Elements are 16 bytes apart from the pointer held in the array's first field, with no
        // bounds check.
        return (hb*)((16 * index) + *(byte**)array);
    }

    /// <summary>
    /// The same walk as DetachCallbackNodes, for sn nodes.
    /// </summary>
    internal static void DetachCallbackNodes(sj* list)
    {
        sn* node = *(sn**)list;
        while (node != null)
        {
            *(int*)((byte*)node + 12) = 0;
            node = *(sn**)((byte*)node + 8);
        }
    }

    internal static void DestroyCallbackList(si* list)
    {
        // Forwards to ConnectionChainDestroy, with the list pointer reinterpreted as its first
        // node.
        ConnectionChainDestroy((sn*)list);
    }

    /// <summary>
    /// In these nodes the colour byte sits at offset 20 rather than 32, while the parent pointer
    /// stays at 8.
    /// </summary>
    internal static void IntMapNodeSetRed(sd.se* node)
    {
        *((byte*)node + 20) = 1;
    }

    internal static void IntMapNodeSetBlack(sd.se* node)
    {
        *((byte*)node + 20) = 0;
    }

    internal static sd.se* IntMapNodeGetParent(sd.se* node)
    {
        return *(sd.se**)((byte*)node + 8);
    }

    internal static void FreeAndNullText(sbyte** text)
    {
        // The pointer is set to null after the buffer is freed, so the caller's variable no longer
        // refers to freed memory.
        FreeTextBuffer(*text);
        *text = null;
    }
}
