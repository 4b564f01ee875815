/*
 * Pins a managed array with a GCHandle so that its address can be handed to native IPP calls, and
 * exposes that address together with the element count. Dispose and the finalizer both release the
 * pin through Crear, which checks IsAllocated so that a repeated call does nothing.
 */
using System;
using System.Runtime.InteropServices;
using IPP;

namespace Welsario.IPP4
{
	public class IppArrayAdapter<T> : IDisposable
	{
		public IppArrayAdapter(T[] arr)
		{
			_useMemBuffer = false;
			_array = arr;
			_len = arr.Length;
			// The pin stops the GC from moving the array while native code uses Ptr, and it lasts
			// until Crear.
			_pinHandle = GCHandle.Alloc(arr, GCHandleType.Pinned);
		}

		public IntPtr Ptr
		{
			get
			{
				// The shown constructor leaves _useMemBuffer false, so this returns the pinned
				// array's address.
				return _useMemBuffer ? _memBuffer.Pointer :
					_pinHandle.AddrOfPinnedObject();
			}
		}

		public int Length
		{
			get
			{
				return _len;
			}
		}



		private void Crear([MarshalAs(UnmanagedType.U1)]bool dispossing)
		{
			if (_pinHandle.IsAllocated)
			{
				_pinHandle.Free();
			}
			if (dispossing)
			{
				GC.SuppressFinalize(this);
			}
		}

		~IppArrayAdapter()
		{
			Crear(false);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			if (disposing)
			{
				Crear(true);
			}
			else
			{
				Crear(false);
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool _useMemBuffer;
		private Welsario.Framework.MemBuffer _memBuffer;
		private T[] _array;
		private int _len;
		private GCHandle _pinHandle;
	}

}
