using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Welsario.Framework
{
	/// <summary>
	/// A block of unmanaged memory: Pointer and Length. A buffer taken from a pool gives the block
	/// back to it on Dispose; a buffer made over a given pointer does not own it.
	/// </summary>
	public class MemBuffer : IDisposable, ICloneable
	{
		private IntPtr pointer;
		private readonly int length;
		private readonly IMemoryPool pool;

		/// <summary>
		/// Wraps memory owned by someone else.
		/// </summary>
		public MemBuffer(IntPtr pointer, int length)
		{
			this.pointer = pointer;
			this.length = length;
		}

		public MemBuffer(int length, IMemoryPool pool)
		{
			this.pool = pool ?? new HeapMemoryPool();
			this.length = length;
			this.pointer = this.pool.Alloc(Math.Max(length, 1));
		}

		public MemBuffer(int length)
			: this(length, null)
		{
		}

		~MemBuffer()
		{
			Free();
		}

		public IntPtr Pointer
		{
			get { return pointer; }
		}

		public int Length
		{
			get { return length; }
		}

		/// <summary>
		/// Sets every byte to value.
		/// </summary>
		public unsafe void Initialize(byte value)
		{
			byte* p = (byte*)pointer.ToPointer();
			for (int i = 0; i < length; i++)
				p[i] = value;
		}

		/// <summary>
		/// Swaps the two bytes of every 16-bit value, turning big-endian words into little-endian
		/// ones (an odd last byte stays).
		/// </summary>
		public unsafe void ToLittleEndian16()
		{
			byte* p = (byte*)pointer.ToPointer();
			for (int i = 0; i + 1 < length; i += 2)
			{
				byte b = p[i];
				p[i] = p[i + 1];
				p[i + 1] = b;
			}
		}

		public byte[] ToArray()
		{
			byte[] result = new byte[length];
			if (length > 0)
				Marshal.Copy(pointer, result, 0, length);
			return result;
		}

		/// <summary>
		/// A copy in a new block from the heap.
		/// </summary>
		public object Clone()
		{
			MemBuffer copy = new MemBuffer(length);
			Copy(this, 0, copy, 0, length);
			return copy;
		}

		/// <summary>
		/// Reads length bytes of a stream into a new buffer; a start of -1 reads from the stream's
		/// current position, else from start.
		/// </summary>
		public static MemBuffer FromStream(Stream stream, int start, int length, IMemoryPool pool)
		{
			if (start >= 0)
				stream.Seek(start, SeekOrigin.Begin);
			MemBuffer buffer = new MemBuffer(length, pool);
			try
			{
				byte[] block = new byte[Math.Min(length, 1024 * 64)];
				int done = 0;
				while (done < length)
				{
					int n = stream.Read(block, 0, Math.Min(block.Length, length - done));
					if (n <= 0)
						throw new EndOfStreamException();
					Marshal.Copy(block, 0, buffer.pointer + done, n);
					done += n;
				}
			}
			catch
			{
				buffer.Dispose();
				throw;
			}
			return buffer;
		}

		public static MemBuffer FromStream(Stream stream, int start, int length)
		{
			return FromStream(stream, start, length, null);
		}

		public static unsafe void Copy(MemBuffer source, int sourceIndex, MemBuffer dest, int destIndex, int count)
		{
			CheckRange(source, sourceIndex, count);
			CheckRange(dest, destIndex, count);
			Buffer.MemoryCopy((byte*)source.pointer + sourceIndex, (byte*)dest.pointer + destIndex, dest.length - destIndex, count);
		}

		public static void Copy(MemBuffer source, int sourceIndex, byte[] dest, int destIndex, int count)
		{
			CheckRange(source, sourceIndex, count);
			Marshal.Copy(source.pointer + sourceIndex, dest, destIndex, count);
		}

		public static void Copy(byte[] source, int sourceIndex, MemBuffer dest, int destIndex, int count)
		{
			CheckRange(dest, destIndex, count);
			Marshal.Copy(source, sourceIndex, dest.pointer + destIndex, count);
		}

		private static void CheckRange(MemBuffer buffer, int index, int count)
		{
			if (index < 0 || count < 0 || index + count > buffer.length)
				throw new ArgumentOutOfRangeException("count");
		}

		public void Dispose()
		{
			Free();
			GC.SuppressFinalize(this);
		}

		private void Free()
		{
			if (pool != null && pointer != IntPtr.Zero)
				pool.Free(pointer);
			pointer = IntPtr.Zero;
		}
	}
}
