// Stand-in for the Irrlicht engine's irr::io namespace: only the types and members that Module1 uses.

namespace irr.io;

internal struct CMemoryReadWriteFile { }

internal struct IAttributes { }

internal struct SAttributeReadWriteOptions { }
