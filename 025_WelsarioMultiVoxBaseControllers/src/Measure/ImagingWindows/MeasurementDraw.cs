/*
 * Dispatches each measurement to a drawer chosen by its runtime type, caching one drawer per type
 * for the life of this object. Drawers that take custom parameters receive the current
 * CustomDrawParameters for the single call and are reset to null after it.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows
{
	public class MeasurementDraw : IMeasurementDraw
	{
		public MeasurementDraw(IDrawFabric drawFabric)
		{
			this.drawFabric = drawFabric;
		}

		public void DrawMeasurement(System.Drawing.Graphics graphics, Matrix2D metricToClient, IMeasurement measurement)
		{
			System.Type measureType = measurement.GetType();
			IRawDraw drawer;
			// On a miss the factory builds the drawer; if two threads race, TryAdd keeps the first
			// entry and the other thread draws with its own instance this once.
			if (!drawers.TryGetValue(measureType, out drawer))
			{
                drawers.TryAdd(measurement.GetType(), drawer = drawFabric.Create(measureType));
			}
			var dynamicDraw = drawer as IDrawWithCustom;
			if (dynamicDraw != null)
			{
				if (CustomDrawParameters != null)
				{
					dynamicDraw.CustomDrawParameters = CustomDrawParameters.Value;
				}
			}
			drawer.Draw(graphics, metricToClient, measurement);
			if (dynamicDraw != null)
			{
				// The reset runs only when Draw returns normally; an exception leaves the
				// parameters on the drawer.
				dynamicDraw.CustomDrawParameters = null;
			}
		}

		private readonly IDrawFabric drawFabric;
        private readonly ConcurrentDictionary<System.Type, IRawDraw> drawers = new ConcurrentDictionary<System.Type, IRawDraw>();

		public CustomDrawParameters? CustomDrawParameters { get; set; }
	}
}
