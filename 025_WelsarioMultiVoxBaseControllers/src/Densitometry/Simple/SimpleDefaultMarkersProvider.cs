using System;
using System.Collections.Generic;
using System.Linq;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Densitometry.Simple {
	/// <summary>
	/// Supplies default density markers; each marker's values come from the
	/// "Densitometry.DefaultMarkers" constants area, with built-in values as fallbacks.
	/// </summary>
	internal class SimpleDefaultMarkersProvider : IDefaultMarkersProvider {
		private IMethodConstantsArea constantsArea;

		public SimpleDefaultMarkersProvider(IMethodConstants methodConstants) {
			constantsArea = methodConstants.GetArea("Densitometry.DefaultMarkers");
		}

		public IEnumerable<DefaultDensitometryMarker> GetMarkers() {
			var markers = new[] {
				new { Position = new Vector2(-9.7, -20.6), Radius = 8f, Density = 0f },
				new { Position = new Vector2(22.7, -20.6), Radius = 8f, Density = 100f }
			}.ToArray();
			// "MarkersCount" decides how many markers are produced, and the two built-in entries
			// only supply defaults.
			int cnt = this.constantsArea.GetInteger("MarkersCount", "", markers.Length);
			// The resize keeps the built-in entries at the front, so marker i takes built-in entry
			// i as the default for its X, Y, R and D keys; markers past them take the last built-in entry.
			Array.Resize(ref markers, cnt);
			for (int i = 1; i < cnt; i++)
				if (markers[i] == null) markers[i] = markers[i - 1];
			for (int i = 0; i < cnt; i++) {
				// Keys are indexed per marker (X0, Y0, R0, D0, X1, ...), so marker order is set by
				// the index.
				var x = constantsArea.GetFloat(string.Format("X{0}", i), "X position", (float)markers[i].Position.X);
				var y = constantsArea.GetFloat(string.Format("Y{0}", i), "Y position", (float)markers[i].Position.Y);
				var radius = constantsArea.GetFloat(string.Format("R{0}", i), "Radius (mm ~ 8)", markers[i].Radius);
				var density = constantsArea.GetFloat(string.Format("D{0}", i), "Density (Hu)", markers[i].Density);
				// The markers are produced lazily, so the constants are read each time the
				// sequence is enumerated.
				yield return new DefaultDensitometryMarker(new Vector2(x, y), radius, density);
			}
		}
	}
}
