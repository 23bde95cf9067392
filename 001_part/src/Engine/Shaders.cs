// The engine's shader callbacks and helpers: only the members that Module1 names.

internal struct MeterShader { }

internal struct ParticleShader { }

internal struct SDefineExp { }

internal struct SSAORenderCallback { }

internal struct SShadowLight { }

internal struct ShaderGlow { }

internal struct ShaderManager { }

internal struct ShadowShaderCB { }

internal struct WaterShader { }
