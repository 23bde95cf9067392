// Stand-in for the C++ library's range insert (insert(where, first, last) with forward iterators) that
// InsertRange forwards to, written from Module1's callers. The callers show neither the container's element
// type nor its size, so nothing is inserted.
internal unsafe partial class Module1
{
    internal static void InsertRange(std.akf* self, std.ake _Where, std.ake _First, std.ake _Last, std.forward_iterator_tag tag)
    {
    }
}
