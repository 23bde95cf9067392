// Other engine types: config, game, input mapping, character helpers, shaders, expressions: only the
// members that Module1 uses.
using System.Runtime.InteropServices;

internal struct AchievementDescription { }

internal struct AttributeDefinition { }

internal struct BinaryExpression { }

/// <summary>
/// Explicit offsets pin every field; byte 43 lies within Size but belongs to no field, which brings
/// the size to 44.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 44)]
internal unsafe struct ButtonMap
{
    // Offsets as written by the raw constructor: five ints, five floats, three flags.
    [FieldOffset(0)] internal int button;
    [FieldOffset(4)] internal int up;
    [FieldOffset(8)] internal int left;
    [FieldOffset(12)] internal int right;
    [FieldOffset(16)] internal int down;
    [FieldOffset(20)] internal float threshhold;
    [FieldOffset(24)] internal float triggerPercent;
    [FieldOffset(28)] internal float offsetPercent;
    [FieldOffset(32)] internal float evaluateValue;
    [FieldOffset(36)] internal float lastValue;
    [FieldOffset(40)] internal sbyte activated;
    [FieldOffset(41)] internal sbyte wasActivated;
    [FieldOffset(42)] internal sbyte debounce;
}

internal struct CIrrRiftInterface { }

internal struct CPSSMUtils { }

internal unsafe struct CParticleFadeInOutAffector
{
    internal irr.video.SColor targetColor;
    internal uint fadeTime;
}

/// <summary>
/// Default layout puts Enabled at 0, pads three bytes, then places lastTime at 4 and rotationSpeed
/// at 8.
/// </summary>
internal unsafe struct CParticleRotationAffector
{
    internal bool Enabled;
    internal uint lastTime;
    internal float rotationSpeed;
}

internal struct CShaderPreprocessor { }

internal struct CVisionConeAffector { }

internal struct CamVolumeTrigger { }

internal struct CameraTransitionPair { }

internal struct CharacterProfile { }

internal struct CharacterRayCallback { }

internal struct CharacterSound { }

internal struct CharacterState { }

internal unsafe struct CharacterStateMachine
{
    internal CharacterState* mGlobalState;
    internal CharacterState* mPreviousState;
}

/// <summary>
/// The two bool flags after the bounding box take one byte each, and padding aligns the float timer
/// to four bytes.
/// </summary>
internal unsafe struct CharacterVisionCone
{
    internal int numberPlayerEmitters;
    internal irr.core.aabbox3df mBoundingBox;
    internal bool timerOver;
    internal bool playerVisible;
    internal bool instantLose;
    internal float timer;
}

internal struct CircleShader { }

internal struct ConditionalTrigger { }

internal struct Config { }

internal struct ConfigOctoMovement { }

internal struct ConstantExpression { }

internal struct DataBindingTransform { }

internal unsafe struct DefaultCollisionNotifier
{
    internal int mCurrentTriples;
}

internal struct DepthShaderCB { }

/// <summary>
/// These two enums declare no members, so their values can only come from casting integers.
/// </summary>
internal enum ECharacterType { }

internal enum ESuspicionType { }

internal struct EditorDataSerializer { }

/// <summary>
/// The nested map wraps a single root pointer, so mCollisionMap takes one pointer's width and mInit
/// comes right after it.
/// </summary>
internal unsafe struct EffectHandler
{
    internal struct CollisionMap
    {
        internal void* mRoot;
    }

    internal CollisionMap mCollisionMap;
    internal bool mInit;
}

internal struct FloatToIntTransform { }

/// <summary>
/// Pointer-typed fields take 4 or 8 bytes depending on process bitness while the uint slots stay 4,
/// so every offset after device differs between 32-bit and 64-bit processes.
/// </summary>
internal unsafe struct Game
{
    internal irr.IrrlichtDevice* device;
    /// <summary>The timer pointer, kept in a 32-bit slot.</summary>
    internal uint timer;
    internal int playerInputLock;
    internal bool isPlayMode;
    /// <summary>The level root pointer, kept in a 32-bit slot.</summary>
    internal uint levelRoot;
    /// <summary>
    /// Unlike the 32-bit slots around it, this is a real typed pointer to the profiler that holds
    /// the main, physics, game and render timers.
    /// </summary>
    internal OctoProfilerManager* timerContainer;
    /// <summary>The texture manager pointer, kept in a 32-bit slot.</summary>
    internal uint textureManager;
    /// <summary>The player pointer, kept in a 32-bit slot.</summary>
    internal uint player;
    internal int profileFrameNumber;
    internal int difficulty;
    internal byte allowSkip;
}

internal struct GuidanceTrigger { }

internal struct IDynamicNode { }

/// <summary>
/// A pointer to its own type lets one device name another as its parent, so devices can form a
/// chain.
/// </summary>
internal unsafe struct IInputDevice
{
    internal IInputDevice* parentDevice;
}

internal struct IOctoBodyNode { }

internal struct IgnoreTransformNode { }

internal struct LevelAnalytics { }

internal struct LimbControl { }

internal struct NodeDistanceElement { }

internal struct Objective { }

internal struct ParticleSystemSceneNode { }

internal struct PrintFTransform { }

internal struct RealisticWaterSceneNode { }

internal struct Suspicion { }

internal struct TieDescription { }

internal struct TokenPair { }

internal struct VectorSubElementTransform { }
