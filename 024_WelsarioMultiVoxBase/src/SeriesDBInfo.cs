/*
 * Moves the IsPresentative flag between a series' SeriesDbInfo XML element and a serializable
 * object. GetSeriesDBInfo reads the attribute into a new instance, and UpdateSeriesDBInfo writes
 * the flag to every series in the default list whose Guid matches, then raises that series' change
 * notification.
 */
using System;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base
{
  [Serializable]
  public class SeriesDBInfo
  {
    public bool IsPresentative;

    public static SeriesDBInfo GetSeriesDBInfo(ImageSeries series)
    {
      if (series.SeriesDbInfo == null)
        return new SeriesDBInfo();

      bool isPresentative = false;
      // A missing or empty attribute leaves the flag false, and text that bool.Parse rejects
      // throws FormatException.
      if (!String.IsNullOrEmpty(series.SeriesDbInfo.GetAttribute("IsPresentative")))
        isPresentative = bool.Parse(series.SeriesDbInfo.GetAttribute("IsPresentative"));

      return new SeriesDBInfo { IsPresentative = isPresentative };
    }


    public static void UpdateSeriesDBInfo(Guid guid, SeriesDBInfo info)
    {
      foreach (ImageSeries series in ImageSeriesList.Default)
      {
        if (series.Guid == guid)
        {
          if (series.SeriesDbInfo == null)
            series.InitializeSeriesDbInfo();
          series.SeriesDbInfo.SetAttribute("IsPresentative", info.IsPresentative.ToString());
          series.PerformSeriesDbInfoChanged();
        }
      }

    }
  }
}
