/*
 * Makes small preview images from an imaging Image and reads stored thumbnails back into raw pixel
 * bytes. MakeSmallImageBuffer resamples the source through one matrix built from the image's
 * scale, its own transform, a fit-to-size scale and the zoom. MakeThumbnailBitmap runs that buffer
 * through the image's Lut into a bitmap, then paints a black frame and an optional centred
 * overlay. MakeThumbnail encodes the bitmap as JPEG. LoadThumbnail reverses storage by recognising
 * a gzip-wrapped or JPEG payload. The only shared state is the cached JPEG encoder.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using Welsario.Codecs.Imaging;
using Welsario.Math.MV3DMath;
using Vector=Welsario.Imaging.Overlay.Vector;
using Rectangle=System.Drawing.Rectangle;

namespace Welsario.Imaging.Store
{
	public class Thumbnail
	{
		public Thumbnail() {}

		public static void FillThumbnailFrame(Graphics gr, Imaging.Image image, int destSize)
		{
			// Fits the longer metric side to destSize; for example, a 400x200 metric size with
			// destSize 100 gives 0.25.
			float transform_scale = destSize / System.Math.Max(image.MetricSize.Width, image.MetricSize.Height);
			// A parameterless Region is infinite, so after the Exclude it covers everything
			// outside the inset rectangle.
			using (Region region = new Region())
			{
				using (Matrix2D transform = new Matrix2D())
				{
					// Same transform order as in MakeSmallImageBuffer, without the zoom, so the
					// frame is drawn in source pixel coordinates.
					transform.Scale(image.Scale.Width, image.Scale.Height, Order.Append);
					transform.Multiply(image.Transform, Order.Append);
					transform.Scale(transform_scale, transform_scale, Order.Append);
				
					// The pen width comes from a (1,1) vector passed through the transform, so the
					// border scales with the thumbnail.
					Vector image_penWidth = new Vector(1, 1);
					image_penWidth.Transform(transform);
					float pen = image_penWidth.Scalar;
				
					using (Matrix matr = transform.QueryMatrix())
					{
						// Insets the image rectangle by pen on each side, so a strip of width pen
						// along every edge stays in the region and is filled black.
						RectangleF geom = new RectangleF(pen, pen, image.Width - 2 * pen, image.Height - 2 * pen);
						region.Exclude(geom);

						// The container restores the caller's transform and modes afterwards, so
						// the overlay that MakeThumbnailBitmap draws next is not placed through
						// this matrix.
						GraphicsContainer oldState = gr.BeginContainer();
						gr.PixelOffsetMode = PixelOffsetMode.None;
						gr.InterpolationMode = InterpolationMode.High;
						gr.Transform = matr;
						gr.FillRegion(Brushes.Black, region);
						gr.EndContainer(oldState);
					}
				}
			}
		}

		public static ImageBuffer MakeSmallImageBuffer(Imaging.Image image, int destSize)
		{
         return MakeSmallImageBuffer(image, destSize, 1);
		}

      public static ImageBuffer MakeSmallImageBuffer(Imaging.Image image, int destSize, float zoomIn)
      {
         Matrix2D imageToImage;
         return MakeSmallImageBuffer(image, destSize, zoomIn, out imageToImage);
      }

      public static ImageBuffer MakeSmallImageBuffer(Imaging.Image image, int destSize, float zoomIn, out Matrix2D imageToImage)
      {
	      float transform_scale = destSize / System.Math.Max(image.MetricSize.Width, image.MetricSize.Height);

		   bool imageAlreadyTransformed = false;
		   imageToImage = new Matrix2D();
		   imageToImage.Scale(image.Scale.Width, image.Scale.Height, Order.Append);
		   imageToImage.Multiply(image.Transform, Order.Append);
		   // zoomIn magnifies about the centre while the size stays, so 2 shows the middle half.
		   imageToImage.Scale(transform_scale * zoomIn, transform_scale * zoomIn, Order.Append);
		   imageToImage.Translate((1 - zoomIn) * transform_scale * image.MetricCenter.X, (1 - zoomIn) * transform_scale * image.MetricCenter.Y, Order.Append);

		   Size resultSize = SmallImageSize(image, destSize);
		   // A very thin image can round one side to 0; clamping to 1 keeps the buffer
		   // allocatable.
		   if (resultSize.Width == 0)
			   resultSize.Width = 1;
		   if (resultSize.Height == 0)
			   resultSize.Height = 1;
         ImageBuffer result = new ImageBuffer(resultSize.Width, resultSize.Height, image.Format);

		   Vector unitVector = new Vector(1, 0);
		   unitVector.Transform(imageToImage);
		   // When the transformed unit vector's Scalar is at most 0.5, the image is first
		   // box-reduced by a whole factor and then bilinearly resampled. Bilinear alone would
		   // skip most source pixels.
		   if (unitVector.Scalar <= 0.5f)
		   {
			   if (image.Format == PixelFormat.Y ||
					image.Format == PixelFormat.Y2 ||
					image.Format == PixelFormat.sY2 ||
					image.Format == PixelFormat.BGR ||
					image.Format == PixelFormat.BGRA)
			   {
				   // For example, a Scalar of 0.3 gives 3.33, which truncates to 3. A 900x600
				   // image then pre-filters to 300x200.
				   float FilterScale = 1.0f / unitVector.Scalar;
				   int FilterLimit = (int)System.Math.Truncate(FilterScale);

				   Size tmpSize = new Size(image.Width / FilterLimit, image.Height / FilterLimit);
				   // Images smaller than FilterLimit on a side give a zero size. They skip the
				   // pre-filter and fall through to the direct path.
				   if (tmpSize.Width >= 1 && tmpSize.Height >= 1)
				   {
					   using (ImageBuffer tmpImageBuffer = new ImageBuffer(tmpSize.Width, tmpSize.Height, image.Format))
					   {
						   using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(image.Data))
						   {
							   ImageBuffer.FilterToSmallerImageBuffer(scope.Buffer, tmpImageBuffer, (uint)FilterLimit);
						   }
						   imageAlreadyTransformed = true;
						   using (Matrix2D newMatrix = new Matrix2D())
						   {
							   newMatrix.Multiply(imageToImage);
							   // Each temporary pixel stands for FilterLimit source pixels, so the
							   // matrix is rescaled to map the reduced buffer into the same result
							   // geometry.
							   newMatrix.Scale(FilterLimit, FilterLimit);
							   ImageTransformInterp imz = new ImageTransformInterp(InterpolationMode.Bilinear);
							   imz.TransformImage(tmpImageBuffer, result, newMatrix);
						   }
					   }
				   }
			   }
		   }
		   // Direct bilinear path for mild reductions, enlargements, formats outside the listed
		   // set, and images too small to pre-filter.
		   if (imageAlreadyTransformed == false)
		   {
			   ImageTransformInterp imz = new ImageTransformInterp(InterpolationMode.Bilinear);
			   using (DirectBufferScope scope = DirectImageBufferProxy.GetBufferScope(image.Data))
			   {
				   imz.TransformImage(scope.Buffer, result, imageToImage);
			   }
		   }
		   return result;
	   }

      public static byte[] LoadThumbnail(byte[] source, out int width, out int height)
      {
         // Picks the loader from the leading bytes, an ASCII "GZIP" marker or the JPEG
         // start-of-image bytes FF D8 FF. Source needs at least four bytes, because the first test
         // reads index 3.
         if (source[0] == (byte)'G' &&
            source[1] == (byte)'Z' &&
            source[2] == (byte)'I' &&
            source[3] == (byte)'P')
         {
            return LoadGzipThumbnail(source, out width, out height);
         }
         else if (source[0] == 0xFF &&
            source[1] == 0xD8 &&
            source[2] == 0xFF)
         {
            return LoadJpegThumbnail(source, out width, out height);
         }
         // Any other leading bytes are rejected rather than guessed.
         throw new Exception("Unexpected thumbnail type");
      }

      private static byte[] LoadGzipThumbnail(byte[] source, out int width, out int height)
      {
         using (MemoryStream ms = new MemoryStream(source))
         {
				// Layout after the 4-byte marker is an Int32 uncompressed length, then width and
				// height, read little-endian by BinaryReader, then the gzip stream.
				ms.Seek(4, SeekOrigin.Begin);
            
				BinaryReader br = new BinaryReader(ms);
				Int32 gzLength = br.ReadInt32();
				width = br.ReadInt32();
				height = br.ReadInt32();

				byte[] img = new byte[gzLength];

				int start = 0;

				GZipStream gzs = new GZipStream(ms, CompressionMode.Decompress);
				// Read may return fewer bytes than asked, so the loop keeps filling from the
				// current offset until exactly gzLength bytes are in img.
				do
				{
					start += gzs.Read(img, start, gzLength - start);
				} while (start != gzLength);

				return img;
			}		
		}

      private static byte[] LoadJpegThumbnail(byte[] source, out int width, out int height)
      {
         using (JpegBaseDecoder decoder = new JpegBaseDecoder())
         {
            ImageBuffer image = decoder.Decode(source, null);
            try
            {
               // Dimensions are taken before any conversion; the conversion keeps width and
               // height.
               width = image.Width;
               height = image.Height;
               // Callers always get 3-byte BGR pixels, whatever format the decoder produced.
               if (image.Format != PixelFormat.BGR)
               {
                  ImageBuffer oldImage = image;
                  image = new ImageBuffer(image.Width, image.Height, PixelFormat.BGR);
                  ImageConverters.Convert(oldImage, image);
                  // The original buffer is freed here. The finally block then disposes the
                  // converted one, because image now points to it.
                  oldImage.Dispose();
               }
               byte[] result = new byte[image.Length];
               Welsario.Framework.MemBuffer.Copy(image.MemBuffer, 0, result, 0, result.Length);
               return result;
            }
            finally
            {
               image.Dispose();
            }
         }
      }

      /// <summary>
      /// Filled lazily by the first MakeThumbnail call and then reused. If no JPEG encoder is found
      /// it stays null, and the search repeats on each call.
      /// </summary>
      private static ImageCodecInfo jpegCodecInfo;

      public static byte[] MakeThumbnail(Imaging.Image image, int destSize, float zoomIn)
		{
			return MakeThumbnail(image, destSize, zoomIn, null);
		}

      /// <summary>
      /// The whole image, without zoom or overlay.
      /// </summary>
      public static Bitmap MakeThumbnailBitmap(Imaging.Image image, int destSize)
      {
         return MakeThumbnailBitmap(image, destSize, 1, null);
      }

      public static Bitmap MakeThumbnailBitmap(Imaging.Image image, int destSize, float zoomIn, System.Drawing.Image overlayImage)
      {
         Matrix2D imageToImage;
         return MakeThumbnailBitmap(image, destSize, zoomIn, overlayImage, out imageToImage);
      }

      public static Bitmap MakeThumbnailBitmap(Imaging.Image image, int destSize, float zoomIn, System.Drawing.Image overlayImage, out Matrix2D imageToImage)
      {
         using (ImageBuffer result = MakeSmallImageBuffer(image, destSize, zoomIn, out imageToImage))
         {
            // create bitmap for thumbnail image
            Bitmap thumb = new Bitmap(result.Width, result.Height);
            // Lock, convert and unlock must finish before Graphics.FromImage touches the bitmap.
            BitmapData lockData = thumb.LockBits(new Rectangle(0, 0, result.Width, result.Height), ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            // Wraps the locked bitmap memory as a BGRA buffer, so the Lut writes straight into the
            // bitmap.
            using (ImageBuffer thumbBuffer = new ImageBuffer(thumb.Width, thumb.Height, lockData.Stride, PixelFormat.BGRA, lockData.Scan0))
            {
               using (Lut lut = image.Lut.ToLut(255u))
               {
                  lut.Convert(result, thumbBuffer);
               }
            }
            thumb.UnlockBits(lockData);
            
            // Some rendering related effects
            using (Graphics gr = Graphics.FromImage(thumb))
            {
               // The frame is painted before the overlay, so the overlay sits on top. For example,
               // a 20x20 overlay on a 100x50 thumbnail goes at (40,15).
               FillThumbnailFrame(gr, image, destSize);
               if (overlayImage != null)
                  gr.DrawImage(overlayImage, new Point((thumb.Width - overlayImage.Width) / 2, (thumb.Height - overlayImage.Height) / 2));
            }

            return thumb;
         }
      }

      /// <summary>
      /// Encodes with the GDI+ JPEG encoder at quality 100 when one is available. Otherwise it
      /// saves with the default JPEG settings.
      /// </summary>
      public static byte[] MakeThumbnail(Imaging.Image image, int destSize, float zoomIn, System.Drawing.Image overlayImage)
		{
			byte[] retValue;
         using (Bitmap thumb = MakeThumbnailBitmap(image, destSize, zoomIn, overlayImage))
			{
            using (MemoryStream ms = new MemoryStream())
				{
					if (jpegCodecInfo == null)
					{
						foreach (ImageCodecInfo encoder in ImageCodecInfo.GetImageEncoders())
						{
							if (encoder.FormatID == ImageFormat.Jpeg.Guid)
							{
								jpegCodecInfo = encoder;
								break;
							}
						}
					}

					if (jpegCodecInfo != null)
					{
						EncoderParameters encoderParameters = new EncoderParameters(1);
						encoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
						thumb.Save(ms, jpegCodecInfo, encoderParameters);
					}	
					else
					{
						thumb.Save(ms, ImageFormat.Jpeg);
					}

					retValue = ms.ToArray();
				}
			}
			return retValue;
		}

      [Obsolete]
      public static byte[] MakeThumbnail(Imaging.Image image, bool toGrayscaleJpeg, int destSize, float zoomIn, System.Drawing.Image overlayImage)
      {
         return MakeThumbnail(image, toGrayscaleJpeg, destSize, zoomIn, overlayImage, 100);
      }

      [Obsolete]
		public static byte[] MakeThumbnail(Imaging.Image image, bool toGrayscaleJpeg, int destSize, float zoomIn, System.Drawing.Image overlayImage, int compressionQuality)
		{
         using (Bitmap thumb = MakeThumbnailBitmap(image, destSize, zoomIn, overlayImage))
			{
            // encode it to JPEG
            BitmapData lockData = thumb.LockBits(new Rectangle(0, 0, thumb.Width, thumb.Height), ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            ImageBuffer resultBuffer = null;
            try
            {
               resultBuffer = new ImageBuffer(thumb.Width, thumb.Height, lockData.Stride, PixelFormat.BGR, lockData.Scan0);
               if (toGrayscaleJpeg)
               {
                  ImageBuffer grayscaleImageBuffer = new ImageBuffer(resultBuffer.Width, resultBuffer.Height, PixelFormat.Y);
                  // After the swap, resultBuffer refers to the grayscale copy, so the finally
                  // block disposes whichever buffer is current.
                  ImageConverters.Convert(resultBuffer, grayscaleImageBuffer, (ColorComponent)(-1));
                  resultBuffer.Dispose();
                  resultBuffer = grayscaleImageBuffer;
               }
               using (MemoryStream ms = new MemoryStream())
               {
                  using (JpegLossyEncoder encoder = new JpegLossyEncoder(new JpegLossyEncoder.ParametersData()
                  {
                     Quality = compressionQuality
                  }))
                  {
                     encoder.Encode(resultBuffer, ms);
                  }
                  // The return value is taken before the finally block unlocks the bitmap and
                  // frees the buffer.
                  return ms.ToArray();
               }
            }
            finally
            {
               thumb.UnlockBits(lockData);
               if (resultBuffer != null)
                  resultBuffer.Dispose();
            }
			}
		}

      /// <summary>
      /// Uses the same fit scale as the resampling, so the longer side becomes dest_size and the
      /// other side is rounded. A 400x200 metric size with dest_size 100 gives 100x50.
      /// </summary>
      public static Size SmallImageSize(Imaging.Image image, int dest_size)
		{
			float transform_scale = dest_size / System.Math.Max(image.MetricSize.Width, image.MetricSize.Height);
			return new Size((int)System.Math.Round(transform_scale * image.MetricSize.Width),
				(int)System.Math.Round(transform_scale * image.MetricSize.Height));
		}
	}
}
