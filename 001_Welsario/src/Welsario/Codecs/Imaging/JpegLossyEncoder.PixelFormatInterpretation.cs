/*
 * Maps pixel formats to the interpretation value passed to the native JPEG encoder: Y and Y2 both
 * become Monochrome2, BGR and BGR2 both become RGB, YCbCr, YYCbCr and YYCbCr_PARTIAL become full,
 * full 4:2:2 and partial 4:2:2, CMYK stays CMYK, and any other format throws ArgumentException.
 */
using System;
using System.Resources;
using Welsario.Framework;

namespace Welsario.Codecs.Imaging
{
    public partial class JpegLossyEncoder : JpegEncoder {
        private EP_Interpretation PixelFormat2DcmtkER_Interpretation(Welsario.Imaging.PixelFormat pf) {
            if (pf == Welsario.Imaging.PixelFormat.Y2)
                return EP_Interpretation.EPI_Monochrome2;
            if (pf == Welsario.Imaging.PixelFormat.BGR2)
                return EP_Interpretation.EPI_RGB;
            if (pf == Welsario.Imaging.PixelFormat.Y)
                return EP_Interpretation.EPI_Monochrome2;
            if (pf == Welsario.Imaging.PixelFormat.BGR)
                return EP_Interpretation.EPI_RGB;
            if (pf == Welsario.Imaging.PixelFormat.YCbCr)
                return EP_Interpretation.EPI_YBR_Full;
            if (pf == Welsario.Imaging.PixelFormat.YYCbCr)
                return EP_Interpretation.EPI_YBR_Full_422;
            if (pf == Welsario.Imaging.PixelFormat.YYCbCr_PARTIAL)
                return EP_Interpretation.EPI_YBR_Partial_422;
            if (pf == Welsario.Imaging.PixelFormat.CMYK) {
                return EP_Interpretation.EPI_CMYK;
            }
            throw new System.ArgumentException("This encoder support grayscale and BGR, YCbCr and CMYK? with one bytes per component formats only. Check image format.");
        }
    }
}
