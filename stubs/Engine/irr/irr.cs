// Stand-in for the Irrlicht engine's irr namespace: only the types and members that Module1 uses.

namespace irr;

internal enum ELOG_LEVEL
{
    ELL_WARNING,
}

internal struct IEventReceiver { }

internal struct IReferenceCounted { }

internal struct IrrlichtDevice { }

internal struct SEvent { }

internal struct SIrrlichtCreationParameters { }
