/*
 * Converts a closed-curve measurement's vertices into a polyline. The points go into a completed
 * ClosedCurve overlay, and its outline path is flattened so that curved segments become straight
 * ones. The path points are then returned as vectors.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using LAPointD = Welsario.MultiVox.Base.LAMath.Vector2;

namespace Welsario.MultiVox.BaseControllers.Measure.Base
{
    public static class Extensions
    {
        public static LAPointD[] FlattenPoints(
            this ClosedCurveMeasurement closedCurveMeasurement)
        {

            ClosedCurve closedCurve = new ClosedCurve() { Complete = true };
            closedCurve.Vertices.AddRange(
                closedCurveMeasurement.Points.Select(w => w.ToPointF())
                );
            using(GraphicsPath path = closedCurve.GetOutline(new RectangleF()))
            {
                // Flatten replaces curves with line segments, so the result can hold many more
                // points than the measurement has.
                path.Flatten();
                return path.PathPoints.Select(w => new LAPointD(w)).ToArray();  
            }
        
        }
    }
}
