// Stand-in for the member-function types (namespace f) that cpgf callbacks bind: only the members that Module1 uses.
namespace f;

internal struct SettingsGraphicsValueMethod { }

internal struct SettingsGameValueMethod { }

internal struct SettingsGameMethod { }

internal struct SettingsAudioValueMethod { }

internal struct mp { }

internal struct mo { }

internal struct lx { }

internal struct la { }

internal struct ObjectiveCenterMethod { }

internal struct InputManagerMethod { }

internal struct SoundManagerMethod { }

internal struct LightManagerMethod { }

internal struct LogManagerMethod { }

internal struct EffectHandlerMethod { }

internal struct PhysicsManagerMethod { }

internal struct ScreenManagerMethod { }

internal struct CameraManagerMethod { }

