/*
 * Adds no members of its own: it ties the inherited PointsBaseDraw drawing to CurveMeasurement so
 * the module can bind it per measurement type.
 */
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;

namespace Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Draws
{
	internal class CurveDraw : PointsBaseDraw, IDraw<CurveMeasurement>, IRawDraw
	{
	}
}
