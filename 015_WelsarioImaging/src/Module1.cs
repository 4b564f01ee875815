using System;
using System.Runtime.InteropServices;

/// <summary>
/// Former C++/CLI module functions this assembly calls: native new and delete.
/// </summary>
internal static unsafe class Module1
{
	internal static void* @new(uint size)
	{
		return Marshal.AllocHGlobal(new IntPtr((long)size)).ToPointer();
	}

	internal static void delete(void* pointer)
	{
		if (pointer != null)
			Marshal.FreeHGlobal(new IntPtr(pointer));
	}
}
