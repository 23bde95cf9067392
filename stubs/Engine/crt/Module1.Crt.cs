// Stand-in for the C runtime's managed exit-list registration (_atexit_m), written from Module1's callers.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
    private static List<Action> exitList;

    /// <summary>Registers a function to run once at process exit; the functions run last-registered first. Returns 0.</summary>
    internal static int _atexit_m(delegate*<void> function)
    {
        IntPtr target = (IntPtr)function;
        return _atexit_m(() => ((delegate*<void>)target)());
    }

    internal static int _atexit_m(Action function)
    {
        if (exitList == null)
        {
            exitList = new List<Action>();
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                for (int i = exitList.Count - 1; i >= 0; i--)
                {
                    exitList[i]();
                }
                exitList.Clear();
            };
        }
        exitList.Add(function);
        return 0;
    }
}
