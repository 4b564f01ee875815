/*
 * Event data that carries a single Image to the handlers.
 */
using System;

namespace Welsario.Imaging
{
    public class ImageEventArgs : EventArgs
	{
		public readonly Image Image;

        public ImageEventArgs(Image image) { Image = image; }
	}
}
