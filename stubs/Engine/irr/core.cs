// Stand-in for the Irrlicht engine's irr::core namespace: only the types and members that Module1 uses.
using System.Runtime.InteropServices;

namespace irr.core;

internal struct aabbox3df { }

internal struct aah { }

internal struct aai { }

internal struct aaj { }

internal struct aal { }

internal struct aam { }

internal struct aau { }

internal struct aav { }

internal struct abh { }

internal struct abx { }

internal struct acx { }

internal struct aga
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

internal struct ajo { }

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

internal struct alv { }

internal struct alz
{
    internal struct ama { }
}

internal struct amb
{
    internal struct amc { }
}

internal struct amh { }

internal struct amq { }

internal struct amr { }

internal struct anp
{
    internal struct anq { }
}

internal struct aog { }

internal struct aoh
{
    internal struct aoi { }
}

internal struct aoj { }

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

internal struct fb { }

internal struct fc { }

internal struct fe { }

internal struct ff { }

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

internal struct jv { }

internal struct jx { }

internal struct jy { }

internal struct ka { }

internal struct kb { }

internal struct kc { }

internal struct kd { }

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

internal struct nh { }

internal struct ni { }

internal struct nj { }

internal struct nk { }

internal struct nl { }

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

internal struct qh { }

internal struct qk { }

// x, y, z, w at float offsets 0..3 (w last).
internal struct quaternion
{
    internal float X;
    internal float Y;
    internal float Z;
    internal float W;
}

internal struct rg { }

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

internal struct su { }

internal struct sw { }

internal struct sx { }

internal struct sy { }

internal struct sz { }

internal struct ta { }

internal struct tb { }

internal struct tg { }

internal struct th { }

internal struct ti { }

internal struct tj { }

internal struct tl
{
    internal struct tn { }
}

internal struct triangle3df { }

internal struct triangle3dfAllocator { }

internal struct tz { }

internal struct ua { }

internal struct ub { }

internal struct uc { }

internal struct ur { }

internal struct us { }

internal struct uz { }

internal struct vb { }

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

internal struct vj { }

internal struct vm { }

internal struct vq { }

internal struct vr { }

internal struct vs
{
    internal struct vt { }
}

internal struct vu { }

internal struct vv { }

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

internal struct yw { }

internal struct ze { }

internal struct zf { }

internal struct zg { }

internal struct zh { }

internal struct zi { }

internal struct zk { }

internal struct zt { }

internal struct zu
{
    internal struct zv
    {
        internal byte mActive;
    }
}
