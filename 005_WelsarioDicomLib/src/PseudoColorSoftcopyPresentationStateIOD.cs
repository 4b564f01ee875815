/*
 * Describes a pseudo-color softcopy presentation state as module objects held in protected fields
 * and exposed through get/set properties tagged with a ReqTypeEnum value. Unlike the image classes
 * beside it, it derives from DicomIOD, not GenericImageIOD, and declares its own patient, study
 * and equipment modules. The bool constructor sets the SOP class UID and always builds the seven
 * M-tagged modules. It builds the four U-tagged clinical trial and patient study modules only when
 * requredOnly is false. The data set constructor builds no module in its own body.
 */
#region Using directives

using Welsario.Dicom;
using Welsario.Dicom.Lib;

#endregion


namespace Welsario.Dicom.Lib {
  /// <summary>
  /// This UID and the literal assigned in the constructor are two copies of the same value and must
  /// be edited together.
  /// </summary>
  [DicomIOD("PseudoColorSoftcopyPresentationState", "A.33.3 Pseudo-Color Softcopy Presentation State", "1.2.840.10008.5.1.4.1.1.11.3")]
  public class PseudoColorSoftcopyPresentationStateIOD: DicomIOD, IPatientModule, IClinicalTrialSubjectModule, IStudyModule, IPatientStudyModule, IClinicalTrialStudyModule, ISeriesModule, IClinicalTrialSeriesModule, IPresentationSeriesModule, IEquipmentModule, IPresentationStateIdentificationModule, IPresentationStateRelationshipModule {
    // Internal storage of IOD modules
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
    /// <summary>
    /// The four fields tagged U, ClinicalTrialSubject, PatientStudy, ClinicalTrialStudy and
    /// ClinicalTrialSeries, are the only ones the parameterless constructor leaves null.
    /// </summary>
    protected PresentationStateRelationshipModule _PresentationStateRelationship;

    #region Constructors

    /// <summary>
    /// Passes true, so only the seven M-tagged modules exist afterwards.
    /// </summary>
    public PseudoColorSoftcopyPresentationStateIOD(): this(true) { }

    public PseudoColorSoftcopyPresentationStateIOD(bool requredOnly) {
      // Set SOP class UID
      SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.11.3";

      // Add mandatory modules
      _Patient = new PatientModule();
      _Study = new StudyModule();
      _Series = new SeriesModule();
      _PresentationSeries = new PresentationSeriesModule();
      _Equipment = new EquipmentModule();
      _PresentationStateIdentification = new PresentationStateIdentificationModule();
      _PresentationStateRelationship = new PresentationStateRelationshipModule();
      // False adds the four U-tagged modules, leaving none of the eleven fields null.
      if (!requredOnly) {
        _ClinicalTrialSubject = new ClinicalTrialSubjectModule();
        _PatientStudy = new PatientStudyModule();
        _ClinicalTrialStudy = new ClinicalTrialStudyModule();
        _ClinicalTrialSeries = new ClinicalTrialSeriesModule();
      }
    }

    /// <summary>
    /// Neither sets SOPClassUID nor creates modules in its own body; what the fields hold
    /// afterwards rests on the DicomIOD constructor.
    /// </summary>
    public PseudoColorSoftcopyPresentationStateIOD(DicomDataSet dataset): base(dataset) { }

    #endregion # Constructors

    // IOD Modules
    [DicomIODElement("Patient", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PatientModule Patient {
      get { return _Patient; }
      // No null or type check: assigning null to an M-tagged module such as Patient just stores
      // null.
      set { _Patient = value; }
    }

    /// <summary>
    /// Null after the parameterless constructor, so readers must check it before use.
    /// </summary>
    [DicomIODElement("Clinical Trial Subject", DicomIODElementAttribute.ReqTypeEnum.U)]
    public ClinicalTrialSubjectModule ClinicalTrialSubject {
      get { return _ClinicalTrialSubject; }
      set { _ClinicalTrialSubject = value; }
    }

    [DicomIODElement("Study", DicomIODElementAttribute.ReqTypeEnum.M)]
    public StudyModule Study {
      get { return _Study; }
      set { _Study = value; }
    }

    /// <summary>
    /// PatientStudy is tagged U and built only on the requredOnly false path, although Study,
    /// tagged M, is always built.
    /// </summary>
    [DicomIODElement("Patient Study", DicomIODElementAttribute.ReqTypeEnum.U)]
    public PatientStudyModule PatientStudy {
      get { return _PatientStudy; }
      set { _PatientStudy = value; }
    }

    [DicomIODElement("Clinical Trial Study", DicomIODElementAttribute.ReqTypeEnum.U)]
    public ClinicalTrialStudyModule ClinicalTrialStudy {
      get { return _ClinicalTrialStudy; }
      set { _ClinicalTrialStudy = value; }
    }

    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get { return _Series; }
      set { _Series = value; }
    }

    [DicomIODElement("Clinical Trial Series", DicomIODElementAttribute.ReqTypeEnum.U)]
    public ClinicalTrialSeriesModule ClinicalTrialSeries {
      get { return _ClinicalTrialSeries; }
      set { _ClinicalTrialSeries = value; }
    }

    /// <summary>
    /// PresentationSeries is always created alongside Series; both carry the M tag.
    /// </summary>
    [DicomIODElement("Presentation Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PresentationSeriesModule PresentationSeries {
      get { return _PresentationSeries; }
      set { _PresentationSeries = value; }
    }

    [DicomIODElement("Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
    public EquipmentModule Equipment {
      get { return _Equipment; }
      set { _Equipment = value; }
    }

    [DicomIODElement("Presentation State Identification", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PresentationStateIdentificationModule PresentationStateIdentification {
      get { return _PresentationStateIdentification; }
      set { _PresentationStateIdentification = value; }
    }

    /// <summary>
    /// Last of the seven modules the bool constructor creates on every path.
    /// </summary>
    [DicomIODElement("Presentation State Relationship", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PresentationStateRelationshipModule PresentationStateRelationship {
      get { return _PresentationStateRelationship; }
      set { _PresentationStateRelationship = value; }
    }
  }
}
