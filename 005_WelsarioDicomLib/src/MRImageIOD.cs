/*
 * Models an MR Image Storage object as nine module objects, each in a protected field behind a
 * property tagged with a DicomIODElement requirement letter. The bool constructor sets the SOP
 * Class UID on the inherited SOPCommon and creates the five M modules. It adds the Contrast,
 * OverlayPlane, VOILUT and Device modules only when requredOnly is false. The parameterless
 * constructor uses true, and the DicomDataSet constructor leaves all setup to GenericImageIOD.
 */
namespace Welsario.Dicom.Lib
{
  /// <summary>
  /// MR Image Storage IOD Class
  /// </summary>
  [DicomIOD("MRImage", "MR Image Storage", "1.2.840.10008.5.1.4.1.1.4")]
  public class MRImageIOD : GenericImageIOD, ISeriesModule, IFrameofReferenceModule, 
                  IImageModule, IContrastModule, IMRImageModule, IOverlayPlaneModule, 
                  IVOILUTModule, IImagePlaneModule, IDeviceModule {
    /// <summary>
    /// One field per property. Series, FrameofReference, Image, MRImage and ImagePlane are filled
    /// by the bool constructor; the other four stay null unless requested or assigned.
    /// </summary>
    protected SeriesModule _Series;
    protected FrameofReferenceModule _FrameofReference;
    protected ImageModule _Image;
    protected ContrastModule _Contrast;
    protected MRImageModule _MRImage;
    protected OverlayPlaneModule _OverlayPlane;
    protected VOILUTModule _VOILUT;
    protected ImagePlaneModule _ImagePlane;
    protected DeviceModule _Device;
    
    /// <summary>
    /// Chains to this(true), so a default instance returns null from Contrast, OverlayPlane, VOILUT
    /// and Device.
    /// </summary>
    public MRImageIOD() : 
      this(true) {
    }

    /// <summary>
    /// Create IOD module
    /// </summary>
    /// <param name="requredOnly">
    /// true : only create required modules
    /// false : create required modules and user option modules
    /// </param>
    public MRImageIOD(bool requredOnly) {
      // Must stay equal to the UID in the DicomIOD attribute above, since both spell it out as
      // separate literals.
      this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.4";
      _Series = new SeriesModule();
      _FrameofReference = new FrameofReferenceModule();
      _Image = new ImageModule();
      _MRImage = new MRImageModule();
      _ImagePlane = new ImagePlaneModule();
      
            // Only the C and U modules depend on this flag; the M modules above exist in both
            // cases.
            if (!requredOnly) {
        _Contrast = new ContrastModule();
        _OverlayPlane = new OverlayPlaneModule();
        _VOILUT = new VOILUTModule();
        _Device = new DeviceModule();
      }
    }

    /// <summary>
    /// Assigns no module field and no SOP Class UID here; the dataset is handled only by the base
    /// constructor.
    /// </summary>
    public MRImageIOD(DicomDataSet dataset) : 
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
      set {
        _Series = value;
      }
    }

    /// <summary>
    /// Frame of Reference Module
    /// </summary>
    [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.M)]
    public FrameofReferenceModule FrameofReference {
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
    /// Contrast Module
    /// </summary>
    [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
    public ContrastModule Contrast {
      get {
        return _Contrast;
      }
      // Setters keep the given reference without checks, so null is accepted and clears the
      // module.
      set {
        _Contrast = value;
      }
    }

    /// <summary>
    /// MR Image Module
    /// </summary>
    [DicomIODElement("MR Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MRImageModule MRImage {
      get {
        return _MRImage;
      }
      set {
        _MRImage = value;
      }
    }

    /// <summary>
    /// Overlay Plane Module
    /// </summary>
    [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
    public OverlayPlaneModule OverlayPlane {
      get {
        return _OverlayPlane;
      }
      set {
        _OverlayPlane = value;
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

    /// <summary>
    /// Image Plane Module
    /// </summary>
    [DicomIODElement("Image Plane", DicomIODElementAttribute.ReqTypeEnum.M)]
    public ImagePlaneModule ImagePlane {
      get {
        return _ImagePlane;
      }
      set {
        _ImagePlane = value;
      }
    }

    /// <summary>
    /// Device Module
    /// </summary>
    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      get {
        return _Device;
      }
      set {
        _Device = value;
      }
    }
  }
}
