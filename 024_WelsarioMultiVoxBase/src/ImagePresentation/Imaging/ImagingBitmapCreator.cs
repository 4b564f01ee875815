/*
 * Makes a thumbnail bitmap from an image, passing only the larger destination side as its size:
 * for 120 by 80 that is 120.
 */
using System;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.MultiVox.Base.ImagePresentation.Base;

namespace Welsario.MultiVox.Base.ImagePresentation.Imaging
{
    internal class ImagingBitmapCreator: IBitmapCreator
    {
        public System.Drawing.Image CreateImage(Welsario.Imaging.Image image, int destWidth, int destHeight)
        {
            return Thumbnail.MakeThumbnailBitmap(image, System.Math.Max(destWidth, destHeight));
        }
    }
}
