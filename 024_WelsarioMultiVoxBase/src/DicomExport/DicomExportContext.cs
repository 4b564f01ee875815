/*
 * Supplies the tag values a DICOM writer asks for while exporting image series. Each
 * FillDicomModule call receives one module and fills it from several sources: the image's own data
 * set, the series' Information, optional override patient and exam data, and anonymization. It
 * returns whether it handled the module. GetDicomDataSet hands out a filtered clone of an image's
 * data set with its SOP Common and Series tags completed, and the same Series logic is reused when
 * a SeriesModule is filled. Generated series and SOP instance UIDs are cached per series and image
 * Guid for the context's lifetime, while the series counter is static and shared by all contexts.
 */
namespace Welsario.MultiVox.Base.DicomExport
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;

  using Codecs.Imaging;
  using Configuration;
  using Dicom.Imaging;
  using Dicom.Lib;
  using Framework;
  using Framework.TypeExtensions;
  using Imaging;

  using MultiVox.Info;

  using Image = Imaging.Image;
  using IProgress = Framework.IProgress;

  /// <summary>
  /// Контекст, используемый приложением при конфигурировании записи се в DICOM
  /// </summary>
  public class DicomExportContext : IDicomExportContext2
  {
    public static SeriesDicomExportPostProcessing PostProcessing;
    /// <summary>
    /// Shared by every context; advances on each cache miss in GenerateSeriesInstanceUID and
    /// supplies the running number passed to NewSeriesUID.
    /// </summary>
    private static int seriesIDCount;
    public static DicomExportWriteCDPostProcessing WriteCDPostProcessing;
    /// <summary>
    /// When set, its patient and study values replace those taken from the data set or Information;
    /// null leaves them as read.
    /// </summary>
    private readonly OverridePatientExamInfo overrideInfo;
    private readonly IProgress progress;
    /// <summary>
    /// Applied last in the PatientModule branch, where the name is replaced by a label built from
    /// the final patient ID.
    /// </summary>
    public bool UseAnonymization { get; set; }

    /// <summary>
    /// Per-context caches keyed by image Guid and series Guid, so each image or series keeps one
    /// generated UID however often it is filtered.
    /// </summary>
    private Dictionary<Guid, string> generatedSopInstanceUIDS = new Dictionary<Guid, string>();
    private Dictionary<Guid, string> generatedSeriesInstanceUIDS = new Dictionary<Guid, string>();

    /// <summary>
    /// Конструктор контекста для приложения
    /// </summary>
    /// <param name="progress">
    /// задаёт прогресс выполнения
    /// </param>
    public DicomExportContext(IProgress progress)
    {
      this.progress = progress;
    }

    /// <summary>
    /// Конструктор контекста для приложения
    /// </summary>
    /// <param name="progress">
    /// задаёт прогресс выполнения
    /// </param>
    /// <param name="overrideInfo">
    /// Задаёт информацию об исследовании и пациенте, которая должна быть использована при записи
    /// </param>
    public DicomExportContext(IProgress progress, OverridePatientExamInfo overrideInfo)
    {
      this.progress = progress;
      this.overrideInfo = overrideInfo;
    }


    [Obsolete("Рекомендуется IDicomExportContext2.FillDicomModule(DicomIOD dicomIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)")]
    public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
    {
      // Forwards to the DicomIOD overload with identical behaviour.
      return this.FillDicomModule((DicomIOD) imageIOD, dicomModule, imageSeries, image);
    }

    /// <summary>
    /// Колбэк для установки информации
    /// </summary>
    /// <param name="imageIOD">
    /// IOD, в котором будут заменены модули
    /// </param>
    /// <param name="dicomModule">
    /// Импортируемый модуль
    /// </param>
    /// <param name="imageSeries">
    /// Серия, которую экспортируем
    /// </param>
    /// <param name="image">
    /// Изображение, которое экспортируем
    /// </param>
    public bool FillDicomModule(DicomIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
    {
      // A null module asks for the private MultiVox module. A multi-frame IOD gets one module
      // describing the whole series; any other IOD gets one built from this image alone. Both
      // casts require the IOD to be a GenericImageIOD.
      if (dicomModule == null)
      {
        if (imageIOD.IsMultiFrameIOD)
        {
          ((GenericImageIOD) imageIOD).MultiVoxMultiFrameImage =
            MultiVoxPrivatePostProcessing.GetMultiVoxMultiFrameImageModule(imageSeries);
          return true;
        }

        ((GenericImageIOD) imageIOD).MultiVoxImage =
          MultiVoxPrivatePostProcessing.GetMultiVoxImageModule(image);
        return true;
      }

      // The branches below share a pattern: load the module from the image's unfiltered data set,
      // then overwrite selected fields; returning true reports the module as filled.
      if (dicomModule is MultiFrameModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var multiFrameModule = (MultiFrameModule) dicomModule;
        // Example: with the setting on and a 30-image series whose source data set has
        // NumberOfFrames 0, the count becomes 1; in every other case it is the series size, 30.
        if (SerializableSettings<DicomExportParameters>.Instance.MakeSingleMultiframeModuleIfSourceMultiFrameModuleNotSpecified
          && image.DataSet != null
          && new MultiFrameModule(image.DataSet).NumberOfFrames == 0
          )
        {
          multiFrameModule.NumberOfFrames = 1;
        }
        else
        {
          multiFrameModule.NumberOfFrames = imageSeries.Count;
        }

        return true;
      }

      if (dicomModule is SCImageModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var scModule = (SCImageModule) dicomModule;

        // A scale of exactly 1×1 counts as uncalibrated and keeps any PixelSpacing from the data
        // set. Otherwise spacing is written as {Height, Width}, e.g. width 0.5 and height 0.8 give
        // {0.8, 0.5}.
        if (image.Scale != new SizeF(1f, 1f))
        {
          scModule.PixelSpacing = new double[] {image.Scale.Height, image.Scale.Width};
        }

        return true;
      }

      if (dicomModule is SCMultiFrameImageModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var scModule = (SCMultiFrameImageModule) dicomModule;

        // One PixelSpacing describes all frames, so every frame's scale must equal the centre
        // frame's or the export throws.
        var centerFrameScale = imageSeries.CenterFrame.Scale;
        foreach (var image2 in imageSeries)
        {
          if (image2.Scale != centerFrameScale)
          {
            throw new Exception("Every frame scale in multiframe must be equal");
          }
        }

        if (centerFrameScale != new SizeF(1f, 1f))
        {
          scModule.PixelSpacing = new double[] {centerFrameScale.Height, centerFrameScale.Width};
        }

        return true;
      }

      if (dicomModule is VOILUTModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var vlModule = (VOILUTModule) dicomModule;
        // Window values come from LutParams only when no explicit VOI LUT exists; in every other
        // case control does not return here and continues to the later type checks.
        if (image.Lut.VOILut == null && image.Lut.Params != null)
        {
          vlModule.WindowCenter = new[] {(double) image.Lut.Params.Level};
          vlModule.WindowWidth = new[] {(double) image.Lut.Params.Width};
          return true;
        }
      }

      if (dicomModule is SeriesModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        // Passing a null copy applies the series rules to this module only, without writing any
        // data set.
        PreFilterSeriesModule(image, null, (SeriesModule) dicomModule);
        return true;
      }

      if (dicomModule is EquipmentModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var em = (EquipmentModule) dicomModule;
        // A non-empty Manufacturer from the series database info overrides the data set; with no
        // SeriesDbInfo, control continues to the later checks instead of returning.
        if (imageSeries.SeriesDbInfo != null)
        {
          if (!string.IsNullOrEmpty(imageSeries.SeriesDbInfo.GetAttribute("Manufacturer")))
          {
            em.Manufacturer = imageSeries.SeriesDbInfo.GetAttribute("Manufacturer");
          }

          return true;
        }
      }

      if (dicomModule is PatientModule)
      {
        var pm = (PatientModule) dicomModule;
        try
        {
          // With Information present, the module is built from it and not loaded from the data
          // set. Patient fields are set first, the card number then replaces the ID, and
          // overrideInfo replaces both, so override values have the final say.
          if (imageSeries.InfoEx is Information)
          {
            var info = (Information) imageSeries.InfoEx;
            if (info.Patient != null)
            {
              pm.BirthDate = info.Patient.BirthDate;
              pm.ID = info.Patient.PatientID;
              // Spaces become '^', the separator between DICOM person-name components.
              pm.Name = info.Patient.FullName.Replace(' ', '^').ToEng();
              switch (info.Patient.Sex)
              {
                case Sex.Male:
                  pm.Sex = "M";
                  break;

                case Sex.Female:
                  pm.Sex = "F";
                  break;

                default:
                  pm.Sex = "O";
                  break;
              }
            }

            if (info.Exam != null && info.Exam.CurrentCardInfo != null)
            {
              // The card ID is Prefix plus Code; a card that is not unique gets Year modulo 100
              // appended, e.g. prefix "K", code "42" and a Year ending in 07 give "K42/7".
              pm.ID = info.Exam.CurrentCardInfo.Prefix + info.Exam.CurrentCardInfo.Code;
              if (!info.Exam.CurrentCardInfo.Unique)
              {
                pm.ID = String.Format("{0}/{1}", pm.ID, info.Exam.CurrentCardInfo.Year % 100);
              }
            }

            // Name and ID are replaced even when the override values are empty, while BirthDate
            // changes only when given; an empty result then falls back to "Unknown".
            if (overrideInfo != null)
            {
              if (overrideInfo.BirthDate.HasValue)
              {
                pm.BirthDate = overrideInfo.BirthDate;
              }

              pm.Name = overrideInfo.PatientName.Replace(' ', '^').ToEng();

              pm.ID = overrideInfo.PatientID;
            }

            if (string.IsNullOrEmpty(pm.ID))
            {
              pm.ID = "Unknown";
            }

            if (string.IsNullOrEmpty(pm.Name))
            {
              pm.Name = "Unknown";
            }

            return true;
          }

          // Without Information, the module keeps what the image data set holds, adjusted by the
          // same override and fallback rules.
          dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
          if (overrideInfo != null)
          {
            if (overrideInfo.BirthDate.HasValue)
            {
              pm.BirthDate = overrideInfo.BirthDate;
            }

            pm.Name = overrideInfo.PatientName.Replace(' ', '^').ToEng();

            pm.ID = overrideInfo.PatientID;
          }

          if (string.IsNullOrEmpty(pm.ID))
          {
            pm.ID = "Unknown";
          }

          if (string.IsNullOrEmpty(pm.Name))
          {
            pm.Name = "Unknown";
          }

          return true;
        }
        finally
        {
          // Runs after either return and also when an exception escapes, so an anonymized name
          // carries the ID at that moment, e.g. "Anonym (Unknown)".
          if (UseAnonymization)
          {
            pm.Name = String.Format("Anonym ({0})", pm.ID);
          }
        }
      }

      if (dicomModule is StudyModule)
      {
        dicomModule.SetFromDataSet(GetDicomDataSet(image, false));
        var sm = (StudyModule) dicomModule;
        PreProcessStudyModule(sm, imageSeries);
        // Reports whatever the module's Valid check returns rather than true.
        return sm.Valid();
      }

      // Reached for unrecognised module types and for the VOILUT and Equipment cases that did not
      // return above; those modules may already hold data-set values.
      return false;
    }

    /// <summary>
    /// The Study Instance UID is chosen in rising precedence: a fresh UID, then one derived from
    /// the exam Guid, then the exam's stored UID for database exams or the UID already read from
    /// the data set otherwise. Override info then replaces accession number, study ID and
    /// description unconditionally, and the date only when given.
    /// </summary>
    private void PreProcessStudyModule(StudyModule studyModule, ImageSeries series)
    {
      Information info = null;
      if (series.InfoEx is Information)
      {
        info = (Information) series.InfoEx;
      }

      string studyInstanceUid = DicomLib.NewStudyUID("1.2.643.18619941", null);
      if (info != null && info.Exam != null)
      {
        studyInstanceUid = DicomLib.NewStudyUID("1.2.643.18619941", 0, null, info.Exam.Guid.ToString());
        if (info.IsFromDB)
        {
          studyModule.AccessionNumber = info.Exam.ExternalID;
        }

        studyModule.StudyID = info.Exam.StudyUID;
        if (info.Exam.StudyName != null)
        {
          studyModule.StudyDescription = info.Exam.StudyName;
        }
        else
        {
          studyModule.StudyDescription = "Unnamed study";
        }

        if (info.IsFromDB)
        {
          studyInstanceUid = info.Exam.GeneratedDicomUID;
        }
        else if (studyModule.StudyInstanceUID != null)
        {
          studyInstanceUid = studyModule.StudyInstanceUID;
        }

        studyModule.StudyDate = info.Exam.Time.Date;
        // StudyTime is the time of day as an offset from midnight, e.g. an exam at 14:30 gives 14
        // h 30 min.
        studyModule.StudyTime = info.Exam.Time - info.Exam.Time.Date;
      }

      studyModule.StudyInstanceUID = studyInstanceUid;
      if (overrideInfo != null)
      {
        studyModule.AccessionNumber = overrideInfo.AccesionNumber;
        studyModule.StudyID = overrideInfo.StudyID;
        if (overrideInfo.StudyDate.HasValue)
        {
          studyModule.StudyDate = overrideInfo.StudyDate;
        }

        studyModule.StudyDescription = overrideInfo.Description;
      }

      // An empty study ID, including one emptied by overrideInfo, falls back to the Study Instance
      // UID.
      if (string.IsNullOrEmpty(studyModule.StudyID))
      {
        studyModule.StudyID = studyModule.StudyInstanceUID;
      }
    }

    /// <summary>
    /// Возвращаемое значение определяет, обязательно ли преобразование синтаксиса при записи серии
    /// </summary>
    public bool ForceTransferSyntaxConversion
    {
      get { return Framework.SerializableSettings<DicomExportParametersSetting>.Instance.ForceTransferSyntaxConversion; }
    }

    /// <summary>
    /// Возвращает сет с тегами для записи изображения. Контекст может добавить или изменить любые теги,
    /// среди которых, например, можно указать заполнение окна.
    /// </summary>
    /// <param name="image">Изображение, которое хотят записать</param>
    /// <returns>Сет с тегами, который должен быть записан вместе с изображением</returns>
    public DicomDataSet GetDicomDataSet(Image image)
    {
      return this.GetDicomDataSet(image, true);
    }

    /// <summary>
    /// With preFilter false, the image's own data set is returned as is, not copied, or a new empty
    /// one if the image has none; FillDicomModule uses this form to read the source tags.
    /// </summary>
    public DicomDataSet GetDicomDataSet(Image image, bool preFilter)
    {
      if (preFilter)
      {
        return this.FilterDataSet(image, image.DataSet ?? new DicomDataSet());
      }

      return image.DataSet ?? new DicomDataSet();
    }

    private DicomDataSet FilterDataSet(Image image, DicomDataSet set)
    {
      // The clone keeps filtering from changing image.DataSet. SOP Common is completed first, then
      // Series, each writing its module back into the clone.
      DicomDataSet copy = set.Clone();
      SOPCommonModule scm = new SOPCommonModule(copy);
      this.PreFilterSOPCommonModule(image, copy, scm);
      SeriesModule seriesModule = new SeriesModule(copy);
      PreFilterSeriesModule(image, copy, seriesModule);

      return copy;
    }

    private void PreFilterSeriesModule(Image image, DicomDataSet copy, SeriesModule seriesModule)
    {
      var s = image.Series;
      // A stored SeriesUID of "Unknown" means one must be generated; any other non-empty value is
      // used verbatim.
      if (s.SeriesDbInfo != null && !string.IsNullOrEmpty(s.SeriesDbInfo.GetAttribute("SeriesUID")))
      {
        if (s.SeriesDbInfo.GetAttribute("SeriesUID") == "Unknown")
        {
          seriesModule.SeriesInstanceUID = GenerateSeriesInstanceUID(s);
        }
        else
        {
          seriesModule.SeriesInstanceUID = s.SeriesDbInfo.GetAttribute("SeriesUID");
        }
      }

      if (s.InfoEx != null)
      {
        // Modality from InfoEx replaces the data set's value even when empty; an empty result
        // later becomes "OT".
        seriesModule.Modality = s.InfoEx.Modality;
      }

      if (seriesModule.SeriesInstanceUID == null)
      {
        seriesModule.SeriesInstanceUID = GenerateSeriesInstanceUID(s);
      }

      if (string.IsNullOrEmpty(seriesModule.Modality))
      {
        seriesModule.Modality = "OT";
      }

      // Only for images without their own data set: the series date comes from the override study
      // date, and the time is the current time of day.
      if (image.DataSet == null && this.overrideInfo != null)
      {
        if (this.overrideInfo.StudyDate.HasValue)
        {
          seriesModule.SeriesTime = DateTime.Now - DateTime.Now.Date;
          seriesModule.SeriesDate = this.overrideInfo.StudyDate.Value;
        }
      }

      // copy is null when called from FillDicomModule, where the module itself is the output.
      if (copy != null)
      {
        seriesModule.UpdateDataSet(copy, false);
      }
    }

    private string GenerateSeriesInstanceUID(ImageSeries series)
    {
      string result;
      // A cached UID keeps every frame of a series on the same Series Instance UID within this
      // context.
      if (this.generatedSeriesInstanceUIDS.TryGetValue(series.Guid, out result))
      {
        return result;
      }
      // The counter advances on each cache miss, even when the database UID is chosen, so the
      // running numbers given to NewSeriesUID can skip values.
      result = (++seriesIDCount).ToString();
      return
        this.generatedSeriesInstanceUIDS[series.Guid] = (series.InfoEx is Information
                                                         && ((Information) series.InfoEx).IsFromDB
                                                         && ((Information) series.InfoEx).Image != null)
                                                          ? ((Information) series.InfoEx).Image.GeneratedDicomUID
                                                          : DicomLib.NewSeriesUID("1.2.643.18619941", "0", result,
                                                            DateTime.Now);
    }

    private void PreFilterSOPCommonModule(Image image, DicomDataSet copy, SOPCommonModule scm)
    {
      if (image.FrameDbInfo != null && !string.IsNullOrEmpty(image.FrameDbInfo.GetAttribute("FrameUID")))
      {
        if (image.FrameDbInfo.GetAttribute("FrameUID") == "Unknown")
        {
          this.SetGeneratedSOPCommonUID(image, scm);
        }
        else
        {
          scm.SOPInstanceUID = image.FrameDbInfo.GetAttribute("FrameUID");
        }
      }

      // ImageNumber falls back to the 1-based frame position, e.g. FrameIndex 0 gives 1.
      if (!scm.ImageNumber.HasValue)
      {
        scm.ImageNumber = image.FrameIndex + 1;
      }

      if (scm.SOPInstanceUID == null)
      {
        SetGeneratedSOPCommonUID(image, scm);
      }

      // Default SOP Class UID, used when the data set names none.
      if (scm.SOPClassUID == null)
      {
        scm.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7";
      }

      if (copy != null)
      {
        scm.UpdateDataSet(copy, false);
      }
    }

    private void SetGeneratedSOPCommonUID(Image image, SOPCommonModule scm)
    {
      string result;
      // Cached per image Guid, so filtering the same image twice gives the same SOP Instance UID.
      if (this.generatedSopInstanceUIDS.TryGetValue(image.Guid, out result))
      {
        scm.SOPInstanceUID = result;
        return;
      }
      this.generatedSopInstanceUIDS[image.Guid] = scm.SOPInstanceUID = DicomLib.NewUID("1.2.643.18619941.3");
    }

    /// <summary>
    /// Gets IProgress.
    /// </summary>
    /// <remarks>
    /// Если в IDicomExportContext2.IProgress передать null, то графическая индикация прогресса будет отключена,
    /// все остальные функции будут работать как обычно
    /// </remarks>
    public IProgress IProgress
    {
      get { return this.progress; }
    }

    public string PreferedTransferSyntax
    {
      get { return Framework.SerializableSettings<DicomExportParametersSetting>.Instance.PreferedTransferSyntax; }
    }

    /// <summary>
    /// Форсирует запись как secondary capture
    /// </summary>
    public bool ForceToSecondaryCapture
    {
      get { return false; }
    }

    /// <summary>
    /// Возвращаемое значение определяет, как будет записана серия
    /// </summary>
    public ImageEncoderParameters EncoderParameters
    {
      get { return null; }
    }

    /// <summary>
    /// Возвращаемое значение определяет, будет ли предпринята попытка использования SecondaryCapture, если
    /// запись серии в DICOM вызвала exception
    /// </summary>
    public bool TrySecondaryCaptureOnError
    {
      get { return true; }
    }

    public bool UseMultiFrameSecondaryCapture
    {
      get { return false; }
    }

    public DicomLib.CharacterSets CharacterSet
    {
      get { return default(DicomLib.CharacterSets); }
    }
  }
}
