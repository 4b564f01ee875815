/*
 * Maps stored pixel values to output values and back, either by a slope and intercept or by a
 * lookup table shifted by an offset. The table inverse searches for the nearest entry. A proxy
 * image buffer keeps only width, height, format and a buffer store. It asks a shared cache for the
 * real buffer on each access, and can hold a lock object that brackets that buffer with the
 * cache's lock and unlock calls. An event-args class carries a series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Welsario.Imaging
{
	public class ModalityLut
	{
		private ModalityLutType m_LutType;

		private float m_Intercept;

		private float m_Slope = 1f;

		private byte[] m_Table_B;

		private ushort[] m_Table_US;

		private int m_Offset;

		/// <summary>
		/// Yields the byte entries and then the ushort entries; each constructor sets at most one
		/// of the two arrays.
		/// </summary>
		public IEnumerable<int> Table
		{
			get
			{
				if (m_Table_B != null)
				{
					foreach (byte item in m_Table_B)
					{
						yield return item;
					}
				}
				if (m_Table_US != null)
				{
					foreach (ushort item2 in m_Table_US)
					{
						yield return item2;
					}
				}
			}
		}

		public byte[] Table_B => m_Table_B;

		public ushort[] Table_US => m_Table_US;

		public int Offset => m_Offset;

		public ModalityLutType LutType => m_LutType;

		public float Intercept => m_Intercept;

		public float Slope => m_Slope;

		public int this[int v]
		{
			get
			{
				// Linear example: slope 2, intercept -1024, v=100 gives 200-1024 = -824; the cast
				// truncates toward zero.
				switch (m_LutType)
				{
				case ModalityLutType.Linear:
					return (int)(((float)v * m_Slope) + m_Intercept);
				// The ushort table is checked before the byte table. Out-of-range indices clamp to
				// the ends: with offset 5 and length 10, v=-7 reads entry 0, v=6 reads entry 9,
				// and v=2 reads entry 7.
				case ModalityLutType.Table:
					if (m_Table_US != null)
					{
						int tableLength = m_Table_US.Length;
						if (v + m_Offset < 0)
						{
							return m_Table_US[0];
						}
						if (v + m_Offset >= tableLength)
						{
							return m_Table_US[tableLength - 1];
						}
						return m_Table_US[v + m_Offset];
					}
					if (m_Table_B != null)
					{
						int tableLength = m_Table_B.Length;
						if (v + m_Offset < 0)
						{
							return m_Table_B[0];
						}
						if (v + m_Offset >= tableLength)
						{
							return m_Table_B[tableLength - 1];
						}
						return m_Table_B[v + m_Offset];
					}
					throw new Exception("Indexer for ModalityLutType.Table without table");
				default:
					throw new NotImplementedException();
				}
			}
		}

		public ModalityLut(float intercept, float slope)
		{
			m_LutType = ModalityLutType.Linear;
			m_Intercept = intercept;
			m_Slope = slope;
		}

		public ModalityLut(byte[] table, int offset)
		{
			if (table == null)
			{
				throw new ArgumentNullException();
			}
			m_LutType = ModalityLutType.Table;
			m_Table_B = table;
			m_Offset = offset;
		}

		public ModalityLut(ushort[] table, int offset)
		{
			if (table == null)
			{
				throw new ArgumentNullException();
			}
			m_LutType = ModalityLutType.Table;
			m_Table_US = table;
			m_Offset = offset;
		}

		/// <summary>
		/// Reverses the indexer for the current lookup type and returns the stored value that maps
		/// to v.
		/// </summary>
		public int InverseValue(float v)
		{
			switch (m_LutType)
			{
			case ModalityLutType.Linear:
				return LinearInverse(v);
			case ModalityLutType.Table:
				return TableInverse(v);
			default:
				throw new Exception("Modality LutType exception");
			}
		}

		/// <summary>
		/// Linear scan for the entry closest to v by absolute difference. Because the test is
		/// strict, the first index wins a tie. With table {0,10,20}, offset 1 and v=12, the
		/// differences are 12, 2 and 8, so index 1 is picked and 0 is returned. An empty table
		/// returns -offset.
		/// </summary>
		private int TableInverse(float v)
		{
			if (m_Table_US != null)
			{
				float minDifference = float.MaxValue;
				int nearestIndex = 0;
				int tableLength = m_Table_US.Length;
				for (int i = 0; i < tableLength; i++)
				{
					float difference = m_Table_US[i];
					difference -= v;
					difference = ((!(difference > 0f)) ? (0f - difference) : difference);
					if (minDifference > difference)
					{
						minDifference = difference;
						nearestIndex = i;
					}
				}
				return nearestIndex - m_Offset;
			}
			if (m_Table_B != null)
			{
				float minDifference = float.MaxValue;
				int nearestIndex = 0;
				int tableLength = m_Table_B.Length;
				for (int j = 0; j < tableLength; j++)
				{
					float difference = m_Table_B[j];
					difference -= v;
					difference = ((!(difference > 0f)) ? (0f - difference) : difference);
					if (minDifference > difference)
					{
						minDifference = difference;
						nearestIndex = j;
					}
				}
				return nearestIndex - m_Offset;
			}
			throw new Exception("LutType exception");
		}

		/// <summary>
		/// Solves v = x*slope + intercept for x and truncates: v=-824, intercept -1024, slope 2
		/// gives 200/2 = 100.
		/// </summary>
		private int LinearInverse(float v)
		{
			return (int)((v - m_Intercept) / m_Slope);
		}
	}
	public class DirectImageBufferProxy : IImageBuffer, IDisposable
	{
		/// <summary>
		/// Calls LockBuffer and fetches the buffer on construction, and calls UnLockBuffer once on
		/// Dispose or finalization. The disposed flag stops a second unlock.
		/// </summary>
		internal class ImageBufferHolder : IDisposable
		{
			private readonly ImageBuffer buffer;

			private readonly DirectImageBufferProxy proxy;

			private bool disposed;

			public ImageBuffer Buffer => buffer;

			public ImageBufferHolder(DirectImageBufferProxy proxy)
			{
				this.proxy = proxy;
				DirectImageBufferProxyCache.LockBuffer(proxy);
				buffer = DirectImageBufferProxyCache.GetBuffer(proxy);
			}

			~ImageBufferHolder()
			{
				Dispose();
			}

			public void Dispose()
			{
				if (!disposed)
				{
					DirectImageBufferProxyCache.UnLockBuffer(proxy);
					disposed = true;
				}
			}
		}

		private readonly int width;

		private readonly int height;

		private readonly PixelFormat format;

		private IImageBufferStore bufferStore;

		private ImageBufferHolder _lock;

		public static bool ThrowExceptionOnLoadFail
		{
			get;
			set;
		}

		public IImageBufferStore BufferStore => bufferStore;

		public PixelFormat Format => format;

		/// <summary>
		/// This and the other buffer-backed members read Target, so each access goes back to the
		/// cache.
		/// </summary>
		public nint Info
		{
			get
			{
				ImageBuffer target = Target;
				return target.Info;
			}
		}

		public int Pitch
		{
			get
			{
				ImageBuffer target = Target;
				return target.Pitch;
			}
		}

		public nint Pointer
		{
			get
			{
				ImageBuffer target = Target;
				return target.Pointer;
			}
		}

		public Size Size => new Size(Width, Height);

		public int Width => width;

		public int Height => height;

		public object Clone()
		{
			ImageBuffer target = Target;
			return target.Clone();
		}

		/// <summary>
		/// True when the cache no longer holds this proxy's buffer.
		/// </summary>
		public bool NeedRestore => !DirectImageBufferProxyCache.IsInCache(this);

		/// <summary>
		/// Returns true for a plain ImageBuffer, the cache membership for a proxy, and null for any
		/// other implementation.
		/// </summary>
		public static bool? IsAlive(IImageBuffer buffer)
		{
			if (buffer is DirectImageBufferProxy)
			{
				return DirectImageBufferProxyCache.IsInCache((DirectImageBufferProxy)buffer);
			}
			if (buffer is ImageBuffer)
			{
				return true;
			}
			return null;
		}

		public static void RemoveSeriesFromCache(ImageSeries series)
		{
			foreach (Image item in series)
			{
				if (item.Data is DirectImageBufferProxy)
				{
					DirectImageBufferProxyCache.RemoveFromCache((DirectImageBufferProxy)item.Data);
				}
			}
		}

		/// <summary>
		/// First removes the buffer from the cache and disposes it, then releases any lock, then
		/// disposes the store if it is disposable. The store is cleared afterwards, so a second
		/// Dispose skips it.
		/// </summary>
		public void Dispose()
		{
			ImageBuffer imageBuffer = DirectImageBufferProxyCache.RemoveFromCache(this);
			if (imageBuffer != null)
			{
				imageBuffer.Dispose();
			}
			if (IsLocked)
			{
				UnLock();
			}
			if (bufferStore != null)
			{
				if (bufferStore is IDisposable)
				{
					((IDisposable)bufferStore).Dispose();
				}
				bufferStore = null;
			}
		}

		private ImageBuffer Target => DirectImageBufferProxyCache.GetBuffer(this);

		public DirectImageBufferProxy(int width, int height, PixelFormat format, IImageBufferStore bufferStore)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			this.bufferStore = bufferStore;
		}

		/// <summary>
		/// Evicts and disposes every buffer that the cache reports from GetCachedNotHandled.
		/// </summary>
		public static void TryCleanCache()
		{
			foreach (DirectImageBufferProxy item in DirectImageBufferProxyCache.GetCachedNotHandled())
			{
				ImageBuffer imageBuffer = DirectImageBufferProxyCache.RemoveFromCache(item);
				if (imageBuffer != null)
				{
					imageBuffer.Dispose();
				}
			}
		}

		public int GetValue(int x, int y, ColorComponent component)
		{
			ImageBuffer target = Target;
			return target.GetValue(x, y, component);
		}

		/// <summary>
		/// Anything that is not a proxy is cast to ImageBuffer, so another IImageBuffer type throws
		/// InvalidCastException.
		/// </summary>
		public static DirectBufferScope GetBufferScope(IImageBuffer buffer)
		{
			if (buffer is DirectImageBufferProxy)
			{
				return new DirectBufferScope((DirectImageBufferProxy)buffer);
			}
			return new DirectBufferScope((ImageBuffer)buffer);
		}

		public bool IsLocked => _lock != null;

		/// <summary>
		/// Replaces _lock with a new holder, whose constructor locks and fetches this proxy's
		/// buffer.
		/// </summary>
		public void Lock()
		{
			_lock = new ImageBufferHolder(this);
		}

		/// <summary>
		/// Disposes the holder, which unlocks the buffer once, and clears _lock so that IsLocked
		/// becomes false.
		/// </summary>
		public void UnLock()
		{
			if (_lock != null)
			{
				_lock.Dispose();
				_lock = null;
			}
		}

		/// <summary>
		/// Does nothing for buffers that are not proxies; for a proxy, disposes the buffer if the
		/// cache still held it.
		/// </summary>
		public static void RemoveFromCache(IImageBuffer buffer)
		{
			if (buffer is DirectImageBufferProxy)
			{
				ImageBuffer imageBuffer = DirectImageBufferProxyCache.RemoveFromCache((DirectImageBufferProxy)buffer);
				if (imageBuffer != null)
				{
					imageBuffer.Dispose();
				}
			}
		}

		public IImageBufferPointerScope GetPointerScope()
		{
			return GetBufferScope(this);
		}
	}
	public class SeriesEventArgs : EventArgs
	{
		public readonly ImageSeries Series;

		public SeriesEventArgs(ImageSeries series)
		{
			Series = series;
		}
	}
}
