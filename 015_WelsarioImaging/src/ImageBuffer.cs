/*
 * Wraps a block of pixel memory, either owned or borrowed, with its width, height, row pitch and
 * pixel format, and offers pixel access and simple in-place processing on it. Every constructor
 * runs the same sequence: validate the size, obtain a MemBuffer (from a stream, an existing
 * MemBuffer, a raw pointer or a fresh pool allocation), record the geometry, then build the native
 * info block with CreateInfo. All pixel routines address memory as base pointer plus row times
 * Pitch plus column times bytes per pixel, so Pitch can be wider than the pixel data of one row.
 * Sub-images share the parent's memory and keep the parent's pitch. DeleteBuffer and DeleteInfo
 * release resources on disposal, and m_DisposeMemBuffer decides whether the MemBuffer is disposed
 * or only dropped.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime.InteropServices;

using Welsario.Framework;

namespace Welsario.Imaging
{
	public partial class ImageBuffer : IDisposable, IImageBuffer
	{
		/// <summary>
		/// Geometry in pixels and the row stride in bytes; they are set once by the constructors
		/// and copied into the native info block.
		/// </summary>
		private int m_Width;
		private int m_Height;
		private int m_Pitch;

		/// <summary>
		/// The only geometry field with a setter; the setter accepts a new format only if it has
		/// the same bytes per pixel.
		/// </summary>
		private PixelFormat m_Format;

		/// <summary>
		/// Set only by GetSubImage, so a sub-image holds a reference to the buffer whose memory it
		/// points into and keeps that buffer reachable.
		/// </summary>
		private ImageBuffer m_Parent;

		private MemBuffer m_Buffer;
        /// <summary>
        /// True when this object owns m_Buffer and must dispose it; DeleteBuffer reads it, and
        /// DetachMemBuffer clears it when ownership passes to the caller.
        /// </summary>
        private bool m_DisposeMemBuffer = false;
		private bool m_Disposed = false;

		/// <summary>
		/// Native copy of the geometry and format, allocated by CreateInfo and freed by DeleteInfo;
		/// the Info property exposes it as an IntPtr.
		/// </summary>
		internal unsafe ImageBufferInfo* info;
		/// <summary>
		/// Shared pool for pixel allocations; when it is null, GetPool hands out a new
		/// HeapMemoryPool on every call.
		/// </summary>
		public static IMemoryPoolWithInfo ImageBufferPool;

		IMemoryPool GetPool()
		{
			if( ImageBufferPool != null )
				return ImageBufferPool;
			else return new HeapMemoryPool();
		}

		/// <summary>
		/// Allocates the native info block through Module1 and copies the current width, height,
		/// pitch and format sizes into it, so each constructor must call it only after all the m_
		/// fields are assigned.
		/// </summary>
		private unsafe void CreateInfo()
		{
            info = (ImageBufferInfo*)Module1.@new(24u);
			info->width = m_Width;
			info->height = m_Height;
			info->pitch = m_Pitch;

			info->components = m_Format.Components;
			info->bytesPerComponent = m_Format.BytesPerComponent;
			info->bytesPerPixel = m_Format.BytesPerPixel;
		}

        /// <summary>
        /// Frees the native block only when Info is not IntPtr.Zero, then nulls the pointer, so a
        /// second call does nothing.
        /// </summary>
        private unsafe void DeleteInfo()
        {
            if (this.Info != IntPtr.Zero)
            {
                Module1.delete((void*)this.info);
                this.info = null;
            }
        }

		public bool DisposeMemBuffer
		{
			get
			{
				return m_DisposeMemBuffer;
			}
			set
			{
				m_DisposeMemBuffer = value;
			}
		}

		public virtual bool Disposed
		{
			get
			{
				return m_Disposed;
			}
		}

		/// <summary>
		/// Returns IntPtr.Zero once DeleteInfo has run.
		/// </summary>
		public virtual IntPtr Info
		{
			get
			{
				unsafe
				{
					return new IntPtr(info);
				}
			}
		}

		public override string ToString()
		{
			return string.Format("ImageBuffer: W: {0}, H: {1}, P: {2}, F: {3}",
				m_Width,
				m_Height,
				m_Pitch,
				m_Format);
		}

		/// <summary>
		/// Initializes ImageBuffer object, copies pixels of source stream. Source 
		/// stream position is moved to end of just copied data.
		/// </summary>
        /// <param name="width">Width of image</param>
        /// <param name="height">Height of image</param>
        /// <param name="pitch">If pitch is zero it is calculated</param>
        /// <param name="format"></param>
        /// <param name="src">Stream stores pixels as pitch-aligned 2-dimentional image, starting at startIndex</param>
        /// <param name="startIndex"></param>
		public ImageBuffer( int width, 
							int height, 
							int pitch, 
							PixelFormat format,
							Stream src,
							int startIndex)
		{
			// Only negative sizes are rejected; a width or height of zero gives an empty buffer.
			if( width < 0 ) 
				throw new ArgumentOutOfRangeException( "width", "width < 0" );
			if( height < 0 ) 
				throw new ArgumentOutOfRangeException( "height", "height < 0" );

            // Bytes per source row: width times bytes per pixel when pitch is zero, otherwise the
            // given pitch. For example, width 640 with a 4-byte format and pitch 0 gives 2560
            // bytes per row, and 480 rows read 1,228,800 bytes.
            int sourcePitch;
            if (pitch == 0)
                sourcePitch = width * format.BytesPerPixel;
            else
                sourcePitch = pitch;

            // Copies the pixel bytes out of the stream into pool memory, so this object owns the
            // copy and disposes it.
            m_Buffer = MemBuffer.FromStream(src, startIndex, sourcePitch * height, GetPool());
            m_DisposeMemBuffer = true;

			m_Width = width;			
			m_Height = height;
            // When pitch is zero, the stored stride comes from CalcPitch instead of the
            // sourcePitch value used to size the buffer above.
            m_Pitch = pitch == 0 ? CalcPitch(width, height, format) : pitch;
			m_Format = format;

			CreateInfo();
		}

        /// <summary>
        /// Create image buffer using existing memory buffer
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="pitch"></param>
        /// <param name="format"></param>
        /// <param name="memBuffer"></param>
        public ImageBuffer(int width,
							int height,
							int pitch,
							PixelFormat format,
                            MemBuffer memBuffer)
        {
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "width < 0");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "height < 0");

            int sourcePitch;
            if (pitch == 0)
                sourcePitch = width * format.BytesPerPixel;
            else
                sourcePitch = pitch;

            // The given MemBuffer must hold exactly the number of bytes implied by the pitch and
            // height. With pitch 0, width 100, a 1-byte format and height 50, that is 5000 bytes,
            // and any other length throws.
            if (memBuffer.Length != sourcePitch * height)
                throw new InvalidDataException("memBuffer.Length != (pitch == 0 ? width * format.BytesPerPixel : pitch) * height");

            m_Buffer = memBuffer;
            // The MemBuffer belongs to the caller, so DeleteBuffer will drop it without disposing
            // it.
            m_DisposeMemBuffer = false;

            m_Width = width;
            m_Height = height;
            m_Pitch = pitch == 0 ? CalcPitch(width, height, format) : pitch;
            m_Format = format;

            CreateInfo();
        }

        /// <summary>
        /// Create image buffer on pre-allocated memory with existing pixel data
        /// NOTE: memory buffer will be disposed when ImageBuffer is disposed
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="pitch"></param>
        /// <param name="format"></param>
        /// <param name="pointer"></param>
        public ImageBuffer(int width,
							int height,
							int pitch,
							PixelFormat format,
                            IntPtr pointer)
        {
            if (width < 0)
                throw new ArgumentOutOfRangeException("width", "width < 0");
            if (height < 0)
                throw new ArgumentOutOfRangeException("height", "height < 0");

            int sourcePitch;
            if (pitch == 0)
                sourcePitch = width * format.BytesPerPixel;
            else
                sourcePitch = pitch;

            // Wraps the raw pointer in a MemBuffer of pitch times height bytes without copying,
            // and marks it owned so disposal goes through that MemBuffer.
            m_Buffer = new MemBuffer(pointer, sourcePitch * height);
            m_DisposeMemBuffer = true;

            m_Width = width;
            m_Height = height;
            m_Pitch = pitch == 0 ? CalcPitch(width, height, format) : pitch;
            m_Format = format;

            CreateInfo();
        }

		/// <summary>
		/// Initializes ImageBuffer object, allocates memory and fills it with 0
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="format"></param>
        public ImageBuffer(int width, int height, int pitch, PixelFormat format)
		{
			if( width < 0 ) 
				throw new ArgumentOutOfRangeException( "width", "width < 0" );
			if( height < 0 ) 
				throw new ArgumentOutOfRangeException( "height", "height < 0" );

            int sourcePitch;
            if (pitch == 0)
                sourcePitch = width * format.BytesPerPixel;
            else
                sourcePitch = pitch;

            // Allocates from the pool and sizes the buffer with the given pitch, or with width
            // times bytes per pixel when pitch is zero.
            m_Buffer = new MemBuffer(sourcePitch * height, GetPool());
            m_DisposeMemBuffer = true;

            m_Width = width;
            m_Height = height;
            m_Pitch = pitch == 0 ? CalcPitch(width, height, format) : pitch;
            m_Format = format;

            CreateInfo();

            // Runs after CreateInfo and zeroes the whole MemBuffer, including any bytes past the
            // pixel data of each row.
            m_Buffer.Initialize(0);
		}

        public ImageBuffer(int width, int height, PixelFormat format)
        {
            if( width < 0 ) 
                throw new ArgumentOutOfRangeException( "width", "width < 0" );
            if( height < 0 ) 
                throw new ArgumentOutOfRangeException( "height", "height < 0" );

            // Sizes the allocation as tightly packed rows, width times height times bytes per
            // pixel, while the stored pitch comes from CalcPitch.
            m_Buffer = new MemBuffer(width * height * format.BytesPerPixel, GetPool());
            m_DisposeMemBuffer = true;

            m_Width = width;
            m_Height = height;
            m_Pitch = CalcPitch(width, height, format);
            m_Format = format;

            CreateInfo();

            m_Buffer.Initialize(0);
        }

        public virtual MemBuffer MemBuffer
        {
            get
            {
                return m_Buffer;
            }
        }

        /// <summary>
        /// Hands the MemBuffer to the caller, who then owns it: the field is nulled and the
        /// ownership flag cleared, so later disposal neither frees nor touches it. After this,
        /// Pointer and Length throw NullReferenceException because m_Buffer is null.
        /// </summary>
        public MemBuffer DetachMemBuffer()
        {
            MemBuffer buffer = null;

            if (m_Buffer == null)
                throw new InvalidOperationException("ImageBuffer does not contain MemBuffer.");

            buffer = m_Buffer;
            m_Buffer = null;
            m_DisposeMemBuffer = false;

            return buffer;
        }

		/// <summary>
		/// Base address of the first row; sub-images return an address inside their parent's
		/// memory.
		/// </summary>
		public virtual IntPtr Pointer
		{
			get
			{
                return m_Buffer.Pointer;
			}
		}

		/// <summary>
		/// Size of image buffer in bytes
		/// </summary>
		public int Length
		{
			get
			{
                return m_Buffer.Length;
			}
		}

        /// <summary>
        /// Fills buffer with value
        /// </summary>
        /// <param name="v"></param>
        public unsafe void Initialize(byte v)
        {
            // Unlike the MemBuffer fill used by the constructors, this walks row by row using
            // Pitch and writes only Width times bytesPerPixel bytes per row, leaving any bytes
            // between rows unchanged.
            byte *bPointer = (byte*)Pointer.ToPointer();
            PixelFormat pixelFormat = this.Format;

            int bytesPerPixel = pixelFormat.BytesPerPixel;
            byte value = v;

            for (int row = 0; row < Height; row++)
            {
                // Each row starts at base plus row times Pitch, then advances one pixel at a time;
                // every byte of every pixel gets the same value.
                byte *rowPtr = bPointer + row * Pitch;

                for (int col = 0; col < Width; col++)
                {
                    for (int byteInPixel = 0; byteInPixel < bytesPerPixel; byteInPixel++)
                    {
                        rowPtr[byteInPixel] = value;
                    }
                    rowPtr += bytesPerPixel;
                }
            }
        }

		/// <summary>
		/// Copy pixels to dst buffer
		/// </summary>
		/// <param name="dst"></param>
		public void CopyTo(ImageBuffer dst)
		{
			Copy(this, dst);
		}

	    /// <summary>
	    /// Copies a one-byte Y image into a single channel of a BGRA image of the same size. Every
	    /// other destination channel is left unchanged, and any other pair of formats throws.
	    /// </summary>
	    public unsafe void CopyTo(ImageBuffer dst, ColorComponent sourceComp, ColorComponent destComp)
	    {
	        sbyte* hData = (sbyte*)MemBuffer.Pointer.ToPointer(); 
	        sbyte* pData = (sbyte*)dst.MemBuffer.Pointer.ToPointer();

	        if (Size != dst.Size)
	            throw new ArgumentException("src.Size != dst.Size");

	        int width = Width;
	        int height = Height;
	        int pitch = Pitch;
	        int dstPitch = dst.Pitch;

            if (Format == PixelFormat.Y && dst.Format == PixelFormat.BGRA)
            {
                // The component's integer value is used as the byte offset inside each 4-byte BGRA
                // pixel, and a value of -1 is mapped to offset 3.
                int destShift = (int)destComp;
                if (destShift == -1)
                    destShift = 3;

                // Each row is addressed with its own pitch on both sides, so the two buffers may
                // have different strides.
                for (int row = 0; row < height; row++)
                {
                    sbyte* pCurr = pData + row * dstPitch;
                    sbyte* hCurr = hData + row * pitch;
                    for (int col = 0; col < width; col++)
                    {
                        *(pCurr + destShift) = *hCurr;
                        hCurr += 1;
                        // The source advances one byte per pixel and the destination four.
                        pCurr += 4;
                    }
                }
            }
            else
            {
                throw new InvalidOperationException("Unknown pixel format CopyTo");
            }
	    }

		/// <summary>
		/// Multiplies every float sample of a YF image in place. Each row start is found through
		/// Pitch, then Width floats are indexed from it, so any padding between rows is untouched.
		/// </summary>
		public unsafe void Mul(float a)
		{
			if( Format != PixelFormat.YF )
                throw new ArgumentException("Only for YF format method works");
			sbyte* pData = (sbyte*)MemBuffer.Pointer.ToPointer();
			for( int row = 0; row < Height; row++ )
			{
				float* hCurr = (float*)(pData + Pitch * row);
				for( int col = 0; col < Width; col++ )
					*(hCurr + col) *= a;
			}
		}

		/// <summary>
		/// Adds a constant to every float sample of a YF image in place, walking rows the same way
		/// as Mul.
		/// </summary>
		public unsafe void Add(float a)
		{
			if( Format != PixelFormat.YF )
				throw new ArgumentException("Only for YF format method works");
			sbyte* pData = (sbyte*)MemBuffer.Pointer.ToPointer();
			for( int row = 0; row < Height; row++ )
			{
				float* hCurr = (float*)(pData + Pitch * row);
				for( int col = 0; col < Width; col++ )
					*(hCurr + col) += a;
			}
		}

		/// <summary>
		/// Bilinear sample of a YF image at a fractional position, or -1 when the point lies
		/// outside the region where a right and a lower neighbour exist.
		/// </summary>
		public unsafe float LineInterpolation(float x, float y)
		{
			float retValue;
			
			// The upper bounds are Width - 1 and Height - 1 because the four samples read are (x0,
			// y0), (x0 + 1, y0), (x0, y0 + 1) and (x0 + 1, y0 + 1). Out-of-range points return -1
			// before the format is checked.
			if( x < 0 || y < 0 || x >= (Width - 1) || y >= (Height - 1) )
			{
				retValue = -1;
			}
			else
			{
				if( Format != PixelFormat.YF )
					throw new ArgumentException("Only for YF format method works");

				// Truncation gives the top-left sample, since negative coordinates were rejected.
				// The 4 in the address is the size of a float; pPixel2 is the same column one row
				// down.
				int x0 = (int)x;
				int y0 = (int)y;
				byte *hData = (byte*)MemBuffer.Pointer.ToPointer();
				float *pPixel1 = (float *)(hData + x0 * 4 + y0 * Pitch);
				float *pPixel2 = (float *)((byte *)pPixel1 + Pitch);
				x = x - x0;
				y = y - y0;
				float x1, x2;
				// Example: x = 2.25 and y = 1.5 give x0 = 2, y0 = 1 and fractions 0.25 and 0.5.
				// Each row is blended as 0.75 of the left sample plus 0.25 of the right, and the
				// two row values are then averaged with weight 0.5 each.
				x1 = (float)(*pPixel1 * (1.0 - x) + *(pPixel1 + 1) * x);
				x2 = (float)(*pPixel2 * (1.0 - x) + *(pPixel2 + 1) * x);
				retValue = (float)(x1 * (1.0 - y) + x2 * y);
			}
			return retValue;
		}

        /// <summary>
        /// Allocates a new owned buffer of the same size and format through the three-argument
        /// constructor, so its pitch comes from CalcPitch rather than this buffer's pitch, and then
        /// fills it with Copy.
        /// </summary>
        public virtual object Clone()
        {
            ImageBuffer clone = null;
           
            PixelFormat format = this.Format;
            clone = new ImageBuffer(this.Width, this.Height, format);
            Copy(this, clone);
           
            return clone;
        }

        /// <summary>
        /// Deletes memory pointed by pBuffer and sets pBuffer = null
        /// </summary>
        public void DeleteBuffer()
        {
            // The MemBuffer is disposed only when this object owns it, but the reference is
            // dropped in either case, so later Pointer or Length calls throw
            // NullReferenceException.
            if( m_Buffer != null )
			{
				if( m_DisposeMemBuffer) 
				{
					IDisposable disp = m_Buffer;
					if (disp != null)
						disp.Dispose();
				}
				m_Buffer = null;
			}
        }

        #region IDisposable Members

		/// <summary>
		/// Both branches release the MemBuffer and the native info block and set Disposed; the
		/// disposing branch also suppresses finalization through PrivateDispose.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrivateDispose();
			}
			else
			{
				DeleteBuffer();
				DeleteInfo();
				m_Disposed = true;
			}
		}

		/// <summary>
		/// Release resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Runs DeleteBuffer before DeleteInfo and can be repeated, because both steps check for
		/// null before freeing anything.
		/// </summary>
		private void PrivateDispose()
		{
			DeleteBuffer();
			DeleteInfo();
			m_Disposed = true;
			GC.SuppressFinalize(this);
		}

        #endregion

		/// <summary>
		/// Crop area of the source image buffer to destination
		/// 
		/// Using UNSAFE CODE!!!!
		/// </summary>
		/// <param name="source">Source image buffer</param>
		/// <param name="rect">Rectangle shows area of interest</param>
		public unsafe static ImageBuffer GetSubImageBuffer(IImageBuffer source, Rectangle rect)
		{
			ImageBuffer destination = null;
			// The rectangle's top-left corner must lie inside the source image and its right and
			// bottom edges may reach, but not pass, the source size.
			if (rect.Left < 0 || rect.Left >= source.Width || rect.Top < 0 || rect.Top >= source.Height)
			{
				throw new ArgumentOutOfRangeException("rect", "Crop size error");
			}
			if (rect.Right > source.Width || rect.Bottom > source.Height)
			{
				throw new ArgumentOutOfRangeException("rect", "Crop size error");
			}
			// The new image starts at the rectangle's corner inside the source memory: Pitch times
			// Y plus X times bytes per pixel. With pitch 2560, a 4-byte format and the corner at
			// (10, 20), the offset is 51,240 bytes.
			byte* src = (byte*)source.Pointer.ToPointer();
			src += source.Pitch * rect.Y;
			src += rect.X * source.Format.BytesPerPixel;
			IntPtr pointer = new IntPtr(src);

			PixelFormat format = source.Format;
			// No pixels are copied: the result points into the source memory and keeps the source
			// pitch, so each of its rows steps over a full source row and writes to it change the
			// source.
			destination = new ImageBuffer(rect.Width, rect.Height, source.Pitch, format, pointer);
			return destination;
		}

		public virtual unsafe ImageBuffer GetSubImage(Rectangle rect)
		{
			ImageBuffer destination = null;
			if (rect.Left < 0 || rect.Left >= this.Width || rect.Top < 0 || rect.Top >= this.Height)
			{
				throw new ArgumentOutOfRangeException("rect", "Crop size error");
			}
			if (rect.Right > this.Width || rect.Bottom > this.Height)
			{
				throw new ArgumentOutOfRangeException("rect", "Crop size error");
			}
			byte* src = (byte*)Pointer.ToPointer();
			src += Pitch * rect.Y;
			src += rect.X * Format.BytesPerPixel;
			IntPtr pointer = new IntPtr(src);
			PixelFormat format = Format;
			destination = new ImageBuffer(rect.Width, rect.Height, this.Pitch, format, pointer);
			// GetSubImage builds the same shared-memory view as GetSubImageBuffer and also records
			// this buffer as the parent.
			destination.m_Parent = this;
			return destination;
		}

		public virtual int Width
		{
			get
			{
				return m_Width;
			}
		}

		public virtual int Height
		{
			get
			{
				return m_Height;
			}
		}

		/// <summary>
		/// Passes the current base address to PtrScope.
		/// </summary>
		public virtual IImageBufferPointerScope GetPointerScope()
		{
			return new PtrScope(Pointer);
		}

		public virtual Size Size
		{
			get
			{
				return new Size(m_Width, m_Height);
			}
		}

		public virtual int Pitch
		{
			get
			{
				return m_Pitch;
			}
		}

		public virtual PixelFormat Format
		{
			get
			{
				return m_Format;
			}
			set
			{
				// Only the interpretation of the bytes changes, so an equal pixel size keeps the
				// buffer length and pitch valid; the native info block is not rewritten here.
				if (m_Format.BytesPerPixel != value.BytesPerPixel)
					throw new InvalidOperationException(
						string.Format(
						"Can't change pixel format from '{0}' to '{1}' due to different pixel size.",
						m_Format.ToString(), value.ToString()));
				m_Format = value;
			}
		}

		/// <summary>
		/// Pixels are 8bitted ints or 16bitted ints
		/// Returns value for Y format anyway
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public virtual unsafe int GetValue(int x, int y, ColorComponent component)
		{
			// Coordinates are checked against Width and Height before any memory is read; the
			// component argument matters only for BGR and BGRA.
			if( x < 0 || x >= Width )
				throw new ArgumentOutOfRangeException("x", "x < 0 || x >= Width");
			if( y < 0 || y >= Height )
				throw new ArgumentOutOfRangeException("y", "y < 0 || y >= Height");
			int value;
			byte* hBuf = (byte*)MemBuffer.Pointer.ToPointer();
			if( m_Format == PixelFormat.Y )
			{
				// Y reads one byte at Pitch times y plus x.
				value = *(byte*)(hBuf + (Pitch * y + x));
			}
			else if( m_Format == PixelFormat.Y2 )
			{
				ushort* hPtr = (ushort*)(hBuf + Pitch * y);
				// The row pointer is a ushort pointer here, so adding x steps 2 bytes per pixel;
				// sY2 does the same with signed shorts and can return negative values.
				value = (*(ushort*)(hPtr + x));
			}
			else if( m_Format == PixelFormat.sY2 )
			{
				short* hPtr = (short*)(hBuf + Pitch * y);
				value = (*(short*)(hPtr + x));				
			}
			else if (m_Format == PixelFormat.BGR)
			{
				int B = *(byte*)(hBuf + (Pitch * y + x * 3));
				int G = *(byte*)(hBuf + (Pitch * y + x * 3 + 1));
				int R = *(byte*)(hBuf + (Pitch * y + x * 3 + 2));
				// Byte order is B, G, R, and in BGRA the fourth byte is never read. The Y
				// component is the integer mean of the three channels, so B 10, G 20 and R 31 give
				// 61 / 3 = 20.
				if (component == ColorComponent.B)
					value = B;
				else if (component == ColorComponent.G)
					value = G;
				else if (component == ColorComponent.R)
					value = R;
				else if (component == ColorComponent.Y)
					value = (B + G + R) / 3;
				else
					throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
			}
			else if (m_Format == PixelFormat.BGRA)
			{
				int B = *(byte*)(hBuf + (Pitch * y + x * 4));
				int G = *(byte*)(hBuf + (Pitch * y + x * 4 + 1));
				int R = *(byte*)(hBuf + (Pitch * y + x * 4 + 2));
				if (component == ColorComponent.B)
					value = B;
				else if (component == ColorComponent.G)
					value = G;
				else if (component == ColorComponent.R)
					value = R;
				else if (component == ColorComponent.Y)
					value = (B + G + R) / 3;
				else
					throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
			}
			else
			{
				throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
			}
			return value;		
		}

		/// <summary>
		/// Works like GetValue for an array of points, but returns floats, supports YF and has no
		/// sY2 branch; the first point out of range throws after earlier points have already been
		/// filled in.
		/// </summary>
		public unsafe float[] GetValues(Point[] points, ColorComponent component)
		{
			float[] values = null;
			values = new float[points.Length];
			for (int i = 0; i < points.Length; ++i)
			{
				int x = points[i].X;
				int y = points[i].Y;
				if (x < 0 || x >= Width)
					throw new ArgumentOutOfRangeException("x", "x < 0 || x >= Width");
				if (y < 0 || y >= Height)
					throw new ArgumentOutOfRangeException("y", "y < 0 || y >= Height");
				byte* hBuf = (byte*)MemBuffer.Pointer.ToPointer();
				if (m_Format == PixelFormat.Y)
				{
					values[i] = *(byte*)(hBuf + (Pitch * y + x));
				}
				else if (m_Format == PixelFormat.Y2)
				{
					ushort* hPtr = (ushort*)(hBuf + Pitch * y);
					values[i] = (*(ushort*)(hPtr + x));
				}
				else if (m_Format == PixelFormat.YF)
				{
					float* hPtr = (float*)(hBuf + Pitch * y);
					values[i] = (*(float*)(hPtr + x));
				}
				else if (m_Format == PixelFormat.BGR)
				{
					int B = *(byte*)(hBuf + (Pitch * y + x * 3));
					int G = *(byte*)(hBuf + (Pitch * y + x * 3 + 1));
					int R = *(byte*)(hBuf + (Pitch * y + x * 3 + 2));
					if (component == ColorComponent.B)
						values[i] = (float)B;
					else if (component == ColorComponent.G)
						values[i] = (float)G;
					else if (component == ColorComponent.R)
						values[i] = (float)R;
					else if (component == ColorComponent.Y)
						values[i] = (float)((B + G + R) / 3);
					else
						throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
				}
				else if (m_Format == PixelFormat.BGRA)
				{
					int B = *(byte*)(hBuf + (Pitch * y + x * 4));
					int G = *(byte*)(hBuf + (Pitch * y + x * 4 + 1));
					int R = *(byte*)(hBuf + (Pitch * y + x * 4 + 2));
					if (component == ColorComponent.B)
						values[i] = (float)B;
					else if (component == ColorComponent.G)
						values[i] = (float)G;
					else if (component == ColorComponent.R)
						values[i] = (float)R;
					else if (component == ColorComponent.Y)
						values[i] = (float)((B + G + R) / 3);
					else
						throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
				}
				else
				{
					throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
				}
			}
			return values;
		}

		public static unsafe void FilterToSmallerImageBuffer(ImageBuffer src, ImageBuffer dest, uint n)
		{
			// The destination must be exactly the integer quotient of the source size by n. A 641
			// by 480 source with n = 2 needs a 320 by 240 destination, and an n of zero makes the
			// uint division throw DivideByZeroException.
			if ((int)((uint)src.Width / n) != dest.Width || (int)((uint)src.Height / n) != dest.Height)
				throw new ArgumentException("Destination image buffer must be n times smaller");
			if (src.Format == PixelFormat.Y)
			{
				// Chooses the routine by the source format and passes raw pointers and both
				// pitches, so the two buffers may have different strides.
				FilterToSmallerImage_Y((byte*)src.Pointer.ToPointer(), src.Width, src.Height, src.Pitch, (byte*)dest.Pointer.ToPointer(), dest.Pitch, (int)n);
			}
			else if (src.Format == PixelFormat.Y2)
			{
				FilterToSmallerImage_Y2(
					(byte*)src.Pointer.ToPointer(), src.Width, src.Height, src.Pitch, 
					(byte*)dest.Pointer.ToPointer(), dest.Pitch, (int)n);
			}
			else if (src.Format == PixelFormat.sY2)
			{
				FilterToSmallerImage_sY2(
					(byte*)src.Pointer.ToPointer(), src.Width, src.Height, src.Pitch, 
					(byte*)dest.Pointer.ToPointer(), dest.Pitch, (int)n);
			}
			else if (src.Format == PixelFormat.BGRA)
			{
				FilterToSmallerImage_BGRA((byte*)src.Pointer.ToPointer(), src.Width, src.Height, src.Pitch, (byte*)dest.Pointer.ToPointer(), dest.Pitch, (int)n);
			}
			else if (src.Format == PixelFormat.BGR) 
			{
				FilterToSmallerImage_BGR((byte*)src.Pointer.ToPointer(), src.Width, src.Height, src.Pitch, (byte*)dest.Pointer.ToPointer(), dest.Pitch, (int)n);
			}
			else 
			{
				// Formats that no routine handles end here with an ArithmeticException instead of
				// the InvalidOperationException the other methods throw.
				throw new ArithmeticException("Unsupported pixel format: " + src.Format.ToString());
			}
		}

		/// <summary>
		/// Writes values into one column, starting at row 0, one row per array element, so the
		/// array length decides how many rows are written.
		/// </summary>
		public unsafe void SetColumnY(float[] values, int column)
		{
			byte* hBuf = (byte*)MemBuffer.Pointer.ToPointer();
			for (int i = 0; i < values.Length; ++i)
			{
				// For Y, the value is truncated to an int and only its low 8 bits are stored, so
				// 200 stays 200 and -1 becomes 255.
				if (m_Format == PixelFormat.Y)
				{
					*(byte*)(hBuf + (Pitch * i + column)) = (byte)(sbyte)(int)(double)values[i];
				}
                else if (m_Format == PixelFormat.BGR2) 
                {
                    // For BGR2, each pixel is three 16-bit shorts, so the column starts at short
                    // index 3 times column and the same value is written to all three channels.
                    short *str = (short*)(hBuf + Pitch * i);
                    *(str + 3 * column + 0) = (short)(int)(double)values[i];
                    *(str + 3 * column + 1) = (short)(int)(double)values[i];
                    *(str + 3 * column + 2) = (short)(int)(double)values[i];
                }
				else
				{
					throw new InvalidOperationException("Unknown pixel format: " + m_Format.ToString());
				}
			}
		}

        /// <summary>
        /// Sets / clears indicated bitPlane of all values in  image buffer. Can be applied only to:
        /// 
        /// unsigned 8-bit image 
        ///      or 
        /// unsigned 16-bit image
        /// 
        /// Only ROI is affected
        /// </summary>
        /// <param name="bitNo">0-7 (bytesPerComponent = 1)  or 0-15 (bytesPerComponent = 2)</param>
        /// <param name="setBit">sets bit when set or clears when not set</param>
        /// <param name="roiOrigin"> upper left corner of area affected</param>
        /// <param name="roiSize"> area affected</param>
        public unsafe void SetBitPlane(Int32 bitNo, [MarshalAsAttribute(UnmanagedType.U1)] Boolean setBit, Point roiOrigin, Size roiSize)
        {
            // Accepted formats are unsigned, single component, one or two bytes per component;
            // bitNo must fit that width, 0 to 7 or 0 to 15.
            if (this.Format.Components != 1)
            {
                throw new InvalidOperationException("Operation applied to single component image only.");
            }
            if (this.Format.Signed)
            {
                throw new InvalidOperationException("Operation applied to unsigned image only.");
            }
            if (this.Format.BytesPerComponent > 2)
            {
                throw new InvalidOperationException("this->Format.BytesPerComponent > 2");
            }
            if (bitNo < 0 || bitNo > this.Format.BytesPerComponent * 8 - 1)
            {
                throw new ArgumentException("bitNo");
            }

            if (roiOrigin.X < 0 || roiOrigin.Y < 0 || roiOrigin.X >= this.Width || roiOrigin.Y >= this.Height)
            {
                throw new ArgumentException("Wrong ROI origin.", "roiOrigin");
            }
            // The whole rectangle has to fit inside the image; a size of zero is allowed and
            // changes nothing.
            if (roiSize.Width < 0 || roiSize.Height < 0 || roiOrigin.X + roiSize.Width > this.Width || roiOrigin.Y + roiSize.Height > this.Height)
            {
                throw new ArgumentException("Wrong ROI size.", "roiSize");
            }

            Int32 pitch = this.Pitch;
            Int32 bytesPerCmp = this.Format.BytesPerComponent;

            Byte* theData = (Byte*)this.Pointer.ToPointer();
            // One mask serves both widths: bitNo 3 gives 0x0008, which is cast to a byte for 8-bit
            // data. Clearing uses the complement of the same mask.
            UInt16 bit = (UInt16)(1 << bitNo);

            for (Int32 row = roiOrigin.Y; row < roiOrigin.Y + roiSize.Height; ++row)
            {
                for (Int32 col = roiOrigin.X; col < roiOrigin.X + roiSize.Width; ++col)
                {
                    if (setBit)
                    {
                        // For 16-bit data the column offset is col times 2 bytes, and the row
                        // offset always comes from Pitch.
                        if (bytesPerCmp == 1)
                        {
                            *(Byte*)(theData + pitch * row + col) |= (Byte)bit;
                        }
                        else
                        {
                            *(UInt16*)(theData + pitch * row + col * 2) |= bit;
                        }
                    }
                    else
                    {
                        if (bytesPerCmp == 1)
                        {
                            *(Byte*)(theData + pitch * row + col) &= (Byte)~bit;
                        }
                        else
                        {
                            *(UInt16*)(theData + pitch * row + col * 2) &= (UInt16)(~bit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets indicated bitPlane from packed 1-bit data (DICOM overlay data: roiSize.Width * roiSize.Height
        /// bits row by row, the first pixel in the lowest bit of the first byte). Same formats as above.
        /// The plane takes the data bit, or its inverse when invert is set; parts of the ROI outside the
        /// image are skipped.
        /// </summary>
        public unsafe void SetBitPlane(Int32 bitNo, Byte[] data, [MarshalAsAttribute(UnmanagedType.U1)] Boolean invert, Point roiOrigin, Size roiSize)
        {
            // Same format and bitNo rules as the overload above, but the ROI is not checked up
            // front; rows and columns outside the image are skipped pixel by pixel.
            if (this.Format.Components != 1 || this.Format.Signed || this.Format.BytesPerComponent > 2)
            {
                throw new InvalidOperationException("Operation applied to unsigned single component 8 or 16-bit image only.");
            }
            if (bitNo < 0 || bitNo > this.Format.BytesPerComponent * 8 - 1)
            {
                throw new ArgumentException("bitNo");
            }
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            Int32 pitch = this.Pitch;
            Int32 bytesPerCmp = this.Format.BytesPerComponent;
            Byte* theData = (Byte*)this.Pointer.ToPointer();
            UInt16 bit = (UInt16)(1 << bitNo);

            for (Int32 y = 0; y < roiSize.Height; ++y)
            {
                Int32 row = roiOrigin.Y + y;
                if (row < 0 || row >= this.Height)
                    continue;
                for (Int32 x = 0; x < roiSize.Width; ++x)
                {
                    Int32 col = roiOrigin.X + x;
                    // Bits are counted across the ROI in row-major order. With a ROI width of 10,
                    // pixel (3, 2) is bit index 23, which is byte 2, bit 7.
                    Int32 index = y * roiSize.Width + x;
                    // A pixel is skipped when it lies outside the image or when its bit would be
                    // past the end of data, so short data leaves the remaining pixels unchanged.
                    if (col < 0 || col >= this.Width || (index >> 3) >= data.Length)
                        continue;
                    // Bits are read from the least significant end of each byte, so bit index 0 is
                    // data[0] & 1.
                    bool set = ((data[index >> 3] >> (index & 7)) & 1) != 0;
                    // The bit plane is set when the data bit and invert differ: data 1 with invert
                    // false sets it, data 1 with invert true clears it, and data 0 with invert
                    // true sets it.
                    if (set != invert)
                    {
                        if (bytesPerCmp == 1)
                            *(Byte*)(theData + pitch * row + col) |= (Byte)bit;
                        else
                            *(UInt16*)(theData + pitch * row + col * 2) |= bit;
                    }
                    else
                    {
                        if (bytesPerCmp == 1)
                            *(Byte*)(theData + pitch * row + col) &= (Byte)~bit;
                        else
                            *(UInt16*)(theData + pitch * row + col * 2) &= (UInt16)(~bit);
                    }
                }
            }
        }
	}
}
