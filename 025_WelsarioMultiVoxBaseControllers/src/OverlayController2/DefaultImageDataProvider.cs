using System.Drawing;
using Welsario.MultiVox.Base.LAMath;
using Welsario.Imaging;
using Welsario.MultiVox.BaseControllers.OverlayController;
using Welsario.Imaging.Windows;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	public class DefaultImageDataProvider : IOverlayDataProvider
	{
		public object GetOverlayData(Image image, IOverlayDrawParametersProvider drawParametersProvider, Point location, Size size, Graphics gr)
		{
			// Without an image only draw parameters are set; Image and Tag stay null and
			// CurrentScale stays 0.
			if(image == null)
				return new DataForImageOverlays
				{
					DrawParameters = drawParametersProvider.GetOverlayParameters(location, size, gr)
				};
			using (var imageToClient = ImageWindow.CreateImageToClientTransform(image, size))
			{
				if (Window != null)
					using (var view = Window.Transform)
						imageToClient.Multiply(view, Order.Append);
				return new DataForImageOverlays
				{
					Image = image,
					DrawParameters = drawParametersProvider.GetOverlayParameters(location, size, gr),
					Tag = GetTagObject(image),
					// считаются только линейные коэффициенты, т.е. смещение в отсекается
					CurrentScale = new Vector2(imageToClient.TransformVector(new PointF(1, 0))).Length,
				};
			}
		}

		/// <summary>
		/// The screen window whose own zoom and pan count in CurrentScale; null where the frame's
		/// transform alone places the image (films, text).
		/// </summary>
		public ITransformWindow Window { get; set; }

		/// <summary>
		/// Override to pass extra per-image data to scripts through Tag.
		/// </summary>
		public virtual object GetTagObject(Image image)
		{
			return null;
		}

		public struct DataForImageOverlays
		{
			public Image Image { get; set; }
			public OverlayDrawParameters DrawParameters { get; set; }
			public object Tag { get; set; }
			public double CurrentScale { get; set; }
		}
	}
}
