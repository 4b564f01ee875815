/*
 * Provides no draw parameters: OverlayDrawParameters is a class, so default yields null, which
 * TextRetrieve uses when it only needs text.
 */
using System.Drawing;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.BaseControllers.OverlayController;

namespace Welsario.MultiVox.BaseControllers.OverlayController2
{
	public class EmptyDrawParametersProvider : IOverlayDrawParametersProvider
	{
		public OverlayDrawParameters GetOverlayParameters(Point location, Size size, Graphics gr)
		{
			return default(OverlayDrawParameters);
		}

		public void Dispose()
		{
		}
	}
}
