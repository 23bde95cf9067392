// Stand-in for the C++/CLI runtime's startup bookkeeping (namespace h): only the members that Module1 uses.
namespace h;

internal struct Progress
{
    internal enum State
    {
    }
}
