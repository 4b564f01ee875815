/*
 * Models a Nuclear Medicine Image Storage object as nineteen module objects, each in a protected
 * field behind a property tagged with a DicomIODElement requirement letter. The bool constructor
 * sets the SOP Class UID on the inherited SOPCommon and always creates the ten modules tagged M.
 * This includes Device, which is tagged M in this IOD. FrameofReference, AcquisitionContext, the
 * four NM acquisition and reconstruction modules and the three overlay and VOI LUT modules are
 * created only when requredOnly is false. The parameterless constructor chains with true; the
 * DicomDataSet constructor defers to GenericImageIOD.
 */
namespace Welsario.Dicom.Lib
{
  /// <summary>
  /// Nuclear Medicine Image Storage IOD Class
  /// </summary>
  [DicomIOD("NMImage", "Nuclear Medicine Image Storage", "1.2.840.10008.5.1.4.1.1.20")]
  public class NMImageIOD : GenericImageIOD, ISeriesModule, INMPETPatientOrientationModule, 
                  IFrameofReferenceModule, IImageModule, IAcquisitionContextModule, 
                  IDeviceModule, INMImagePixelModule, IMultiFrameModule, 
                  INMMultiframeModule, INMImageModule, INMIsotopeModule, 
                  INMDetectorModule, INMTOMOAcquisitionModule, INMMultigatedAcquisitionModule, 
                  INMPhaseModule, INMReconstructionModule, IOverlayPlaneModule, 
                  IMultiframeOverlayModule, IVOILUTModule {
    /// <summary>
    /// Nineteen fields matching the nineteen properties. Ten back M properties and are always
    /// created by the bool constructor; nine back C or U properties and start null on the
    /// required-only path.
    /// </summary>
    protected SeriesModule _Series;
    protected NMPETPatientOrientationModule _NMPETPatientOrientation;
    protected FrameofReferenceModule _FrameofReference;
    protected ImageModule _Image;
    protected AcquisitionContextModule _AcquisitionContext;
    protected DeviceModule _Device;
    protected NMImagePixelModule _NMImagePixel;
    protected MultiFrameModule _MultiFrame;
    protected NMMultiframeModule _NMMultiframe;
    protected NMImageModule _NMImage;
    protected NMIsotopeModule _NMIsotope;
    protected NMDetectorModule _NMDetector;
    protected NMTOMOAcquisitionModule _NMTOMOAcquisition;
    protected NMMultigatedAcquisitionModule _NMMultigatedAcquisition;
    protected NMPhaseModule _NMPhase;
    protected NMReconstructionModule _NMReconstruction;
    protected OverlayPlaneModule _OverlayPlane;
    protected MultiframeOverlayModule _MultiframeOverlay;
    protected VOILUTModule _VOILUT;
    
    /// <summary>
    /// Default instances are built required-only: this(true) leaves the nine C and U fields null.
    /// </summary>
    public NMImageIOD() : 
      this(true) {
    }

    /// <summary>
    /// Create IOD module
    /// </summary>
    /// <param name="requredOnly">
    /// true : only create required modules
    /// false : create required modules and user option modules
    /// </param>
    public NMImageIOD(bool requredOnly) {
      // SOPCommon comes from the base class, whose parameterless constructor has already run. This
      // literal duplicates the UID in the DicomIOD attribute, so a change must be made in both
      // places.
      this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.20";
      // These ten creations match the properties tagged M, and run regardless of requredOnly.
      _Series = new SeriesModule();
      _NMPETPatientOrientation = new NMPETPatientOrientationModule();
      _Image = new ImageModule();
      // Device is created on both paths here because its property is tagged M in this IOD.
      _Device = new DeviceModule();
      _NMImagePixel = new NMImagePixelModule();
      _MultiFrame = new MultiFrameModule();
      _NMMultiframe = new NMMultiframeModule();
      _NMImage = new NMImageModule();
      _NMIsotope = new NMIsotopeModule();
      _NMDetector = new NMDetectorModule();
      
            // With true, these nine fields stay null, so every C or U getter in this class can
            // return null and callers must check.
            if (!requredOnly) {
        // FrameofReference is tagged U in this IOD, so it is created only on the full path.
        _FrameofReference = new FrameofReferenceModule();
        _AcquisitionContext = new AcquisitionContextModule();
        _NMTOMOAcquisition = new NMTOMOAcquisitionModule();
        _NMMultigatedAcquisition = new NMMultigatedAcquisitionModule();
        _NMPhase = new NMPhaseModule();
        _NMReconstruction = new NMReconstructionModule();
        _OverlayPlane = new OverlayPlaneModule();
        _MultiframeOverlay = new MultiframeOverlayModule();
        _VOILUT = new VOILUTModule();
      }
    }

    /// <summary>
    /// Leaves SOPClassUID and every module field to the GenericImageIOD constructor; nothing is
    /// assigned here.
    /// </summary>
    public NMImageIOD(DicomDataSet dataset) : 
      base(dataset) {
    }

    /// <summary>
    /// Series Module
    /// </summary>
    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get {
        return _Series;
      }
      // Each setter stores the value as given with no null check. Setting null removes a module,
      // even one tagged M.
      set {
        _Series = value;
      }
    }

    /// <summary>
    /// NM-PET Patient Orientation Module
    /// </summary>
    [DicomIODElement("NM-PET Patient Orientation", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMPETPatientOrientationModule NMPETPatientOrientation {
      get {
        return _NMPETPatientOrientation;
      }
      set {
        _NMPETPatientOrientation = value;
      }
    }

    /// <summary>
    /// Frame of Reference Module
    /// </summary>
    [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
    public FrameofReferenceModule FrameofReference {
      // Returns null on a default instance, because FrameofReference is one of the modules created
      // only when requredOnly is false.
      get {
        return _FrameofReference;
      }
      set {
        _FrameofReference = value;
      }
    }

    /// <summary>
    /// Image Module
    /// </summary>
    [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public ImageModule Image {
      get {
        return _Image;
      }
      set {
        _Image = value;
      }
    }

    /// <summary>
    /// Acquisition Context Module
    /// </summary>
    [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.U)]
    public AcquisitionContextModule AcquisitionContext {
      get {
        return _AcquisitionContext;
      }
      set {
        _AcquisitionContext = value;
      }
    }

    /// <summary>
    /// Device Module
    /// </summary>
    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.M)]
    public DeviceModule Device {
      // Tagged M here, so after the bool constructor it is non-null unless a caller has set it to
      // null.
      get {
        return _Device;
      }
      set {
        _Device = value;
      }
    }

    /// <summary>
    /// NM Image Pixel Module
    /// </summary>
    [DicomIODElement("NM Image Pixel", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMImagePixelModule NMImagePixel {
      get {
        return _NMImagePixel;
      }
      set {
        _NMImagePixel = value;
      }
    }

    /// <summary>
    /// Multi-Frame Module
    /// </summary>
    [DicomIODElement("Multi-Frame", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MultiFrameModule MultiFrame {
      get {
        return _MultiFrame;
      }
      set {
        _MultiFrame = value;
      }
    }

    /// <summary>
    /// NM Multi-frame Module
    /// </summary>
    [DicomIODElement("NM Multi-frame", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMMultiframeModule NMMultiframe {
      get {
        return _NMMultiframe;
      }
      set {
        _NMMultiframe = value;
      }
    }

    /// <summary>
    /// NM Image Module
    /// </summary>
    [DicomIODElement("NM Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMImageModule NMImage {
      get {
        return _NMImage;
      }
      set {
        _NMImage = value;
      }
    }

    /// <summary>
    /// NM Isotope Module
    /// </summary>
    [DicomIODElement("NM Isotope", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMIsotopeModule NMIsotope {
      get {
        return _NMIsotope;
      }
      set {
        _NMIsotope = value;
      }
    }

    /// <summary>
    /// NM Detector Module
    /// </summary>
    [DicomIODElement("NM Detector", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMDetectorModule NMDetector {
      get {
        return _NMDetector;
      }
      set {
        _NMDetector = value;
      }
    }

    /// <summary>
    /// NM TOMO Acquisition Module
    /// </summary>
    [DicomIODElement("NM TOMO Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
    public NMTOMOAcquisitionModule NMTOMOAcquisition {
      // The four NM modules from TOMO acquisition through reconstruction are tagged C and all
      // start null after required-only construction.
      get {
        return _NMTOMOAcquisition;
      }
      set {
        _NMTOMOAcquisition = value;
      }
    }

    /// <summary>
    /// NM Multi-gated Acquisition Module
    /// </summary>
    [DicomIODElement("NM Multi-gated Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
    public NMMultigatedAcquisitionModule NMMultigatedAcquisition {
      get {
        return _NMMultigatedAcquisition;
      }
      set {
        _NMMultigatedAcquisition = value;
      }
    }

    /// <summary>
    /// NM Phase Module
    /// </summary>
    [DicomIODElement("NM Phase", DicomIODElementAttribute.ReqTypeEnum.C)]
    public NMPhaseModule NMPhase {
      get {
        return _NMPhase;
      }
      set {
        _NMPhase = value;
      }
    }

    /// <summary>
    /// NM Reconstruction Module
    /// </summary>
    [DicomIODElement("NM Reconstruction", DicomIODElementAttribute.ReqTypeEnum.C)]
    public NMReconstructionModule NMReconstruction {
      get {
        return _NMReconstruction;
      }
      set {
        _NMReconstruction = value;
      }
    }

    /// <summary>
    /// Overlay Plane Module
    /// </summary>
    [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
    public OverlayPlaneModule OverlayPlane {
      // Overlay Plane, Multi-frame Overlay and VOI LUT are tagged U and are created only on the
      // full path, so each getter can return null.
      get {
        return _OverlayPlane;
      }
      set {
        _OverlayPlane = value;
      }
    }

    /// <summary>
    /// Multi-frame Overlay Module
    /// </summary>
    [DicomIODElement("Multi-frame Overlay", DicomIODElementAttribute.ReqTypeEnum.U)]
    public MultiframeOverlayModule MultiframeOverlay {
      get {
        return _MultiframeOverlay;
      }
      set {
        _MultiframeOverlay = value;
      }
    }

    /// <summary>
    /// VOI LUT Module
    /// </summary>
    [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
    public VOILUTModule VOILUT {
      get {
        return _VOILUT;
      }
      set {
        _VOILUT = value;
      }
    }
  }
}
