// Stand-in for the Irrlicht engine's irr::scene namespace: only the types and members that Module1 uses.
using System.Runtime.InteropServices;

namespace irr.scene;

internal struct SMeshBufferLightMap { }

internal struct CGridSceneNode { }

internal struct CVertexBuffer
{
    internal struct pr { }
}

internal enum E_BUFFER_TYPE
{
    EBT_INDEX,
    EBT_VERTEX,
    EBT_VERTEX_AND_INDEX,
}

internal enum E_HARDWARE_MAPPING
{
}

internal enum E_PARTICLE_AFFECTOR_TYPE
{
    EPAT_FADE_OUT,
    EPAT_NONE,
}

internal enum E_SCENE_NODE_RENDER_PASS
{
}

internal enum ESCENE_NODE_ANIMATOR_TYPE
{
}

internal enum ESCENE_NODE_TYPE
{
    ESNT_ADVANCED_PHYSICS,
    ESNT_BILLBOARD,
    ESNT_CAMERA,
    ESNT_CAMERA_PATH,
    ESNT_CAMERA_SPLINE,
    ESNT_CAMERA_VOLUME,
    ESNT_CHARACTER,
    ESNT_CHECKPOINT,
    ESNT_CONDITIONAL_TRIGGER,
    ESNT_CONFIG_OCTO_MOVEMENT,
    ESNT_CUTSCENE,
    ESNT_DATA_BINDING,
    ESNT_EMPTY,
    ESNT_FORCE_VOLUME,
    ESNT_INSTANCED,
    ESNT_JOINT,
    ESNT_LEVEL_INFO,
    ESNT_LIGHT,
    ESNT_MARKER,
    ESNT_OBJECTIVE,
    ESNT_PARTICLE,
    ESNT_PHYSICS,
    ESNT_PLAYER,
    ESNT_SOUND,
    ESNT_SPLINE,
    ESNT_SUB_LEVEL,
    ESNT_TEXT,
    ESNT_TIE,
    ESNT_TRIGGER,
    ESNT_TRIGGER_EVENT,
    ESNT_UNKNOWN,
    ESNT_VARIABLE,
    ESNT_VOLUME_LIGHT,
    ESNT_WATER,
    ESNT_WAYPOINT,
}

internal struct IAnimatedMesh { }

internal struct IAnimatedMeshSceneNode { }

internal struct ICameraSceneNode { }

internal struct ILightSceneNode { }

internal struct IMesh { }

internal struct IParticleAffector
{
    internal bool Enabled;
}

internal struct IParticleAnimatedMeshSceneNodeEmitter { }

internal struct IParticleAttractionAffector { }

internal struct IParticleBoxEmitter { }

internal struct IParticleCylinderEmitter { }

internal struct IParticleEmitter { }

internal struct IParticleFadeOutAffector { }

internal struct IParticleGravityAffector { }

internal struct IParticleMeshEmitter { }

internal struct IParticleRingEmitter { }

internal struct IParticleRotationAffector { }

internal struct IParticleSphereEmitter { }

internal struct IParticleSystemSceneNode { }

internal struct ISceneManager { }

// Read by raw offsets in Module1: name at +8, absolute transform at +24, position, rotation and
// scale at +152/+164/+176, scene manager at +224, triangle selector at +228, id at +232, visible at
// +244. Scene objects derived from it keep their bounding box at +252.
[StructLayout(LayoutKind.Explicit)]
internal struct ISceneNode
{
    [FieldOffset(252)] internal irr.core.gs BoundingBox;
}

internal struct ISkinnedMesh
{
    internal struct SJoint { }

    // Arrays of weights step by 40 bytes.
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    internal struct SWeight { }
}

internal struct ITriangleSelector { }

internal struct IVolumeLightSceneNode
{
    internal int SubdivU;
    internal int SubdivV;
}

internal struct rm { }

internal struct SMesh { }

internal struct SParticle
{
    internal float startRotation;
}

internal struct SVertexPositionScaleManipulator { }
