/*
 * Ellipse measurement on an image: a bounding Rectangle in metric coordinates, plus position,
 * rotation and outline colour. Color starts as light green; EllipseDraw takes the outline from
 * Rectangle and Color.
 */
using System.Drawing;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Base.LAMath;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.Measure.Measurements
{
	public class EllipseMeasurement : IMeasureOnImage
	{
		public EllipseMeasurement(Image image)
		{
			Image = image;
            Color = Color.LightGreen;
		}

		public Image          Image    { get; private set; }
		public Vector2 Position { get; set; }
		public RectangleF Rectangle { get; set; }
		public Matrix2D Rotation { get; set; }
		public Color Color { get; set; }
	}
}
