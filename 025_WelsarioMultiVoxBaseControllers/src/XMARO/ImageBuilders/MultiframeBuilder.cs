/*
 * Builds an image series from a multi-frame video file. It reads the header, works out how many
 * whole frames fit in the bytes after the header, and wraps each frame index in a proxy-backed
 * image. It then sets a display window from the center frame's range, copies that window to every
 * frame, and attaches the header's frame rate to the series as cine info.
 */
using System.Collections.Generic;
using System.IO;
using Welsario.Imaging;
using Welsario.MultiVox.Base;

namespace Welsario.MultiVox.BaseControllers.XMARO.ImageBuilders
{
    class MultiframeBuilder : ISeriesBuilder
    {
        private readonly string fileName;

        public MultiframeBuilder(string fileName)
        {
            this.fileName = fileName;
        }

        #region ISeriesBuilder Members

        public ImageSeries BuildSeries()
        {
            var header = XMARUVideoFile.GetVisioFileHeader(fileName);
            var remainingVideoDataBytes = new FileInfo(fileName).Length - header.nHdrSize;
            // A header value of 8 bits per pixel selects Y, and any other value selects Y2.
            var pixelFormat = header.nBitPerPixel == 8 ? PixelFormat.Y : PixelFormat.Y2;
            var width = header.cx;
            var height = header.cy;

            if (width <= 0 || height <= 0 || remainingVideoDataBytes < 0)
            {
                throw new InvalidDataException("Invalid video file header.");
            }

            // The cast to long keeps width times height from overflowing int on large headers.
            long frameSize = (long)width * height * pixelFormat.BytesPerPixel;
            if (frameSize <= 0)
            {
                throw new InvalidDataException("Invalid video file header.");
            }

            // Integer division drops any trailing partial frame: for example, 1,000 data bytes
            // with a 300-byte frame give 3 frames, and the last 100 bytes are ignored.
            long frameCount = remainingVideoDataBytes / frameSize;
            if (frameCount > int.MaxValue)
            {
                throw new InvalidDataException("Invalid video file header.");
            }

            int numFrames = (int)frameCount;

            var _images = new List<Image>(numFrames);
            var videoFile = new XMARUVideoFile(fileName);
            for (int i = 0; i < numFrames; i++)
            {
                var bufferstore = new XMARUVideoProxy(videoFile, i);
                var b = new DirectImageBufferProxy(header.cx, header.cy, pixelFormat, bufferstore);
                var img = new Image(b);
                _images.Add(img);
            }

            var res = new ImageSeries(_images.ToArray());
            // A flat center frame would give a zero-width window, so a fixed 0 to 1000 window is
            // used instead.
            if (res.CenterFrame.Max == res.CenterFrame.Min)
            {
                res.CenterFrame.Lut.Params = LutParams.FromLeftRight(0, 1000);
            }
            else
            {
                res.CenterFrame.Lut.Params = LutParams.FromLeftRight(res.CenterFrame.Min, res.CenterFrame.Max);
            }
            // Every frame shares the center frame's window.
            _images.ForEach(v => v.Lut.Params = res.CenterFrame.Lut.Params);
            MultiVoxAttached<ImageSeries, XmaruInfo>.Default[res] = new XmaruInfo { CineRate = header.nFramePerSec };
            return res;
        }

        #endregion
    }
}
