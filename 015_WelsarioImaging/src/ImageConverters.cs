/*
 * Converts image buffers between pixel formats by walking raw pixel memory row by row through
 * unsafe pointers, and also rotates images and copies bit planes. The public Convert overloads act
 * as dispatchers: each compares the source and destination formats against fixed pairs and hands
 * both buffers to one private routine for that pair. When no pair matches they throw
 * ArgumentException, which the TryConvert wrappers turn into false. Each pixel routine steps rows
 * by each buffer's own Pitch and pixels by a stride fixed for its format pair, so callers must
 * pass buffers whose dimensions and formats fit that routine. Planar sources are first unpacked
 * into a temporary interleaved buffer, which a finally block disposes.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Welsario.Imaging
{
	public unsafe partial class ImageConverters
	{
		//swap width and height parameters
		public static void SwapWidthHeight( ImageBuffer source, ImageBuffer dest )
		{
			// Writes a quarter-turn counterclockwise rotation of source into dest: a 2-row,
			// 3-column source a b c / d e f becomes the 3-row, 2-column dest c f / b e / a d,
			// which is why dest's height must equal source's width and the reverse.
			if( source.Width != dest.Height || source.Height != dest.Width )
				throw new InvalidOperationException( "source->Width != dest->Height || source->Height != dest->Width" );

			// Pixels are moved as raw bytes, counted from source.Format.BytesPerPixel only, so
			// both buffers must share one format for byte count and channel order to line up.
			if( source.Format != dest.Format )
				throw new InvalidOperationException( "Formats must be equals" );

			
			// Reads and writes interleave across the whole image, so source and dest have to be
			// separate memory; a shared buffer would be overwritten before all of it is read.
			sbyte* psrc = (sbyte*)source.Pointer.ToPointer();
			sbyte* pdst = (sbyte*)dest.Pointer.ToPointer();
			int widthStep1 = source.Pitch;
			int widthStep2 = dest.Pitch;
			int nChannel = source.Format.BytesPerPixel;
			for( int row = 0; row < source.Height; row++ )
			{
				for( int col = 0; col < source.Width; col++ )
				{
					// For loop position (row, col) this reads source column Width-1-col; with
					// Width 3, col 0 reads column 2 and col 2 reads column 0, which gives the
					// mirror half of the rotation.
					sbyte* ppixel1 = psrc + ( widthStep1 * row + ( source.Width - col - 1 ) * nChannel );

					// Writes dest row col, column row, stepping with dest.Pitch because rotated
					// rows have a different length from source rows.
					sbyte* ppixel2 = pdst + ( widthStep2 * col + row * nChannel );

					// Copies the pixel one byte at a time, so the same loop handles 8-bit, 16-bit
					// and float pixel formats.
					for( int i = 0; i < nChannel; i++ )
					{
						ppixel2[ i ] = ppixel1[ i ];
					}
				}
			}
		}

		public static void SaturateHiBits( ImageBuffer source, byte hiBitPosition, [MarshalAs( UnmanagedType.U1 )] bool setBit )
		{
		}

		// Convert PixelFormat of an image
		// NOTE: Method currently only supports in-place conversion
		public static bool TryConvert( ImageBuffer source, PixelFormat destFormat )
		{
			// Only ArgumentException becomes false; the in-place Convert raises it for every pair
			// other than equal formats or a red/blue swap, and other exception types still reach
			// the caller.
			try
			{
				Convert( source, destFormat );
			}
			catch( ArgumentException )
			{
				return false;
			}

			return true;
		}

		public static bool TryConvert( ImageBuffer source, ImageBuffer dest )
		{
			try
			{
				// Convert(ImageBuffer, ImageBuffer) throws ArgumentException for a size mismatch,
				// a pair without a routine, or a planar source it cannot unpack, and each of these
				// yields false here.
				Convert( source, dest );
			}
			catch( ArgumentException )
			{
				return false;
			}

			return true;
		}

		public static unsafe void Convert( ImageBuffer source, PixelFormat destFormat )
		{	
			// Equal formats return before any memory is touched, so a repeated call with the same
			// target makes no further change.
			if( source.Format == destFormat ) // Do not convert if the source is already in the target format
			{
				return;
			}
			// Only the 8-bit and 16-bit red/blue order swaps run in place, because source and
			// destination pixels have the same size and the swap needs no second buffer.
			if( ( source.Format == PixelFormat.BGR && destFormat == PixelFormat.RGB )
				|| ( source.Format == PixelFormat.RGB && destFormat == PixelFormat.BGR ) )
			{
				// Passing source as both arguments makes ConvertSwapRB skip the middle channel;
				// Format is relabelled only after the swap returns, so a throw from its checks
				// leaves the old label and the pixels untouched.
				ConvertSwapRB( source, source );
				source.Format = destFormat;
			}
			else if( ( source.Format == PixelFormat.BGR2 && destFormat == PixelFormat.RGB2 )
				|| ( source.Format == PixelFormat.RGB2 && destFormat == PixelFormat.BGR2 ) )
			{
				ConvertSwapRB2( source, source );
				source.Format = destFormat;
			}
			else
			{
				// Any other pair is rejected with ArgumentException, which TryConvert(ImageBuffer,
				// PixelFormat) reports as false.
				PixelFormat sourceFormat = source.Format;
				throw new ArgumentException( string.Format( "Conversion in-place from '{0}' to '{1}' currently not supported. Please write to 'btnet'",
					sourceFormat.ToString(), destFormat.ToString() ) );
			}

		}

		// Extract a component of an image
		public static void Convert( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			// Dispatches on the exact format pair; the chosen routine maps component R to channel
			// 2, G to 1, B to 0, and any other component to the truncated mean of the three
			// channels. No size check is made here, so dest must already match source's
			// dimensions.
			if( source.Format == PixelFormat.BGR && dest.Format == PixelFormat.YF )
				ConvertBGR_YF( source, dest, component );
			else if( source.Format == PixelFormat.BGRA && dest.Format == PixelFormat.YF )
				ConvertBGRA_YF( source, dest, component );
			else if( source.Format == PixelFormat.BGR && dest.Format == PixelFormat.Y )
				ConvertBGR_Y( source, dest, component );
			else if( source.Format == PixelFormat.BGR && dest.Format == PixelFormat.Y2 )
				ConvertBGR_Y2( source, dest, component );
			else if( source.Format == PixelFormat.BGRA && dest.Format == PixelFormat.Y )
				ConvertBGRA_Y( source, dest, component );
			else if( source.Format == PixelFormat.BGRA && dest.Format == PixelFormat.Y2 )
				ConvertBGRA_Y2( source, dest, component );
			else if( source.Format == PixelFormat.BGRF && dest.Format == PixelFormat.Y )
				ConvertBGRF_Y( source, dest, component );
			else if( source.Format == PixelFormat.BGRF && dest.Format == PixelFormat.Y2 )
				ConvertBGRF_Y2( source, dest, component );
			else if( source.Format == PixelFormat.BGRF && dest.Format == PixelFormat.sY2 )
				ConvertBGRF_sY2( source, dest, component );
			else if( source.Format == PixelFormat.BGR2 && dest.Format == PixelFormat.Y2 )
				ConvertBGR2_Y2( source, dest, component );
			else 
				throw new ArgumentException( "Source image must have Color format, second image must have Y format" );

		}

		// Convert color space of an image
		public static void Convert( ImageBuffer source, ImageBuffer dest )
		{
			// Size is checked before the same-format shortcut, so even a plain copy is refused for
			// buffers of different size.
			if( source.Size != dest.Size )
				throw new ArgumentException( "Size must be equal" );

			// Width and height come from the original source, which the unpacked planar copy
			// shares.
			int sourceHeight = source.Height;
			int sourceWidth = source.Width;
			int sourceWidthStep = source.Pitch;
			int destWidthStep = dest.Pitch;

			// Holds the temporary interleaved buffer when the source is planar; the finally block
			// below releases it on every exit.
			ImageBuffer sourceCopy = null;

			// Equal formats need no conversion, so the pixels are copied as they are.
			if( source.Format == dest.Format )
			{
				ImageBuffer.Copy( source, dest );
				return;
			}

			ImageBuffer sourceUnchanged = null;

			try 
			{
				// Planar images are unpacked first so the routines below see interleaved pixels.
				if( source.Format.ByPlain )
				{
					// The temporary format copies the source's component size, color coding and
					// signedness; ConvertFromPlanar requires this target to be non-planar and
					// different from the source format.
					sourceCopy = new ImageBuffer( source.Width, source.Height, new PixelFormat( source.Format.BytesPerComponent, source.Format.ColorCoding, source.Format.Signed, false ) );
					ConvertFromPlanar( source, sourceCopy );
					sourceUnchanged = sourceCopy;
				}
				else
					sourceUnchanged = source;

				if( sourceUnchanged.Format == PixelFormat.YF && dest.Format == PixelFormat.Y )
				{
					sbyte* pSource = ( sbyte* )sourceUnchanged.Pointer.ToPointer();
					sbyte* pDest = ( sbyte* )dest.MemBuffer.Pointer.ToPointer();

					for( int h = 0; h < sourceHeight; h++ )
					{
						// The row start is computed on the byte base with the pitch and only then
						// cast to float, because adding the pitch to a float pointer would scale
						// the offset by four.
						float* psource = ( float* )( pSource + sourceWidthStep * ( h ) );
						byte* pDest2 = ( byte* )( pDest + destWidthStep * ( h ) );

						for( int w = 0; w < sourceWidth; w++ )
						{
							// The float is truncated and only its low 8 bits are kept, with no
							// clamping: 300.7 becomes 300, then 300 & 0xFF = 44.
							pDest2[ w ] = ( byte )( ( uint )psource[ w ] & 0xFF );
						}
					}
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y && dest.Format == PixelFormat.YF )
				{
					int width = source.Width;
					int height = source.Height;

					int step = source.Pitch;
					int widthStep = dest.Pitch;

					for( int h = 0; h < height; h++ )
					{
						byte* psource = ( byte* )( byte* )sourceUnchanged.Pointer.ToPointer() + step * ( h );
						float* pDest = ( float* )( ( byte* )dest.MemBuffer.Pointer.ToPointer() + widthStep * ( h ) );

						// Each 8-bit gray value is widened exactly, 200 becoming 200.0f, with no
						// scaling to a 0..1 range.
						for( int w = 0; w < width; w++ )
						{
							( pDest )[ w ] = psource[ w ];
						}
					}
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.BGR )
				{
					ConvertBGRA_BGR( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.RGB )
				{
					ConvertBGRA_RGB( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.BGR2 )
				{
					ConvertBGRA_BGR2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.BGR2 )
				{
					ConvertBGR_BGR2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.BGRA )
				{
					ConvertBGR_BGRA( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR2 && dest.Format == PixelFormat.BGR )
				{
					ConvertBGR2_BGR( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.Y )
				{
					// BGRA to gray takes only the green channel here, while the BGR and BGRF paths
					// below pass ColorComponent.Y, which the helpers treat as the mean of the
					// three channels.
					ConvertBGRA_Y( sourceUnchanged, dest, ColorComponent.G );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.Y2 )
				{
					ConvertBGRA_Y2( sourceUnchanged, dest, ColorComponent.G );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.Y )
				{
					ConvertBGR_Y( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.Y2 )
				{
					ConvertBGR_Y2( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR2 && dest.Format == PixelFormat.Y2 ) {
					ConvertBGR2_Y2( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR2 && dest.Format == PixelFormat.BGRF ) {
					ConvertBGR2_BGRF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y && dest.Format == PixelFormat.Y2 ) {
					ConvertY_Y2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y && dest.Format == PixelFormat.BGR ) {
					ConvertY_BGR( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y2 && dest.Format == PixelFormat.Y ) {
					ConvertY2_Y( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y2 && dest.Format == PixelFormat.YF ) {
					ConvertY2_YF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.YF && dest.Format == PixelFormat.Y2 ) {
					ConvertYF_Y2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.YF && dest.Format == PixelFormat.sY2 ) {
					ConvertYF_sY2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y2 && dest.Format == PixelFormat.BGRF ) {
					ConvertY2_BGRF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.sY2 && dest.Format == PixelFormat.BGRF ) {
					ConvertsY2_BGRF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.sY2 && dest.Format == PixelFormat.YF ) {
					ConvertsY2_YF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.Y && dest.Format == PixelFormat.BGRF ) {
					ConvertY_BGRF( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.BGRF ) {
					// The third argument is the source pixel size in bytes: 3 for BGR, 4 for BGRA,
					// whose alpha byte is skipped.
					ConvertBGRX_BGRF( sourceUnchanged, dest, 3 );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRA && dest.Format == PixelFormat.BGRF ) {
					ConvertBGRX_BGRF( sourceUnchanged, dest, 4 );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.Y ) {
					ConvertBGRF_Y( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.Y2 ) {
					ConvertBGRF_Y2( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.sY2 ) {
					ConvertBGRF_sY2( sourceUnchanged, dest, ColorComponent.Y );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.BGR2 ) {
					ConvertBGRF_BGR2( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.BGR ) {
					// Here the third argument is the destination pixel size instead; with 4 the
					// alpha byte of each BGRA pixel is not written.
					ConvertBGRF_BGRX( sourceUnchanged, dest, 3 );
					return;
				}
				else if( sourceUnchanged.Format == PixelFormat.BGRF && dest.Format == PixelFormat.BGRA ) {
					ConvertBGRF_BGRX( sourceUnchanged, dest, 4 );
					return;
				}
				else if( sourceUnchanged.Format.ColorCoding == ColorCoding.YCbCr && sourceUnchanged.Format.BytesPerComponent == 1 && sourceUnchanged.Format.Signed == false && dest.Format == PixelFormat.RGB ) {
					ConvertYCbCrToRGB( sourceUnchanged, dest );
					return;
				}
				else if( sourceUnchanged.Format.ColorCoding == ColorCoding.YCbCr && sourceUnchanged.Format.BytesPerComponent == 1 && sourceUnchanged.Format.Signed == false	&& dest.Format == PixelFormat.BGR ) {
					ConvertYCbCrToBGR( sourceUnchanged, dest );
					return;
				}
				else if( ( sourceUnchanged.Format == PixelFormat.BGR && dest.Format == PixelFormat.RGB ) || ( sourceUnchanged.Format == PixelFormat.RGB && dest.Format == PixelFormat.BGR ) )
				{
					ConvertSwapRB( sourceUnchanged, dest );
					return;
				}
				else if( ( sourceUnchanged.Format == PixelFormat.BGR2 && dest.Format == PixelFormat.RGB2 ) || ( sourceUnchanged.Format == PixelFormat.RGB2 && dest.Format == PixelFormat.BGR2 ) )
				{
					ConvertSwapRB2( sourceUnchanged, dest );
					return;
				}
			}
			finally 
			{
				// Runs on every early return above as well as on exceptions, so the unpacked copy
				// is disposed on each exit path; the caller's source is never disposed here.
				if( sourceCopy != null )
				{
					IDisposable d = sourceCopy as IDisposable;
					if( d != null )
						d.Dispose();

				}

			}

			// Reached only when no branch above returned; the hint is chosen from the original
			// source's color coding, not from the unpacked copy.
			string message = null;

			// RGB-coded sources are pointed to the in-place overload, which can turn RGB into BGR
			// before a second call here.
			if( source.Format.ColorCoding == ColorCoding.RGB )
				message = "Use in-place conversion method 'Convert(ImageBuffer, PixelFormat)' for converting 'BGR' first.";
					
			else 
				message = "Please write to 'btnet'";
			
			throw new ArgumentException( 
				String.Format( "Conversion from '{0}' to '{1}' currently not supported. {2}", 
										source.Format.ToString(), dest.Format.ToString(), message ) );
		}

		public static void SetComponent( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			// Writes a float gray image into one channel of a color image; the other channels of
			// dest keep their bytes, so dest must already hold the pixels that should survive.
			if( source.Size != dest.Size )
				throw new ArgumentException( "Size must be equal" );

			// Only YF into BGR or BGRA is supported; a component other than R, G or B fills all
			// three color channels with the same value.
			if( source.Format == PixelFormat.YF && dest.Format == PixelFormat.BGR ) {

				ConvertYF_BGR( source, dest, component );
			}
			else if( source.Format == PixelFormat.YF && dest.Format == PixelFormat.BGRA ) {

				ConvertYF_BGRA( source, dest, component );
			}
			else 
				throw new ArgumentException( "Unsupported formats:" + source.Format.ToString() + "/" + dest.Format.ToString() );
		}

		/// <summary>
		/// Widens 8-bit BGR or BGRA to three floats per pixel; step is the source pixel size in
		/// bytes, while dest advances three floats per pixel.
		/// </summary>
		private static void ConvertBGRX_BGRF( ImageBuffer source, ImageBuffer dest, int step )
		{	
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();
			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;
			
			for( int h = 0; h < height; h++ )
			{
				// Row starts are computed in bytes from each buffer's own pitch, since float rows
				// are four times wider than byte rows and padding can differ.
				byte* psource = ( byte* )( pSource + h * ( widthStepSource ) );
				
				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest )  ) );

				for( int w = 0; w < width; w++ )
				{
					// Byte values convert exactly, so 128 becomes 128.0f.
					float value = psource[ 0 ];
					
					if( value < 0.0f )
						pDest2[ 0 ] = ( float )0;

					else if( value > 255 )
						pDest2[ 0 ] = ( float )255;

					else pDest2[ 0 ] = ( float )value;

					value = ( psource )[ 1 ];
					
					if( value < 0.0f )
						pDest2[ 1 ] = ( float )0;

					else if( value > 255 )
						pDest2[ 1 ] = ( float )255;

					else pDest2[ 1 ] = ( float )value;

					value = ( psource )[ 2 ];
					
					if( value < 0.0f )
						pDest2[ 2 ] = ( float )0;

					else if( value > 255 )
						pDest2[ 2 ] = ( float )255;

					else pDest2[ 2 ] = ( float )value;

					psource = psource + step;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Expands 8-bit gray to BGR by writing the gray byte to all three channels: 90 becomes 90,
		/// 90, 90.
		/// </summary>
		private static void ConvertY_BGR( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;
			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );
				
				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest  ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					// The other two channels read back from destination byte 0, which already
					// holds the gray value.
					pDest2[ 1 ] = pDest2[ 0 ];
					pDest2[ 2 ] = pDest2[ 0 ];
					
					psource = psource + 1;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Same expansion as ConvertY_BGR, but into three floats per pixel, each equal to the byte
		/// value.
		/// </summary>
		private static void ConvertY_BGRF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;
			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );
				
				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest  ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = pDest2[ 0 ];
					pDest2[ 2 ] = pDest2[ 0 ];
					
					psource = psource + 1;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Reduces 16-bit BGR to 16-bit gray, either picking one channel or averaging all three.
		/// </summary>
		private static void ConvertBGR2_Y2( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			// Channel indexes follow B, G, R memory order; -1 marks any other component and
			// selects the average.
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				short* pDest2 = ( short* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					// For the average the three UInt16 values add as int, so 3 * 65535 cannot
					// overflow; writing through short stores the same 16 bits, so 40000 reads back
					// as the unsigned value 40000.
					if( channel >= 0 ) {
						pDest2[ 0 ] = ( short )psource[ channel ];
					}
					else 
						pDest2[ 0 ] = ( short )( ( uint )( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Narrows 16-bit BGR to 8-bit BGR channel by channel by saturating, which differs from
		/// ConvertY2_Y's high-byte shift.
		/// </summary>
		private static void ConvertBGR2_BGR( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					UInt16 value = psource[ 0 ];

					// Values up to 255 pass unchanged and larger ones saturate: 120 stays 120, 300
					// becomes 255.
					if( value > 255 )
						pDest2[ 0 ] = 255;

					else pDest2[ 0 ] = ( byte )value;

					value = psource[ 1 ];

					if( value > 255 )
						pDest2[ 1 ] = 255;

					else pDest2[ 1 ] = ( byte )value;

					value = psource[ 2 ];

					if( value > 255 )
						pDest2[ 2 ] = 255;

					else pDest2[ 2 ] = ( byte )value;

					psource = psource + 3;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Widens 16-bit BGR to float BGR; every UInt16 value is exactly representable in a float,
		/// so no rounding occurs.
		/// </summary>
		private static void ConvertBGR2_BGRF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 2 ] = psource[ 2 ];

					psource = psource + 3;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Widens 8-bit BGR to 16-bit BGR without scaling: 200 stays 200 and nothing moves into the
		/// high byte.
		/// </summary>
		private static void ConvertBGR_BGR2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 2 ] = psource[ 2 ];

					psource = psource + 3;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Same widening as ConvertBGR_BGR2 but reading four bytes per source pixel, so alpha is
		/// dropped.
		/// </summary>
		private static void ConvertBGRA_BGR2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 2 ] = psource[ 2 ];

					psource = psource + 4;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Widens 8-bit gray to 16-bit gray with no scaling, so values stay within 0..255.
		/// </summary>
		private static void ConvertY_Y2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ w ] = psource[ w ];
				}
			}
		}

		/// <summary>
		/// Narrows 16-bit gray to 8-bit gray by keeping the high byte of each value.
		/// </summary>
		private static void ConvertY2_Y( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					// Shifting right by 8 keeps the top byte: 0x1234 becomes 0x12, and 300 becomes
					// 1.
					pDest2[ w ] = ( byte )( psource[ w ] >> 8 );
				}
			}
		}

		/// <summary>
		/// Widens unsigned 16-bit gray to float exactly.
		/// </summary>
		private static void ConvertY2_YF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ w ] = psource[ w ];
				}
			}
		}

		/// <summary>
		/// Widens signed 16-bit gray to float, keeping the sign: -5 becomes -5.0f.
		/// </summary>
		private static void ConvertsY2_YF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				short* psource = ( short* )( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ w ] = psource[ w ];
				}
			}
		}

		/// <summary>
		/// Narrows float gray to unsigned 16-bit gray without clamping.
		/// </summary>
		private static void ConvertYF_Y2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					// The float is truncated toward zero and only its low 16 bits are kept:
					// 70000.5 becomes 70000, then 70000 & 0xFFFF = 4464.
					pDest2[ w ] = ( UInt16 )( ( uint )psource[ w ] & 0xFFFF );
				}
			}
		}

		/// <summary>
		/// Narrows float gray to signed 16-bit gray without clamping.
		/// </summary>
		private static void ConvertYF_sY2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				short* pDest2 = ( short* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					// Truncates to int and keeps the low 16 bits; in C#'s default unchecked
					// context 40000.0f becomes -25536, while -100.9f becomes -100.
					pDest2[ w ] = ( short )( int )psource[ w ];
				}
			}
		}

		/// <summary>
		/// Expands unsigned 16-bit gray into three equal floats per pixel.
		/// </summary>
		private static void ConvertY2_BGRF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				UInt16* psource = ( UInt16* )( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = pDest2[ 0 ];
					pDest2[ 2 ] = pDest2[ 0 ];

					psource = psource + 1;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Expands signed 16-bit gray into three equal floats per pixel, so negative values stay
		/// negative.
		/// </summary>
		private static void ConvertsY2_BGRF( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				short* psource = ( short* )( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = pDest2[ 0 ];
					pDest2[ 2 ] = pDest2[ 0 ];

					psource = psource + 1;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Turns 4-byte BGRA pixels into 3-byte RGB pixels, dropping alpha.
		/// </summary>
		private static void ConvertBGRA_RGB( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				sbyte* psource = ( sbyte* )( pSource + h * ( widthStepSource ) );

				sbyte* pDest2 = ( sbyte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					// Source byte 0 goes to dest byte 2 and source byte 2 to dest byte 0; copying
					// through sbyte pointers keeps each bit pattern as it is.
					pDest2[ 2 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 0 ] = psource[ 2 ];

					psource = psource + 4;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Copies the first three bytes of each 4-byte pixel, dropping alpha.
		/// </summary>
		private static void ConvertBGRA_BGR( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				sbyte* psource = ( sbyte* )( pSource + h * ( widthStepSource ) );

				sbyte* pDest2 = ( sbyte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 2 ] = psource[ 2 ];

					psource = psource + 4;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Spreads 3-byte BGR pixels into 4-byte BGRA pixels.
		/// </summary>
		private static void ConvertBGR_BGRA( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				sbyte* psource = ( sbyte* )( pSource + h * ( widthStepSource ) );

				sbyte* pDest2 = ( sbyte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					pDest2[ 0 ] = psource[ 0 ];
					pDest2[ 1 ] = psource[ 1 ];
					pDest2[ 2 ] = psource[ 2 ];

					// Only bytes 0..2 of each destination pixel are written; the fourth byte keeps
					// whatever dest held before.
					psource = psource + 3;
					pDest2 = pDest2 + 4;
				}
			}
		}

		/// <summary>
		/// Narrows float BGR to 8-bit pixels of step bytes, 3 for BGR and 4 for BGRA; with 4 the
		/// alpha byte is not written.
		/// </summary>
		private static void ConvertBGRF_BGRX( ImageBuffer source, ImageBuffer dest, int step )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					float value = psource[ 0 ];

					// Each channel is clamped to 0..255 and then truncated: -3.0 gives 0, 12.9
					// gives 12, 400.0 gives 255.
					if( value < 0.0f )
						value = 0.0f;

					else if( value > 255 )
						value = 255;

					pDest2[ 0 ] = ( byte )( ( uint )value & 0xFF );

					value = psource[ 1 ];

					if( value < 0.0f )
						value = 0.0f;

					else if( value > 255 )
						value = 255;

					pDest2[ 1 ] = ( byte )( ( uint )value & 0xFF );

					value = psource[ 2 ];

					if( value < 0.0f )
						value = 0.0f;

					else if( value > 255 )
						value = 255;

					pDest2[ 2 ] = ( byte )( ( uint )value & 0xFF );

					psource = psource + 3;
					pDest2 = pDest2 + step;
				}
			}
		}

		/// <summary>
		/// Narrows float BGR to 16-bit BGR without clamping.
		/// </summary>
		private static void ConvertBGRF_BGR2( ImageBuffer source, ImageBuffer dest )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				short* pDest2 = ( short* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					// Truncation to int and then to short keeps the low 16 bits, so 40000.0f is
					// stored as bit pattern 0x9C40, which reads back as 40000 through an unsigned
					// view.
					pDest2[ 0 ] = ( short )( int )psource[ 0 ];
					pDest2[ 1 ] = ( short )( int )psource[ 1 ];
					pDest2[ 2 ] = ( short )( int )psource[ 2 ];

					psource = psource + 3;
					pDest2 = pDest2 + 3;
				}
			}
		}

		/// <summary>
		/// Reduces float BGR to unsigned 16-bit gray from one channel or the mean.
		/// </summary>
		private static void ConvertBGRF_Y2( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					float value;

					// The mean is summed in double and stored as float: channels 10, 20, 31 give
					// 61 / 3 = 20.33.
					if( channel >= 0 )
						value = psource[ channel ];
					else
						value = ( float )( ( ( double )psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					// Truncates and keeps the low 16 bits without clamping, so 20.33 becomes 20.
					pDest2[ 0 ] = ( UInt16 )( ( uint )value & 0xFFFF );

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces float BGR to signed 16-bit gray; the chosen value is truncated to int and cut to
		/// 16 bits, with no clamping.
		/// </summary>
		private static void ConvertBGRF_sY2( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				short* pDest2 = ( short* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					float value;

					if( channel >= 0 )
						value = psource[ channel ];
					else
						value = ( float )( ( ( double )psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					pDest2[ 0 ] = ( short )( int )value;

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces float BGR to 8-bit gray; unlike ConvertBGRF_Y2 and ConvertBGRF_sY2, this one
		/// clamps before narrowing.
		/// </summary>
		private static void ConvertBGRF_Y( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{
					float value;

					if( channel >= 0 )
						value = psource[ channel ];
					else
						value = ( float )( ( ( double )psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					// Clamping before the byte cast keeps results in 0..255: a mean of 300.0 gives
					// 255 and -4.0 gives 0, and 20.33 truncates to 20.
					if( value < 0.0f )
						value = 0.0f;

					else if( value > 255 )
						value = 255;

					pDest2[ 0 ] = ( byte )( int )value;

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces 8-bit BGR to 16-bit gray without scaling, so results stay within 0..255.
		/// </summary>
		private static void ConvertBGR_Y2( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					// The average adds the bytes as int and divides with truncation: 255, 255, 254
					// sum to 764 and give 254.
					if( channel >= 0 ) {
						pDest2[ 0 ] = psource[ channel ];
					}
					else 
						pDest2[ 0 ] = ( UInt16 )( ( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces 8-bit BGR to 8-bit gray from one channel or the mean.
		/// </summary>
		private static void ConvertBGR_Y( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;

			if( component == ColorComponent.R ) 
				channel = 2;

			else if( component == ColorComponent.G ) 
				channel = 1;

			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					// Bytes promote to int before adding, so 255 * 3 = 765 cannot overflow, and a
					// mean of at most 255 fits back into a byte.
					if( channel >=  0 ) {
						pDest2[ 0 ] = psource[ channel ];
					}
					else 
						pDest2[ 0 ] = ( byte )( ( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Writes float gray into 3-byte BGR pixels, into one channel or into all three.
		/// </summary>
		private static void ConvertYF_BGR( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest  ) ) );

				for( int w = 0; w < width; w++ )
				{

					// The float is truncated and only its low 8 bits are stored, so 256.0 writes
					// 0; with a single channel the other two bytes of the pixel keep their
					// previous values.
					if( channel >= 0 ) {
						( pDest2 )[ channel ] = ( byte )( ( uint )( *psource ) & 0xFF );
					}
					else {
						( pDest2 )[ 2 ] = ( byte )( ( uint )( *psource ) & 0xFF );
						( pDest2 )[ 1 ] = ( pDest2 )[ 2 ];
						( pDest2 )[ 0 ] = ( pDest2 )[ 1 ];
					}

					pDest2 = pDest2 + 3;
					psource = psource + 1;
				}
			}
		}

		/// <summary>
		/// Same as ConvertYF_BGR with 4-byte pixels; the fourth byte of each pixel is never
		/// written.
		/// </summary>
		private static void ConvertYF_BGRA( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;
			if( component == ColorComponent.R ) 
				channel = 2;
			else if( component == ColorComponent.G ) 
				channel = 1;
			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				float* psource = ( float* )( pSource + h * ( widthStepSource  ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					if( channel >= 0 ) {
						( pDest2 )[ channel ] = ( byte )( ( uint )( *psource ) & 0xFF );
					}
					else {
						( pDest2 )[ 2 ] = ( byte )( ( uint )( *psource ) & 0xFF );
						( pDest2 )[ 1 ] = ( pDest2 )[ 2 ];
						( pDest2 )[ 0 ] =  ( pDest2 )[ 1 ];
					}

					pDest2 = pDest2 + 4;
					psource = psource + 1;
				}
			}
		}

		/// <summary>
		/// Turns 8-bit BGR into float gray from one channel or the mean.
		/// </summary>
		private static void ConvertBGR_YF( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* ) source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* ) dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;

			if( component == ColorComponent.R ) 
				channel = 2;

			else if( component == ColorComponent.G ) 
				channel = 1;

			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* ) ( pSource + h * ( widthStepSource ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					// The mean uses integer division and a byte cast before widening, so 1, 2, 2
					// give 5 / 3 = 1 and store 1.0f, not 1.67.
					if( channel >= 0 ) {
						*pDest2 = psource[ channel ];
					}
					else 
						*pDest2 = ( byte )( ( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 3;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces 4-byte BGRA to unsigned 16-bit gray, reading bytes through an sbyte pointer.
		/// </summary>
		private static void ConvertBGRA_Y2( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;

			if( component == ColorComponent.R ) 
				channel = 2;

			else if( component == ColorComponent.G ) 
				channel = 1;

			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				sbyte* psource = ( sbyte* )( pSource + h * ( widthStepSource ) );

				UInt16* pDest2 = ( UInt16* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					// Each sbyte is cast to byte before widening so values above 127 stay
					// positive: bit pattern 0xC8 reads as 200, not -56.
					if( channel >= 0 ) {
						pDest2[ 0 ] = ( UInt16 )( ( byte )psource[ channel ] );
					}
					else {
						UInt16 blue  = ( UInt16 )( byte )( psource )[ 0 ];
						UInt16 green = ( UInt16 )( byte )( psource )[ 1 ];
						UInt16 red   = ( UInt16 )( byte )( psource )[ 2 ];
						( pDest2 )[ 0 ] = ( UInt16 )( ( blue + green + red ) / 3 );
					}

					psource = psource + 4;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces 4-byte BGRA to 8-bit gray; alpha is ignored, including in the mean.
		/// </summary>
		private static void ConvertBGRA_Y( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;

			if( component == ColorComponent.R ) 
				channel = 2;

			else if( component == ColorComponent.G ) 
				channel = 1;

			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );

				byte* pDest2 = ( byte* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					if( channel >= 0 ) {
						pDest2[ 0 ] = psource[ channel ];
					}
					else 
						pDest2[ 0 ] = ( byte )( ( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 4;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Reduces 4-byte BGRA to float gray, using the same truncated integer mean as
		/// ConvertBGR_YF.
		/// </summary>
		private static void ConvertBGRA_YF( ImageBuffer source, ImageBuffer dest, ColorComponent component )
		{
			sbyte *pSource = ( sbyte* )source.Pointer.ToPointer();

			sbyte *pDest = ( sbyte* )dest.Pointer.ToPointer();

			int width = source.Width; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			// Find the channel
			int channel = -1;

			if( component == ColorComponent.R ) 
				channel = 2;

			else if( component == ColorComponent.G ) 
				channel = 1;

			else if( component == ColorComponent.B ) 
				channel = 0;

			for( int h = 0; h < height; h++ )
			{
				byte* psource = ( byte* )( pSource + h * ( widthStepSource  ) );

				float* pDest2 = ( float* )( pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w++ )
				{

					if( channel >= 0 ) {
						*pDest2 = psource[ channel ];
					}
					else 
						*pDest2 = ( byte )( ( psource[ 0 ] + psource[ 1 ] + psource[ 2 ] ) / 3 );

					psource = psource + 4;
					pDest2 = pDest2 + 1;
				}
			}
		}

		/// <summary>
		/// Interleaves a three-plane image into packed pixels of the same component size.
		/// </summary>
		private static void ConvertFromPlanar( ImageBuffer source, ImageBuffer dest )
		{
			
			// The checks require equal size, differing formats, three components, a planar source
			// and a packed destination, in that order, and a component size of 1 or 2 bytes
			// follows; each failure throws ArgumentException.
			if( source.Size != dest.Size )
				throw new ArgumentException( "Source and destination image size must be equal." );

			if( source.Format == dest.Format ) {

				throw new ArgumentException( string.Format( "Source and destination image format must be same except planar configuration. "+
					"Source image format is '{0}'. Destination image format is '{0}'.", source.Format ) );
			}

			if( source.Format.Components != 3 )
				throw new ArgumentException( "Only images with 3 component allowed." );

			if( !source.Format.ByPlain )
				throw new ArgumentException( "Source with planar pixel organization expected" );

			if( dest.Format.ByPlain )
				throw new ArgumentException( "Destination with non-planar pixel organization expected" );

			int width = source.Width; 
			int height = source.Height; 
			int sourceStep = source.Pitch; 
			int destStep = dest.Pitch;

			if( source.Format.BytesPerComponent == 1 )
			{
				sbyte* rptr = ( sbyte* )source.Pointer.ToPointer();
				// Planes are stacked in one buffer, each Height rows of Pitch bytes: with a pitch
				// of 640 and height 480 the second plane starts 307200 bytes after the first.
				sbyte* gptr = ( sbyte* )rptr + sourceStep * ( height );
				sbyte* bptr = ( sbyte* )gptr + sourceStep * ( height );
			

				// pSource is the destination base; planes are copied into each packed pixel in the
				// order they are stored, with no reordering of channels.
				sbyte *pSource = ( sbyte* ) dest.Pointer.ToPointer();
			
				
				int wd = source.Width; 
				int hg = source.Height; 
				int sr = source.Pitch; 
				int ds = dest.Pitch;

				for( int h = 0; h < hg; h++ )
				{
					sbyte* pr = (sbyte*)( rptr + h * sr );
					sbyte* pg = (sbyte*)( gptr + h * sr );
					sbyte* pb = (sbyte*)( bptr + h * sr );
					
					// Destination rows advance by dest.Pitch, which spans three components per
					// pixel, while plane rows advance by the source pitch.
					sbyte* puc = (sbyte*)( pSource + h * ds );
					
					for( int w = 0; w < wd; w++ )
					{
						(*puc) = (*pr);
						(puc)++;
						(pr)++;

						(*puc) = (*pg);
						(puc)++;
						(pg)++;

						(*puc) = (*pb);
						(puc)++;
						(pb)++;
					}
				}
			}

			else if( source.Format.BytesPerComponent == 2 )
			{
				short* rptr = ( short* )source.Pointer.ToPointer();
				// Offsets are added through an sbyte pointer so they count bytes; adding them to a
				// short pointer would move twice as far.
				short* gptr = ( short* )( ( sbyte* )rptr + sourceStep * ( height ) );
				short* bptr = ( short* )( ( sbyte* )gptr + sourceStep * ( height ) );
			
				short *pSource = ( short* ) dest.Pointer.ToPointer();			
				
				int wd = source.Width; 
				int hg = source.Height; 
				int sr = source.Pitch; 
				int ds = dest.Pitch;

				for( int h = 0; h < hg; h++ )
				{
					short* pr = (short*)( (sbyte*)rptr + h * sr );
					short* pg = (short*)( (sbyte*)gptr + h * sr );
					short* pb = (short*)( (sbyte*)bptr + h * sr );
					
					short* puc = (short*)( (sbyte*)pSource + h * ds );
					
					for( int w = 0; w < wd; w++ )
					{
						(*puc) = (*pr);
						(puc)++;
						(pr)++;

						(*puc) = (*pg);
						(puc)++;
						(pg)++;

						(*puc) = (*pb);
						(puc)++;
						(pb)++;
					}
				}
			}
			else 
				throw new ArgumentException( "Only images with 1 and 2 bytes per component allowed." );

		}

		/// <summary>
		/// Exchanges the first and third 8-bit channel of each 3-byte pixel, turning BGR into RGB
		/// or back.
		/// </summary>
		private static void ConvertSwapRB( ImageBuffer source, ImageBuffer dest )
		{
			if( source.Size != dest.Size )
				throw new ArgumentException( "Source and destination image size must be equal." );

			// The loop assumes three one-byte channels per pixel, so callers pass only the 8-bit
			// RGB and BGR formats here; the 16-bit ones go to ConvertSwapRB2.
			if( source.Format.ColorCoding != ColorCoding.RGB && source.Format.ColorCoding != ColorCoding.BGR )
				throw new ArgumentException( String.Format( "Source image format is '{0}'. Must be non-planar RGB or BGR.", source.Format ) );

			if( dest.Format.ColorCoding != ColorCoding.RGB && dest.Format.ColorCoding != ColorCoding.BGR )
				throw new ArgumentException( String.Format( "Destination image format is '{0}'. Must be non-planar RGB or BGR.", source.Format ) );

			sbyte* pSource = ( sbyte* )source.Pointer.ToPointer();
			sbyte* pDest = ( sbyte* )dest.Pointer.ToPointer();

			// func is false when source and dest share memory; the middle channel is then already
			// in place and is not rewritten.
			bool func = ( pSource != pDest );

				// width counts bytes, three per pixel, so the loop index w lands on the first byte
				// of each pixel.
				int width = source.Width * 3; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

				for( int h = 0; h < height; h++ )
				{
					sbyte* dataSource = ( sbyte* )( pSource + h * ( widthStepSource ) );

					sbyte* dataDest = ( sbyte* )( pDest + ( h * ( widthStepDest ) ) );

					for( int w = 0; w < width; w += 3 )
					{
						// Saving byte 0 before overwriting it lets the swap work in place: B, G, R
						// = 10, 20, 30 becomes 30, 20, 10.
						sbyte channel = dataSource[ w ];
						dataDest[ w ] = dataSource[ w + 2 ];
						dataDest[ w + 2 ] = channel;

						if( func ) {
							dataDest[ w + 1 ] = dataSource[ w + 1 ];
						}
					}
				}
		}

		/// <summary>
		/// Same swap as ConvertSwapRB for 16-bit channels, used for BGR2 and RGB2.
		/// </summary>
		private static void ConvertSwapRB2( ImageBuffer source, ImageBuffer dest )
		{
			if( source.Size != dest.Size )
				throw new ArgumentException( "Source and destination image size must be equal." );

			if( source.Format.ColorCoding != ColorCoding.RGB && source.Format.ColorCoding != ColorCoding.BGR )
				throw new ArgumentException( String.Format( "Source image format is '{0}'. Must be non-planar RGB or BGR.", source.Format ) );

			if( dest.Format.ColorCoding != ColorCoding.RGB && dest.Format.ColorCoding != ColorCoding.BGR )
				throw new ArgumentException( String.Format( "Destination image format is '{0}'. Must be non-planar RGB or BGR.", source.Format ) );

			UInt16* pSource = ( UInt16* )source.Pointer.ToPointer();
			UInt16* pDest = ( UInt16* )dest.Pointer.ToPointer();

			bool func = ( pSource != pDest );

			int width = source.Width * 3; int height = source.Height; int widthStepSource = source.Pitch; int widthStepDest = dest.Pitch;

			for( int h = 0; h < height; h++ )
			{
				// Row offsets are added on a byte pointer because Pitch is in bytes, then cast
				// back to UInt16.
				UInt16* dataSource = ( UInt16* )( ( byte* )pSource + h * ( widthStepSource ) );

				UInt16* dataDest = ( UInt16* )( ( byte* )pDest + ( h * ( widthStepDest ) ) );

				for( int w = 0; w < width; w += 3 )
				{
					UInt16 channel = dataSource[ w ];
					dataDest[ w ] = dataSource[ w + 2 ];
					dataDest[ w + 2 ] = channel;

					if( func ) {
						dataDest[ w + 1 ] = dataSource[ w + 1 ];
					}
				}
			}
		}

		/// <summary>
		/// Checks that dest is RGB, then delegates to ConvertYCbCrToRGBCore.
		/// </summary>
		private static void ConvertYCbCrToRGB( ImageBuffer source, ImageBuffer dest )
		{
			if( dest.Format != PixelFormat.RGB )
				throw new ArgumentException( "Destination must be in RGB format." );

			ConvertYCbCrToRGBCore( source, dest );
		}

		/// <summary>
		/// Produces BGR by running the RGB core into dest and then swapping red and blue in place.
		/// </summary>
		private static void ConvertYCbCrToBGR( ImageBuffer source, ImageBuffer dest )
		{
			if( dest.Format != PixelFormat.BGR )
				throw new ArgumentException( "Destination must be in BGR format." );

			ConvertYCbCrToRGBCore( source, dest );
			// Passing dest twice takes the in-place path of ConvertSwapRB, so no extra buffer is
			// needed.
			ConvertSwapRB( dest, dest );
		}

		/// <summary>
		/// Copies bit planes of a single-component source into the destination: destination bit i
		/// receives source bit bits[i] of the same pixel. The other destination bits stay as they are.
		/// </summary>
		public static void CopyBitPlanes( ImageBuffer src, ImageBuffer dst, params int[] bits )
		{
			// Both images must hold one component per pixel and be the same size; these violations
			// throw InvalidOperationException, unlike the ArgumentException raised for bad bit
			// lists.
			if( src.Format.Components != 1 || dst.Format.Components != 1 )
				throw new InvalidOperationException( "Operation applied to single component image only." );
			if( src.Width != dst.Width || src.Height != dst.Height )
				throw new InvalidOperationException( "src->Width != dst->Width || src->Height != dst->Height" );
			int srcBytes = src.Format.BytesPerComponent;
			int dstBytes = dst.Format.BytesPerComponent;
			// Source components wider than 4 bytes and destinations wider than 2 are refused, and
			// the list may not exceed the destination's bit count: at most 8 entries for a 1-byte
			// and 16 for a 2-byte destination.
			if( srcBytes > 4 || dstBytes > 2 || bits.Length > dstBytes * 8 )
				throw new ArgumentException( "bits" );
			// Each requested bit must exist in the source component, for example 0..15 for a
			// 2-byte source; a repeated bit is copied into each position that names it.
			foreach( int bit in bits )
				if( bit < 0 || bit >= srcBytes * 8 )
					throw new ArgumentException( "bits" );

			// keep has ones everywhere except the low bits.Length bits, which receive the planes:
			// 3 bits give 0xFFFFFFF8, and an empty list keeps every bit so dest is unchanged.
			uint keep = 0xFFFFFFFF << bits.Length;
			byte* psrc = (byte*)src.Pointer.ToPointer();
			byte* pdst = (byte*)dst.Pointer.ToPointer();
			for( int row = 0; row < src.Height; row++ )
			{
				byte* s = psrc + src.Pitch * row;
				byte* d = pdst + dst.Pitch * row;
				for( int col = 0; col < src.Width; col++ )
				{
					// Components of 1 or 2 bytes are read at their width; any other accepted width
					// is read as a 32-bit value.
					uint value = srcBytes == 1 ? s[ col ] : srcBytes == 2 ? ( (ushort*)s )[ col ] : ( (uint*)s )[ col ];
					uint planes = 0;
					// Source bit bits[i] becomes bit i of planes: with bits {7, 6} and a source
					// value of 192 both bits are set, so planes is 3.
					for( int i = 0; i < bits.Length; i++ )
						planes |= ( ( value >> bits[ i ] ) & 1u ) << i;
					// Only the low bits.Length bits of each destination value change: with keep
					// 0xFFFFFFFC and planes 3, a destination byte of 0xA1 becomes 0xA0 | 3 = 0xA3.
					if( dstBytes == 1 )
						d[ col ] = (byte)( ( d[ col ] & keep ) | planes );
					else
						( (ushort*)d )[ col ] = (ushort)( ( ( (ushort*)d )[ col ] & keep ) | planes );
				}
			}
		}
	}
}
