using System;
using System.Runtime.InteropServices;

namespace Welsario.Framework
{
	/// <summary>
	/// Hands out blocks of unmanaged memory and takes them back.
	/// </summary>
	public interface IMemoryPool
	{
		IntPtr Alloc(int size);
		void Free(IntPtr ptr);
	}

	/// <summary>
	/// A pool of a fixed size that tells how much of it is free.
	/// </summary>
	public interface IMemoryPoolWithInfo : IMemoryPool
	{
		long PoolSize { get; }
		long FreeSize { get; }
		long MaxFreeRegionSize { get; }
	}

	/// <summary>
	/// Blocks from the process heap (Marshal.AllocHGlobal).
	/// </summary>
	public class HeapMemoryPool : IMemoryPool
	{
		public IntPtr Alloc(int size)
		{
			return Marshal.AllocHGlobal(size);
		}

		public void Free(IntPtr ptr)
		{
			Marshal.FreeHGlobal(ptr);
		}
	}
}
