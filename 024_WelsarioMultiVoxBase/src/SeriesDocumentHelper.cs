/*
 * Collects the distinct file Guids named by the Image children of a series element, in first-seen
 * order. Each frame contributes the FileGuid of its first ABBDataSource descendant, or failing
 * that its ModuleDataSource, and also that of its DBFileDataSource descendant.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Welsario.MultiVox.Base
{
  public static class SeriesDocumentHelper
  {
    public static Guid[] GetFileGuidCollectionFromSeriesDocument(XmlElement series)
    {
      var fileGuids = new List<Guid>();
      XmlNodeList frames = series.SelectNodes("./Image");

      foreach (XmlElement frameElement in frames)
      {
        // извлекаем данные о текущем кадре (о текущем файле)
        XmlElement dataSourceElement = (XmlElement)frameElement.SelectSingleNode(".//ABBDataSource");

        if (dataSourceElement == null)
        {
          dataSourceElement = (XmlElement)frameElement.SelectSingleNode(".//ModuleDataSource");
        }

        if (dataSourceElement != null)
        {
          // An empty or malformed FileGuid attribute throws FormatException.
          var fileGuid = new Guid(dataSourceElement.GetAttribute("FileGuid"));
          // Contains is a linear scan and keeps one entry per Guid across all frames.
          if (!fileGuids.Contains(fileGuid)) fileGuids.Add(fileGuid);
        }

        if (dataSourceElement != null)
        {
          var fileGuid = new Guid(dataSourceElement.GetAttribute("FileGuid"));
          if (!fileGuids.Contains(fileGuid)) fileGuids.Add(fileGuid);
        }

        dataSourceElement = (XmlElement)frameElement.SelectSingleNode(".//DBFileDataSource");

        if (dataSourceElement != null)
        {
          var fileGuid = new Guid(dataSourceElement.GetAttribute("FileGuid"));
          if (!fileGuids.Contains(fileGuid)) fileGuids.Add(fileGuid);
        }
      }

      return fileGuids.ToArray();
    }
  }
}
