// The engine's scene node animators and animation callbacks: only the members that Module1 uses.
using System.Runtime.InteropServices;

/// <summary>
/// These structs have no fields, so C# gives each a size of 1; they work as named pointer targets,
/// and pointer arithmetic on them steps one byte.
/// </summary>
internal struct AnimationCallback { }

internal struct AnimatorFactory { }

internal struct AnimatorFlyCircle { }

internal struct AnimatorFlyStraight { }

internal struct AnimatorFollowSpline { }

internal struct AnimatorRotateTowards { }

internal struct AnimatorRotation { }

internal struct ColorAnimator { }

internal struct ControlMeshBoneAnimator { }

internal struct FrameAnimator { }

internal struct MeshBoneAnimator
{
    internal bool loop;
}

internal struct ParentAnimator { }

internal struct PhysicsForceAnimator { }

/// <summary>
/// Default sequential layout puts loop and pingpong at bytes 0 and 1, then pads so startFrame sits
/// at 4 and frame at 8.
/// </summary>
internal struct SplineAnimator
{
    internal bool loop;
    internal bool pingpong;
    internal float startFrame;
    internal float frame;
}

internal struct SwimSplineAnimator { }

internal struct TextureAnimation { }

internal struct TextureAnimator { }

internal struct UVAnimator { }
