using System;

namespace Welsario.Imaging
{
	// Histogram building, held by the former native half of Hystogram. 8-bit data has 256 bins,
	// 16-bit data 65536; signed 16-bit values are shifted by offset 32768 into the bins.
	public partial class Hystogram
	{
		public unsafe Hystogram(IImageBuffer image)
		{
			Image = image;
			PixelFormat format = image.Format;
			if (format.BytesPerComponent > 2)
				throw new InvalidOperationException("Unknown pixel format: " + format.ToString());
			int bins = format.BytesPerComponent == 1 ? 256 : 65536;
			offset = format.Signed ? bins / 2 : 0;
			bool colour = format == PixelFormat.BGR || format == PixelFormat.BGRA || format == PixelFormat.BGR2;
			HistY = new uint[bins];
			if (colour)
			{
				HistR = new uint[bins];
				HistG = new uint[bins];
				HistB = new uint[bins];
			}
			int comps = format.Components;
			using (image.GetPointerScope())
			{
				for (int y = 0; y < image.Height; y++)
				{
					byte* row = (byte*)image.Pointer.ToPointer() + (long)y * image.Pitch;
					for (int x = 0; x < image.Width; x++)
					{
						if (colour)
						{
							int b = Sample(row, x * comps, format), g = Sample(row, x * comps + 1, format), r = Sample(row, x * comps + 2, format);
							HistB[b]++;
							HistG[g]++;
							HistR[r]++;
							HistY[(b + g + r) / 3]++;
						}
						else
							HistY[Sample(row, x * comps, format) + offset]++;
					}
				}
			}
			UpdateMinMax();
		}

		private static unsafe int Sample(byte* row, int i, PixelFormat format)
		{
			if (format.BytesPerComponent == 1)
				return row[i];
			return format.Signed ? ((short*)row)[i] : (int)((ushort*)row)[i];
		}

		// Lowest and highest value with a non-zero count; both stay 0 for an empty histogram.
		private void UpdateMinMax(uint[] hist, ref int min, ref int max)
		{
			min = 0;
			max = 0;
			int first = Array.FindIndex(hist, c => c != 0);
			if (first < 0)
				return;
			min = first - offset;
			max = Array.FindLastIndex(hist, c => c != 0) - offset;
		}
	}
}
