/*
 * Reference marker whose density is fixed at construction, with a current-item holder for its
 * circle measurement. Common.ComputeMeanForMarker reads that circle's image, position and radius.
 */
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.Framework.States;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public class Marker {
		private readonly float density;
		/// <summary>
		/// Density, mg/ccm. 0 - default
		/// </summary>
		public float Density { get { return this.density; } }

		public CurrentItemState<MarkerCircleMeasurement> CircleMeasurement { get { return this.circleMeasurement; } }
		private readonly CurrentItemState<MarkerCircleMeasurement> circleMeasurement = new CurrentItemState<MarkerCircleMeasurement>();

		public Marker(float density) {
			this.density = density;
		}
	}
}
