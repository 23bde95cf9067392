// Stand-in for the C++ runtime's basic_streambuf, basic_filebuf, basic_string and locale calls, written from Module1's callers.
// basic_streambuf layout (32-bit): the six 32-bit slots at 16, 20, 32, 36, 48 and 52 point at the get-first,
// put-first, get-next, put-next, get-count and put-count cells; by default those cells are the streambuf's own
// fields at 8, 12, 24, 28, 40 and 44 (FileBuf_Init points them at a FILE's fields instead). Its size is 60.
// basic_string layout: 16-byte inline buffer or buffer pointer at 0, length at 16, capacity at 20.
internal unsafe partial class Module1
{
    private static uint* StreamCell(std.uf* buffer, int slot) => (uint*)(nint)(*(uint*)((byte*)buffer + slot));

    /// <summary>gptr(): the next character to read.</summary>
    internal static sbyte* StreambufGetCurrent(std.uf* buffer) => (sbyte*)(nint)(*StreamCell(buffer, 32));

    /// <summary>eback(): the start of the get area.</summary>
    internal static sbyte* StreambufGetBegin(std.uf* buffer) => (sbyte*)(nint)(*StreamCell(buffer, 16));

    /// <summary>egptr(): the end of the get area, the next pointer plus the remaining count.</summary>
    internal static sbyte* StreambufGetEnd(std.uf* buffer) => StreambufGetCurrent(buffer) + *(int*)StreamCell(buffer, 48);

    /// <summary>_Gndec(): steps the get position back one character and returns it.</summary>
    internal static sbyte* StreambufGetStepBack(std.uf* buffer)
    {
        *(int*)StreamCell(buffer, 48) += 1;
        uint* next = StreamCell(buffer, 32);
        *next -= 1;
        return (sbyte*)(nint)(*next);
    }

    /// <summary>setg(first, next, last).</summary>
    internal static void StreambufSetGetArea(std.uf* buffer, sbyte* first, sbyte* next, sbyte* last)
    {
        *StreamCell(buffer, 16) = (uint)(nint)first;
        *StreamCell(buffer, 32) = (uint)(nint)next;
        *(int*)StreamCell(buffer, 48) = (int)(last - next);
    }

    internal static void StreambufSetGetArea(std.uf* buffer, sbyte* first, sbyte* next, int last) => StreambufSetGetArea(buffer, first, next, (sbyte*)(nint)(uint)last);

    internal static void StreambufSetGetArea(std.uf* buffer, int first, int next, int last) => StreambufSetGetArea(buffer, (sbyte*)(nint)(uint)first, (sbyte*)(nint)(uint)next, (sbyte*)(nint)(uint)last);

    /// <summary>_Init(): points the six cells at the streambuf's own fields and empties both areas.</summary>
    internal static void StreambufInitPointers(std.uf* buffer)
    {
        byte* b = (byte*)buffer;
        StreambufInitPointers(buffer, (sbyte**)(b + 8), (sbyte**)(b + 24), (int*)(b + 40), (sbyte**)(b + 12), (sbyte**)(b + 28), (int*)(b + 44));
        *(uint*)(b + 8) = 0; *(uint*)(b + 24) = 0; *(int*)(b + 40) = 0;
        *(uint*)(b + 12) = 0; *(uint*)(b + 28) = 0; *(int*)(b + 44) = 0;
    }

    /// <summary>_Init(get first, get next, get count, put first, put next, put count): stores the six cell addresses.</summary>
    internal static void StreambufInitPointers(std.uf* buffer, sbyte** getFirst, sbyte** getNext, int* getCount, sbyte** putFirst, sbyte** putNext, int* putCount)
    {
        byte* b = (byte*)buffer;
        *(uint*)(b + 16) = (uint)(nint)getFirst;
        *(uint*)(b + 20) = (uint)(nint)putFirst;
        *(uint*)(b + 32) = (uint)(nint)getNext;
        *(uint*)(b + 36) = (uint)(nint)putNext;
        *(uint*)(b + 48) = (uint)(nint)getCount;
        *(uint*)(b + 52) = (uint)(nint)putCount;
    }

    /// <summary>
    /// use_facet&lt;codecvt&gt;(locale). The locale here carries no converter facet, so the result is null,
    /// which the filebuf treats as "no conversion".
    /// </summary>
    internal static std.wp* LocaleGetCodecvt(std.locale* locale) => null;

    /// <summary>always_noconv(): true when there is no converter to run.</summary>
    internal static bool CodecvtHasNoConversion(std.codecvt_base* converter) => converter == null;

    /// <summary>
    /// filebuf _Endwrite(): with no converter (offset 68) or nothing written since the last flush
    /// (byte 73) there is nothing to finish; the written flag is then cleared.
    /// </summary>
    internal static bool FileBufEndWrite(std.wn* buffer)
    {
        *((sbyte*)buffer + 73) = 0;
        return true;
    }

    /// <summary>facet _Decref: drops one reference (count at 4) and frees the facet when none remain.</summary>
    internal static void FacetDecrementRef(std.locale.facet* facet)
    {
        if (facet != null && --*(int*)((byte*)facet + 4) == 0)
        {
            delete(facet);
        }
    }

    private static sbyte* StdStringData(std.ul* text) =>
        *(uint*)((byte*)text + 20) >= 16u ? (sbyte*)(nint)(*(uint*)text) : (sbyte*)text;

    /// <summary>Makes room for at least capacity characters, keeping the current ones.</summary>
    private static void StdStringReserve(std.ul* text, uint capacity)
    {
        uint current = *(uint*)((byte*)text + 20);
        if (capacity <= current) return;
        uint length = *(uint*)((byte*)text + 16);
        uint grown = current + current / 2;
        if (grown > capacity) capacity = grown;
        sbyte* data = (sbyte*)@new(capacity + 1);
        sbyte* old = StdStringData(text);
        for (uint i = 0; i <= length; i++) data[i] = old[i];
        if (current >= 16u) delete(old);
        *(ulong*)text = (ulong)(nint)data;
        *(uint*)((byte*)text + 20) = capacity;
    }

    /// <summary>append(ptr, count). The source may lie inside the string itself.</summary>
    internal static std.ul* StdStringAppend(std.ul* text, sbyte* ptr, uint count)
    {
        uint length = *(uint*)((byte*)text + 16);
        sbyte* data = StdStringData(text);
        if (ptr >= data && ptr < data + length)
        {
            uint offset = (uint)(ptr - data);
            StdStringReserve(text, length + count);
            ptr = StdStringData(text) + offset;
        }
        else
        {
            StdStringReserve(text, length + count);
        }
        data = StdStringData(text);
        for (uint i = 0; i < count; i++) data[length + i] = ptr[i];
        data[length + count] = 0;
        *(uint*)((byte*)text + 16) = length + count;
        return text;
    }

    /// <summary>append(right, position, count): at most count characters of right from position on.</summary>
    internal static std.ul* StdStringAppend(std.ul* text, std.ul* right, uint position, uint count)
    {
        uint length = *(uint*)((byte*)right + 16);
        if (position > length) throw new System.ArgumentOutOfRangeException(nameof(position));
        if (count > length - position) count = length - position;
        return StdStringAppend(text, StdStringData(right) + position, count);
    }

    /// <summary>append(count, ch).</summary>
    internal static std.ul* StdStringAppend(std.ul* text, uint count, sbyte ch)
    {
        uint length = *(uint*)((byte*)text + 16);
        StdStringReserve(text, length + count);
        sbyte* data = StdStringData(text);
        for (uint i = 0; i < count; i++) data[length + i] = ch;
        data[length + count] = 0;
        *(uint*)((byte*)text + 16) = length + count;
        return text;
    }
}
