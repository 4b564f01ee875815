/*
 * Describes an enhanced multi-frame X-ray radiofluoroscopic image as twenty-three module objects
 * on top of GenericImageIOD. Each module lives in a protected field and is exposed through a
 * get/set property tagged with a ReqTypeEnum value. The bool constructor sets the SOP class UID
 * and always builds the six M-tagged modules. It builds the other seventeen, tagged C or U, only
 * when requredOnly is false. The parameterless constructor passes true, and the data set
 * constructor hands the data set to the base class without building modules or setting the UID in
 * its own body. Properties neither validate nor copy, so a caller can replace or clear any module.
 */
#region Using directives

using Welsario.Dicom;
using Welsario.Dicom.Lib;

#endregion


namespace Welsario.Dicom.Lib {
  /// <summary>
  /// The UID here duplicates the literal assigned to SOPCommon.SOPClassUID in the constructor; keep
  /// both identical.
  /// </summary>
  [DicomIOD("RFEnhancedImage", "Enhanced XRF Image Storage", "1.2.840.10008.5.1.4.1.1.12.2.1")]
  public class RFEnhancedImageIOD: GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IXAXRFSeriesModule, IFrameofReferenceModule, ISynchronizationModule, IEnhancedGeneralEquipmentModule, IEnhancedContrastModule, IMaskModule, IDeviceModule, IInterventionModule, IAcquisitionContextModule, IMultiframeFunctionalGroupsModule, IMultiframeDimensionModule, ICardiacSynchronizationModule, IRespiratorySynchronizationModule, IXRayTomoAcquisitionModule, IXRayFiltrationModule, IXRayGridModule, IEnhancedXAXRFImageModule, IXAXRFAcquisitionModule, IXRayImageIntensifierModule, IXRayDetectorModule, IXAXRFMultiframePresentationModule {
    // Internal storage of IOD modules
    protected SpecimenIdentificationModule _SpecimenIdentification;
    protected SeriesModule _Series;
    protected XAXRFSeriesModule _XAXRFSeries;
    protected FrameofReferenceModule _FrameofReference;
    /// <summary>
    /// Fields from here on are mostly optional: of the twenty-three, only Series, XAXRFSeries,
    /// EnhancedGeneralEquipment, AcquisitionContext, MultiframeFunctionalGroups and
    /// EnhancedXAXRFImage are created by the parameterless constructor.
    /// </summary>
    protected SynchronizationModule _Synchronization;
    protected EnhancedGeneralEquipmentModule _EnhancedGeneralEquipment;
    protected EnhancedContrastModule _EnhancedContrast;
    protected MaskModule _Mask;
    protected DeviceModule _Device;
    protected InterventionModule _Intervention;
    protected AcquisitionContextModule _AcquisitionContext;
    protected MultiframeFunctionalGroupsModule _MultiframeFunctionalGroups;
    protected MultiframeDimensionModule _MultiframeDimension;
    protected CardiacSynchronizationModule _CardiacSynchronization;
    protected RespiratorySynchronizationModule _RespiratorySynchronization;
    /// <summary>
    /// The X-ray tomo, filtration and grid fields, tagged U, are null in a requredOnly instance.
    /// </summary>
    protected XRayTomoAcquisitionModule _XRayTomoAcquisition;
    protected XRayFiltrationModule _XRayFiltration;
    protected XRayGridModule _XRayGrid;
    protected EnhancedXAXRFImageModule _EnhancedXAXRFImage;
    protected XAXRFAcquisitionModule _XAXRFAcquisition;
    protected XRayImageIntensifierModule _XRayImageIntensifier;
    protected XRayDetectorModule _XRayDetector;
    protected XAXRFMultiframePresentationModule _XAXRFMultiframePresentation;

    #region Constructors

    /// <summary>
    /// Equivalent to passing true: seventeen properties, from SpecimenIdentification to
    /// XAXRFMultiframePresentation, read null afterwards.
    /// </summary>
    public RFEnhancedImageIOD(): this(true) { }

    public RFEnhancedImageIOD(bool requredOnly) {
      // Set SOP class UID
      SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.12.2.1";

      // Add mandatory modules
      _Series = new SeriesModule();
      _XAXRFSeries = new XAXRFSeriesModule();
      _EnhancedGeneralEquipment = new EnhancedGeneralEquipmentModule();
      // AcquisitionContext is tagged M in this class, so it is created unconditionally here,
      // whereas PTImageIOD tags it U and creates it only on request.
      _AcquisitionContext = new AcquisitionContextModule();
      // MultiframeFunctionalGroups is also built on every path, so a requredOnly instance always
      // has it.
      _MultiframeFunctionalGroups = new MultiframeFunctionalGroupsModule();
      _EnhancedXAXRFImage = new EnhancedXAXRFImageModule();
      // False adds the seventeen C- and U-tagged modules, after which every field holds a new
      // instance.
      if (!requredOnly) {
        _SpecimenIdentification = new SpecimenIdentificationModule();
        // FrameofReference is tagged U here and so sits in the optional block, unlike PTImageIOD
        // where it is always created.
        _FrameofReference = new FrameofReferenceModule();
        _Synchronization = new SynchronizationModule();
        _EnhancedContrast = new EnhancedContrastModule();
        _Mask = new MaskModule();
        _Device = new DeviceModule();
        _Intervention = new InterventionModule();
        _MultiframeDimension = new MultiframeDimensionModule();
        _CardiacSynchronization = new CardiacSynchronizationModule();
        _RespiratorySynchronization = new RespiratorySynchronizationModule();
        _XRayTomoAcquisition = new XRayTomoAcquisitionModule();
        _XRayFiltration = new XRayFiltrationModule();
        _XRayGrid = new XRayGridModule();
        _XAXRFAcquisition = new XAXRFAcquisitionModule();
        _XRayImageIntensifier = new XRayImageIntensifierModule();
        _XRayDetector = new XRayDetectorModule();
        _XAXRFMultiframePresentation = new XAXRFMultiframePresentationModule();
      }
    }

    /// <summary>
    /// Its own body sets no module field and no SOP class UID.
    /// </summary>
    public RFEnhancedImageIOD(DicomDataSet dataset): base(dataset) { }

    #endregion # Constructors

    // IOD Modules
    [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
    public SpecimenIdentificationModule SpecimenIdentification {
      get { return _SpecimenIdentification; }
      // The setter accepts null and any instance; replacing a module here discards the reference
      // held before.
      set { _SpecimenIdentification = value; }
    }

    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get { return _Series; }
      set { _Series = value; }
    }

    [DicomIODElement("XA-XRF Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public XAXRFSeriesModule XAXRFSeries {
      get { return _XAXRFSeries; }
      set { _XAXRFSeries = value; }
    }

    /// <summary>
    /// Tagged U in this class, so callers must allow for null after the parameterless constructor.
    /// </summary>
    [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
    public FrameofReferenceModule FrameofReference {
      get { return _FrameofReference; }
      set { _FrameofReference = value; }
    }

    [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.U)]
    public SynchronizationModule Synchronization {
      get { return _Synchronization; }
      set { _Synchronization = value; }
    }

    [DicomIODElement("Enhanced General Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
    public EnhancedGeneralEquipmentModule EnhancedGeneralEquipment {
      get { return _EnhancedGeneralEquipment; }
      set { _EnhancedGeneralEquipment = value; }
    }

    /// <summary>
    /// EnhancedContrast is tagged C and handled exactly like the U modules: created only when
    /// requredOnly is false.
    /// </summary>
    [DicomIODElement("Enhanced Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
    public EnhancedContrastModule EnhancedContrast {
      get { return _EnhancedContrast; }
      set { _EnhancedContrast = value; }
    }

    [DicomIODElement("Mask", DicomIODElementAttribute.ReqTypeEnum.U)]
    public MaskModule Mask {
      get { return _Mask; }
      set { _Mask = value; }
    }

    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      get { return _Device; }
      set { _Device = value; }
    }

    [DicomIODElement("Intervention", DicomIODElementAttribute.ReqTypeEnum.U)]
    public InterventionModule Intervention {
      get { return _Intervention; }
      set { _Intervention = value; }
    }

    /// <summary>
    /// M-tagged and always created, so a requredOnly instance never starts with a null
    /// AcquisitionContext.
    /// </summary>
    [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
    public AcquisitionContextModule AcquisitionContext {
      get { return _AcquisitionContext; }
      set { _AcquisitionContext = value; }
    }

    /// <summary>
    /// Tagged M; one of the six modules built on every path.
    /// </summary>
    [DicomIODElement("Multi-frame Functional Groups", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MultiframeFunctionalGroupsModule MultiframeFunctionalGroups {
      get { return _MultiframeFunctionalGroups; }
      set { _MultiframeFunctionalGroups = value; }
    }

    [DicomIODElement("Multi-frame Dimension", DicomIODElementAttribute.ReqTypeEnum.U)]
    public MultiframeDimensionModule MultiframeDimension {
      get { return _MultiframeDimension; }
      set { _MultiframeDimension = value; }
    }

    /// <summary>
    /// CardiacSynchronization and RespiratorySynchronization below are both tagged C, and both are
    /// null unless requredOnly is false or a caller assigns them.
    /// </summary>
    [DicomIODElement("Cardiac Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public CardiacSynchronizationModule CardiacSynchronization {
      get { return _CardiacSynchronization; }
      set { _CardiacSynchronization = value; }
    }

    [DicomIODElement("Respiratory Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public RespiratorySynchronizationModule RespiratorySynchronization {
      get { return _RespiratorySynchronization; }
      set { _RespiratorySynchronization = value; }
    }

    [DicomIODElement("X-Ray Tomo Acquisition", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRayTomoAcquisitionModule XRayTomoAcquisition {
      get { return _XRayTomoAcquisition; }
      set { _XRayTomoAcquisition = value; }
    }

    [DicomIODElement("X-Ray Filtration", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRayFiltrationModule XRayFiltration {
      get { return _XRayFiltration; }
      set { _XRayFiltration = value; }
    }

    [DicomIODElement("X-Ray Grid", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRayGridModule XRayGrid {
      get { return _XRayGrid; }
      set { _XRayGrid = value; }
    }

    /// <summary>
    /// EnhancedXAXRFImage is the last of the six M-tagged modules.
    /// </summary>
    [DicomIODElement("Enhanced XA-XRF Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public EnhancedXAXRFImageModule EnhancedXAXRFImage {
      get { return _EnhancedXAXRFImage; }
      set { _EnhancedXAXRFImage = value; }
    }

    /// <summary>
    /// XAXRFAcquisition, XRayImageIntensifier and XRayDetector are all tagged C and share the same
    /// optional construction.
    /// </summary>
    [DicomIODElement("XA-XRF Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
    public XAXRFAcquisitionModule XAXRFAcquisition {
      get { return _XAXRFAcquisition; }
      set { _XAXRFAcquisition = value; }
    }

    [DicomIODElement("X-Ray Image Intensifier", DicomIODElementAttribute.ReqTypeEnum.C)]
    public XRayImageIntensifierModule XRayImageIntensifier {
      get { return _XRayImageIntensifier; }
      set { _XRayImageIntensifier = value; }
    }

    [DicomIODElement("X-Ray Detector", DicomIODElementAttribute.ReqTypeEnum.C)]
    public XRayDetectorModule XRayDetector {
      get { return _XRayDetector; }
      set { _XRayDetector = value; }
    }

    /// <summary>
    /// Last property; tagged U and built only on the requredOnly false path.
    /// </summary>
    [DicomIODElement("XA-XRF Multi-frame Presentation", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XAXRFMultiframePresentationModule XAXRFMultiframePresentation {
      get { return _XAXRFMultiframePresentation; }
      set { _XAXRFMultiframePresentation = value; }
    }
  }
}
