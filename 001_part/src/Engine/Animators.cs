// The engine's scene node animators and animation callbacks: only the members that Module1 uses.
using System.Runtime.InteropServices;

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
