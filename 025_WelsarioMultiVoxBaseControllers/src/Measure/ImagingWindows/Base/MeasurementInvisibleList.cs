/*
 * Holds the measurements that the overlay view leaves out when painting; the module shares one
 * instance.
 */
using System.Collections.Generic;
using Welsario.MultiVox.BaseControllers.Measure.Base;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base
{
	internal class MeasurementInvisibleList
	{
		public readonly List<IMeasurement> InvisibleMeasurements = new List<IMeasurement>();
	}
}
