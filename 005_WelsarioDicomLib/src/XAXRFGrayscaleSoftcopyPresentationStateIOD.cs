/*
 * Describes an XA/XRF grayscale softcopy presentation state as twelve module instances. Each is
 * exposed through a property whose DicomIODElement attribute names the module and marks it M.
 * Unlike the image IODs, it derives from DicomIOD directly, and its bool constructor creates every
 * module whatever the flag, so a new instance has no null module until a setter stores one. The
 * dataset constructor passes the dataset to the base and builds no module itself.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// The UID here is the same string the constructor writes into SOPCommon; keep the two in step.
    /// </summary>
    [DicomIOD("XAXRFGrayscaleSoftcopyPresentationState",
        "A.33.6 XA/XRF Grayscale Softcopy Presentation State",
        "1.2.840.10008.5.1.4.1.1.11.5")]
    public class XAXRFGrayscaleSoftcopyPresentationStateIOD : DicomIOD,
        IPatientModule,
        IClinicalTrialSubjectModule,
        IStudyModule,
        IPatientStudyModule,
        IClinicalTrialStudyModule,
        ISeriesModule,
        IClinicalTrialSeriesModule,
        IPresentationSeriesModule,
        IEquipmentModule,
        IEnhancedGeneralEquipmentModule,
        IPresentationStateIdentificationModule,
        IPresentationStateRelationshipModule
    {
        #region Module Fields

        /// <summary>
        /// Twelve protected backing fields, one per implemented module interface.
        /// </summary>
        protected PatientModule _Patient;
        protected ClinicalTrialSubjectModule _ClinicalTrialSubject;
        protected StudyModule _Study;
        protected PatientStudyModule _PatientStudy;
        protected ClinicalTrialStudyModule _ClinicalTrialStudy;
        protected SeriesModule _Series;
        protected ClinicalTrialSeriesModule _ClinicalTrialSeries;
        protected PresentationSeriesModule _PresentationSeries;
        protected EquipmentModule _Equipment;
        protected EnhancedGeneralEquipmentModule _EnhancedGeneralEquipment;
        protected PresentationStateIdentificationModule _PresentationStateIdentification;
        protected PresentationStateRelationshipModule _PresentationStateRelationship;

        #endregion


        #region Constrcutors

        /// <summary>
        /// Chains to the bool constructor with true. Every module here is mandatory, so the result
        /// is the same full set either way.
        /// </summary>
        public XAXRFGrayscaleSoftcopyPresentationStateIOD()
            : this(true)
        {
        }


        public XAXRFGrayscaleSoftcopyPresentationStateIOD(bool requredOnly)
        {
            // SOPCommon is inherited from the base; the UID is set before any module exists.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.11.5";

            _Patient = new PatientModule();
            // The three clinical trial modules declare no element fields of their own, yet they
            // are created like the rest because they are marked M.
            _ClinicalTrialSubject = new ClinicalTrialSubjectModule();
            _Study = new StudyModule();
            _PatientStudy = new PatientStudyModule();
            _ClinicalTrialStudy = new ClinicalTrialStudyModule();
            _Series = new SeriesModule();
            _ClinicalTrialSeries = new ClinicalTrialSeriesModule();
            _PresentationSeries = new PresentationSeriesModule();
            _Equipment = new EquipmentModule();
            _EnhancedGeneralEquipment = new EnhancedGeneralEquipmentModule();
            _PresentationStateIdentification = new PresentationStateIdentificationModule();
            _PresentationStateRelationship = new PresentationStateRelationshipModule();
        }


        /// <summary>
        /// Builds no modules and sets no UID here; whatever the base constructor does with the
        /// dataset decides which module fields get values.
        /// </summary>
        public XAXRFGrayscaleSoftcopyPresentationStateIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }

        #endregion


        #region IODElements

        /// <summary>
        /// Each property only reads or writes its backing field. Setting null is allowed and is not
        /// checked against the M requirement.
        /// </summary>
        [DicomIODElement("Patient", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PatientModule Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        /// <summary>
        /// The Clinical Trial Subject, Study and Series modules each call SetDefaults(null) when
        /// the constructor builds them. They do not override it, and the base SetDefaults does
        /// nothing, so they start empty.
        /// </summary>
        [DicomIODElement("Clinical Trial Subject", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ClinicalTrialSubjectModule ClinicalTrialSubject
        {
            get { return _ClinicalTrialSubject; }
            set { _ClinicalTrialSubject = value; }
        }

        [DicomIODElement("Study", DicomIODElementAttribute.ReqTypeEnum.M)]
        public StudyModule Study
        {
            get { return _Study; }
            set { _Study = value; }
        }

        [DicomIODElement("Patient Study", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PatientStudyModule PatientStudy
        {
            get { return _PatientStudy; }
            set { _PatientStudy = value; }
        }

        [DicomIODElement("Clinical Trial Study", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ClinicalTrialStudyModule ClinicalTrialStudy
        {
            get { return _ClinicalTrialStudy; }
            set { _ClinicalTrialStudy = value; }
        }

        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get { return _Series; }
            set { _Series = value; }
        }

        [DicomIODElement("Clinical Trial Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ClinicalTrialSeriesModule ClinicalTrialSeries
        {
            get { return _ClinicalTrialSeries; }
            set { _ClinicalTrialSeries = value; }
        }

        [DicomIODElement("Presentation Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PresentationSeriesModule PresentationSeries
        {
            get { return _PresentationSeries; }
            set { _PresentationSeries = value; }
        }

        /// <summary>
        /// Equipment and Enhanced General Equipment are separate modules with separate fields, and
        /// the constructor creates each of them.
        /// </summary>
        [DicomIODElement("Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EquipmentModule Equipment
        {
            get { return _Equipment; }
            set { _Equipment = value; }
        }

        [DicomIODElement("Enhanced General Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EnhancedGeneralEquipmentModule EnhancedGeneralEquipment
        {
            get { return _EnhancedGeneralEquipment; }
            set { _EnhancedGeneralEquipment = value; }
        }

        [DicomIODElement("Presentation State Identification", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PresentationStateIdentificationModule PresentationStateIdentification
        {
            get { return _PresentationStateIdentification; }
            set { _PresentationStateIdentification = value; }
        }

        /// <summary>
        /// Presentation State Relationship is the last module the bool constructor creates.
        /// </summary>
        [DicomIODElement("Presentation State Relationship", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PresentationStateRelationshipModule PresentationStateRelationship
        {
            get { return _PresentationStateRelationship; }
            set { _PresentationStateRelationship = value; }
        }

        #endregion
    }
}
