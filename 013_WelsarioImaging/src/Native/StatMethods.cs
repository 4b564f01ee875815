using System;
using System.Linq;
using Welsario.Imaging.Native;

namespace Welsario.Imaging.Native
{
	/// <summary>
	/// Lib-wide staticstic functions
	/// </summary>
	public static class StatMethods
	{
		/// <summary>
		/// Statistics calculation struct
		/// </summary>
		public struct MinMaxStatistics
		{
			/// <summary>
			/// Minimum value in image
			/// </summary>
			public float MinValue;
			
			/// <summary>
			/// Maximum value in image
			/// </summary>
			public float MaxValue;
		};

		/// <summary>
		/// Get min and max values from image buffer
		/// </summary>
		/// <param name="buffer">Image buffer to calculate</param>
		/// <returns>Calculation result</returns>
		public static MinMaxStatistics GetMinMax(Welsario.Imaging.ImageBuffer buffer)
		{
			// Both results start at 0 and are passed by reference to the native call, which fills
			// them.
			float minValue = 0;
			float maxValue = 0;
			// There is no null check here, so a null buffer fails with NullReferenceException at
			// ToNative.
			UnsafeNativeMethods.ImageBuffer_GetMinMax(buffer.ToNative(), ref minValue, ref maxValue);
			MinMaxStatistics result = new MinMaxStatistics();
			result.MaxValue = maxValue;
			result.MinValue = minValue;

			return result;
		}

		/// <summary>
		/// Calculate buffer average and dispersion
		/// </summary>
		/// <param name="imageBuffer">Image buffer to calculate</param>
		/// <param name="modalityLut">Modality lut to calculate</param>
		/// <param name="average">Result average</param>
		/// <param name="dispersion">Result dispersion</param>
		public static void BufferAverageDispersion(Welsario.Imaging.ImageBuffer imageBuffer, Welsario.Imaging.ModalityLut modalityLut, ref float average, ref float dispersion)
		{
			// This overload always passes useOmp = true.
			StatMethods.BufferAverageDispersion(imageBuffer, modalityLut, ref average, ref dispersion, true);
		}

		/// <summary>
		/// Calculate buffer average and dispersion with OMP flag
		/// </summary>
		/// <param name="imageBuffer">Image buffer to calculate</param>
		/// <param name="modalityLut">Modality lut to calculate</param>
		/// <param name="average">Result average</param>
		/// <param name="dispersion">Result dispersion</param>
		/// <param name="useOmp">Use omp optimization flag</param>
		public static void BufferAverageDispersion(Welsario.Imaging.ImageBuffer imageBuffer, Welsario.Imaging.ModalityLut modalityLut, ref float average, ref float dispersion, bool useOmp)
		{
			if (imageBuffer == null)
			{
				// Null is reported as ArgumentException, not ArgumentNullException. modalityLut is
				// passed on without a check.
				throw new ArgumentException("Image can't be null");
			}

			UnsafeNativeMethods.ImageBuffer_StatAverageDispersion(imageBuffer.ToNative(), NativeModalityLut.FromModalityLut(modalityLut), ref average, ref dispersion, useOmp);
		}

		/// <summary>
		/// Calculate minimum and maximum image value depends on mask
		/// </summary>
		/// <param name="imageBuffer">The image buffer to process</param>
		/// <param name="mask">The image mask</param>
		/// <param name="maskCode">Mask code</param>
		/// <param name="min">Result minimum</param>
		/// <param name="max">Result maximum</param>
		public static void MaskMinMax(Welsario.Imaging.ImageBuffer imageBuffer, Welsario.Imaging.ImageBuffer mask, int maskCode, ref int min, ref int max)
		{
			// Both the image and the mask must be non-null. Unlike GetMinMax, which returns
			// floats, min and max come back as int here.
			if (imageBuffer == null)
			{
				throw new ArgumentException("Image can't be null");
			}

			if (mask == null)
			{
				throw new ArgumentException("Mask can't be null");
			}

			// The caller's min and max are passed by reference, so the native call writes its
			// results straight into them.
			UnsafeNativeMethods.ImageBuffer_MinMax_Mask(imageBuffer.ToNative(), mask.ToNative(), maskCode, ref min, ref max);
		}

		/// <summary>
		/// Calculate image average and dispersion depends on mask
		/// </summary>
		/// <param name="imageBuffer">The image buffer to process</param>
		/// <param name="mask">The image mask</param>
		/// <param name="maskCode">Mask code</param>
		/// <param name="average">Result average</param>
		/// <param name="dispersion">Result dispersion</param>
		public static void MaskAverageDispersion(Welsario.Imaging.ImageBuffer imageBuffer, Welsario.Imaging.ImageBuffer mask, int maskCode, ref float average, ref float dispersion)
		{	
			if (imageBuffer == null)
			{
				throw new ArgumentException("Image can't be null");
			}

			if (mask == null)
			{
				throw new ArgumentException("Mask can't be null");
			}

			// The caller's average and dispersion are passed by reference and receive the native
			// results directly.
			UnsafeNativeMethods.ImageBuffer_StatAverageDispersion_Mask(imageBuffer.ToNative(), mask.ToNative(), maskCode, ref average, ref dispersion);
		}
	}
}
