// Stand-in for ATL's CSimpleStringT<wchar_t> buffer growth and AtlThrow, written from Module1's
// callers. The header (CStringData) sits 16 bytes before the characters: string manager +0, data
// length +4, allocated length +8, reference count +12.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>Throws the HRESULT as an exception; it never returns.</summary>
    internal static void AtlThrow(int hr)
    {
        Marshal.ThrowExceptionForHR(hr);
        throw new COMException(null, hr);
    }

    // A new header and buffer for nLength characters plus the terminator, holding the old
    // characters; the string then points at it.
    private static byte* AtlStringCopyToNewBuffer(ATL.CSimpleStringW* str, int nLength)
    {
        byte* old = *(byte**)str - 16;
        int dataLength = *(int*)(old + 4);
        byte* data = (byte*)@new((uint)(16 + (nLength + 1) * 2));
        if (data == null)
        {
            ThrowMemoryException();
        }
        *(int*)data = *(int*)old;
        *(int*)(data + 4) = dataLength;
        *(int*)(data + 8) = nLength;
        *(int*)(data + 12) = 1;
        System.Buffer.MemoryCopy(old + 16, data + 16, (long)(nLength + 1) * 2, (long)(dataLength + 1) * 2);
        *(byte**)str = data + 16;
        return old;
    }

    /// <summary>Gives the string a buffer of its own (the old one stays with its other holders).</summary>
    internal static void StringFork(ATL.CSimpleStringW* str, int nLength)
    {
        byte* old = AtlStringCopyToNewBuffer(str, nLength);
        *(int*)(old + 12) -= 1;
    }

    /// <summary>Grows the unshared buffer to nLength characters; the old buffer is freed.</summary>
    internal static void StringReallocate(ATL.CSimpleStringW* str, int nLength)
    {
        byte* old = AtlStringCopyToNewBuffer(str, nLength);
        delete(old);
    }
}
