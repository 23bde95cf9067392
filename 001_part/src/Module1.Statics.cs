// The engine's own statics and constants that Module1 reads, and the overloads its callers need,
// written from their callers.
using System;

internal unsafe partial class Module1
{
    /// <summary>Set by RaiseGlobalFlag.</summary>
    internal static bool bix;

    /// <summary>Degrees to radians, in double, as Vector3RotateXZBy scales its angle.</summary>
    internal const double cbt = Math.PI / 180.0;

    /// <summary>Degrees to radians, in float, for the light's cone angles.</summary>
    internal const float dkr = (float)(Math.PI / 180.0);

    /// <summary>The conversion state a new file buffer starts with.</summary>
    internal static int dnq;

    /// <summary>ComputeScaledValue sets due to duh times 4500.</summary>
    internal static float due;
    internal static float duh;

    /// <summary>The value qpm stores.</summary>
    internal static float dwu;

    /// <summary>The editor allows the level manager's debug steps.</summary>
    internal const bool CONFIG_ALLOW_DEBUG_OPTIONS = true;

    /// <summary>Registered by oyg to run at exit; no static of its own needs tearing down here.</summary>
    internal static void oyh()
    {
    }

    /// <summary>Registered by qao to run at exit; no static of its own needs tearing down here.</summary>
    internal static void qap()
    {
    }

    internal static bool ShaderManagerGetUseArrays(uint shaderManager)
    {
        return ShaderManagerGetUseArrays((ShaderManager*)shaderManager);
    }

    /// <summary>
    /// Binary search for the event pointer between indices left and right, both included, of the
    /// sorted array; its index, or -1.
    /// </summary>
    internal static int EventArrayBinarySearch(irr.core.EventArray* a, FMOD.Event** element, int left, int right)
    {
        var data = (FMOD.Event**)a->mFixedSizeAllocator;
        while (left <= right)
        {
            int middle = (left + right) >> 1;
            if (data[middle] == *element)
            {
                return middle;
            }
            if (data[middle] < *element)
            {
                left = middle + 1;
            }
            else
            {
                right = middle - 1;
            }
        }
        return -1;
    }

    /// <summary>True when a and b differ by at most the tolerance.</summary>
    internal static bool equals(float a, float b, float tolerance)
    {
        return a + tolerance >= b && a - tolerance <= b;
    }

    /// <summary>Inserts a node pointer, as a 32-bit slot, into a node array.</summary>
    internal static void insert(irr.core.ex* array, irr.scene.ISceneNode** element, uint index)
    {
        uint value = (uint)*element;
        insert(array, &value, index);
    }
}
