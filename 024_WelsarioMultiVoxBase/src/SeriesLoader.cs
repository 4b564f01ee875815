/*
 * Loads image series in two ways. An instance asks MultiVox to load a series by Guid, waits for it
 * to appear in ImageSeriesList.Default, and raises SeriesLoaded once it is complete. The static
 * LoadSeriesAsync overloads fetch per-frame file names and an XML frames header, and
 * engine_LoadSeriesAsync builds one image per Image element, runs FrameLoadingPostprocess on it
 * and gathers the images into a series. Postprocessing sets the modality LUT through a shared
 * cache, then the scale from DICOM data, device presets and ultrasound or multi-frame data, in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;

using Welsario.Dicom.Imaging;
using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Dicom.Lib.DataTypes;
using Welsario.Imaging;
using Welsario.Imaging.Store;
using Welsario.Imaging.Cpp;
using Welsario.MultiVox.Base.PresetManagement;
using Welsario.MultiVox.Base.ImagePatching;

namespace Welsario.MultiVox.Base
{
  /// <summary>
  /// Помощник загрузки серии изображений.
  /// </summary>
  public class SeriesLoader : IDisposable
  {
    #region Fields
    private readonly Guid seriesGuid;
    /// <summary>
    /// Null until Default_SeriesAdded sees a series with a matching Guid.
    /// </summary>
    private ImageSeries series;
    #endregion

    #region .ctor
    /// <summary>
    /// Помощник загрузки серии изображений.
    /// </summary>
    public SeriesLoader(Guid guid)
    {
      seriesGuid = guid;
      // Subscribing before LoadDBImages lets a series added during that call still be caught.
      ImageSeriesList.Default.SeriesAdded += new EventHandler<SeriesEventArgs>(Default_SeriesAdded);

      MultiVoxInstance.Multivox.LoadDBImages(guid);
    }
    #endregion

    #region Properties
    /// <summary>
    /// Серия изображений.
    /// </summary>
    public ImageSeries Series
    {
      get { return series; }
    }

    /// <summary>
    /// Guid серии изображений.
    /// </summary>
    public Guid SeriesGuid
    {
      get { return seriesGuid; }
    }


    /// <summary>
    /// Tаг
    /// </summary>
    public object Tag { get; set; }
    #endregion

    #region IDispose Members
    public void Dispose()
    {
      // Delegates built on the same method and target compare equal, so this removes the handler
      // added in the constructor.
      ImageSeriesList.Default.SeriesAdded -= new EventHandler<SeriesEventArgs>(Default_SeriesAdded);
    }

    #endregion
    #region Events
    /// <summary>
    /// Возникает при завершении загрузки серии.
    /// </summary>
    public event EventHandler SeriesLoaded;

    /// <summary>
    /// Возникает при ошибке загрузки серии.
    /// </summary>
    public event EventHandler LoadingError;
    #endregion


    #region Static Methods
    public static DicomDataSet GetDicomDataSet(Welsario.Imaging.Image image)
    {
      // Returns null when InfoEx is unset or not an ImageOverlayInfo.
      ImageOverlayInfo info = image.InfoEx as ImageOverlayInfo;
      if (info != null)
      {
        return info.DicomDataSet;
      }
      return null;
    }




    public static void FrameMultiVoxDICOMPatch(Welsario.Imaging.Image image)
    {
      if (image.DataSet == null)
        return;
      DicomDataSet dataSet = image.DataSet;
      // Runs only while the scale is still exactly 1 by 1, so a scale set by earlier steps is
      // kept; inside the block, a multi-frame spacing found below overwrites the ultrasound value.
      if (dataSet != null && image.Scale == new SizeF(1f, 1f))
      {

        //Фикс для маштабирования для 3д
        // - Для снимков УЗИ маштабирова на основе 003,606 PhysicalDeltaX,Y
        if (new SeriesModule(dataSet).Modality == "US")
        {
          // The ultrasound spacing is read from the first item of this sequence only.
          DicomDataSet[] ue = dataSet.GetData((Tag)1597457, false) as DicomDataSet[];
          if (ue != null)
          {
            object PhysicalDeltaX = ue[0].GetData(1597484);
            object PhysicalDeltaY = ue[0].GetData(1597486);
            // Both deltas must be positive; each is multiplied by 10, so a delta of 0.05 becomes a
            // scale of 0.5.
            if (PhysicalDeltaX != null && PhysicalDeltaY != null && ((double)PhysicalDeltaX) > 0 && ((double)PhysicalDeltaY) > 0)
              image.Scale = new SizeF((float)((double)PhysicalDeltaX * 10.0), (float)((double)PhysicalDeltaY * 10.0));
          }
        }

        //Для маштабирования для 4D
        DicomDataSet[] pffg = dataSet.GetData(
        (Tag)1375769136) as DicomDataSet[];
        if (pffg != null)
        {
          DirectImageBufferProxy dibp = image.Data as DirectImageBufferProxy;
          if (dibp != null)
          {
            DCMImageBufferStore dcmBufferStore = dibp.BufferStore as DCMImageBufferStore;
            // The frame's buffer index picks its own per-frame group; an index past the end of the
            // sequence leaves the scale unchanged.
            if (dcmBufferStore != null && dcmBufferStore.FrameIndex < pffg.Length)
            {
              DicomDataSet fg = pffg[dcmBufferStore.FrameIndex];
              DicomDataSet[] PixelMeasureSequence = (DicomDataSet[])fg.GetData((Tag)2658576);
              // Spacing is applied only when the group holds exactly one measure item; its first
              // two values (row, then column spacing) become height and width.
              if (PixelMeasureSequence != null && PixelMeasureSequence.Length == 1)
              {
                var pMs = (double[])PixelMeasureSequence[0].GetData((Tag)DicomLib.PixelSpacing);
                if (pMs != null)
                {
                  // For spacing values {0.5, 0.7} the scale becomes width 0.7 and height 0.5.
                  image.Scale = new SizeF((float)pMs[1], (float)pMs[0]);
                }
              }



            }
          }
        }
      }
    }








    /// <summary>
    /// Метод пост-обработки загрузки кадра.
    /// </summary>
    /// <remarks>
    /// Этот метод устанавливает:
    /// 1. LUT-область (из данных БД), если она есть;
    /// 2. LUT-область (модальное преобразование) (для снимков КТ);
    /// 3. Масштаб (на основе информации из DICOM-датасета).
    /// </remarks>
    public static void FrameLoadingPostprocess(Welsario.Imaging.Image image, XmlElement image_el, DataSourceFileNames fileNames)
    {
      // Сохраняем значения LUT-области из БД во временные.
      FrameDbInfoHelper.StoreLutToTemporary(image);
      var dds = image.DataSet;
      if (dds != null)
      {
        // Marotech data skips the LUT steps but still goes through the scale steps below.
        if (!DicomImageReader.IsMarotech(dds))
        {
          // Для изображений КТ извлекаем и перекладываем значение модального преобразования.
          ModalityLut modalityLut = modalityLutCache[dds];
          // When CreateModalityLUT returns null, the stored null fails this check again next time,
          // so creation is retried for that dataset on every call.
          if (modalityLut == null)
          {
            modalityLut = DicomImageReader.CreateModalityLUT(dds);
            modalityLutCache[dds] = modalityLut;
          }
          if (modalityLut != null)
          {
            image.Lut.ModalityLut = modalityLut;
          }
          if (image.Lut.Params == null)
          {
            // Если в файле не сохранены параметры LUT-области, то устанавливаем их явно (на основе данных DICOM)
            DicomImageReader.SetLUT(image, dds);
          }
        }

        // Определение масштаба
        var scaleX = image_el.GetAttribute("ScaleX");
        var scaleY = image_el.GetAttribute("ScaleY");

        // The stored scale counts as unset if either attribute is empty or exactly "1"; with
        // ScaleX "0.8" and ScaleY "1" both axes are replaced from the dataset.
        if (scaleX == string.Empty || scaleY == string.Empty || scaleX == "1" || scaleY == "1")
        {
          var frameScale = FrameDbInfoHelper.ScaleFromDataSet(dds);
          if (frameScale != null)
          {
            image.Scale = frameScale.Value;
          }
        }
        // PresetPatching tests the same attributes and, when the dataset yields a device key,
        // overwrites the scale just set with the dataset scale times the preset factors; the DICOM
        // patch after it acts only if the scale is still 1 by 1.
        PresetPatching(image, dds, image_el);
        FrameMultiVoxDICOMPatch(image);

        // Создаём и присваиваем InfoEx
        image.InfoEx = new ImageOverlayInfo(image, null);
      }
    }

    private static void PresetPatching(Welsario.Imaging.Image image, DicomDataSet dicomDataSet, XmlElement image_el)
    {
      var scaleX = image_el.GetAttribute("ScaleX");
      var scaleY = image_el.GetAttribute("ScaleY");
      string key = GetPatchKey(dicomDataSet);
      if (key != null)
      {
        var presetStorage = DependencyInjection.Get<IPresetStorage<PatchRules>>();

        // A key seen for the first time gets default PatchRules saved before the lookup below.
        if (!presetStorage.Presets.ContainsKey(key))
        {
          presetStorage.SavePreset(key, new PatchRules());
        }

        PatchRules prules;
        if (presetStorage.Presets.TryGetValue(key, out prules))
        {
          if (string.IsNullOrEmpty(scaleX) || string.IsNullOrEmpty(scaleY) || scaleX == "1" || scaleY == "1")
          {
            var frameScale = FrameDbInfoHelper.ScaleFromDataSet(dicomDataSet);
            if (frameScale != null)
            {
              // With a dataset scale of 0.5 by 0.5, RescaleX 2 and RescaleY 1 give a scale of 1.0
              // by 0.5.
              image.Scale = new SizeF(frameScale.Value.Width * prules.RescaleX, frameScale.Value.Height * prules.RescaleY);
            }
          }
        }
      }
    }

    private static string GetPatchKey(DicomDataSet dicomDataSet)
    {
      string manufacturer = (string)dicomDataSet.GetData((Tag)524400);
      string modelName = (string)dicomDataSet.GetData((Tag)528528);
      string institution = (string)dicomDataSet.GetData((Tag)524416);
      string modality = (string)dicomDataSet.GetData((Tag)524384);
      // The key is null only when all four values are missing; otherwise each missing one reads
      // "Unknown", so modality "CT" alone gives "CT-Unknown [Unknown] 'Unknown'".
      if (new[] { manufacturer, modelName, institution, modality }.All(w => w == null))
      {
        return null;
      }
      else
      {
        return string.Format("{0}-{1} [{2}] '{3}'", modality ?? "Unknown", manufacturer ?? "Unknown", modelName ?? "Unknown", institution ?? "Unknown");
      }
    }

    /// <summary>
    /// Загружает серию изображений напрямую из локальных буферов.
    /// </summary>
    public static ImageSeries LoadSeriesAsync(XmlElement imageSeries, ILocalCacheReport report, Framework.IProgress progress)
    {
      string framesHeader;
      // The overloads differ only in where the file names and frames header come from and whether
      // the caller supplies a pixel cache.
      var fileNames = RisInstance.Ris.GetDataSourceFileNamesEx(imageSeries.OuterXml, report, out framesHeader);

      // A new pixel cache per call keeps buffers from being shared across loads; the next overload
      // lets callers pass one in to share them.
      return engine_LoadSeriesAsync(imageSeries, framesHeader, fileNames, new Dictionary<Guid, IImageBuffer>());
    }

    public static ImageSeries LoadSeriesAsync(XmlElement imageSeries, ILocalCacheReport report, Framework.IProgress progress, Dictionary<Guid, IImageBuffer> pixelCache)
    {
      string framesHeader;
      var fileNames = RisInstance.Ris.GetDataSourceFileNamesEx(imageSeries.OuterXml, report, out framesHeader);

      return engine_LoadSeriesAsync(imageSeries, framesHeader, fileNames, pixelCache);
    }

    public static ImageSeries LoadSeriesAsync(IRis ris, XmlElement imageSeries, ILocalCacheReport report, Framework.IProgress progress)
    {
      string framesHeader;
      var fileNames = ris.GetDataSourceFileNamesEx(imageSeries.OuterXml, report, out framesHeader);

      return engine_LoadSeriesAsync(imageSeries, framesHeader, fileNames, new Dictionary<Guid, IImageBuffer>());
    }

    public static ImageSeries LoadSeriesAsync(ILiteRis liteRis, XmlElement imageSeries, Framework.IProgress progress)
    {
      string framesHeader;
      var fileNames = liteRis.GetDataSourceFileNamesEx(imageSeries.OuterXml, out framesHeader);

      return engine_LoadSeriesAsync(imageSeries, framesHeader, fileNames, new Dictionary<Guid, IImageBuffer>());
    }

    /// <summary>
    /// Frames pair with fileNames by position, so the header must list Image elements in the same order
    /// and count as fileNames.
    /// </summary>
    private static ImageSeries engine_LoadSeriesAsync(XmlElement imageSeries, string framesHeader, DataSourceFileNames[] fileNames, Dictionary<Guid, IImageBuffer> pixelCache)
    {
      ImageSeries imgSeries = null;

      // One list is passed to every CreateImage call of this load.
      List<DicomDataSet> nonSharedDicomDataSets = new List<DicomDataSet>();

      // Разгребаем заголовки. Немного разбросаны по файлам.
      XmlDocument xmlDoc = new XmlDocument();
      // A malformed header makes LoadXml throw XmlException before any frame is built.
      xmlDoc.LoadXml(framesHeader);

      ImageActivator imgActivator = new ImageActivator(StreamFactoryInstance.ReadonlyStreamFactory);
      int index = 0;
      // Frames pair with fileNames by index, so an Image element beyond the length of fileNames
      // throws IndexOutOfRangeException.
      foreach (XmlElement imgInfo in xmlDoc.DocumentElement.SelectNodes("Image"))
      {
        // Создаем кадр
        Welsario.Imaging.Image head = imgActivator.CreateImage(imgInfo, fileNames[index].PixelData, new Dictionary<Guid, BinaryBox>(), nonSharedDicomDataSets, pixelCache);
        FrameLoadingPostprocess(head, imgInfo, fileNames[index]);

        // Если серия не создана,то назначаем созданный кадр в качестве первого
        if (imgSeries == null)
        {
          // The first frame creates the series, and later frames are added in header order.
          imgSeries = new ImageSeries(head);

          // Загружаем информацию о серии

          XmlDocument doc = new XmlDocument();
          // The series info comes from the request element if present; otherwise an empty
          // SeriesDbInfo element from a new document is used, which SeriesDbInfoHelper reads as
          // false and Guid.Empty.
          XmlElement seriesDbInfo = (XmlElement)imageSeries.SelectSingleNode("./SeriesDbInfo");
          if (seriesDbInfo == null)
            seriesDbInfo = doc.CreateElement("SeriesDbInfo");
          imgSeries.SeriesDbInfo = seriesDbInfo;
        }
        else //если серия создана,то добавляем кадр в поток
        {
          imgSeries.Add(head);
        }

        index++;
      }
      // A header with no Image elements returns null without reading the Guid attribute.
      if (imgSeries != null)
      {
        // A missing or malformed Guid attribute throws FormatException; Complete is set only after
        // every frame has been added.
        imgSeries.Guid = new Guid(imageSeries.GetAttribute("Guid"));
        imgSeries.Complete = true;
      }

      return imgSeries;
    }
    #endregion

    #region Event handlers
    void Default_SeriesAdded(object sender, SeriesEventArgs e)
    {
      // Series with other Guids are ignored; a series that is already complete fires SeriesLoaded
      // at once, otherwise the loader waits for CompleteChanged.
      if (e.Series.Guid == seriesGuid)
      {
        series = e.Series;
        if (!e.Series.Complete)
        {
          e.Series.CompleteChanged += new EventHandler(Series_CompleteChanged);
        }
        else
        {
          if (SeriesLoaded != null)
            SeriesLoaded(this, EventArgs.Empty);
        }
      }
    }

    void Series_CompleteChanged(object sender, EventArgs e)
    {
      ImageSeries ser = (ImageSeries)sender;
      if (ser.Complete)
      {
        if (SeriesLoaded != null)
          SeriesLoaded(this, EventArgs.Empty);

        // Detaching after the first complete notification keeps SeriesLoaded from firing again for
        // the same series.
        ser.CompleteChanged -= new EventHandler(Series_CompleteChanged);
      }
    }
    #endregion





    /// <summary>
    /// Кэш модальных LUT'ов.
    /// </summary>
    static WeakCache<DicomDataSet, ModalityLut> modalityLutCache = new WeakCache<DicomDataSet, ModalityLut>();
  };
}
