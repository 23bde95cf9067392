// Scene-node base steps, manager steps, TransitionManager's fades, TextureAnimation's frame clock and
// small math helpers that Module1 calls, written from those callers. Steps whose work lies in
// rendering, PhysX or the effect pipeline (not modelled here) keep only their shape.
using System;
using irr.scene;

internal unsafe partial class Module1
{
    // ---- scene nodes ----

    /// <summary>ISceneNode's registration step; nothing is registered for rendering here.</summary>
    internal static void SceneNodeOnRegisterSceneNode(ISceneNode* node)
    {
    }

    /// <summary>Registration step of the light, volume-light and particle nodes.</summary>
    internal static void plm(ISceneNode* node)
    {
    }

    /// <summary>Walks up the parents (pointer at 188) to the first one of the given type; null when none.</summary>
    internal static ISceneNode* FindFirstParentOfType(ISceneNode* node, int type)
    {
        ISceneNode* parent = node == null ? null : (ISceneNode*)(nint)(*(uint*)((byte*)node + 188));
        while (parent != null)
        {
            if (isOfType(parent, type) != null) return parent;
            parent = (ISceneNode*)(nint)(*(uint*)((byte*)parent + 188));
        }
        return null;
    }

    /// <summary>
    /// The node when its type (what its getType returns) is the given type or one of its subtypes
    /// (see isOfType(int, int)); null otherwise. getType is a virtual call, which is not modelled, so
    /// the type of each node is kept in sceneNodeTypes by RegisterSceneNodeType.
    /// </summary>
    internal static void* isOfType(ISceneNode* node, int type)
    {
        if (node == null || sceneNodeTypes == null) return null;
        return sceneNodeTypes.TryGetValue((uint)(nint)node, out int nodeType) && isOfType(nodeType, type) ? node : null;
    }

    private static System.Collections.Generic.Dictionary<uint, int> sceneNodeTypes;

    internal static void RegisterSceneNodeType(ISceneNode* node, int type)
    {
        if (sceneNodeTypes == null) sceneNodeTypes = new System.Collections.Generic.Dictionary<uint, int>();
        sceneNodeTypes[(uint)(nint)node] = type;
    }

    internal static void PhysicsObjectOnRegisterSceneNode(PhysicsObject* self)
    {
        SceneNodeOnRegisterSceneNode((ISceneNode*)self);
    }

    /// <summary>
    /// PhysicsObject's OnAnimate: its physics step is not modelled; the base animation runs after
    /// it, as in the other objects' OnAnimate.
    /// </summary>
    internal static void PhysicsObjectOnAnimate(PhysicsObject* self, uint timeMs)
    {
        SceneNodeOnAnimate((ISceneNode*)self, timeMs);
    }

    internal static void PhysicsObjectSetKinematic(PhysicsObject* self, bool isKinematic)
    {
    }

    internal static void CutsceneObjectOnRegisterSceneNode(CutsceneObject* self)
    {
        SceneNodeOnRegisterSceneNode((ISceneNode*)self);
    }

    // ---- managers ----

    internal static void ouo(LevelDebugManager* manager)
    {
    }

    internal static void oup(LevelDebugManager* manager)
    {
    }

    internal static void ouq(LevelDebugManager* manager)
    {
    }

    internal static void ojv(ImpactEffectManager* manager)
    {
    }

    internal static OctoAnalytics* AnalyticsManagerGetPlayerAnalytics(AnalyticsManager* manager, int playerIndex)
    {
        return null;
    }

    /// <summary>Objective list (handle at 48 of ObjectiveManager): sets entry index to value.</summary>
    internal static void wrm(int list, uint index, int value)
    {
    }

    internal static void wrz(int list)
    {
    }

    internal static void osa(CIrrRiftInterface* rift)
    {
    }

    /// <summary>Rift interface teardown before its memory is freed.</summary>
    internal static void RiftInterfaceDestruct(CIrrRiftInterface* rift)
    {
    }

    internal static void pvo(PhysicsManager* manager)
    {
    }

    internal static void qjk(EffectHandler* handler, irr.video.ITexture* outputTarget)
    {
    }

    internal static void qjs(EffectHandler* handler)
    {
    }

    internal static void qji(EffectHandler* handler)
    {
    }

    internal static void qjl(EffectHandler* handler, irr.video.ITexture* outputTarget)
    {
    }

    /// <summary>Split distance of the shadow map splits; no split distances are kept here.</summary>
    internal static float PSSMUtilsGetSplitDistance(CPSSMUtils* splits, int index)
    {
        return 0f;
    }

    /// <summary>Material id of the shader registered for these flags; -1 when none is registered.</summary>
    internal static int GetShader(uint flags)
    {
        return -1;
    }

    /// <summary>Whether a physics user-data id names a live object.</summary>
    internal static bool rqj(uint id)
    {
        return false;
    }

    /// <summary>IReferenceCounted::drop: the count at 8 goes down and the object is freed at zero.</summary>
    internal static bool ReferenceCountedDrop(irr.IReferenceCounted* obj)
    {
        if (--*(int*)((byte*)obj + 8) == 0)
        {
            delete(obj);
            return true;
        }
        return false;
    }

    /// <summary>Frees a text buffer.</summary>
    internal static void FreeTextBuffer(sbyte* text)
    {
        if (text != null) delete(text);
    }

    // ---- TransitionManager: progress at 312, duration at 316, eased value at 320, flags 348 (in) and 349 (out) ----

    /// <summary>Fade out: progress runs from 1 down to 0 over the duration, then the flag at 349 is cleared.</summary>
    internal static void TransitionManagerUpdateFadeOut(TransitionManager* manager, float timeStep)
    {
        float* progress = (float*)((byte*)manager + 312);
        float duration = *(float*)((byte*)manager + 316);
        *progress = duration > 0f ? *progress - timeStep / duration : 0f;
        if (*progress <= 0f)
        {
            *progress = 0f;
            *((byte*)manager + 349) = 0;
        }
        *(float*)((byte*)manager + 320) = *progress;
    }

    /// <summary>Fade in: progress runs from 0 up to 1 over the duration, then the flag at 348 is cleared.</summary>
    internal static void TransitionManagerUpdateFadeIn(TransitionManager* manager, float timeStep)
    {
        float* progress = (float*)((byte*)manager + 312);
        float duration = *(float*)((byte*)manager + 316);
        *progress = duration > 0f ? *progress + timeStep / duration : 1f;
        if (*progress >= 1f)
        {
            *progress = 1f;
            *((byte*)manager + 348) = 0;
        }
        *(float*)((byte*)manager + 320) = *progress;
    }

    /// <summary>Draws the fade in a colour.</summary>
    internal static void TransitionManagerDrawColorFade(TransitionManager* manager, int color)
    {
    }

    /// <summary>Draws the fade with a texture.</summary>
    internal static void TransitionManagerDrawTextureFade(TransitionManager* manager, uint texture, bool scale)
    {
    }

    internal static void pqw(TransitionManager* manager, uint texture)
    {
    }

    // ---- TextureAnimation: frame rectangles at 24, time at 64, duration at 68, first and last frame at
    // 112 and 116, playing at 128, reversed at 129, looping at 130 ----

    /// <summary>The frame the current time falls on (see TextureAnimationSetFrame for the inverse).</summary>
    internal static int TextureAnimationGetCurrentFrame(TextureAnimation* self)
    {
        int first = *(int*)((byte*)self + 112);
        int last = *(int*)((byte*)self + 116);
        float duration = *(float*)((byte*)self + 68);
        int step = duration > 0f ? (int)(*(float*)((byte*)self + 64) / duration * (last - first + 1)) : 0;
        if (step > last - first) step = last - first;
        if (step < 0) step = 0;
        return *((byte*)self + 129) != 0 ? last - step : first + step;
    }

    /// <summary>Advances the clock while playing and keeps it within the duration, wrapping when looping.</summary>
    internal static void TextureAnimationUpdate(TextureAnimation* self, float timeStep)
    {
        float* time = (float*)((byte*)self + 64);
        float duration = *(float*)((byte*)self + 68);
        if (*((byte*)self + 128) != 0)
        {
            *time += timeStep;
        }
        if (*time >= duration)
        {
            if (*((byte*)self + 130) != 0 && duration > 0f)
            {
                *time = (float)Math.IEEERemainder(*time, duration);
                if (*time < 0f) *time += duration;
            }
            else
            {
                *time = duration;
            }
        }
    }

    /// <summary>The rectangle of the given frame.</summary>
    internal static irr.core.ji* TextureAnimationGetFrameRect(TextureAnimation* self, irr.core.ji* result, int frame)
    {
        byte* frames = (byte*)(nint)(*(uint*)((byte*)self + 24));
        Buffer.MemoryCopy(frames + frame * 16, result, 16, 16);
        return result;
    }

    // ---- math ----

    /// <summary>iszero: true when the value lies within the tolerance of 0.</summary>
    internal static bool FloatIsZero(float value, float tolerance)
    {
        return FloatEquals(value, 0f, tolerance);
    }

    /// <summary>clamp(value, low, high).</summary>
    internal static float FloatClamp(float* value, float* low, float* high)
    {
        float v = *value < *low ? *low : *value;
        return v > *high ? *high : v;
    }
}
