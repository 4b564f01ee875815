using System;
using System.Runtime.InteropServices;

namespace Welsario.MultiVox.BaseControllers.XMARO
{
	/// <summary>
	/// Pins a managed array for as long as the handler lives, so its address can be handed to
	/// unmanaged readers such as Marshal.PtrToStructure.
	/// </summary>
	public sealed class GCArrayHandler : IDisposable
	{
		private GCHandle handle;

		public GCArrayHandler(Array array)
		{
			handle = GCHandle.Alloc(array, GCHandleType.Pinned);
		}

		public IntPtr UnsafePointer
		{
			get { return handle.AddrOfPinnedObject(); }
		}

		public void Dispose()
		{
			if (handle.IsAllocated)
				handle.Free();
		}
	}
}
