// The scene node type ids, custom animator type ids and node type names of the engine's objects,
// and the module's other globals, written from their users.
// Node ids are four ASCII letters packed low byte first, as WidgetGetObjectType packs 'urln'.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // ---- scene node type ids (getType, FindFirstParentOfType, GetObjectWithIdAndType) ----
    internal const int ADVANCED_PHYSICS_OBJECT_ID = ('a' | ('p' << 8) | ('h' << 16) | ('y' << 24));
    /// <summary>
    /// Each id packs its four letters so they lie in memory in reading order on a little-endian
    /// machine. 'b' 0x62, 'i' 0x69, 'l' 0x6C and 'b' 0x62 give 0x626C6962. Every letter is below
    /// 0x80, so the top byte never sets the sign bit and each constant stays a positive int.
    /// </summary>
    internal const int BILLBOARD_OBJECT_ID = ('b' | ('i' << 8) | ('l' << 16) | ('b' << 24));
    internal const int CHECKPOINT_OBJECT_ID = ('c' | ('h' << 8) | ('k' << 16) | ('p' << 24));
    internal const int CUTSCENE_OBJECT_ID = ('c' | ('u' << 8) | ('t' << 16) | ('s' << 24));
    internal const int DATA_BINDING_OBJECT_ID = ('d' | ('b' << 8) | ('n' << 16) | ('d' << 24));
    internal const int INSTANCED_OBJECT_ID = ('i' | ('n' << 8) | ('s' << 16) | ('t' << 24));
    internal const int PARTICLE_OBJECT_ID = ('p' | ('r' << 8) | ('t' << 16) | ('o' << 24));
    /// <summary>
    /// Differs from PARTICLE_OBJECT_ID only in the top byte, 's' 0x73 against 'o' 0x6F. The two
    /// must be compared as whole ints, since a test on the three low bytes cannot tell them apart.
    /// </summary>
    internal const int PARTICLE_SYSTEM_OBJECT_ID = ('p' | ('r' << 8) | ('t' << 16) | ('s' << 24));
    internal const int PHYSICS_OBJECT_ID = ('p' | ('h' << 8) | ('y' << 16) | ('s' << 24));
    internal const int CAMERA_VOLUME_OBJECT_ID = ('c' | ('m' << 8) | ('v' << 16) | ('l' << 24));
    internal const int CHARACTER_OBJECT_ID = ('c' | ('h' << 8) | ('r' << 16) | ('c' << 24));
    internal const int CONDITIONAL_TRIGGER_OBJECT_ID = ('c' | ('n' << 8) | ('d' << 16) | ('t' << 24));
    internal const int CONFIG_OCTO_MOVEMENT_OBJECT_ID = ('c' | ('f' << 8) | ('o' << 16) | ('m' << 24));
    internal const int DYNAMIC_NODE_ID = ('d' | ('y' << 8) | ('n' << 16) | ('n' << 24));
    internal const int FORCE_VOLUME_OBJECT_ID = ('f' | ('r' << 8) | ('c' << 16) | ('v' << 24));
    internal const int JOINT_OBJECT_ID = ('j' | ('o' << 8) | ('n' << 16) | ('t' << 24));
    internal const int LEVEL_INFO_ID = ('l' | ('v' << 8) | ('l' << 16) | ('i' << 24));
    internal const int MARKER_OBJECT_ID = ('m' | ('r' << 8) | ('k' << 16) | ('r' << 24));
    internal const int PLAYER_ARMS_ID = ('p' | ('a' << 8) | ('r' << 16) | ('m' << 24));
    internal const int PLAYER_LEGS_ID = ('p' | ('l' << 8) | ('e' << 16) | ('g' << 24));
    internal const int PLAYER_OBJECT_ID = ('p' | ('l' << 8) | ('y' << 16) | ('r' << 24));
    internal const int SOUND_OBJECT_ID = ('s' | ('n' << 8) | ('d' << 16) | ('o' << 24));
    internal const int SPLINE_OBJECT_ID = ('s' | ('p' << 8) | ('l' << 16) | ('n' << 24));
    internal const int SUB_LEVEL_OBJECT_ID = ('s' | ('b' << 8) | ('l' << 16) | ('v' << 24));
    /// <summary>
    /// Here the value spells its own letters back: 't' 0x74 low, then 'e' 0x65, 'x' 0x78 and 't'
    /// 0x74 high, giving 0x74786574.
    /// </summary>
    internal const int TEXT_OBJECT_ID = ('t' | ('e' << 8) | ('x' << 16) | ('t' << 24));
    internal const int TIE_OBJECT_ID = ('t' | ('i' << 8) | ('e' << 16) | ('o' << 24));
    internal const int TRIGGER_OBJECT_ID = ('t' | ('r' << 8) | ('i' << 16) | ('g' << 24));
    internal const int VARIABLE_OBJECT_ID = ('v' | ('a' << 8) | ('r' << 16) | ('o' << 24));
    internal const int VOLUME_LIGHT_OBJECT_ID = ('v' | ('l' << 8) | ('g' << 16) | ('t' << 24));
    internal const int WATER_OBJECT_ID = ('w' | ('a' << 8) | ('t' << 16) | ('r' << 24));
    internal const int GUIDE_OBJECT_ID = ('g' | ('u' << 8) | ('i' << 16) | ('d' << 24));
    internal const int OBJECTIVE_ID = ('o' | ('b' << 8) | ('j' << 16) | ('v' << 24));
    internal const int TRIGGER_EVENT_OBJECT_ID = ('t' | ('r' << 8) | ('e' << 16) | ('v' << 24));
    /// <summary>
    /// No two constants in this run share the same four letters, so each value names exactly one
    /// type, and a new id keeps that only with an unused letter set.
    /// </summary>
    internal const int WAYPOINT_OBJECT_ID = ('w' | ('a' << 8) | ('y' << 16) | ('p' << 24));

    // ---- custom animator types (PhysicsObjectSupportsAnimator): the AnimatorFactory's types run from 1000 to 1014 (AnimatorFactoryGetCreatableType),
    // in PhysicsObjectSupportsAnimator's order ----
    internal const int ESNAT_MOVE_SPLINE = 1000;
    /// <summary>
    /// Fifteen constants follow, from 1000 to 1014, each one more than the last with no gap. The
    /// offset from ESNAT_MOVE_SPLINE therefore gives a type's place in the run:
    /// ESNAT_ANIMATE_TEXTURE is 1008 - 1000 = 8.
    /// </summary>
    internal const int ESNAT_MOVE_STRAIGHT = 1001;
    internal const int ESNAT_ROTATION2 = 1002;
    internal const int ESNAT_FLY_CIRCLE2 = 1003;
    internal const int ESNAT_ANIMATE_SPLINE = 1004;
    internal const int ESNAT_ATTACH_TO_MESH_BONE = 1005;
    internal const int ESNAT_CONTROL_MESH_BONE = 1006;
    internal const int ESNAT_ROTATE_TOWARDS = 1007;
    internal const int ESNAT_ANIMATE_TEXTURE = 1008;
    internal const int ESNAT_ANIMATE_COLOR = 1009;
    internal const int ESNAT_ANIMATE_FRAME = 1010;
    internal const int ESNAT_PARENT_TO_OBJECT = 1011;
    internal const int ESNAT_PHYSICS_FORCE = 1012;
    internal const int ESNAT_SWIM_SPLINE = 1013;
    /// <summary>
    /// ESNAT_ANIMATE_UV closes the run at 1014, so a type appended after it would take 1015, one
    /// past the range stated above.
    /// </summary>
    internal const int ESNAT_ANIMATE_UV = 1014;

    // ---- node type names as the level file writes them (ObjectFactory's ObjectFactoryGetTypeFromName) ----

    private static sbyte* TypeNameOf(string name)
    {
        // Marshal.StringToHGlobalAnsi copies the text into unmanaged memory as a null-terminated
        // ANSI string. Each call returns a separate buffer, even for equal text.
        return (sbyte*)Marshal.StringToHGlobalAnsi(name);
    }

    /// <summary>
    /// These initializers run when Module1's static fields are initialized, with one allocation per
    /// name. Their order does not matter, since TypeNameOf reads no other field. readonly fixes
    /// only the pointer; the bytes it points at can still be written through it.
    /// </summary>
    internal static readonly sbyte* AdvancedPhysicsObjectTypeName = TypeNameOf("AdvancedPhysicsObject");
    internal static readonly sbyte* BillboardObjectTypeName = TypeNameOf("BillboardObject");
    internal static readonly sbyte* CameraObjectTypeName = TypeNameOf("CameraObject");
    internal static readonly sbyte* CameraPathObjectTypeName = TypeNameOf("CameraPathObject");
    internal static readonly sbyte* CameraSplineObjectTypeName = TypeNameOf("CameraSplineObject");
    internal static readonly sbyte* CameraVolumeObjectTypeName = TypeNameOf("CameraVolumeObject");
    internal static readonly sbyte* CharacterObjectTypeName = TypeNameOf("CharacterObject");
    internal static readonly sbyte* CheckpointObjectTypeName = TypeNameOf("CheckpointObject");
    internal static readonly sbyte* ConditionalTriggerObjectTypeName = TypeNameOf("ConditionalTriggerObject");
    internal static readonly sbyte* ConfigOctoMovementObjectTypeName = TypeNameOf("ConfigOctoMovementObject");
    internal static readonly sbyte* CutsceneObjectTypeName = TypeNameOf("CutsceneObject");
    internal static readonly sbyte* DataBindingObjectTypeName = TypeNameOf("DataBindingObject");
    internal static readonly sbyte* ForceVolumeObjectTypeName = TypeNameOf("ForceVolumeObject");
    internal static readonly sbyte* InstancedObjectTypeName = TypeNameOf("InstancedObject");
    internal static readonly sbyte* JointObjectTypeName = TypeNameOf("JointObject");
    internal static readonly sbyte* LevelInfoTypeName = TypeNameOf("LevelInfo");
    internal static readonly sbyte* LightObjectTypeName = TypeNameOf("LightObject");
    internal static readonly sbyte* MarkerObjectTypeName = TypeNameOf("MarkerObject");
    internal static readonly sbyte* ObjectiveTypeName = TypeNameOf("Objective");
    internal static readonly sbyte* ParticleObjectTypeName = TypeNameOf("ParticleObject");
    internal static readonly sbyte* PhysicsObjectTypeName = TypeNameOf("PhysicsObject");
    internal static readonly sbyte* PlayerObjectTypeName = TypeNameOf("PlayerObject");
    internal static readonly sbyte* SoundObjectTypeName = TypeNameOf("SoundObject");
    internal static readonly sbyte* SplineObjectTypeName = TypeNameOf("SplineObject");
    internal static readonly sbyte* SubLevelObjectTypeName = TypeNameOf("SubLevelObject");
    internal static readonly sbyte* TextObjectTypeName = TypeNameOf("TextObject");
    internal static readonly sbyte* TieObjectTypeName = TypeNameOf("TieObject");
    internal static readonly sbyte* TriggerObjectTypeName = TypeNameOf("TriggerObject");
    internal static readonly sbyte* TriggerEventObjectTypeName = TypeNameOf("TriggerEventObject");
    internal static readonly sbyte* VariableObjectTypeName = TypeNameOf("VariableObject");
    internal static readonly sbyte* VolumeLightObjectTypeName = TypeNameOf("VolumeLightObject");
    internal static readonly sbyte* WaterObjectTypeName = TypeNameOf("WaterObject");
    /// <summary>
    /// The names are plain ASCII, so the ANSI copy keeps one byte per character. "WaypointObject"
    /// takes 14 bytes plus the terminating zero.
    /// </summary>
    internal static readonly sbyte* WaypointObjectTypeName = TypeNameOf("WaypointObject");

    // ---- other globals ----

    /// <summary>The default control map that LoadDefaultControlMap loads; its text is not shown by the callers.</summary>
    internal static char* hbz;

    // uao, uey and uez derive jcc, jei and jeg from jce and jem; their starting values are not
    // shown by the callers.
    internal static float jce;
    /// <summary>
    /// Like the other floats here, it holds 0f until something assigns it, so any read made before
    /// uao, uey or uez runs sees zero.
    /// </summary>
    internal static float jcc;
    internal static float jem;
    internal static float jei;
    internal static float jeg;

    // The active light list: umm and umn set one and clear the other.
    internal static irr.core.akg* jkx;
    /// <summary>
    /// Both pointer fields start null, as static pointers do by default, until umm or umn assigns
    /// one of them.
    /// </summary>
    internal static irr.core.ex* jky;

    // Exit handlers registered with _atexit_m (srl, RegisterExitHandler, uig, xfl, xft); the globals
    // they would tear down are not shown.
    internal static void srm() { }

    /// <summary>
    /// The body is empty, like the other handlers here, so running it at exit changes no state and
    /// its order among them has no effect.
    /// </summary>
    internal static void tmy() { }

    internal static void uih() { }

    internal static void xfm() { }

    internal static void xfu() { }
}
