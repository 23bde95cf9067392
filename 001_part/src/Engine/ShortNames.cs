// The engine's own types whose names were shortened: only the members that Module1 names.
using System.Runtime.InteropServices;

internal struct abi { }

internal struct agu { }

/// <summary>
/// It declares only a nested _Node type and has no fields of its own.
/// </summary>
internal struct agv
{
    internal struct _Node { }
}

internal struct agw { }

internal struct aha { }

internal struct ahe { }

/// <summary>
/// These allocator, array and buffer types have no fields, so only pointers to them, or their names
/// used as type arguments, are of any use.
/// </summary>
internal struct LimbControlAllocator { }

internal struct akm { }

internal struct ako { }

internal struct stringbuf { }

internal struct aks
{
    internal struct akt { }
}

internal struct ale { }

internal struct alf { }

internal struct quaternionArray { }

internal struct cj { }

internal struct eq { }

internal struct fg { }

internal struct fh { }

/// <summary>
/// The nested GListNode has no fields, but Size gives it a 24-byte stride; it is the only type in
/// this group with a fixed size.
/// </summary>
internal struct fo
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct GListNode { }
}

internal struct fp { }

internal struct gr { }

internal struct LanguageDescriptionAllocator { }

internal struct ia { }

/// <summary>
/// MyStackWalker is nested here with no fields; the m_parent pointer in StackWalkerInternal names
/// the top-level StackWalker, not this type.
/// </summary>
internal struct j
{
    internal struct MyStackWalker { }
}

internal struct ky { }

internal struct oe { }

internal struct of { }

internal struct og { }

internal struct oh { }

internal struct oi { }

internal struct oj { }

internal struct ok { }

internal struct ol { }

internal struct ow { }

internal struct ox { }

internal struct pi { }

internal struct qm { }

internal struct rb { }

internal struct rd
{
    internal struct re { }
}

internal struct ro { }

internal struct AnimatedMeshNodeArray { }

internal struct rq { }

internal struct ry { }

internal struct rz { }

internal struct sd
{
    internal struct se { }
}

internal struct si { }

internal struct sj { }

internal struct tm { }

internal struct tx { }

internal struct ud { }

internal struct Tween { }

internal struct ey { }

internal struct DynamicNodeCallback { }

internal struct sa { }

internal struct sn { }
