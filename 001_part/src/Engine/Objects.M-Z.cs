// The engine's scene objects (names M to Z) seen through pointers: only the members that Module1 names.

internal struct MarkerObject { }

internal struct OEditorWidget { }

internal struct ParticleObject { }

internal struct PhysicsObject { }

internal struct SceneObject { }

internal struct SoundObject
{
    internal enum eVoiceverAction { }
}

internal struct SplineObject { }

internal struct SubLevelObject { }

internal struct TextObject { }

internal struct TieObject { }

internal struct TriggerEventObject { }

internal struct TriggerObject { }

internal struct VariableObject
{
    internal float mVariable;
}

internal struct VolumeLightObject { }

internal struct WaypointObject
{
    internal bool mIsEnd;
    internal bool mSelector;
}
