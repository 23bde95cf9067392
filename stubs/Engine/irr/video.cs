// Stand-in for the Irrlicht engine's irr::video namespace: only the types and members that Module1 uses.
using System.Runtime.InteropServices;

namespace irr.video;

/// <summary>
/// Members count from 0 as listed, unlike Irrlicht, where material flags are bit masks and
/// EBO_NONE, ECM_NONE and ECP_NONE are 0.
/// </summary>
internal enum E_ANTI_ALIASING_MODE
{
    EAAM_OFF,
    EAAM_SIMPLE,
}

internal enum E_BLEND_OPERATION
{
    EBO_ADD,
    EBO_NONE,
}

internal enum E_COLOR_MATERIAL
{
    ECM_DIFFUSE,
    ECM_NONE,
}

internal enum E_COLOR_PLANE
{
    ECP_ALL,
    ECP_NONE,
}

internal enum E_DRIVER_TYPE
{
    EDT_DIRECT3D9,
}

internal enum E_INDEX_TYPE
{
    EIT_16BIT = 0,
}

internal enum E_LIGHT_TYPE
{
}

internal enum E_MATERIAL_FLAG
{
    EMF_ANISOTROPIC_FILTER,
    EMF_ANTI_ALIASING,
    EMF_BACK_FACE_CULLING,
    EMF_BILINEAR_FILTER,
    EMF_BLEND_OPERATION,
    EMF_COLOR_MASK,
    EMF_COLOR_MATERIAL,
    EMF_FOG_ENABLE,
    EMF_FRONT_FACE_CULLING,
    EMF_GOURAUD_SHADING,
    EMF_LIGHTING,
    EMF_NORMALIZE_NORMALS,
    EMF_POINTCLOUD,
    EMF_POLYGON_OFFSET,
    EMF_TEXTURE_WRAP,
    EMF_TRILINEAR_FILTER,
    EMF_USE_MIP_MAPS,
    EMF_WIREFRAME,
    EMF_ZBUFFER,
    EMF_ZWRITE_ENABLE,
}

internal enum E_MATERIAL_TYPE
{
}

internal struct IShaderConstantSetCallBack { }

internal struct ITexture { }

// Arrays of vertices step by 36 bytes.
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct S3DVertex { }

internal struct S3DVertexTangents { }

internal struct SColor { }

internal struct SColorf { }

internal struct SLight { }

internal struct SMaterial { }
