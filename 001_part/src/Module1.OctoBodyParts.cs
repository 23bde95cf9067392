// The player body's parts (arms, legs, segments, analytics, animator and character profile) as
// OctoArmsController, OctoBodyNode, OctoLegsController and the segment containers call them,
// written from those callers. The arm calls of OctoArmsController take the arm slot as void* and
// reach PxOctoArm's own accessors (Module1.PlayerLimbs.cs) where one exists. Where Module1 shows only the
// call and nothing of what a step reads or changes, the step does nothing and a query answers
// "not set".
using irr.core;

internal unsafe partial class Module1
{
    // ---- PxOctoArm through OctoArmsController's slots ----

    /// <summary>The arm is active while its flag at 343 is set (udg).</summary>
    internal static bool ArmIsActive(void* arm)
    {
        return udg((PxOctoArm*)arm);
    }

    /// <summary>Stores the can-arm flag at 452 and its negation at 589 (PxOctoArmCanArmAtPosition).</summary>
    internal static void ArmCanArmAtPosition(void* arm, bool* can)
    {
        PxOctoArmCanArmAtPosition((PxOctoArm*)arm, can);
    }

    /// <summary>Stores the height tweak at 504 (PxOctoArmReportHeightTweak).</summary>
    internal static void ArmReportHeightTweak(void* arm, float* height)
    {
        PxOctoArmReportHeightTweak((PxOctoArm*)arm, height);
    }

    /// <summary>The target object at 364 (PxOctoArmGetTarget).</summary>
    internal static PhysicsObject* ArmGetTargetObject(void* arm)
    {
        return PxOctoArmGetTarget((PxOctoArm*)arm);
    }

    /// <summary>Clears the grabbing flag at 341 (PxOctoArmSetGrabbing); what the two flags select is not shown by the callers.</summary>
    internal static void ArmStopGrabbing(void* arm, bool first, bool second)
    {
        PxOctoArmSetGrabbing((PxOctoArm*)arm, false);
    }

    /// <summary>Stores the grab strength at 532 (uct).</summary>
    internal static void ArmSetGrabStrength(void* arm, float strength)
    {
        uct((PxOctoArm*)arm, strength);
    }

    /// <summary>Makes the object the target (PxOctoArmSetTarget) and starts grabbing (flag at 341).</summary>
    internal static void ArmGrabObject(void* arm, PhysicsObject* @object)
    {
        PxOctoArmSetTarget((PxOctoArm*)arm, @object);
        PxOctoArmSetGrabbing((PxOctoArm*)arm, true);
    }

    /// <summary>Grabbing, with a target set and nothing held yet (PxOctoArmHasObjectSelectedForGrab).</summary>
    internal static bool ArmHasObjectSelectedForGrab(void* arm)
    {
        return PxOctoArmHasObjectSelectedForGrab((PxOctoArm*)arm);
    }

    /// <summary>Drops the selected target before it is held: grabbing stops and the target is cleared.</summary>
    internal static void ArmLetGoOfObject(void* arm)
    {
        PxOctoArmSetGrabbing((PxOctoArm*)arm, false);
        PxOctoArmSetTarget((PxOctoArm*)arm, null);
    }

    internal static bool ArmIsAHand(void* arm) { return false; }

    internal static void ArmSetForceAndAxisStrength(void* arm, float force, float axis) { }

    internal static void ArmSetUpOnCollisionDisableOnGrab(void* arm) { }

    internal static float ArmGetTargetArmLength(void* arm) { return 0f; }

    internal static void ArmSetTargetArmLength(void* arm, float length) { }

    /// <summary>The grabbing flag at 341 (PxOctoArmIsGrabbing).</summary>
    internal static bool ArmIsGrabbing(void* arm)
    {
        return PxOctoArmIsGrabbing((PxOctoArm*)arm);
    }

    /// <summary>Lets go of the held object at 368 and the target.</summary>
    internal static void ArmReleaseObject(void* arm)
    {
        *(int*)((byte*)arm + 368) = 0;
        PxOctoArmSetTarget((PxOctoArm*)arm, null);
    }

    /// <summary>Resets the grab state when no shape is attached (PxOctoArmResetGrab).</summary>
    internal static void ArmResetGrab(void* arm)
    {
        PxOctoArmResetGrab((PxOctoArm*)arm);
    }

    internal static vector3df* ArmGetWorldTipPosition(void* arm, vector3df* buffer) { return buffer; }

    internal static vector3df* ArmGetTipPosition(void* arm, vector3df* buffer) { return buffer; }

    // ---- vector3df ----

    /// <summary>Scales the vector to length 1; a zero vector is returned unchanged.</summary>
    internal static vector3df* Vector3Normalize(vector3df* vector)
    {
        var v = (float*)vector;
        double length = (double)v[0] * v[0] + (double)v[1] * v[1] + (double)v[2] * v[2];
        if (length == 0d)
        {
            return vector;
        }
        length = 1d / System.Math.Sqrt(length);
        v[0] = (float)(v[0] * length);
        v[1] = (float)(v[1] * length);
        v[2] = (float)(v[2] * length);
        return vector;
    }

    // ---- the body's animator (+332) and character profile (+532) ----

    internal static vector3df* AnimatorGetTargetCoord(void* animator, vector3df* buffer) { return buffer; }

    internal static vector3df* AnimatorGetEndCoord(void* animator, vector3df* buffer) { return buffer; }

    internal static void AnimatorSetMoviePostProduction(void* animator) { }

    internal static void AnimatorSetMouthFlapback(void* animator) { }

    internal static bool ProfileCheckForVertexType(void* profile, int state) { return false; }

    internal static bool ProfileCheckForWeaponAtVertex(void* profile, int state) { return false; }

    internal static bool ProfileHasTextGoneMute(void* profile) { return false; }

    internal static uint ProfileGetAnimationCount(void* profile, uint state) { return 0u; }

    internal static void* ProfileGetAnimation(void* profile, uint index, uint state) { return null; }

    internal static bool AnimationIsLooping(void* animation) { return false; }

    // ---- OctoAnalytics ----

    /// <summary>Builds the 100-byte analytics block with every counter reset.</summary>
    internal static OctoAnalytics* OctoAnalyticsConstruct(OctoAnalytics* analytics)
    {
        OctoAnalyticsReset(analytics);
        return analytics;
    }

    /// <summary>The block holds only counters (see OctoAnalyticsReset), so nothing is released.</summary>
    internal static void OctoAnalyticsDestruct(OctoAnalytics* analytics) { }

    // ---- legs and segments ----

    internal static void uab(OctoLegsController* self, eSide side) { }

    internal static void uad(OctoLegsController* self, bool tripping) { }

    internal static void ugj(PxOctoSegment* self) { }

    internal static void uax(PxOctoArm* self) { }

    internal static void ufq(PxOctoLeg* self) { }

    internal static void ugp(PxOctoSegmentContainer* self) { }

    internal static void ugo(PxOctoSegmentContainer* self) { }

    internal static void SegmentContainerAddForce(PxOctoSegmentContainer* self, vector3df* force, physx.PxForceMode.Enum forceMode, bool addContinuously) { }

    internal static void ArmSetStretch(PxOctoArm* self, PxOctoArm.eStretch stretch) { }

    internal static void ubk(PxOctoArm* self) { }
}
