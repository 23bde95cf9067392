// The engine's animators (names M to Z) seen through pointers: only the members that Module1 names.

internal struct MeshBoneAnimator
{
    internal bool loop;
}

internal struct ParentAnimator { }

internal struct PhysicsForceAnimator { }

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
