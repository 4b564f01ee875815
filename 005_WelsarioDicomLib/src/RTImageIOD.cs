/*
 * Describes an RT image as ten module objects on top of GenericImageIOD, each in a protected field
 * behind a get/set property tagged with a ReqTypeEnum value. The bool constructor sets the SOP
 * class UID and always builds the three M-tagged modules, RTSeries, Image and RTImage. The other
 * seven are built only when requredOnly is false.
 */
#region Using directives

using Welsario.Dicom;
using Welsario.Dicom.Lib;

#endregion


namespace Welsario.Dicom.Lib {
  /// <summary>
  /// Keep this UID equal to the literal set in the constructor.
  /// </summary>
  [DicomIOD("RTImage", "RT Image Storage", "1.2.840.10008.5.1.4.1.1.481.1")]
  public class RTImageIOD: GenericImageIOD, IRTSeriesModule, IFrameofReferenceModule, IImageModule, IContrastModule, ICineModule, IMultiFrameModule, IDeviceModule, IRTImageModule, IVOILUTModule, IApprovalModule {
    // Internal storage of IOD modules
    protected RTSeriesModule _RTSeries;
    protected FrameofReferenceModule _FrameofReference;
    protected ImageModule _Image;
    protected ContrastModule _Contrast;
    protected CineModule _Cine;
    protected MultiFrameModule _MultiFrame;
    protected DeviceModule _Device;
    protected RTImageModule _RTImage;
    protected VOILUTModule _VOILUT;
    protected ApprovalModule _Approval;

    #region Constructors

    /// <summary>
    /// Passes true, leaving seven properties null until assigned.
    /// </summary>
    public RTImageIOD(): this(true) { }

    public RTImageIOD(bool requredOnly) {
      // Set SOP class UID
      SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.481.1";

      // Add mandatory modules
      _RTSeries = new RTSeriesModule();
      _Image = new ImageModule();
      _RTImage = new RTImageModule();
      // False creates the seven C- and U-tagged modules, so every field is set.
      if (!requredOnly) {
        _FrameofReference = new FrameofReferenceModule();
        _Contrast = new ContrastModule();
        _Cine = new CineModule();
        _MultiFrame = new MultiFrameModule();
        _Device = new DeviceModule();
        _VOILUT = new VOILUTModule();
        _Approval = new ApprovalModule();
      }
    }

    /// <summary>
    /// Creates no module and sets no UID in its own body.
    /// </summary>
    public RTImageIOD(DicomDataSet dataset): base(dataset) { }

    #endregion # Constructors

    // IOD Modules
    [DicomIODElement("RT Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public RTSeriesModule RTSeries {
      get { return _RTSeries; }
      set { _RTSeries = value; }
    }

    /// <summary>
    /// FrameofReference is tagged U here, unlike PTImageIOD where it is tagged M and always built.
    /// </summary>
    [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
    public FrameofReferenceModule FrameofReference {
      get { return _FrameofReference; }
      set { _FrameofReference = value; }
    }

    [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public ImageModule Image {
      get { return _Image; }
      set { _Image = value; }
    }

    /// <summary>
    /// Contrast, Cine and MultiFrame are tagged C and built only on the requredOnly false path.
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

    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      get { return _Device; }
      set { _Device = value; }
    }

    /// <summary>
    /// RTImage is tagged M and created on every path through the bool constructor.
    /// </summary>
    [DicomIODElement("RT Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public RTImageModule RTImage {
      get { return _RTImage; }
      set { _RTImage = value; }
    }

    [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
    public VOILUTModule VOILUT {
      get { return _VOILUT; }
      set { _VOILUT = value; }
    }

    /// <summary>
    /// Approval is tagged U and null after the parameterless constructor.
    /// </summary>
    [DicomIODElement("Approval", DicomIODElementAttribute.ReqTypeEnum.U)]
    public ApprovalModule Approval {
      get { return _Approval; }
      set { _Approval = value; }
    }
  }
}
