/*
 * Defines the base image IOD, exposing the patient, study, equipment and image pixel modules plus
 * several optional ones through properties tagged as mandatory (M) or user-optional (U). The
 * boolean constructor creates the four mandatory modules and, when asked, the seven optional ones;
 * the dataset constructor creates none itself and hands the dataset to the base. The computed
 * properties derive the frame count, signedness and a content date-time from whichever modules the
 * runtime type implements, so subclasses that add series, image or multi-frame modules change
 * their results.
 */
using System;

namespace Welsario.Dicom.Lib
{
    [DicomIOD
    ("GenericImage",
    "Base class for all image IODs",
    "2")]
    public class GenericImageIOD : DicomIOD
        , IPatientModule
        , IStudyModule
        , IEquipmentModule
        , IImagePixelModule
        , IClinicalTrialSubjectModule
        , IPatientStudyModule
        , IClinicalTrialStudyModule
        , IClinicalTrialSeriesModule
        , IMultiVoxImageModule
        , IMultiVoxMultiFrameImageModule
        , IModalityLUTModule
    {
        #region Variables
        /// <summary>
        /// Each module field starts null; the properties below read and write these fields
        /// directly.
        /// </summary>
        protected PatientModule              _Patient              = null;
        protected StudyModule                _Study                = null;
        protected EquipmentModule            _Equipment            = null;
        protected ImagePixelModule           _ImagePixel           = null;
        protected ClinicalTrialSubjectModule _ClinicalTrialSubject = null;
        protected PatientStudyModule         _PatientStudy         = null;
        protected ClinicalTrialStudyModule   _ClinicalTrialStudy   = null;
        protected ClinicalTrialSeriesModule  _ClinicalTrialSeries  = null;
        protected MultiVoxImageModule          _MultiVoxImage          = null;
        protected MultiVoxMultiFrameImageModule _MultiVoxMultiFrameImage = null;
        protected ModalityLUTModule _ModalityLUT = null;
        #endregion

        #region Properies
        public int NumberOfFrames
        {
            get
            {
                // This class does not itself implement IMultiFrameModule or
                // IMultiframeFunctionalGroupsModule, so these checks pass only for subclasses; the
                // first matching interface wins, and a null module or neither interface gives 1.
                if (this is IMultiFrameModule)
                {
                    MultiFrameModule mfModule = ((IMultiFrameModule)this).MultiFrame;
                    if (mfModule == null)
                        return 1;
                    return mfModule.NumberOfFrames;
                }
                else if (this is IMultiframeFunctionalGroupsModule)
                {
                    MultiframeFunctionalGroupsModule ffmModule = ((IMultiframeFunctionalGroupsModule)this).MultiframeFunctionalGroups;
                    if (ffmModule == null)
                        return 1;
                    return ffmModule.NumberOfFrames;
                }
                else
                    return 1;
            }
        }
        public override bool? HasSignedData
        {
            get
            {
                // With no image pixel module the signedness is reported as unknown (null) instead
                // of being assumed.
                if (_ImagePixel == null)
                    return null;
                return _ImagePixel.IsSigned;
            }
        }
        /// <summary>
        /// Searches 
        /// 1.content DT
        /// 2.image module DT, 
        /// 3.series module DT, 
        /// 4.study module DT
        /// looking for non nullable DateTime value
        /// </summary>
        public override DateTime? EvaluatedContentDateTime
        {
            get
            {
                // Each source is tried in order and the first non-null value is returned; the
                // image and series checks depend on interfaces only subclasses add, so for a plain
                // GenericImageIOD the chain is the base value, then the study date-time.
                DateTime? dt = base.EvaluatedContentDateTime;
                if (dt != null)
                    return dt;
                if (this is IImageModule)
                {
                    dt = ((IImageModule)this).Image.ImageDateTime;
                    if (dt != null)
                        return dt;
                }
                if (this is ISeriesModule)
                {
                    dt = ((ISeriesModule)this).Series.SeriesDateTime;
                    if (dt != null)
                        return dt;
                }
                if (this is IStudyModule)
                {
                    dt = ((IStudyModule)this).Study.StudyDateTime;
                    if (dt != null)
                        return dt;
                }
                // Only reached when every source was null or absent, so this returns null.
                return dt;
            }
        }
        #endregion

        #region ctors
        /// <summary>
        /// Constructs default instance of the IOD with only mandatory modules.
        /// </summary>
        public GenericImageIOD() : this(true) { }
        /// <summary>
        /// Constructs default instance of the IOD.
        /// </summary>
        /// <param name="requiredOnly">Flag specifies whether set requred modules or not.</param>
        public GenericImageIOD(bool requredOnly)
        {
            // Uses the same SOP Class UID as the third argument of the DicomIOD attribute on this
            // class; a derived constructor can overwrite it afterwards.
            this.SOPCommon.SOPClassUID = "2";
            _Patient = new PatientModule();
            _Study = new StudyModule();
            _Equipment = new EquipmentModule();
            _ImagePixel = new ImagePixelModule();
            // Optional modules are created only when requredOnly is false; the parameterless
            // constructor passes true, so by default they stay null.
            if (!requredOnly)
            {
                _ClinicalTrialSubject = new ClinicalTrialSubjectModule();
                _PatientStudy = new PatientStudyModule();
                _ClinicalTrialStudy = new ClinicalTrialStudyModule();
                _ClinicalTrialSeries = new ClinicalTrialSeriesModule();
                _MultiVoxImage = new MultiVoxImageModule();
                _MultiVoxMultiFrameImage = new MultiVoxMultiFrameImageModule();
                _ModalityLUT = new ModalityLUTModule();
            }
        }
        /// <summary>
        /// Constructs IOD and initialize properties from the dataset
        /// </summary>
        /// <param name="dataset"></param>
        public GenericImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// DicomDir passes this module to the DicomDirPatientRecord constructor when adding a
        /// patient record; a null value makes its PatientModule setter throw ArgumentNullException.
        /// </summary>
        [DicomIODElement("Patient", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PatientModule Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }
        /// <summary>
        /// A null Study makes DicomDirPatientRecord.CreateSubRecord throw InvalidDataException.
        /// </summary>
        [DicomIODElement("Study", DicomIODElementAttribute.ReqTypeEnum.M)]
        public StudyModule Study
        {
            get { return _Study; }
            set { _Study = value; }
        }
        [DicomIODElement("Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EquipmentModule Equipment
        {
            get { return _Equipment; }
            set { _Equipment = value; }
        }
        [DicomIODElement("Image Pixel", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ImagePixelModule ImagePixel
        {
            get { return _ImagePixel; }
            set { _ImagePixel = value; }
        }
        /// <summary>
        /// U-marked modules may stay null; this class creates them only in the boolean constructor
        /// given false.
        /// </summary>
        [DicomIODElement("Clinical Trial Subject", DicomIODElementAttribute.ReqTypeEnum.U)]
        public ClinicalTrialSubjectModule ClinicalTrialSubject
        {
            get { return _ClinicalTrialSubject; }
            set { _ClinicalTrialSubject = value; }
        }
        [DicomIODElement("Patient Study", DicomIODElementAttribute.ReqTypeEnum.U)]
        public PatientStudyModule PatientStudy
        {
            get { return _PatientStudy; }
            set { _PatientStudy = value; }
        }
        [DicomIODElement("Clinical Trial Study", DicomIODElementAttribute.ReqTypeEnum.U)]
        public ClinicalTrialStudyModule ClinicalTrialStudy
        {
            get { return _ClinicalTrialStudy; }
            set { _ClinicalTrialStudy = value; }
        }
        [DicomIODElement("Clinical Trial Series", DicomIODElementAttribute.ReqTypeEnum.U)]
        public ClinicalTrialSeriesModule ClinicalTrialSeries
        {
            get { return _ClinicalTrialSeries; }
            set { _ClinicalTrialSeries = value; }
        }
        [DicomIODElement("MultiVox Image", DicomIODElementAttribute.ReqTypeEnum.U)]
        public MultiVoxImageModule MultiVoxImage
        {
            get { return _MultiVoxImage; }
            set { _MultiVoxImage = value; }
        }
        [DicomIODElement("MultiVox Multi-Frame Image", DicomIODElementAttribute.ReqTypeEnum.U)]
        public MultiVoxMultiFrameImageModule MultiVoxMultiFrameImage
        {
            get { return _MultiVoxMultiFrameImage; }
            set { _MultiVoxMultiFrameImage = value; }
        }
        /// <summary>
        /// Like the other U modules, ModalityLUT is null unless the boolean constructor was given
        /// false or a value is set here.
        /// </summary>
        [DicomIODElement("Modality LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
        public ModalityLUTModule ModalityLUT
        {
            get { return _ModalityLUT; }
            set { _ModalityLUT = value; }
        }
        #endregion
    }
}
