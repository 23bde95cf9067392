// Stand-in for Irrlicht's core::string (narrow stringc = irr.core.et, wide stringw = irr.core.hb), written from Module1's callers.
// Layout (32-bit): character buffer pointer at 0, used count at 8 (terminator included), allocator at 12. The allocated
// count at 4 stays 0, since the engine's code also reads the pointer at 0 as a full 64-bit pointer here; a buffer is
// reused while the new text fits in the old used count.
using System;

internal unsafe partial class Module1
{
    /// <summary>stringc = stringc: copies the characters of other into this string's own buffer.</summary>
    internal static irr.core.et* nil(irr.core.et* self, irr.core.et* other)
    {
        if (self != other)
        {
            IrrStringCopyFrom(self, other, 1);
        }
        return self;
    }

    /// <summary>stringw = stringw.</summary>
    internal static irr.core.hb* ndm(irr.core.hb* self, irr.core.hb* other)
    {
        if (self != other)
        {
            IrrStringCopyFrom(self, other, 2);
        }
        return self;
    }

    /// <summary>stringc = C string; a null source makes the string empty.</summary>
    internal static irr.core.et* ndx(irr.core.et* self, sbyte* text)
    {
        uint length = 0;
        if (text != null)
        {
            while (text[length] != 0) length++;
        }
        IrrStringSet(self, text, length, 1);
        return self;
    }

    /// <summary>stringw = wide C string; the source may lie inside this string's own buffer (pcq passes a tail of it).</summary>
    internal static irr.core.hb* ngl(irr.core.hb* self, char* text)
    {
        uint length = 0;
        if (text != null)
        {
            while (text[length] != 0) length++;
        }
        IrrStringSet(self, text, length, 2);
        return self;
    }

    /// <summary>stringw = narrow C string: each byte becomes one wide character.</summary>
    internal static irr.core.hb* nnh(irr.core.hb* self, sbyte* text)
    {
        uint length = 0;
        if (text != null)
        {
            while (text[length] != 0) length++;
        }
        char* old = (char*)(nint)(*(uint*)self);
        char* target = old;
        if (old == null || *(uint*)((byte*)self + 8) < length + 1)
        {
            target = (char*)@new((length + 1) * 2);
        }
        for (uint i = 0; i < length; i++)
        {
            target[i] = (char)(byte)text[i];
        }
        target[length] = '\0';
        *(uint*)self = (uint)(nint)target;
        *(uint*)((byte*)self + 8) = length + 1;
        if (old != null && old != target)
        {
            delete(old);
        }
        return self;
    }

    /// <summary>stringc = wide C string (passed as its 32-bit buffer address): each character is narrowed to one byte.</summary>
    internal static irr.core.et* nnd(irr.core.et* self, int wideText)
    {
        char* text = (char*)(nint)(uint)wideText;
        uint length = 0;
        if (text != null)
        {
            while (text[length] != 0) length++;
        }
        sbyte* narrow = (sbyte*)@new(length + 1);
        for (uint i = 0; i < length; i++)
        {
            narrow[i] = (sbyte)text[i];
        }
        narrow[length] = 0;
        IrrStringSet(self, narrow, length, 1);
        delete(narrow);
        return self;
    }

    private static void IrrStringCopyFrom(void* self, void* other, int charSize)
    {
        void* text = (void*)(nint)(*(uint*)other);
        uint used = *(uint*)((byte*)other + 8);
        IrrStringSet(self, text, text == null || used == 0 ? 0 : used - 1, charSize);
    }

    /// <summary>
    /// Puts length characters (plus a terminator) into the string. The buffer is reused when it held at
    /// least as many, otherwise a new one is taken from @new and the old one is freed after the copy, so a
    /// source inside the old buffer stays readable.
    /// </summary>
    private static void IrrStringSet(void* self, void* text, uint length, int charSize)
    {
        byte* old = (byte*)(nint)(*(uint*)self);
        byte* target = old;
        uint used = length + 1;
        if (old == null || *(uint*)((byte*)self + 8) < used)
        {
            target = (byte*)@new(used * (uint)charSize);
        }
        if (length != 0)
        {
            Buffer.MemoryCopy(text, target, (long)used * charSize, (long)length * charSize);
        }
        if (charSize == 1)
        {
            target[length] = 0;
        }
        else
        {
            ((char*)target)[length] = '\0';
        }
        *(uint*)self = (uint)(nint)target;
        *(uint*)((byte*)self + 8) = used;
        if (old != null && old != target)
        {
            delete(old);
        }
    }

    /// <summary>Frees a string's buffer (the string destructor), used when map nodes and array slots are dropped.</summary>
    private static void IrrStringFree(void* self)
    {
        void* text = (void*)(nint)(*(uint*)self);
        if (text != null)
        {
            delete(text);
        }
        *(uint*)self = 0;
        *(uint*)((byte*)self + 4) = 0;
        *(uint*)((byte*)self + 8) = 0;
    }

    /// <summary>stringc operator&lt;: the first differing character decides, otherwise the shorter string is smaller.</summary>
    private static bool IrrStringLess(void* left, void* right)
    {
        byte* a = (byte*)(nint)(*(uint*)left);
        byte* b = (byte*)(nint)(*(uint*)right);
        if (a != null && b != null)
        {
            for (int i = 0; a[i] != 0 && b[i] != 0; i++)
            {
                int diff = a[i] - b[i];
                if (diff != 0) return diff < 0;
            }
        }
        return *(uint*)((byte*)left + 8) < *(uint*)((byte*)right + 8);
    }

    private static bool IrrStringEquals(void* left, void* right)
    {
        uint used = *(uint*)((byte*)left + 8);
        if (used != *(uint*)((byte*)right + 8)) return false;
        byte* a = (byte*)(nint)(*(uint*)left);
        byte* b = (byte*)(nint)(*(uint*)right);
        for (uint i = 0; i + 1 < used; i++)
        {
            if (a[i] != b[i]) return false;
        }
        return true;
    }
}
