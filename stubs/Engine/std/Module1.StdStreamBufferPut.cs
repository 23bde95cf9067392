// Stand-in for the C++ runtime's basic_streambuf / basic_stringbuf / basic_string helpers, written from
// Module1's callers. The layouts, and the cell and string-data helpers, are those of Module1.StdStream.cs;
// the streambuf keeps its locale pointer at +56, a stringbuf adds the high-water mark at +60 and the mode
// word at +64.
using System;
using cpgf;
using irr.core;
using irr.scene;
using physx;
using std;

internal unsafe partial class Module1
{
	/// <summary>pptr: the current put position.</summary>
	internal static sbyte* StreambufPutCurrent(uf* self)
	{
		return (sbyte*)(uint)*(int*)StreamCell(self, 36);
	}

	/// <summary>epptr: the put position plus the put count left.</summary>
	internal static sbyte* StreambufPutEnd(uf* self)
	{
		return (sbyte*)(uint)*(int*)StreamCell(self, 36) + *(int*)StreamCell(self, 52);
	}

	/// <summary>setp(first, last): the put area starts empty at first.</summary>
	internal static void StreambufSetPutArea(uf* self, int first, int last)
	{
		*(int*)StreamCell(self, 20) = first;
		*(int*)StreamCell(self, 36) = first;
		*(int*)StreamCell(self, 52) = last - first;
	}

	/// <summary>gbump: moves the get position by offset and shrinks the get count by as much.</summary>
	internal static void StreambufAdvanceGet(uf* self, int offset)
	{
		*(int*)StreamCell(self, 48) -= offset;
		*(int*)StreamCell(self, 32) += offset;
	}

	/// <summary>
	/// compare(offset, count, ptr, ptrCount): compares at most count characters from offset with
	/// ptrCount characters at ptr through CharTraitsCompare; a tie is broken by the shorter length.
	/// </summary>
	internal static int StdStringCompare(ul* self, uint offset, uint count, sbyte* ptr, uint ptrCount)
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
		sbyte* data = StdStringData(self);
		int result = CharTraitsCompare(data + offset, ptr, count < ptrCount ? count : ptrCount);
		if (result != 0)
		{
			return result;
		}
		return count < ptrCount ? -1 : (count == ptrCount ? 0 : 1);
	}

	/// <summary>The string buffer's destructor body: it frees an owned buffer through StringBufTidy.</summary>
	internal static void StringbufDestruct(akm* self)
	{
		StringBufTidy((stringbuf*)self);
	}

	/// <summary>The stream buffer's destructor: it frees the locale object it holds at +56.</summary>
	internal static void StreambufDestruct(ue* self)
	{
		void* locale = (void*)(uint)*(int*)((byte*)self + 56);
		if (locale != null)
		{
			delete(locale);
		}
		*(int*)((byte*)self + 56) = 0;
	}
}
