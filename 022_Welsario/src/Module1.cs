using System.Runtime.InteropServices;
using Welsario.Math.PwDLL;

/// <summary>
/// The module functions of the former C++/CLI assembly that this part calls.
/// </summary>
internal static unsafe class Module1
{
    /// <summary>
    /// Scalar deleting destructor of a BetaTube: releases its native memory (flags bit 0: free
    /// the object itself). Returns the pointer, as the C++ helper does.
    /// </summary>
    internal static void* sm(BetaTube* tube, uint flags)
    {
        if (tube != null && (flags & 1u) != 0)
        {
            Marshal.FreeHGlobal((System.IntPtr)tube);
        }
        return tube;
    }
}
