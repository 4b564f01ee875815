/*
 * Densitometry helpers that find a contour by type and image, and average pixel values inside a
 * polygon. Point coordinates are divided by the image scale to get pixel positions before GetMean
 * builds a histogram over the polygon and weights each bin's value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Math.MV3DMath;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Processing {
	internal static class Common {
		public static Contour GetContour(this ContoursState contoursState, ContourType contourType, Image image) {
			return contoursState.Contours.FirstOrDefault(
				w => w.ContourType == contourType && w.ClosedCurveMeasurement.Image == image);
		}

		public static double? ComputeMeanForMarker(Marker marker) {
			var image = marker.CircleMeasurement.Item.Image;
			var circlePoints = new List<PointF>();
			int markerPointsCount = 8; // CONST
			for (int i = 0; i < markerPointsCount; ++i) {
				// Eight points at 45-degree steps approximate the marker circle as an octagon.
				double rad = (i * 2 * System.Math.PI) / markerPointsCount;
				var pos = marker.CircleMeasurement.Item.Position
					+ new Vector2(System.Math.Cos(rad), System.Math.Sin(rad)) * marker.CircleMeasurement.Item.Radius;
				pos.X /= image.Scale.Width;
				pos.Y /= image.Scale.Height;
				circlePoints.Add(pos.ToPointF());
			}

			// Slope 1 and offset 0 leave the mean in raw bin values, i + min.
			return Common.GetMean(image, 0f, 1f, circlePoints.ToArray());
		}

		public static double? GetMean(Image image, ModalityLut lut, List<Vector2> points) {
			return GetMean(image, lut.Intercept, lut.Slope,
				points.Select(w => new PointF((float)(w.X / image.Scale.Width), (float)(w.Y / image.Scale.Height)))
					.ToArray());
		}

		public static double? GetMean(Image image, float offset, float slope, PointF[] points) {
			int min = 0, max = 0;
			var histogram = ImageStatMethods2.CalcHistogramArea(((ImageBase)image).Data, image.Lut.ModalityLut,
				points.ToArray(),
				ref min, ref max);
			// Max is the divisor below, so zero returns null rather than dividing by zero.
			if (max == 0) {
				return null;
			}
			double res = 0;
			for (int i = 0; i < histogram.Length; ++i) {
				// Bin i stands for value i + min, so min -1024, i 1024, slope 1 and offset 0 give
				// 0.
				res += ((i + min) * slope + offset) * histogram[i];
			}
			res /= max;
			return res;
		}
	}
}
