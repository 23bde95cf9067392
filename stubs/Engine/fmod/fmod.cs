// Stand-in for FMOD's C types: only the members that Module1 uses.
using System.Runtime.InteropServices;

internal struct FMOD_EVENTSYSTEM { }

// Its constructor clears 52 bytes.
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal struct FMOD_EVENT_INFO { }

internal struct FMOD_EVENT_LOADINFO { }

// Three consecutive floats.
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct FMOD_VECTOR { }

internal enum FMOD_RESULT
{
    FMOD_OK = 0,
}
