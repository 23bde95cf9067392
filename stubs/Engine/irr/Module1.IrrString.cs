// Stand-in for Irrlicht's core::string (narrow stringc = irr.core.et, wide stringw = irr.core.hb and irr.core.ju), written
// from Module1's callers.
// Layout (32-bit): character buffer pointer at 0, used count at 8 (terminator included), allocator at 12. The allocated
// count at 4 stays 0, since the engine's code also reads the pointer at 0 as a full 64-bit pointer here; a buffer is
// reused while the new text fits in the old used count.
using System;

internal unsafe partial class Module1
{
    /// <summary>stringc = stringc: copies the characters of other into this string's own buffer.</summary>
    internal static irr.core.et* Assign(irr.core.et* self, irr.core.et* other)
    {
        if (self != other)
        {
            IrrStringCopyFrom(self, other, 1);
        }
        return self;
    }

    /// <summary>stringw = stringw.</summary>
    internal static irr.core.hb* Assign(irr.core.hb* self, irr.core.hb* other)
    {
        if (self != other)
        {
            IrrStringCopyFrom(self, other, 2);
        }
        return self;
    }

    /// <summary>stringc = C string; a null source makes the string empty.</summary>
    internal static irr.core.et* Assign(irr.core.et* self, sbyte* text)
    {
        IrrStringSet(self, text, IrrStringLength(text, 1), 1);
        return self;
    }

    /// <summary>stringw = wide C string; the source may lie inside this string's own buffer (DeletePathFromFilename passes a tail of it).</summary>
    internal static irr.core.hb* Assign(irr.core.hb* self, char* text)
    {
        IrrStringSet(self, text, IrrStringLength(text, 2), 2);
        return self;
    }

    /// <summary>stringw = narrow C string: each byte becomes one wide character.</summary>
    internal static irr.core.hb* Assign(irr.core.hb* self, sbyte* text)
    {
        uint length = IrrStringLength(text, 1);
        char* wide = (char*)@new((length + 1) * 2);
        for (uint i = 0; i < length; i++)
        {
            wide[i] = (char)(byte)text[i];
        }
        IrrStringSet(self, wide, length, 2);
        delete(wide);
        return self;
    }

    /// <summary>stringc = wide C string (passed as its 32-bit buffer address): each character is narrowed to one byte.</summary>
    internal static irr.core.et* AssignWideText(irr.core.et* self, int wideText)
    {
        char* text = (char*)(nint)(uint)wideText;
        uint length = IrrStringLength(text, 2);
        sbyte* narrow = (sbyte*)@new(length + 1);
        for (uint i = 0; i < length; i++)
        {
            narrow[i] = (sbyte)text[i];
        }
        IrrStringSet(self, narrow, length, 1);
        delete(narrow);
        return self;
    }

    /// <summary>stringw = stringw for the 16-bit strings (TTFontSetInvisibleCharacters sets a font's text through it).</summary>
    internal static void Assign(irr.core.ju* self, irr.core.ju* other)
    {
        if (self != other)
        {
            IrrStringCopyFrom(self, other, 2);
        }
    }

    /// <summary>The number of characters before the terminator; a null text has none.</summary>
    private static uint IrrStringLength(void* text, int charSize)
    {
        uint length = 0;
        if (text != null)
        {
            if (charSize == 1)
            {
                while (((byte*)text)[length] != 0) length++;
            }
            else
            {
                while (((char*)text)[length] != 0) length++;
            }
        }
        return length;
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

    /// <summary>
    /// String order (operator&lt; and operator==): the first differing character decides, otherwise
    /// the used counts do (the shorter string is smaller). A null buffer reads as an empty string.
    /// </summary>
    private static int IrrStringCompare(void* left, void* right, int charSize)
    {
        byte* a = (byte*)(nint)(*(uint*)left);
        byte* b = (byte*)(nint)(*(uint*)right);
        if (a != null && b != null)
        {
            for (int i = 0; ; i++)
            {
                int x = charSize == 1 ? a[i] : ((char*)a)[i];
                int y = charSize == 1 ? b[i] : ((char*)b)[i];
                if (x != y) return x < y ? -1 : 1;
                if (x == 0) break;
            }
        }
        uint usedLeft = a == null ? 0 : *(uint*)((byte*)left + 8);
        uint usedRight = b == null ? 0 : *(uint*)((byte*)right + 8);
        return usedLeft == usedRight ? 0 : (usedLeft < usedRight ? -1 : 1);
    }

    /// <summary>stringw == stringw (the face map's find, FaceMapFind).</summary>
    internal static bool WideStringEquals(irr.core.hb* left, irr.core.hb* right) => IrrStringCompare(left, right, 2) == 0;

    /// <summary>stringw &lt; stringw (the face map's find, FaceMapFind).</summary>
    internal static bool WideStringLessThan(irr.core.hb* left, irr.core.hb* right) => IrrStringCompare(left, right, 2) < 0;
}
