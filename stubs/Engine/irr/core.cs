// Stand-in for the Irrlicht engine's irr::core namespace: only the types and members that Module1 uses.
using System.Runtime.InteropServices;

namespace irr.core;

/// <summary>
/// Empty in this stub, unlike Irrlicht's aabbox3d&lt;f32&gt;, which holds the two corner vectors
/// MinEdge and MaxEdge.
/// </summary>
internal struct aabbox3df { }

internal struct aah { }

internal struct aai { }

internal struct aaj { }

internal struct aal { }

internal struct aam { }

internal struct aau { }

internal struct vector3dfAllocator { }

internal struct SplineObjectArray { }

internal struct abx { }

internal struct acx { }

internal struct EventArray
{
    internal int mFixedSizeAllocator;
    internal uint mSize;
    internal sbyte IsSorted;
}

internal struct agl
{
    internal struct AccessClass
    {
        internal int env;
        internal int name;
    }

    internal struct agm
    {
        internal int mEnvironment;
        internal byte mIsInFrame;
    }
}

internal struct ahd { }

internal struct ahj
{
    internal struct ahk { }
}

internal struct ahm
{
    internal struct SKListNode { }
}

internal struct ahn { }

internal struct PairArray { }

internal struct ajq
{
    internal struct ajr { }
}

internal struct ajx
{
    internal struct Iterator { }
    internal struct ajy { }
}

internal struct ajz
{
    internal struct aka { }
}

internal struct akb
{
    internal struct akc { }
}

internal struct akg { }

internal struct MovingObjectAllocator { }

internal struct alz
{
    internal struct ama { }
}

internal struct amb
{
    internal struct amc { }
}

internal struct StaticTextArray { }

internal struct amq { }

internal struct HudTextureArray { }

internal struct anp
{
    internal struct anq { }
}

internal struct ByteArray { }

internal struct aoh
{
    internal struct aoi { }
}

internal struct GlyphArray { }

internal struct aok
{
    internal struct Iterator { }
    internal struct aol { }
}

internal struct aom
{
    internal struct aon { }
}

internal struct ArrayElement { }

internal struct bg
{
    internal uint mLen;
}

// Two 32-bit values; arrays of it step by 8 bytes.
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct bm { }

internal struct bv { }

internal struct bx { }

internal struct ca { }

internal struct cd { }

internal struct ea { }

internal struct eb { }

/// <summary>
/// In this stub ISREL3D_BACK is 0 and ISREL3D_FRONT is 1, and ISREL3D_SPANNING and ISREL3D_CLIPPED
/// are absent; Irrlicht declares FRONT first as 0, then BACK, PLANAR, SPANNING and CLIPPED, so the
/// integer values differ.
/// </summary>
internal enum EIntersectionRelation3D
{
    ISREL3D_BACK,
    ISREL3D_FRONT,
    ISREL3D_PLANAR,
}

internal struct ElementAllocator { }

internal unsafe struct ElementArray
{
    internal ArrayElement* data;
}

internal struct eo { }

// A core::stringc: buffer pointer at 0, length with terminator at 8; 16 bytes, as a scene node's
// name at +8 is followed by its transform at +24.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct et { }

// A core::array of scene node pointers: data at 0, used at 8, sort flags in the byte at 20.
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct ex
{
    [FieldOffset(8)] internal uint used;
}

internal struct ez { }

internal struct fa { }

internal struct PairAllocator { }

internal struct fc { }

internal struct fe { }

internal struct TieDescriptionAllocator { }

internal struct fi { }

internal struct fk { }

internal struct fl { }

internal struct fn { }

internal struct gp { }

internal struct gs
{
    internal vector3df MinEdge;
    internal vector3df MaxEdge;
}

internal struct hb { }

internal struct he { }

internal struct hf { }

internal struct hk { }

internal struct hm { }

internal struct hn { }

internal struct ho { }

internal struct hp { }

internal struct hq
{
    internal ulong Int;
}

internal struct hs { }

internal struct ht { }

internal struct hu { }

internal struct hv { }

internal struct hw { }

internal struct hx { }

internal struct hy { }

internal struct hz { }

internal struct jf
{
    internal struct ConstIterator { }
    internal struct Iterator { }
}

internal struct jg { }

internal struct jh { }

internal struct ji { }

internal struct jj { }

internal struct js { }

internal struct jt { }

internal struct ju { }

internal struct PositionArray { }

internal struct RectArray { }

internal struct RectAllocator { }

internal struct ka { }

internal struct GlyphPageArray { }

internal struct kc { }

internal struct GlyphAllocator { }

internal struct kz { }

internal struct lg { }

internal struct lh { }

internal struct li { }

internal struct lj { }

internal struct lk { }

internal unsafe struct matrix4
{
    internal fixed float M[16];
}

internal struct mg { }

internal struct mh { }

internal struct PhysicsObjectArray { }

internal struct InstancedInfoArray { }

internal struct nj { }

internal struct PxVec3Array { }

internal struct PxVec3Allocator { }

internal struct nm { }

internal struct oq
{
    internal struct os { }
}

internal struct ou
{
    internal struct ov { }
}

internal struct pe
{
    internal struct pf { }
}

internal struct pg
{
    internal struct AccessClass { }
    internal struct ph { }
}

internal struct pj
{
    internal struct AccessClass { }
    internal struct pk { }
}

internal struct px { }

internal struct u16Array { }

internal struct u32Array { }

// x, y, z, w at float offsets 0..3 (w last).
internal struct quaternion
{
    internal float X;
    internal float Y;
    internal float Z;
    internal float W;
}

internal struct NotifyDetailsAllocator { }

internal struct rh { }

internal struct SceneNodeMap
{
    internal struct Node { }
}

internal struct sf { }

internal struct sq
{
    internal struct AccessClass { }
    internal struct sr { }
}

internal struct TouchInfoAllocator { }

internal struct sw { }

internal struct sx { }

/// <summary>
/// Empty in this stub, while Irrlicht's rect&lt;f32&gt; holds UpperLeftCorner and LowerRightCorner.
/// </summary>
internal struct rectf { }

internal struct sz { }

internal struct SParticleArray { }

internal struct SParticleAllocator { }

internal struct tg { }

internal struct th { }

internal struct PxClothParticleArray { }

internal struct PxClothParticleAllocator { }

internal struct tl
{
    internal struct tn { }
}

/// <summary>
/// Empty in this stub, while Irrlicht's triangle3d&lt;f32&gt; holds pointA, pointB and pointC;
/// Module1's triangle helpers read those vectors at 0, 12 and 24 through raw float pointers.
/// </summary>
internal struct triangle3df { }

internal struct triangle3dfAllocator { }

internal struct PxUserDataArray { }

internal struct PxOctoSegmentArray { }

internal struct ub { }

internal struct uc { }

internal struct PxMaterialArray { }

internal struct us { }

internal struct VertexBufferArray { }

internal struct PxSimulationStatisticsArray { }

internal struct vd { }

internal struct ve { }

internal struct vector3dd { }

internal struct vector3df
{
    internal float X;
    internal float Y;
    internal float Z;
}

internal struct vector3dfArray { }

internal struct vf { }

internal struct vg { }

internal struct vh { }

internal struct vi { }

internal struct ForceDescriptorAllocator { }

internal struct vm { }

internal struct vq { }

internal struct LightDistanceElementAllocator { }

internal struct vs
{
    internal struct vt { }
}

internal struct vu { }

internal struct stringcArray { }

internal struct wc { }

internal struct wd { }

internal struct wi { }

internal struct wk
{
    internal struct ParentFirstIterator { }
    internal struct wl { }
}

internal struct wm { }

internal struct xq
{
    internal struct Iterator { }
    internal struct xr { }
}

internal struct xx { }

internal struct dimension2duArray { }

internal struct ze { }

internal struct zf { }

internal struct zg { }

internal struct zh { }

internal struct SubtitleInfoAllocator { }

internal struct SpriteInfoAllocator { }

internal struct zt { }

internal struct zu
{
    internal struct zv
    {
        internal byte mActive;
    }
}
