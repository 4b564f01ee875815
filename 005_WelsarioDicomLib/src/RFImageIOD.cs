/*
 * Describes an X-ray radiofluoroscopic image as twenty module objects on top of GenericImageIOD,
 * each held in a protected field behind a get/set property tagged with a ReqTypeEnum value. The
 * bool constructor sets the SOP class UID and always builds just three M-tagged modules: Series,
 * XRayImage and XRayAcquisition. The seventeen others, tagged C or U, are built only when
 * requredOnly is false. The parameterless constructor passes true, and the data set constructor
 * builds nothing in its own body.
 */
#region Using directives

using Welsario.Dicom;
using Welsario.Dicom.Lib;

#endregion


namespace Welsario.Dicom.Lib {
  /// <summary>
  /// The UID argument must equal the literal assigned in the constructor; the two are not linked by
  /// code.
  /// </summary>
  [DicomIOD("RFImage", "X-Ray Radiofluoroscopic Image Storage", "1.2.840.10008.5.1.4.1.1.12.2")]
  public class RFImageIOD: GenericImageIOD, ISynchronizationModule, ISeriesModule, IContrastModule, ICineModule, IMultiFrameModule, IFramePointersModule, IMaskModule, IXRayImageModule, IXRayAcquisitionModule, IXRayCollimatorModule, IDisplayShutterModule, IDeviceModule, IInterventionModule, IXRayTableModule, IXRayTomoAcquisitionModule, IDXDetectorModule, IOverlayPlaneModule, IMultiframeOverlayModule, IVOILUTModule, IXRFPositionerModule {
    // Internal storage of IOD modules
    protected SynchronizationModule _Synchronization;
    /// <summary>
    /// Apart from this field and the X-ray image and acquisition fields, every field is null after
    /// the parameterless constructor.
    /// </summary>
    protected SeriesModule _Series;
    protected ContrastModule _Contrast;
    protected CineModule _Cine;
    protected MultiFrameModule _MultiFrame;
    protected FramePointersModule _FramePointers;
    protected MaskModule _Mask;
    protected XRayImageModule _XRayImage;
    protected XRayAcquisitionModule _XRayAcquisition;
    protected XRayCollimatorModule _XRayCollimator;
    protected DisplayShutterModule _DisplayShutter;
    protected DeviceModule _Device;
    protected InterventionModule _Intervention;
    protected XRayTableModule _XRayTable;
    protected XRayTomoAcquisitionModule _XRayTomoAcquisition;
    protected DXDetectorModule _DXDetector;
    protected OverlayPlaneModule _OverlayPlane;
    protected MultiframeOverlayModule _MultiframeOverlay;
    protected VOILUTModule _VOILUT;
    protected XRFPositionerModule _XRFPositioner;

    #region Constructors

    /// <summary>
    /// Chains with true, so seventeen of the twenty properties return null until set.
    /// </summary>
    public RFImageIOD(): this(true) { }

    public RFImageIOD(bool requredOnly) {
      // Set SOP class UID
      SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.12.2";

      // Add mandatory modules
      _Series = new SeriesModule();
      // Together with _Series above, the X-ray image and acquisition modules are the only ones
      // created on every path.
      _XRayImage = new XRayImageModule();
      _XRayAcquisition = new XRayAcquisitionModule();
      // False adds the seventeen remaining modules, so no field is null afterwards.
      if (!requredOnly) {
        _Synchronization = new SynchronizationModule();
        _Contrast = new ContrastModule();
        _Cine = new CineModule();
        _MultiFrame = new MultiFrameModule();
        _FramePointers = new FramePointersModule();
        _Mask = new MaskModule();
        _XRayCollimator = new XRayCollimatorModule();
        _DisplayShutter = new DisplayShutterModule();
        _Device = new DeviceModule();
        _Intervention = new InterventionModule();
        _XRayTable = new XRayTableModule();
        _XRayTomoAcquisition = new XRayTomoAcquisitionModule();
        _DXDetector = new DXDetectorModule();
        _OverlayPlane = new OverlayPlaneModule();
        _MultiframeOverlay = new MultiframeOverlayModule();
        _VOILUT = new VOILUTModule();
        _XRFPositioner = new XRFPositionerModule();
      }
    }

    /// <summary>
    /// Its own body assigns no module field and leaves SOPClassUID untouched.
    /// </summary>
    public RFImageIOD(DicomDataSet dataset): base(dataset) { }

    #endregion # Constructors

    // IOD Modules
    [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.U)]
    public SynchronizationModule Synchronization {
      get { return _Synchronization; }
      // Setters perform no validation; null is stored as given, even for an M-tagged module.
      set { _Synchronization = value; }
    }

    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get { return _Series; }
      set { _Series = value; }
    }

    /// <summary>
    /// Contrast, Cine and MultiFrame are each tagged C and built only when requredOnly is false.
    /// </summary>
    [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
    public ContrastModule Contrast {
      get { return _Contrast; }
      set { _Contrast = value; }
    }

    [DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.C)]
    public CineModule Cine {
      get { return _Cine; }
      set { _Cine = value; }
    }

    [DicomIODElement("Multi-Frame", DicomIODElementAttribute.ReqTypeEnum.C)]
    public MultiFrameModule MultiFrame {
      get { return _MultiFrame; }
      set { _MultiFrame = value; }
    }

    [DicomIODElement("Frame Pointers", DicomIODElementAttribute.ReqTypeEnum.U)]
    public FramePointersModule FramePointers {
      get { return _FramePointers; }
      set { _FramePointers = value; }
    }

    /// <summary>
    /// Tagged C here, while RFEnhancedImageIOD tags its Mask as U; either way it is optional in
    /// construction.
    /// </summary>
    [DicomIODElement("Mask", DicomIODElementAttribute.ReqTypeEnum.C)]
    public MaskModule Mask {
      get { return _Mask; }
      set { _Mask = value; }
    }

    /// <summary>
    /// XRayImage and XRayAcquisition, both tagged M, are always created by the bool constructor.
    /// </summary>
    [DicomIODElement("X-Ray Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public XRayImageModule XRayImage {
      get { return _XRayImage; }
      set { _XRayImage = value; }
    }

    [DicomIODElement("X-Ray Acquisition", DicomIODElementAttribute.ReqTypeEnum.M)]
    public XRayAcquisitionModule XRayAcquisition {
      get { return _XRayAcquisition; }
      set { _XRayAcquisition = value; }
    }

    [DicomIODElement("X-Ray Collimator", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRayCollimatorModule XRayCollimator {
      get { return _XRayCollimator; }
      set { _XRayCollimator = value; }
    }

    [DicomIODElement("Display Shutter", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DisplayShutterModule DisplayShutter {
      get { return _DisplayShutter; }
      set { _DisplayShutter = value; }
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

    [DicomIODElement("X-Ray Table", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRayTableModule XRayTable {
      get { return _XRayTable; }
      set { _XRayTable = value; }
    }

    /// <summary>
    /// Tagged C here but U in RFEnhancedImageIOD; in both classes it is null after the
    /// parameterless constructor.
    /// </summary>
    [DicomIODElement("X-Ray Tomo Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
    public XRayTomoAcquisitionModule XRayTomoAcquisition {
      get { return _XRayTomoAcquisition; }
      set { _XRayTomoAcquisition = value; }
    }

    /// <summary>
    /// DXDetector is tagged U and appears only in this class's optional block.
    /// </summary>
    [DicomIODElement("DX Detector", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DXDetectorModule DXDetector {
      get { return _DXDetector; }
      set { _DXDetector = value; }
    }

    [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
    public OverlayPlaneModule OverlayPlane {
      get { return _OverlayPlane; }
      set { _OverlayPlane = value; }
    }

    /// <summary>
    /// MultiframeOverlay is tagged C, while OverlayPlane just above is tagged U; both are optional
    /// in construction.
    /// </summary>
    [DicomIODElement("Multi-frame Overlay", DicomIODElementAttribute.ReqTypeEnum.C)]
    public MultiframeOverlayModule MultiframeOverlay {
      get { return _MultiframeOverlay; }
      set { _MultiframeOverlay = value; }
    }

    [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
    public VOILUTModule VOILUT {
      get { return _VOILUT; }
      set { _VOILUT = value; }
    }

    /// <summary>
    /// Last property; tagged U and null after the parameterless constructor.
    /// </summary>
    [DicomIODElement("XRF Positioner", DicomIODElementAttribute.ReqTypeEnum.U)]
    public XRFPositionerModule XRFPositioner {
      get { return _XRFPositioner; }
      set { _XRFPositioner = value; }
    }
  }
}
