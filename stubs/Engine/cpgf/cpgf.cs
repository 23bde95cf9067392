// Stand-in for cpgf's callback and list types: only the members that Module1 uses.
using System.Runtime.InteropServices;

namespace cpgf;

internal struct cf { }

internal struct kh { }

internal struct ic { }

internal struct zx { }

internal struct ListValue { }

internal struct zo { }

internal struct ls { }

internal struct amk { }

internal struct zw
{
    // Allocated with new(24); the value sits at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}

internal struct cg
{
    // Allocated with new(24); the value sits at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}

internal struct kn
{
    // Allocated with new(24); the value sits at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}

internal struct ij
{
    // Allocated with new(24); the value sits at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}

internal struct ValueList
{
    // Allocated with new(24); the value sits at offset 8.
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}
