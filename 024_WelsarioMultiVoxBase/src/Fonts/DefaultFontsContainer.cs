/*
 * Parses the overlay font description from local settings once, using the invariant culture, and
 * hands out that single Font until Dispose frees it.
 */
using System.Drawing;
using Welsario.Framework;

namespace Welsario.MultiVox.Base.Fonts
{
	internal class DefaultFontsContainer : IFontsContainer
	{
		private readonly Font overlayFont;

		public DefaultFontsContainer()
		{
			overlayFont =
				(Font)new FontConverter().ConvertFromInvariantString(SerializableSettings<Configuration.LocalSettings>.Instance.OverlayFontString);
		}

	    public Font OverlayFont
	    {
	        get { return overlayFont; }
	    }


	    public void Dispose()
	    {
            overlayFont.Dispose();
	    }
	}
}
