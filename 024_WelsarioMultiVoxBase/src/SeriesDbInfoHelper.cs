/*
 * Reads and writes attributes on a series' SeriesDbInfo element and on each frame's FrameDbInfo
 * element. Readers return false or Guid.Empty when the element or attribute is absent, while
 * writers first create the element through InitializeSeriesDbInfo or InitializeFrameDbInfo. The
 * parent series Guid sits in a ParentSeries child element built with the document from
 * Image.Document.
 */
using System;
using System.Xml;
using Welsario.Imaging;
using Welsario.Imaging.Utils;

namespace Welsario.MultiVox.Base
{
  public static class SeriesDbInfoHelper
  {
    public static bool IsKeySeries(ImageSeries series)
    {
      if (series.SeriesDbInfo == null)
      {
        return false;
      }

      // The match is exact and case-sensitive, so "true" or "TRUE" counts as not a key series.
      if (series.SeriesDbInfo.GetAttribute("KeySeries") == "True")
      {
        return true;
      }

      return false;
    }

    public static bool IsPresentative(this ImageSeries series)
    {
      XmlElement node = series.SeriesDbInfo;

      if (node == null || String.IsNullOrEmpty(node.GetAttribute("IsPresentative")))
      {
        return false;
      }

      // bool.Parse ignores case and surrounding white space, and throws FormatException on any
      // other text.
      return bool.Parse(node.GetAttribute("IsPresentative"));
    }


    public static void SetPresentative(this ImageSeries series, bool value)
    {
      if (series.SeriesDbInfo == null)
        series.InitializeSeriesDbInfo();

      series.SeriesDbInfo.SetAttribute("IsPresentative", value.ToString());
    }


    private static XmlDocument DocumentCreator
    {
      get { return Image.Document; }
    }


    public static Guid ParentSeriesGuid(this ImageSeries series)
    {
      if (series.SeriesDbInfo == null)
        return Guid.Empty;

      // The XPath matches only a direct child named ParentSeries.
      XmlElement parentSeriesEl = (XmlElement)series.SeriesDbInfo.SelectSingleNode("ParentSeries");
      if (parentSeriesEl == null)
        return Guid.Empty;

      if (parentSeriesEl == null || String.IsNullOrEmpty(parentSeriesEl.GetAttribute("Guid")))
      {
        return Guid.Empty;
      }

      // Malformed Guid text throws FormatException.
      return new Guid(parentSeriesEl.GetAttribute("Guid"));
    }


    public static void SetParentSeriesGuid(ImageSeries series, Guid guid)
    {
      if (series.SeriesDbInfo == null)
        series.InitializeSeriesDbInfo();

      XmlElement parentSeriesEl = (XmlElement)series.SeriesDbInfo.SelectSingleNode("ParentSeries");
      if (parentSeriesEl == null)
        parentSeriesEl = (XmlElement)series.SeriesDbInfo.AppendChild(DocumentCreator.CreateElement("ParentSeries"));

      parentSeriesEl.SetAttribute("Guid", guid.ToString());
    }

    public static void StoreRealFrameIndices(ImageSeries series)
    {
      foreach (var item in series)
      {
        if (item.FrameDbInfo == null)
        {
          item.InitializeFrameDbInfo();
        }

        // GetAttribute gives an empty string for a missing attribute, so a stored index is never
        // overwritten and repeated calls keep the first index seen.
        if (item.FrameDbInfo.GetAttribute("RealFrameIndex") == string.Empty)
        {
          item.FrameDbInfo.SetAttribute("RealFrameIndex", item.FrameIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
      };
    }
  }
}
