// Stand-in for ATL's string types: only the members that Module1 uses.
using System.Runtime.InteropServices;

namespace ATL;

// The header that sits 16 bytes before the characters.
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CStringData { }

internal struct CSimpleStringW { }
