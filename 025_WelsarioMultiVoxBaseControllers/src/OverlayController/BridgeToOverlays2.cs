/*
 * Factory for overlay elements, draw objects and text retrievers that all share one script engine
 * and one source selector. Each element built by GetElement gets its own provider bound to its
 * window. Parameterless CreateDraw() and GetTextRetrieve() reuse the single provider held in the
 * field.
 */
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.OverlayController2;

namespace Welsario.MultiVox.BaseControllers.OverlayController
{
	class BridgeToOverlays2
	{
		private readonly OverlayScriptEngine scriptEngine = new OverlayScriptEngine();
		private readonly IOverlaySourceSelector sourceSelector = new DefaultSourceSelector();
		private readonly DefaultImageDataProvider defaultDataProvider = new DefaultImageDataProvider();
		public IOverlayElement GetElement(LayoutWnd window, OverlayDisplayState displayState)
		{
			// Each element gets its own data provider, bound to its window for the window zoom.
			// CreateDraw() and GetTextRetrieve() share the field instance.
			DefaultImageDataProvider defaultDataProvider = new DefaultImageDataProvider { Window = window as ITransformWindow };
			return new OverlayElement2(window, scriptEngine, displayState, sourceSelector, defaultDataProvider);
		}
		/// <summary>
		/// Core factory: the parameterless overload below routes through here with the field
		/// provider.
		/// </summary>
		internal IOverlayDraw CreateDraw(IOverlayDataProvider overlayDataProvider)
		{
			return new OverlayController2.OverlayDraw(scriptEngine, sourceSelector, overlayDataProvider);
		}
		internal IOverlayDraw CreateDraw()
		{
			return CreateDraw(defaultDataProvider);
		}
		internal IOverlayTextRetrieve GetTextRetrieve()
		{
			return new TextRetrieve(scriptEngine, sourceSelector, defaultDataProvider);
		}
	}
}
