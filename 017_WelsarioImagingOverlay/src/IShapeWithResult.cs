/*
 * Produces ShapeResult items from a transform and scale and holds a ShowResult flag.
 */
namespace Welsario.Imaging.Overlay
{
	public interface IShapeWithResult
	{
		ShapeResult[] CreateResult(Matrix2D transform, float scale);
		bool ShowResult { get; set; }
	}
}
