// Other engine types (names M to Z) seen through pointers: only the members that Module1 names.

internal struct NodeDistanceElement { }

internal struct Objective { }

internal struct ParticleSystemSceneNode { }

internal struct PrintFTransform { }

internal struct RealisticWaterSceneNode { }

internal struct Suspicion { }

internal struct TieDescription { }

internal struct TokenPair { }

internal struct VectorSubElementTransform { }
