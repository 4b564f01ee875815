/*
 * Prepares images for a lossless JPEG encoder and maps decoder image info to pixel formats. Encode
 * chooses a path from the bytes per component. BGR input is first converted into a temporary RGB
 * buffer (BGR2 into RGB2), and rows with padding are copied into a new buffer before Encode8 or
 * Encode16 runs. The finally block disposes that temporary buffer. SelectionValue and
 * PointsTransform check their ranges on set, and the decoder's mapping returns null for
 * unsupported type and depth pairs.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using Welsario.Configuration;
using System.Windows.Forms;
using System.IO;
using Welsario.Imaging;
using System.Runtime.CompilerServices; 

namespace Welsario.Codecs.Imaging
{
	public partial class JpegLosslessEncoder : JpegEncoder
	{
		int _selection_value;
		int _point_transform;

		public override string Name {
			get { return "Jpeg (lossless 2-16 bit)."; }
		}
		public virtual int SelectionValue {
			get { return _selection_value; }
			set {
				// Both bounds are exclusive, so 0 and 8 throw and only 1 through 7 are kept.
				if (value > 0 && value < 8) {
					_selection_value = value;
				} else {
					throw new ArgumentException("Selection value must be in range [1..7]."); 
				}
			}
		}

		public virtual int PointsTransform {
			get { return _point_transform; }
			set {
				// Accepts 0 through 15 whatever the component size: 15 is stored, 16 throws.
				if (value >= 0 && value < 16) {
					_point_transform = value;
				} else {
					throw new ArgumentException("PointsTransform property value must be in range [0-7] for one byte images and in range [0-15] for two bytes images."); 
				}
			}
		}



		public override void  Encode(ImageBuffer image, Stream stream)
		{
			// Holds any temporary copy made below so that finally can dispose it; the caller's
			// image is never disposed.
			ImageBuffer resource = null;
			try {
				int bytes_per_component = image.Format.BytesPerComponent;
				// One-byte components go to Encode8 and two-byte components to Encode16; any other
				// size throws before a buffer is allocated.
				if (bytes_per_component == 1) { 
					// The image variable is rebound to the converted copy, so Encode8 receives RGB
					// data rather than BGR.
					if (image.Format == PixelFormat.BGR) {
						resource = new ImageBuffer(image.Width, image.Height, 0, PixelFormat.RGB);
						ImageConverters.Convert(image, resource);
						image = resource;
					}  else {
						// For example, width 100 with 3 components gives 300; a pitch larger than
						// this triggers the copy into a new buffer.
						int line_length = image.Width*image.Format.Components;
						if (image.Pitch > line_length) {
							PixelFormat format = image.Format;
							resource = new ImageBuffer(image.Width, image.Height, 0, format);
							ImageBuffer.Copy(image, resource);
							image = resource;
						}
					}
					Encode8(image, stream);
				} else if (bytes_per_component == 2) {
					if (image.Format == PixelFormat.BGR2) {
						resource = new ImageBuffer(image.Width, image.Height, 0, PixelFormat.RGB2);
						ImageConverters.Convert(image, resource);
						image = resource;
					}  else {
						// Uses the same padding test as the one-byte branch, comparing Pitch with
						// width times component count.
						int line_length = image.Width*image.Format.Components;
						if (image.Pitch > line_length) {
							PixelFormat format = image.Format;
							resource = new ImageBuffer(image.Width, image.Height, 0, format);
							ImageBuffer.Copy(image, resource);
							image = resource;
						}
					}
					Encode16(image, stream);
				} else {
					throw new ArgumentException("Bytes per component must be 1 or 2.");
				}
				
			} finally {
				// Runs both on success and on any exception; after the unsupported-size throw,
				// resource is still null.
				if (resource != null) {
					((IDisposable)resource).Dispose();
				}
			}
		}

		/// <summary>
		/// Plain BGR, RGB2 and any format not listed here fall through to the exception.
		/// </summary>
		EP_Interpretation PixelFormat2DcmtkER_Interpretation(PixelFormat pf)
		{
			if (pf == PixelFormat.Y2) {
				// Both Y and Y2 map to MONOCHROME2, where the lowest value displays as black.
				return (EP_Interpretation.EPI_Monochrome2);
			} else if (pf == PixelFormat.BGR2) {
				// BGR2 is reported as RGB, matching the conversion of BGR2 input to RGB2 in
				// Encode.
				return (EP_Interpretation.EPI_RGB);
			} else if (pf == PixelFormat.Y) {
				return (EP_Interpretation.EPI_Monochrome2);
			} else if (pf == PixelFormat.RGB) {
				return (EP_Interpretation.EPI_RGB);
			} else if (pf == PixelFormat.YCbCr) {
				return (EP_Interpretation.EPI_YBR_Full);
			} else if (pf == PixelFormat.YYCbCr) {
				return (EP_Interpretation.EPI_YBR_Full_422);
			} else if (pf == PixelFormat.YYCbCr_PARTIAL) {
				return (EP_Interpretation.EPI_YBR_Partial_422);
			} else if (pf == PixelFormat.CMYK) {
				return (EP_Interpretation.EPI_CMYK);
			}
			throw new ArgumentException(string.Format("JpegLosslessEncoder: Supplied format is {0}. This encoder support Y, Y2, RGB, YCbCr and CMYK? formats only.", pf)); 
		}
	}


	public partial class JpegBaseDecoder : JpegDecoder
	{
		/// <summary>
		/// Backing flag for CheckSuppliedBufferFormat; this code only stores and reads it.
		/// </summary>
		bool _checkSuppliedBufferFormat;

		public override string Extension {
			get { return (".jpg");  }
		}
		public override string Name {
			get { return "Base JPEG 8/12 bit Lossy and 2-16 bit Lossless Decoder"; }
		}
		public bool CheckSuppliedBufferFormat {
			// U1 marshaling passes the bool as a single byte across the native boundary.
			[return: MarshalAs(UnmanagedType.U1)]
			get { return _checkSuppliedBufferFormat; }
			[param: MarshalAs(UnmanagedType.U1)]
			set { _checkSuppliedBufferFormat = value; }
		}

		/// <summary>
		/// Returns a boxed PixelFormat, or null when no format matches, so callers must test for
		/// null before unboxing.
		/// </summary>
		protected unsafe ValueType DJDecompressImageInfo2PixelFormat(DJDecompressImageInfo* info)
		{
			// ImageType 0, and any value outside 1 to 5, ends in null.
			switch (info->ImageType) {
				case 0:
					return(null);
				case 1:
					// A depth of up to 8 bits selects one-byte formats; for example, 12 bits
					// yields Y2.
					return (info->BitsPerSample <= 8 ? (ValueType)PixelFormat.Y : (ValueType)PixelFormat.Y2);
				case 2:
					// Two planes select RGB order, and any other plane count selects BGR.
					if (info->NumPlanes == 2) {
						return (info->BitsPerSample <= 8 ? (ValueType)PixelFormat.RGB : (ValueType)PixelFormat.RGB2);
					} else {
						return (info->BitsPerSample <= 8 ? (ValueType)PixelFormat.BGR : (ValueType)PixelFormat.BGR2);
					}
				case 3:
					// Types 3 to 5 support at most 8 bits; at 9 or more they give null, with cases
					// 4 and 5 breaking to the final return.
					if (info->BitsPerSample < 9) {
						return ((ValueType)PixelFormat.YCbCr);
					} else {
						return (ValueType)null;
					}
				case 4:
					if (info->BitsPerSample < 9) {
						return ((ValueType)PixelFormat.CMYK);
					}
					break ;
				case 5:
					if (info->BitsPerSample < 9) {
						return ((ValueType)PixelFormat.YCCK);
					}
					break ;
			}


			return (null);
		}
		
	}


}
