/*
 * Contract that takes per-plane mask buffers as its state and draws the mask onto an image
 * window's graphics.
 */
using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers.Mammo.Base {
	public interface IMaskPresenter {
		void UpdateState(Dictionary<PlaneType, ImageBuffer> buffers);
		void PresentMask(ImageWnd window, Graphics gr);
	}
}
