/*
 * Reads a key-series marker from an Image's header XML.
 */
using System.Xml;

namespace Welsario.MultiVox.Info
{
    public static class ImageHelper
    {
        public static bool IsKeyImageSeries(Image image)
        {
            if (image.ShortInfoHeader == null)
                return false;

            var seriesXml = (XmlElement)image.ShortInfoHeader.SelectSingleNode("./SeriesDbInfo");
            if (seriesXml == null)
                return false;

            // Any non-empty KeySeries value, even "0", counts as a key series; a missing header,
            // child element or attribute gives false.
            return seriesXml.GetAttribute("KeySeries") != string.Empty;
        }
    }
}
