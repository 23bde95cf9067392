/*
 * Each test builds only the fields an engine routine reads: it allocates zeroed blocks in engine
 * memory, writes values at fixed byte offsets, calls the routine and checks what comes back. No
 * editor is started, and the tests share no state beyond the engine allocator.
 */
using Xunit;

/// <summary>
/// The engine's animations, fades, joystick, nodes and file stream, on plain values laid out in
/// engine memory as the engine keeps them.
/// </summary>
public unsafe class EngineTests
{
    /// <summary>
    /// Allocates through the engine's own allocator, so pointers are engine addresses, then clears
    /// every byte, because each test counts on every field it leaves unset being 0.
    /// </summary>
    private static byte* Zeroed(int size)
    {
        byte* memory = (byte*)Module1.@new((uint)size);
        for (int i = 0; i < size; i++)
            memory[i] = 0;
        return memory;
    }

    [Fact]
    public void SplinesTweensAndFadesReportTheirEnd()
    {
        var spline = new SplineAnimator();
        // A fresh animator has frame 0 and is expected to be unfinished; frame 1 is expected to
        // count as finished.
        Assert.False(Module1.hasFinished(&spline));
        spline.frame = 1f;
        Assert.True(Module1.hasFinished(&spline));

        // A tween from 0 to 5 over no time, interpolated linearly, ends on its first update.
        byte* tween = Zeroed(44);
        *(float*)(tween + 28) = 5f;
        *(int*)(tween + 40) = 1;
        // Zeroed leaves the duration at 0, so a step of 0.1 already passes the end.
        Module1.TweenUpdate((Tween*)tween, 0.1f);
        Assert.True(Module1.TweenHasFinished((Tween*)tween));

        byte* screen = Zeroed(400);
        // A fade with duration 0 is expected to report full progress, 1, at once.
        Module1.ScreenStartFadeIn((CGUIScreen*)screen, 0f);
        Assert.Equal(1f, Module1.ScreenGetFadeInProgress((CGUIScreen*)screen));
        Module1.ScreenStartFadeOut((CGUIScreen*)screen, 0f);
        Assert.Equal(1f, Module1.ScreenGetFadeOutProgress((CGUIScreen*)screen));
    }

    [Fact]
    public void ACentredAxisPressesOnlyTheHalfItMovesTo()
    {
        // One device at +16, with the count of 1 at +52; its axis at +4 holds -20000 and byte 40
        // is set. The test expects input 33 to be pressed and 32 not.
        byte* joysticks = Zeroed(56);
        byte* device = Zeroed(60);
        *(int*)(joysticks + 52) = 1;
        *(int*)(joysticks + 16) = (int)device;
        *(short*)(device + 4) = -20000;
        device[40] = 1;
        byte* map = Zeroed(44);

        *(int*)(map + 8) = 32;
        Assert.False(Module1.JoystickManagerIsInputPressed((JoystickManager*)joysticks, (ButtonMap*)map));
        *(int*)(map + 8) = 33;
        Assert.True(Module1.JoystickManagerIsInputPressed((JoystickManager*)joysticks, (ButtonMap*)map));
    }

    [Fact]
    public void WaypointsAndIgnoreTransformNodesReadTheirOwnFields()
    {
        var waypoint = new WaypointObject { mIsEnd = true };
        Assert.True(Module1.isEnd(&waypoint));

        // With the flag at 276 set, the position is the translation of the matrix at 88.
        byte* node = Zeroed(280);
        *(float*)(node + 72) = 4f;
        *(float*)(node + 136) = 1f;
        node[276] = 1;
        var position = new irr.core.vector3df();
        // The 4 written at +72 is a decoy: X must be 1, read from +136, twelve floats into the
        // matrix, and not 4.
        Module1.IgnoreTransformNodeGetAbsolutePosition((IgnoreTransformNode*)node, &position);
        Assert.Equal(1f, position.X);
    }

    [Fact]
    public void AFileStreamGoesBackToItsBufferedInputAfterAPutback()
    {
        byte* buffer = Zeroed(96);
        sbyte* text = (sbyte*)Zeroed(8);
        // A buffer with no file and an 8-byte get area; SetBack then ResetBack must bring back
        // both get pointers, text and text+8.
        Module1.FileBuf_Init((std.wn*)buffer, null, std.wn._Initfl._Openfl);
        Module1.StreambufSetGetArea((std.uf*)buffer, text, text, text + 8);

        Module1.FileBuf_SetBack((std.wn*)buffer);
        Module1.FileBuf_ResetBack((std.wn*)buffer);
        Assert.Equal((nint)text, (nint)Module1.StreambufGetCurrent((std.uf*)buffer));
        Assert.Equal((nint)(text + 8), (nint)Module1.StreambufGetEnd((std.uf*)buffer));
    }
}
