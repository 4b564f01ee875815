/*
 * Value type for a default marker circle: center, radius and expected density, filled by
 * SimpleDefaultMarkersProvider from method constants.
 */
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public struct DefaultDensitometryMarker {
		public Vector2 Center;
		public double Radius;
		public double Density;

		public DefaultDensitometryMarker(Vector2 center, double radius, double density) {
			this.Center = center;
			this.Radius = radius;
			this.Density = density;
		}
	}
}
