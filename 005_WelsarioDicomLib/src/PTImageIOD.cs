/*
 * Describes a PET image object as a set of module objects on top of GenericImageIOD, one protected
 * field per module, each exposed through a get/set property whose DicomIODElement attribute gives
 * a display name and a ReqTypeEnum tag. The class attribute and the bool constructor each carry
 * their own copy of the SOP class UID literal. The parameterless constructor creates only the
 * eight modules tagged M, while the bool constructor given false also creates the five tagged C or
 * U. The data set constructor passes the data set to the base class and creates no module in its
 * own body.
 */
#region Using directives

using Welsario.Dicom;
using Welsario.Dicom.Lib;

#endregion


namespace Welsario.Dicom.Lib {
  /// <summary>
  /// The UID argument here and the literal assigned to SOPCommon.SOPClassUID in the constructor are
  /// separate copies, so changing one without the other leaves them out of step.
  /// </summary>
  [DicomIOD("PTImage", "Positron Emission Tomography Image Storage", "1.2.840.10008.5.1.4.1.1.128")]
  public class PTImageIOD: GenericImageIOD, ISeriesModule, IPETSeriesModule, IPETIsotopeModule, IPETMultigatedAcquisitionModule, INMPETPatientOrientationModule, IFrameofReferenceModule, IImageModule, IImagePlaneModule, IDeviceModule, IOverlayPlaneModule, IVOILUTModule, IAcquisitionContextModule, IPETImageModule {
    // Internal storage of IOD modules
    protected SeriesModule _Series;
    /// <summary>
    /// A field that no constructor path assigns stays null, and its property returns that null as
    /// is.
    /// </summary>
    protected PETSeriesModule _PETSeries;
    protected PETIsotopeModule _PETIsotope;
    protected PETMultigatedAcquisitionModule _PETMultigatedAcquisition;
    protected NMPETPatientOrientationModule _NMPETPatientOrientation;
    protected FrameofReferenceModule _FrameofReference;
    protected ImageModule _Image;
    protected ImagePlaneModule _ImagePlane;
    protected DeviceModule _Device;
    protected OverlayPlaneModule _OverlayPlane;
    protected VOILUTModule _VOILUT;
    protected AcquisitionContextModule _AcquisitionContext;
    protected PETImageModule _PETImage;

    #region Constructors

    /// <summary>
    /// Chains with true, so PETMultigatedAcquisition, Device, OverlayPlane, VOILUT and
    /// AcquisitionContext read null until a caller sets them.
    /// </summary>
    public PTImageIOD(): this(true) { }

    public PTImageIOD(bool requredOnly) {
      // Set SOP class UID
      SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.128";

      // Add mandatory modules
      _Series = new SeriesModule();
      _PETSeries = new PETSeriesModule();
      _PETIsotope = new PETIsotopeModule();
      _NMPETPatientOrientation = new NMPETPatientOrientationModule();
      _FrameofReference = new FrameofReferenceModule();
      _Image = new ImageModule();
      _ImagePlane = new ImagePlaneModule();
      _PETImage = new PETImageModule();
      // With false, the five C- and U-tagged modules are built as well, after which all thirteen
      // fields are non-null.
      if (!requredOnly) {
        _PETMultigatedAcquisition = new PETMultigatedAcquisitionModule();
        _Device = new DeviceModule();
        _OverlayPlane = new OverlayPlaneModule();
        _VOILUT = new VOILUTModule();
        _AcquisitionContext = new AcquisitionContextModule();
      }
    }

    /// <summary>
    /// Its own body assigns no module field and does not set the SOP class UID.
    /// </summary>
    public PTImageIOD(DicomDataSet dataset): base(dataset) { }

    #endregion # Constructors

    // IOD Modules
    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get { return _Series; }
      // The setter stores any reference, null included, with no check against the tag, so even an
      // M-tagged module can be cleared this way.
      set { _Series = value; }
    }

    [DicomIODElement("PET Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PETSeriesModule PETSeries {
      get { return _PETSeries; }
      set { _PETSeries = value; }
    }

    [DicomIODElement("PET Isotope", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PETIsotopeModule PETIsotope {
      get { return _PETIsotope; }
      set { _PETIsotope = value; }
    }

    /// <summary>
    /// Tagged C rather than U, yet the constructor treats it the same way and creates it only when
    /// requredOnly is false.
    /// </summary>
    [DicomIODElement("PET Multi-gated Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
    public PETMultigatedAcquisitionModule PETMultigatedAcquisition {
      get { return _PETMultigatedAcquisition; }
      set { _PETMultigatedAcquisition = value; }
    }

    [DicomIODElement("NM-PET Patient Orientation", DicomIODElementAttribute.ReqTypeEnum.M)]
    public NMPETPatientOrientationModule NMPETPatientOrientation {
      get { return _NMPETPatientOrientation; }
      set { _NMPETPatientOrientation = value; }
    }

    /// <summary>
    /// Tagged M here, so the bool constructor creates it on every path.
    /// </summary>
    [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.M)]
    public FrameofReferenceModule FrameofReference {
      get { return _FrameofReference; }
      set { _FrameofReference = value; }
    }

    [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public ImageModule Image {
      get { return _Image; }
      set { _Image = value; }
    }

    [DicomIODElement("Image Plane", DicomIODElementAttribute.ReqTypeEnum.M)]
    public ImagePlaneModule ImagePlane {
      get { return _ImagePlane; }
      set { _ImagePlane = value; }
    }

    /// <summary>
    /// Device, OverlayPlane, VOILUT and AcquisitionContext, all tagged U, are null after the
    /// parameterless constructor; callers must check before use.
    /// </summary>
    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      get { return _Device; }
      set { _Device = value; }
    }

    [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
    public OverlayPlaneModule OverlayPlane {
      get { return _OverlayPlane; }
      set { _OverlayPlane = value; }
    }

    [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
    public VOILUTModule VOILUT {
      get { return _VOILUT; }
      set { _VOILUT = value; }
    }

    [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.U)]
    public AcquisitionContextModule AcquisitionContext {
      get { return _AcquisitionContext; }
      set { _AcquisitionContext = value; }
    }

    /// <summary>
    /// PETImage is the last of the eight M-tagged modules and is created on every path through the
    /// bool constructor.
    /// </summary>
    [DicomIODElement("PET Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public PETImageModule PETImage {
      get { return _PETImage; }
      set { _PETImage = value; }
    }
  }
}
