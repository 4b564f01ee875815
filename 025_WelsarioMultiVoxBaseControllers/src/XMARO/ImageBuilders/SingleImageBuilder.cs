/*
 * Builds a one-image series from a single-image file, always reading pixels as Y2 whatever the
 * header says. It sets the display window from the image's min and max values.
 */
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.XMARO.ImageBuilders
{
    class SingleImageBuilder : ISeriesBuilder
    {
        private readonly string fileName;

        public SingleImageBuilder(string fileName)
        {
            this.fileName = fileName;
        }

        public ImageSeries BuildSeries()
        {
            var header = XMARUSingleImageProxy.GetVisioFileHeader(fileName);
            var proxy = new XMARUSingleImageProxy(fileName);
            var directImageBufferProxy = new DirectImageBufferProxy(header.cx, header.cy, PixelFormat.Y2, proxy);
            var img = new Image(directImageBufferProxy);
            var imageSeries = new ImageSeries(img);
            // A flat image would give a zero-width window, so the fixed 0 to 1000 window is used
            // instead.
            if (img.Max == img.Min)
            {
                img.Lut.Params = LutParams.FromLeftRight(0, 1000);
                return imageSeries;
            }
            img.Lut.Params = LutParams.FromLeftRight(img.Min, img.Max);
            return imageSeries;
        }
    }
}
