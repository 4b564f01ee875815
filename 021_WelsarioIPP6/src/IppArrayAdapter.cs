/*
 * Exposes a managed array or an unmanaged buffer to native IPP calls as a raw pointer plus an
 * element count. For arrays, Init pins the array with a GCHandle so the address returned by Ptr
 * stays fixed until disposal frees the handle. When an unmanaged buffer is stored, Ptr returns it
 * instead. Length is the requested count, which may be shorter than the array.
 */
using System;
using System.Runtime.InteropServices;
namespace Welsario.IPP6
{
    public partial class IppArrayAdapter<T> : IDisposable
    {
        private ValueType _unmangedBuffer;
        private int _length;
        private T[] _array;
        private GCHandle _pinHandle;

        public IntPtr Ptr
        {
            get
            {
                IntPtr t;
                // A non-null buffer selects it; otherwise the pinned array's address is returned.
                if (_unmangedBuffer != null)
                {
                    t = (IntPtr)_unmangedBuffer;
                    return t;
                }
                t = _pinHandle.AddrOfPinnedObject();
                return t;
            }
        }

        public Int32 Length
        {
            get
            {
                var t = _length;
                return t;
            }
        }

        private void Init(T[] arr, Int32 count)
        {
            // A count larger than the array is rejected, so native code cannot run past the end;
            // with a 10-element array, count 12 throws and count 8 exposes the first 8 elements.
            if (arr.Length < count)
            {
                throw new ArgumentException(String.Format("Specified count of elements '{0}' greater than supplied array length '{1}'.",count,arr.Length));
            }
            // Clearing the buffer makes Ptr fall through to the pinned handle.
            this._unmangedBuffer = null;
            this._array = arr;
            this._length = count;
            var t = GCHandle.Alloc(arr, GCHandleType.Pinned);
            this._pinHandle = t;
        }

        private void Crear([MarshalAs(UnmanagedType.U1)] Boolean dispossing)
        {
            // The IsAllocated check lets disposal run more than once without freeing the handle
            // twice.
            if (this._pinHandle.IsAllocated) this._pinHandle.Free();
            if (dispossing) GC.SuppressFinalize(this);
        }

        public IppArrayAdapter(T[] arr)
        {
            this.Init(arr, arr.Length);
        }

        public IppArrayAdapter(T[] arr, Int32 count)
        {
            this.Init(arr, count);
        }

        public IppArrayAdapter(IntPtr unmangedBuffer, Int32 nBytes)
        {
            this.Init(unmangedBuffer, nBytes);
        }

        private void dn()
        {
            Crear(true);
        }

        void dp()
        {
            Crear(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean t)
        {
            if (t)
                dn();
            else
                dp();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
