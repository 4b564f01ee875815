/*
 * Supplies patient, exam and series data to a DICOM export, which asks it module by module to fill
 * attributes and reads export options from its properties. FillDicomModule fills cine, patient,
 * study and series modules and returns false for any other module type. Transfer syntax and
 * encoder settings come from the series attributes DBStorageCompression and DBStorageCompressionQ,
 * re-read on every property access. The constructor checks only patient and exam for null, yet the
 * compression properties dereference series.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

using Num = System.Int32;
using Str = System.String;
using Txt = System.String;
using Lng = System.Int64;
using Flt = System.Single;
using Dbl = System.Double;
using Chr = System.Char;
using Byt = System.Byte;
using Bool = System.Boolean;

using Welsario.Dicom.Lib;
using Welsario.Framework;
using Welsario.Framework.TypeExtensions;
using Welsario.Imaging;
using Welsario.Dicom.Imaging;
using Welsario.MultiVox.Info;
using Welsario.Codecs.Imaging;
using Welsario.MultiVox.Base;
using Image = Welsario.Imaging.Image;

namespace Welsario.MultiVox.BaseControllers
{
    internal class ImagePressContext : IDicomExportContext
    {
        IProgress progress;
        readonly Patient patient;
        readonly Exam exam;
        ImageSeries series;

        public ImagePressContext(IProgress progress, Patient patient, Exam exam, ImageSeries series)
        {
            this.series = series;

            if (patient == null)
                throw new ArgumentNullException("Patient can't be null");

            if (exam == null)
                throw new ArgumentNullException("Exam can't be null");

            this.progress = progress;
            this.patient = patient;
            this.exam = exam;
        }
        
        public bool FillDicomModule(GenericImageIOD imageIOD, DicomModule dicomModule, ImageSeries imageSeries, Image image)
        {
            // Cine timing is filled only when the series has database info with a non-empty IsCine
            // attribute; otherwise a CineModule falls through to the type checks below.
            if (dicomModule is CineModule && imageSeries.SeriesDbInfo != null && !String.IsNullOrEmpty(imageSeries.SeriesDbInfo.GetAttribute("IsCine")))
            {
                string fps = imageSeries.SeriesDbInfo.GetAttribute("CineFrameRate");
                if (!String.IsNullOrEmpty(fps))
                {
                    // Invariant culture, so a dot is the decimal separator and a non-numeric value
                    // throws FormatException; "29.97" gives CineRate 29 (truncated by the cast)
                    // and FrameTime about 33.37 ms.
                    float val = float.Parse(fps, CultureInfo.InvariantCulture);
                    CineModule cine = (CineModule)dicomModule;
                    cine.CineRate = (int)val;
                    cine.FrameTime = 1000d / val;
                    return true;
                }
            }
            if (dicomModule is PatientModule)
            {
                PatientModule patientModule = (PatientModule)dicomModule;

                patientModule.BirthDate = patient.BirthDate;
                patientModule.ID = patient.PatientID;
                // Spaces become the '^' component separator before ToEng runs, so "A B" becomes
                // "A^B" at that stage.
                patientModule.Name = patient.FullName.Replace(' ', '^').ToEng();
                // Any Sex value other than Male or Female is written as "O".
                if (patient.Sex == Sex.Male)
                    patientModule.Sex = "M";
                else if (patient.Sex == Sex.Female)
                    patientModule.Sex = "F";
                else
                    patientModule.Sex = "O";

                // When the exam has current card info, prefix plus code replaces the patient ID
                // set above.
                if (exam.CurrentCardInfo != null)
                    patientModule.ID = exam.CurrentCardInfo.Prefix + exam.CurrentCardInfo.Code;

                return true;
            }
            else if (dicomModule is StudyModule)
            {
                StudyModule studyModule = (StudyModule)dicomModule;

                studyModule.StudyDate = exam.Time;
                // Study time is the time-of-day part of the exam time: 14:30 on any date gives a
                // TimeSpan of 14:30:00.
                studyModule.StudyTime = exam.Time - exam.Time.Date;

                // A new UID is generated on every call, so each filled StudyModule gets a
                // different value; the series UID below behaves the same way.
                studyModule.StudyInstanceUID = DicomLib.NewStudyUID("1.2.643.18619941", "0");
                
                return true;
            }
            else if (dicomModule is SeriesModule)
            {
                SeriesModule seriesModule = (SeriesModule)dicomModule;

                seriesModule.Modality = "OT";
                seriesModule.SeriesDate = DateTime.Now;
                // Series date and time default to the current clock; the time alone is replaced
                // below by the frame's FrameDateTime when present.
                seriesModule.SeriesTime = DateTime.Now - DateTime.Now.Date;

                // The image is dereferenced here, so it must not be null when a SeriesModule is
                // filled.
                if (image.FrameDbInfo != null)
                {
                    string sDateTime = image.FrameDbInfo.GetAttribute("FrameDateTime");
                    if (!String.IsNullOrEmpty(sDateTime))
                    {
                        // An unparseable FrameDateTime throws FormatException; only its time of
                        // day is kept.
                        DateTime val = DateTime.Parse(sDateTime, CultureInfo.InvariantCulture);
                        seriesModule.SeriesTime = val - val.Date;
                    }
                }

                seriesModule.SeriesInstanceUID = DicomLib.NewSeriesUID("1.2.643.18619941", "0", "0");

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Constant answers: secondary capture is always forced, multi-frame secondary capture is
        /// always requested, and secondary capture on error is always declined.
        /// </summary>
        public bool ForceToSecondaryCapture
        {
            get { return true; }
        }

        public bool ForceTransferSyntaxConversion
        {
            // True exactly when PreferedTransferSyntax yields a value, so each read repeats that
            // property's attribute parsing.
            get { return PreferedTransferSyntax == null ? false : true; }
        }

        public DicomDataSet GetDicomDataSet(Image image)
        {
            return new DicomDataSet();
        }

        public IProgress IProgress
        {
            // Returns the progress given to the constructor, which is not checked and may be null.
            get { return progress; }
        }

        public string PreferedTransferSyntax
        {
            get 
            {
                if (series.SeriesDbInfo != null)
                {
                    string dbStorageCompression = series.SeriesDbInfo.GetAttribute("DBStorageCompression");
                    string dbStorageQualityFactor = series.SeriesDbInfo.GetAttribute("DBStorageCompressionQ");

                    // If either compression attribute is missing or empty, the property returns
                    // null.
                    if (!String.IsNullOrEmpty(dbStorageCompression) && !String.IsNullOrEmpty(dbStorageQualityFactor))
                    {
                        // Enum.Parse is case-sensitive here and throws ArgumentException for a
                        // name outside Compression; the quality value must also parse as an
                        // integer or FormatException is thrown.
                        var codec = (Compression)Enum.Parse(typeof(Compression), dbStorageCompression);
                        int parameter = int.Parse(dbStorageQualityFactor, CultureInfo.InvariantCulture);
                        switch (codec)
                        {
                            case Compression.Jpeg8:
                                    // For Jpeg8 the center frame's pixel format picks the UID: Y,
                                    // BGR and BGRA give one value, sY2 and Y2 another, and any
                                    // other format breaks out to the null return.
                                    if (series.CenterFrame.Format == PixelFormat.Y ||
                                        series.CenterFrame.Format == PixelFormat.BGR ||
                                        series.CenterFrame.Format == PixelFormat.BGRA)
                                    
                                        return "1.2.840.10008.1.2.4.50";

                                    if (series.CenterFrame.Format == PixelFormat.sY2 ||
                                        series.CenterFrame.Format == PixelFormat.Y2)
                                    
                                        return "1.2.840.10008.1.2.4.51";
                                    
                                    break;

                            case MultiVox.Base.Compression.Jpeg16:
                                    // For Jpeg16 both format groups map to the same UID; other
                                    // formats break out to the null return.
                                    if (series.CenterFrame.Format == PixelFormat.Y ||
                                        series.CenterFrame.Format == PixelFormat.BGR ||
                                        series.CenterFrame.Format == PixelFormat.BGRA)
                                        return "1.2.840.10008.1.2.4.70";
                                    else if (series.CenterFrame.Format == PixelFormat.sY2 ||
                                        series.CenterFrame.Format == PixelFormat.Y2)
                                        return "1.2.840.10008.1.2.4.70";
                                    
                                    break;

                            default:
                                // Compression kinds other than Jpeg8 and Jpeg16 give no preferred
                                // transfer syntax.
                                return null;
                        }
                    }
                }

                return null;
            }
        }

        public ImageEncoderParameters EncoderParameters
        {
            get
            {
                if (series.SeriesDbInfo != null)
                {
                    string dbStorageCompression = series.SeriesDbInfo.GetAttribute("DBStorageCompression");
                    string dbStorageQualityFactor = series.SeriesDbInfo.GetAttribute("DBStorageCompressionQ");

                    if (!String.IsNullOrEmpty(dbStorageCompression) && !String.IsNullOrEmpty(dbStorageQualityFactor))
                    {
                        var codec = (Compression)Enum.Parse(typeof(Compression), dbStorageCompression);
                        int qualityFactor = int.Parse(dbStorageQualityFactor, CultureInfo.InvariantCulture);
                        // Only Jpeg8 yields encoder parameters carrying the stored quality, so
                        // "85" gives Quality 85; every other case returns null.
                        if (codec == Compression.Jpeg8)
                            return new JpegLossyEncoder.ParametersData { Quality = qualityFactor };
                    }
                }

                return null;
            }
        }

        public bool TrySecondaryCaptureOnError
        {
            get { return false; }
        }

        public bool UseMultiFrameSecondaryCapture
        {
            get { return true; }
        }
    }
}
