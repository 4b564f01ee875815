/*
 * Disposable holder of the Font used for overlays. System.Drawing.Font is itself IDisposable.
 */
using System;
using System.Drawing;

namespace Welsario.MultiVox.Base
{
	public interface IFontsContainer:IDisposable
	{
		Font OverlayFont { get; }
	}
}
