/*
 * Delegate type for handlers that receive a list of images and return nothing.
 */
using System.Collections.Generic;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers {
	public delegate void CanPrecacheImages(List<Image> images);
}
