// Stand-in for FMOD's event API call that Module1 makes (FMOD::Event::set3DAttributes), written from
// Module1's callers: an import of the library's C entry point, so the call reaches FMOD where the
// library is present.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>Sets the 3D position, velocity and orientation of an event.</summary>
    [DllImport("fmod_event.dll", EntryPoint = "FMOD_Event_Set3DAttributes")]
    internal static extern FMOD_RESULT FmodEventSet3DAttributes(FMOD.Event* eEvent, FMOD_VECTOR* position, FMOD_VECTOR* velocity, FMOD_VECTOR* orientation);
}
