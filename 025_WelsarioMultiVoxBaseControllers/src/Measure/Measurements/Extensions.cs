/*
 * Copies a point-based measurement by building a new object of the same runtime type on the same
 * image and appending the source points; that type needs a public constructor taking only the
 * image.
 */
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public static class Extensions
	{
		public static T Clone<T>(this T measurement)
			where T : PointsMeasurement
		{
			T newMeasurement = (T) System.Activator.CreateInstance(measurement.GetType(), measurement.Image);
			newMeasurement.Points.AddRange(measurement.Points);
			return newMeasurement;
		}
	}
}
