// Stand-in for the PhysX Visual Debugger connection types: only the members that Module1 uses.
namespace physx.debugger.comm;

internal struct PvdConnection { }

internal struct PvdConnectionManager { }
