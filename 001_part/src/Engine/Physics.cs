// The engine's physics and octopus-body types: only the members that Module1 names.
using System.Runtime.InteropServices;

internal struct OctoArmsController { }

internal struct OctoBodyNode { }

internal struct OctoLegsController { }

/// <summary>
/// Size alone gives this fieldless record 24 bytes, so arrays of it step by 24.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct OctoLimpInfo { }

internal struct OctoModeSettings { }

internal struct PhysObjRespawn { }

internal struct PhysObjectSuspicion { }

internal struct PhysicsEventCallback { }

internal struct PhysicsFactory { }

/// <summary>
/// ForceDescriptor is fixed at 32 bytes by Size, and eCollisionGroup has no members, so its values
/// come only from integer casts.
/// </summary>
internal struct PhysicsManager
{
    internal enum eCollisionGroup { }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct ForceDescriptor { }
}

internal struct PxOctoArm
{
    internal struct ArmSegment { }

    internal enum eStretch { }
}

/// <summary>
/// Leg, foot and toe segments are three separate fieldless nested types, so none of them converts
/// to another.
/// </summary>
internal struct PxOctoLeg
{
    internal struct LegSegment { }

    internal struct FootSegment { }

    internal struct ToeSegment { }
}

internal struct PxOctoSegment { }

internal struct PxOctoSegmentContainer { }

internal struct PxOctoStache { }

internal struct PxOctoTorso
{
    internal struct TorsoSegment { }
}

internal struct PxUserData { }

internal struct SingleRayCallback { }
