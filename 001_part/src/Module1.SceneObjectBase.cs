// The scene objects' own steps (lights, physics, sound, text, tie, volume light and trigger
// objects, trigger event records) that Module1's object methods call, written from those callers.
using System;
using irr.core;
using irr.io;
using irr.scene;
using irr.video;

internal unsafe partial class Module1
{
    // ---- LightObject ----

    /// <summary>SLight assignment: copies the 108-byte light data (252..360 in LightObject).</summary>
    internal static void Assign(SLight* self, SLight* other)
    {
        Buffer.MemoryCopy(other, self, 108, 108);
    }

    /// <summary>
    /// Refits the bounding box at 360 (LightObjectGetBoundingBox) to the radius at 348 (LightObjectGetRadius), as a cube of that
    /// half-size around the light.
    /// </summary>
    internal static void LightObjectUpdateBoundingBox(LightObject* lightObject)
    {
        float radius = *(float*)((byte*)lightObject + 348);
        float* box = (float*)((byte*)lightObject + 360);
        box[0] = box[1] = box[2] = -radius;
        box[3] = box[4] = box[5] = radius;
    }

    // ---- PhysicsObject ----
    // Module1 shows only the calls of these steps, not what they change, so they do nothing here.

    internal static void rtc(PhysicsObject* self) { }

    internal static void rpq(PhysicsObject* self, PhysicsObject* otherObject, float overrideVelocity, float summedForce) { }

    internal static void rpr(PhysicsObject* self, PhysicsObject* otherObject, float overrideVelocity, float summedForce) { }

    internal static void rrx(PhysicsObject* self) { }

    internal static void rry(PhysicsObject* self) { }

    internal static void PhysicsObjectSetVisible(PhysicsObject* self, bool isVisible) { }

    /// <summary>The animation callback's base teardown (Destruct); the base holds nothing.</summary>
    internal static void rut(ey* callback) { }

    // ---- SoundObject, TextObject, TieObject, VolumeLightObject ----

    internal static void saa(SoundObject* self) { }

    internal static void TextObjectUpdate(TextObject* self) { }

    internal static void sgi(TieObject* self) { }

    internal static void VolumeLightObjectRebuild(VolumeLightObject* self) { }

    /// <summary>The nearest SubLevelObject above the node, or null (MarkParentSubLevel marks it).</summary>
    internal static ISceneNode* hasSublevelParent(ISceneNode* node)
    {
        return (ISceneNode*)FindFirstParentOfType(node, SUB_LEVEL_OBJECT_ID);
    }

    // ---- ISceneNode / SceneObject base steps ----

    /// <summary>
    /// The base scene node animation that the objects' OnAnimate run after their own update: the
    /// node's animators, kept by its scene manager (+224). The children are animated by the caller.
    /// </summary>
    internal static void SceneNodeOnAnimate(ISceneNode* self, uint timeMs)
    {
        SceneGraph.Of(*(uint*)((byte*)self + 224)).Animate(self, timeMs);
    }

    internal static void pmc(ISceneNode* self) { }

    /// <summary>Writes a SceneObject's attributes (ConfigOctoMovement's save reaches it 212 bytes back).</summary>
    internal static void SceneObjectSaveAttributes(SceneObject* self, IAttributes* @out, SAttributeReadWriteOptions* options)
    {
        SceneObjectSerializeAttributes(self, @out, options);
    }

    /// <summary>Reads a SceneObject's attributes; the caller passes 0 for the options.</summary>
    internal static void SceneObjectLoadAttributes(SceneObject* self, IAttributes* @in, int options)
    {
        SceneObjectDeserializeAttributes(self, @in, null);
    }

    internal static void SceneObjectSerializeAttributes(SceneObject* self, IAttributes* @out, SAttributeReadWriteOptions* options) { }

    internal static void SceneObjectDeserializeAttributes(SceneObject* self, IAttributes* @in, SAttributeReadWriteOptions* options) { }

    // ---- TriggerObject ----

    /// <summary>The trigger's OnAnimate, which CamVolumeTrigger, ForceVolumeObject and TriggerEventObject run.</summary>
    internal static void TriggerObjectOnAnimate(TriggerObject* self, uint timeMs)
    {
        SceneNodeOnAnimate((ISceneNode*)self, timeMs);
    }

    /// <summary>The trigger's attribute read, which ForceVolumeObject passes its input to.</summary>
    internal static void TriggerObjectDeserializeAttributes(TriggerObject* self, IAttributes* @in, SAttributeReadWriteOptions* options)
    {
        if (@in != null)
        {
            SceneObjectDeserializeAttributes((SceneObject*)self, @in, options);
        }
    }

    // ---- trigger event records ----

    /// <summary>Builds the 36-byte UnlockAchievementInfo record (the 20-byte base, then zeroes) for the trigger.</summary>
    internal static UnlockAchievementInfo* UnlockAchievementInfoConstruct(UnlockAchievementInfo* self, TriggerObject* newTrigger)
    {
        InitEventInfo(self, 36, newTrigger);
        return self;
    }

    /// <summary>
    /// Links the new record after the given one: the new record takes over the given one's next
    /// link and the given one points at the new record. The link is the base record's first word,
    /// which the base constructor (TriggerEventInfoConstruct) leaves zero. A null new record links nothing.
    /// </summary>
    internal static void TriggerEventInfoInsertAfter(TriggerEventInfo* self, TriggerEventInfo* created)
    {
        if (created == null)
        {
            return;
        }
        *(uint*)created = *(uint*)self;
        *(uint*)self = (uint)created;
    }
}
