// Stand-in for the C++ standard library's (std) types: only the members that Module1 uses.
using System.Runtime.InteropServices;

namespace std;

internal struct uf { }

internal struct ul { }

internal struct wp { }

internal struct ty { }

internal struct exception { }

// 8-byte array stride.
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ajp { }

internal struct ios_base { }

internal struct ake { }

internal struct wq { }

internal struct acw { }

internal struct codecvt_base { }

internal struct bad_cast { }

internal struct akl { }

internal struct akj { }

internal struct akf { }

internal struct _Bool_struct { }

internal struct ue { }

internal struct wn
{
    internal enum _Initfl
    {
        _Openfl,
    }
}

internal struct locale
{
    internal struct facet { }

    internal struct id { }

    internal struct _Locimp { }
}

internal struct akk
{
    internal struct _Node { }
}

// The iterator tags are empty markers; a bidirectional tag is also a forward tag.
internal class forward_iterator_tag { }

internal class bidirectional_iterator_tag : forward_iterator_tag { }
