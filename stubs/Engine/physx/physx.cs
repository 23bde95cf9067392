// Stand-in for PhysX's types: only the members that Module1 uses.
using System.Runtime.InteropServices;

namespace physx;

internal struct PxActor { }

internal struct PxAggregate { }

internal struct PxAllocatorCallback { }

internal struct PxCapsuleControllerDesc { }

internal struct PxCloth { }

// Its constructor clears four ints.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct PxClothCollisionData { }

internal struct PxClothMeshDesc { }

// 16-byte array stride; position plus inverse mass.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct PxClothParticle { }

internal struct PxConstraintInfo { }

internal struct PxContactModifyPair { }

internal struct PxController { }

internal struct PxControllerDesc { }

internal struct PxControllerManager { }

internal struct PxControllerObstacleHit { }

internal struct PxConvexMesh { }

// Type, 28-byte scale, mesh pointer at 32.
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct PxConvexMeshGeometry { }

internal struct PxCooking { }

internal struct PxCookingParams { }

internal struct PxD6Joint { }

internal struct PxDefaultAllocator { }

internal struct PxDefaultCpuDispatcher { }

internal struct PxDefaultMemoryInputData { }

internal struct PxDefaultMemoryOutputStream { }

internal struct PxDistanceJoint { }

internal struct PxErrorCallback { }

// Three doubles.
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct PxExtendedVec3 { }

internal struct PxFilterData { }

internal struct PxFixedJoint { }

internal struct PxFoundation { }

internal struct PxJointLimit { }

internal struct PxJointLimitCone { }

internal struct PxJointLimitPair { }

internal struct PxJointLimitParameters { }

internal struct PxMaterial { }

// Copied as seven floats.
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct PxMeshScale { }

internal struct PxObstacle { }

internal struct PxPhysics { }

internal struct PxPrismaticJoint { }

internal struct PxProfileZoneManager { }

// x, y, z, w copied as four floats.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct PxQuat { }

// Its constructor fills 48 bytes.
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct PxRaycastHit { }

internal struct PxRevoluteJoint { }

internal struct PxRigidActor { }

internal struct PxRigidBody { }

internal struct PxRigidDynamic { }

internal struct PxRigidStatic { }

// Its constructor fills 31 four-byte fields.
[StructLayout(LayoutKind.Sequential, Size = 124)]
internal struct PxSceneDesc { }

internal struct PxSceneQueryHit { }

internal struct PxShape { }

// Type, then radius at 4.
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct PxSphereGeometry { }

internal struct PxSphericalJoint { }

internal struct PxTolerancesScale { }

// Copied as seven floats: rotation (16 bytes), then position (12 bytes).
[StructLayout(LayoutKind.Sequential, Size = 28)]
internal struct PxTransform { }

internal struct PxTriangleMesh { }

// Type, 28-byte scale, flags at 32, mesh pointer at 36.
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct PxTriangleMeshGeometry { }

// 12-byte array stride; x, y, z.
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct PxVec3 { }

// 16-bit flags.
[StructLayout(LayoutKind.Sequential, Size = 2)]
internal struct ug { }

// 16-bit contact pair flags.
[StructLayout(LayoutKind.Sequential, Size = 2)]
internal struct PxContactPairFlags { }

// 8-bit mesh geometry flags.
[StructLayout(LayoutKind.Sequential, Size = 1)]
internal struct PxMeshGeometryFlags { }

internal struct uv { }

internal struct PxSceneQueryHitType
{
    internal enum Enum
    {
        eBLOCK,
    }
}

internal struct PxForceMode
{
    internal enum Enum
    {
    }
}

internal struct PxContactPairFlag
{
    internal enum Enum
    {
    }
}

// 852-byte array stride.
[StructLayout(LayoutKind.Sequential, Size = 852)]
internal struct PxSimulationStatistics
{
    internal enum VolumeType
    {
        eVOLUME_COUNT,
    }
}
