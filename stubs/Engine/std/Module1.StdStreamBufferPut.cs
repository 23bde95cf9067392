// Stand-in for the C++ runtime's basic_streambuf / basic_stringbuf / basic_string helpers, written from
// Module1's callers. Layout (32-bit): the streambuf keeps pointers to its pointer slots at +16 (get
// first), +20 (put first), +32 (get next), +36 (put next), +48 (get count), +52 (put count), the locale
// pointer at +56; a stringbuf adds the high-water mark at +60 and the mode word at +64. A string keeps
// its characters inline at +0 while the capacity at +20 is below 16, else a pointer there; length +16.
using System;
using cpgf;
using irr.core;
using irr.scene;
using physx;
using std;

internal unsafe partial class Module1
{
	private static int* StreamSlot(void* self, int offset)
	{
		return (int*)(uint)*(int*)((byte*)self + offset);
	}

	/// <summary>pptr: the current put position.</summary>
	internal static sbyte* xvr(uf* self)
	{
		return (sbyte*)(uint)*StreamSlot(self, 36);
	}

	/// <summary>epptr: the put position plus the put count left.</summary>
	internal static sbyte* xus(uf* self)
	{
		return (sbyte*)(uint)*StreamSlot(self, 36) + *StreamSlot(self, 52);
	}

	/// <summary>setp(first, last): the put area starts empty at first.</summary>
	internal static void xxp(uf* self, int first, int last)
	{
		*StreamSlot(self, 20) = first;
		*StreamSlot(self, 36) = first;
		*StreamSlot(self, 52) = last - first;
	}

	/// <summary>gbump: moves the get position by offset and shrinks the get count by as much.</summary>
	internal static void xxs(uf* self, int offset)
	{
		*StreamSlot(self, 48) -= offset;
		*StreamSlot(self, 32) += offset;
	}

	/// <summary>
	/// compare(offset, count, ptr, ptrCount): compares at most count characters from offset with
	/// ptrCount characters at ptr through uqs; a tie is broken by the shorter length.
	/// </summary>
	internal static int uqr(ul* self, uint offset, uint count, sbyte* ptr, uint ptrCount)
	{
		uint size = *(uint*)((byte*)self + 16);
		if (size < offset)
		{
			throw new ArgumentOutOfRangeException("offset", "invalid string position");
		}
		if (size - offset < count)
		{
			count = size - offset;
		}
		sbyte* data = *(uint*)((byte*)self + 20) < 16u ? (sbyte*)self : (sbyte*)(uint)*(int*)self;
		int result = uqs(data + offset, ptr, count < ptrCount ? count : ptrCount);
		if (result != 0)
		{
			return result;
		}
		return count < ptrCount ? -1 : (count == ptrCount ? 0 : 1);
	}

	/// <summary>The string buffer's destructor body: it frees an owned buffer through uqn.</summary>
	internal static void upz(akm* self)
	{
		uqn((akp*)self);
	}

	/// <summary>The stream buffer's destructor: it frees the locale object it holds at +56.</summary>
	internal static void xvx(ue* self)
	{
		void* locale = (void*)(uint)*(int*)((byte*)self + 56);
		if (locale != null)
		{
			delete(locale);
		}
		*(int*)((byte*)self + 56) = 0;
	}
}
