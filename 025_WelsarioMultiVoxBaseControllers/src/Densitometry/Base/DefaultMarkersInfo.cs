/*
 * Declares the contour kinds, an internal pair of optional trabecular and cortical values, and a
 * source of default densitometry markers.
 */
using System.Collections.Generic;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Base {
	public enum ContourType {
		Trabecular,
		Cortical
	}
	
	struct DensitometryResult {
		public double? Trabecular;
		public double? Cortical;
	}
	
	public interface IDefaultMarkersProvider {
		IEnumerable<DefaultDensitometryMarker> GetMarkers();		
	}
}
