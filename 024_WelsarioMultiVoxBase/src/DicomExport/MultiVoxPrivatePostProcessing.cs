/*
 * Converts the viewer state of images to and from the byte payload of the private MultiVox DICOM
 * modules. On export, the Get methods write each image's Guid, LUT parameters, inversion, 2D
 * transform, scout flag and any measurements into XML, and Pack gzips its UTF-8 text into Data. On
 * import, the PostProcessing methods UnPack that payload, apply each Image element to the image at
 * the same position through ProcessImageNode, and load the Measurements element through
 * MeasurementsStore. Both directions rely on the same element and attribute names.
 */
namespace Welsario.MultiVox.Base.DicomExport
{
  using System;
  using System.Globalization;
  using System.IO;
  using System.IO.Compression;
  using System.Text;
  using System.Xml;

  using Framework;
  using Imaging;
  using Dicom.Lib;
  using Imaging.Store;

  public static class MultiVoxPrivatePostProcessing
  {
    /// <summary>
    /// Loads measurements into clones through the ImageSeries overload, which re-reads the payload
    /// and applies Guids and view state to the clones. Each clone's measurements are then appended
    /// to the image at the same index. The series Guid set here is replaced there by the root Guid
    /// attribute, which export writes equal to SeriesGuid.
    /// </summary>
    private static void SeriesMeasurementsImageCopy(Image[] images, MultiVoxMultiFrameImageModule mmfim, XmlElement measurementsNode)
    {
      var clonedImages = new Image[images.Length];
      for (int i = 0; i < clonedImages.Length; i++) { clonedImages[i] = (Image)images[i].Clone(); }
      ImageSeriesPostProcessing(new ImageSeries(clonedImages) { Guid = new Guid(measurementsNode.GetAttribute("SeriesGuid")) }, mmfim);


      for (int i = 0; i < clonedImages.Length; i++)
      {
        foreach (var measurement in clonedImages[i].Measurements)
        {
          images[i].Measurements.Add(measurement);
        }
      }
    }

    public static void ImageSeriesPostProcessing(Image[] images, MultiVoxMultiFrameImageModule seriesModule)
    {
      // With no payload there is nothing to restore, and the images stay unchanged.
      if (seriesModule.Data == null) return;
      // A null resolver stops external references in the payload from being fetched while it is
      // parsed.
      var source = new XmlDocument { XmlResolver = null };
      source.LoadXml(UnPack(seriesModule.Data));
      var seriesElement = source.DocumentElement;

      int i = 0;
      foreach (XmlElement imageElement in seriesElement.SelectNodes("./Image"))
      {
        // Image elements pair with images by position; elements beyond the array are skipped, and
        // images beyond the elements are left unchanged.
        if (i < images.Length)
        {
          ProcessImageNode(images[i], imageElement);
        }
        i++;
      }
      var measurementsNode = (XmlElement)seriesElement.SelectSingleNode("./Measurements");
      if (measurementsNode != null)
      {
        SeriesMeasurementsImageCopy(images, seriesModule, measurementsNode);
      }
    }

    public static void ImageSeriesPostProcessing(ImageSeries series, MultiVoxMultiFrameImageModule seriesModule)
    {
      if (seriesModule.Data == null) return;
      var source = new XmlDocument { XmlResolver = null };
      source.LoadXml(UnPack(seriesModule.Data));
      var seriesElement = source.DocumentElement;
      // The series takes the Guid recorded at export, the same value the Measurements element's
      // SeriesGuid was written with.
      series.Guid = new Guid(seriesElement.GetAttribute("Guid"));
      int i = 0;
      foreach (XmlElement imageElement in seriesElement.SelectNodes("./Image"))
      {
        if (i < series.Count)
        {
          ProcessImageNode(series[i], imageElement);
        }
        i++;
      }
      var measurementsNode = (XmlElement)seriesElement.SelectSingleNode("./Measurements");
      if (measurementsNode != null)
      {
        try
        {
          MeasurementsStore.LoadMeasurements(new ImageSeries[] { series }, measurementsNode);
        }
        catch (Exception)
        {
          // A failed load clears the measurements of every image in the series, including any it
          // held before.
          foreach (var image in series)
          {
            image.Measurements.Clear();
          }
        }
      }
    }

    public static void ImagePostProcessing(Image image, MultiVoxImageModule imageModule)
    {
      if (imageModule.Data == null) return;
      var source = new XmlDocument { XmlResolver = null };
      source.LoadXml(UnPack(imageModule.Data));
      var imageElement = source.DocumentElement;
      ProcessImageNode(image, imageElement);
      var measurementsNode = (XmlElement)imageElement.SelectSingleNode("./Measurements");
      if (measurementsNode != null)
      {
        try
        {
          // Mirrors GetMultiVoxImageModule: measurements are loaded into a clone that keeps the
          // image's Guid, inside a one-image series with the stored SeriesGuid, then copied onto
          // the image.
          var clonedImage = (Image)image.Clone();
          clonedImage.Guid = image.Guid;
          var series = new ImageSeries(clonedImage) { Guid = new Guid(measurementsNode.GetAttribute("SeriesGuid")) };
          MeasurementsStore.LoadMeasurements(new ImageSeries[] { series }, measurementsNode);
          foreach (var shape in clonedImage.Measurements)
          {
            image.Measurements.Add(shape);
          }
        }
        catch (Exception)
        {
          image.Measurements.Clear();
        }
      }
    }

    private static void ProcessImageNode(Image image, XmlElement imageElement)
    {
      // Overwrites the image Guid with the one stored at export.
      image.Guid = new Guid(imageElement.GetAttribute("Guid"));
      var tr = imageElement.SelectSingleNode("./Transform2D");
      if (tr != null)
      {
        image.Transform = Transform.LoadMatrix2D((XmlElement)tr);
      }

      var lut = imageElement.SelectSingleNode("./LutParams");
      if (lut != null)
      {
        image.Lut.Params = LutParams.Load((XmlElement)lut);
      }

      if (!string.IsNullOrEmpty(imageElement.GetAttribute("Inversion")))
      {
        // Parsed with bool.Parse, which accepts the True/False text written by GetImageElement.
        image.Lut.Inversion = bool.Parse(imageElement.GetAttribute("Inversion"));
      }

      // The scout flag is only set here, never cleared, and FrameDbInfo is created when missing.
      if (imageElement.GetAttribute("ScoutReferenceImage") == "true")
      {
        if (image.FrameDbInfo == null)
        {
          image.InitializeFrameDbInfo();
        }

        image.FrameDbInfo.SetAttribute("ScoutReferenceImage", "true");
      }
    }

    public static MultiVoxImageModule GetMultiVoxImageModule(Image image)
    {
      var doc = new XmlDocument();
      var imageElement = GetImageElement(doc, image);
      if (image.Measurements.Count > 0)
      {
        var clonedImage = (Image)image.Clone();
        clonedImage.Guid = image.Guid;
        var series = new ImageSeries(clonedImage) { Guid = image.Series.Guid };
        try
        {
          var measurementsDoc = MeasurementsStore.StoreMeasurements(series);
          imageElement.AppendChild(doc.ImportNode(measurementsDoc.DocumentElement, true));
        }
        catch (Exception)
        {
        }
      }
      doc.AppendChild(imageElement);
      return new MultiVoxImageModule { Data = Pack(doc.OuterXml) };
    }

    public static MultiVoxMultiFrameImageModule GetMultiVoxMultiFrameImageModule(ImageSeries series)
    {
      var doc = new XmlDocument();
      var seriesElement = doc.CreateElement("ImageSeries");
      // A fresh Guid per export becomes both the root Guid and the measurements' SeriesGuid, so
      // import can link them; the series' own Guid is not written.
      var guid = Guid.NewGuid();
      seriesElement.SetAttribute("Guid", guid.ToString());

      doc.AppendChild(seriesElement);
      bool hasMeasurements = false;
      foreach (var image in series)
      {
        if (image.Measurements.Count > 0)
        {
          hasMeasurements = true;
        }
        // Elements follow the series order, which import relies on to pair them with images.
        seriesElement.AppendChild(GetImageElement(doc, image));
      }

      if (hasMeasurements)
      {
        // Unlike the single-image path, errors from StoreMeasurements propagate to the caller.
        var measurementsDoc = MeasurementsStore.StoreMeasurements(series);
        measurementsDoc.DocumentElement.SetAttribute("SeriesGuid", guid.ToString());
        seriesElement.AppendChild(doc.ImportNode(measurementsDoc.DocumentElement, true));
      }

      return new MultiVoxMultiFrameImageModule { Data = Pack(doc.OuterXml) };
    }

    private static XmlElement GetImageElement(XmlDocument document, Image image)
    {
      var imageElement = document.CreateElement("Image");
      imageElement.SetAttribute("Guid", image.Guid.ToString());

      if (image.Lut.Params != null)
      {
        imageElement.AppendChild(LutParams.Save(document, image.Lut.Params));
      }

      imageElement.SetAttribute("Inversion", image.Lut.Inversion.ToString(CultureInfo.InvariantCulture));

      imageElement.AppendChild(Transform.Save(document, image.Transform));
      if (image.FrameDbInfo != null && image.FrameDbInfo.GetAttribute("ScoutReferenceImage") == "true")
      {
        imageElement.SetAttribute("ScoutReferenceImage", "true");
      }

      return imageElement;
    }

    public static byte[] Pack(string source)
    {
      var d = Encoding.UTF8.GetBytes(source);

      using (var inStream = new MemoryStream(d))
      using (var outStream = new MemoryStream())
      {
        // The compressor must be disposed before ToArray so the gzip trailer is flushed into
        // outStream.
        using (var compressor = new GZipStream(outStream, CompressionMode.Compress))
        {
          BinaryBoxCopier.CopyStreams(inStream, compressor, d.Length);
        }

        return outStream.ToArray();
      }
    }

    public static string UnPack(byte[] source)
    {
      using (var outStream = new MemoryStream())
      {
        using (var inStream = new MemoryStream(source))
        using (var decompressor = new GZipStream(inStream, CompressionMode.Decompress, true))
        {
          var buffer = new byte[1024 * 64];
          while (true)
          {
            var length = decompressor.Read(buffer, 0, buffer.Length);
            if (length == 0) break;

            outStream.Write(buffer, 0, length);
          }
        }

        return Encoding.UTF8.GetString(outStream.ToArray());
      }
    }
  }
}
