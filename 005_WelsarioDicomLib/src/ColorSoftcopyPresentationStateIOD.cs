/*
 * Declares the Color Softcopy Presentation State IOD, a DicomIOD holding eleven module objects
 * behind pass-through properties tagged with their name and requirement type. The no-argument
 * constructor passes true to the flag constructor. That constructor writes the SOP class UID that
 * the class attribute also carries and allocates the seven M modules, adding the four U modules
 * only when the flag is false. Built from a data set, the object hands the set to the base class
 * and allocates no module in its own body.
 */
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("ColorSoftcopyPresentationState", "A.33.2 Color Softcopy Presentation State", "1.2.840.10008.5.1.4.1.1.11.2")]
    public class ColorSoftcopyPresentationStateIOD : DicomIOD, IPatientModule, IClinicalTrialSubjectModule,
        IStudyModule, IPatientStudyModule, IClinicalTrialStudyModule, ISeriesModule, IClinicalTrialSeriesModule,
        IPresentationSeriesModule, IEquipmentModule, IPresentationStateIdentificationModule,
        IPresentationStateRelationshipModule
    {
        #region Fields ***********

        /// <summary>
        /// Protected, so subclasses can fill or replace modules directly; no constructor or setter
        /// here checks M modules for null.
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
        protected PresentationStateIdentificationModule _PresentationStateIdentification;
        protected PresentationStateRelationshipModule _PresentationStateRelationship;

        #endregion


        #region Ctor ***********

        public ColorSoftcopyPresentationStateIOD()
            : this(true)
        {
        }

        /// <summary>
        /// The default constructor reaches here with true, giving only the mandatory modules.
        /// </summary>
        public ColorSoftcopyPresentationStateIOD(bool requredOnly)
            : base()
        {
            // Same UID as the third argument of the class attribute; changing one without the
            // other makes them disagree.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.11.2";

            _Patient = new PatientModule();
            _Study = new StudyModule();
            _Series = new SeriesModule();
            _PresentationSeries = new PresentationSeriesModule();
            _Equipment = new EquipmentModule();
            _PresentationStateIdentification = new PresentationStateIdentificationModule();
            _PresentationStateRelationship = new PresentationStateRelationshipModule();

            // The clinical trial subject, patient study, clinical trial study and clinical trial
            // series modules are the U modules, so they exist only when requredOnly is false.
            if (!requredOnly)
            {
                _ClinicalTrialSubject = new ClinicalTrialSubjectModule();
                _PatientStudy = new PatientStudyModule();
                _ClinicalTrialStudy = new ClinicalTrialStudyModule();
                _ClinicalTrialSeries = new ClinicalTrialSeriesModule();
            }
        }

        /// <summary>
        /// Assigns no module field in its own body, so each property shows whatever its field holds
        /// after the base constructor runs.
        /// </summary>
        public ColorSoftcopyPresentationStateIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }
        #endregion

        #region Public properties *******************

        /// <summary>
        /// Tagged M: allocated by the flag constructor, but a setter call may still put null here.
        /// </summary>
        [DicomIODElement("Patient", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PatientModule Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        /// <summary>
        /// Tagged U: null after the default constructor, and present after the flag constructor
        /// with false.
        /// </summary>
        [DicomIODElement("Clinical Trial Subject", DicomIODElementAttribute.ReqTypeEnum.U)]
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

        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get { return _Series; }
            set { _Series = value; }
        }

        [DicomIODElement("Clinical Trial Series", DicomIODElementAttribute.ReqTypeEnum.U)]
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

        [DicomIODElement("Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EquipmentModule Equipment
        {
            get { return _Equipment; }
            set { _Equipment = value; }
        }

        [DicomIODElement("Presentation State Identification", DicomIODElementAttribute.ReqTypeEnum.M)]
        public PresentationStateIdentificationModule PresentationStateIdentification
        {
            get { return _PresentationStateIdentification; }
            set { _PresentationStateIdentification = value; }
        }

        /// <summary>
        /// The relationship module takes the place the blending IOD gives to its blending module;
        /// like the other M modules, it is always allocated by the flag constructor.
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
