/*
 * Models an Ophthalmic Photography 16 Bit Image Storage object as thirteen module objects, each in
 * a protected field behind a property tagged with a DicomIODElement requirement letter. The bool
 * constructor sets the SOP Class UID on the inherited SOPCommon and always creates the nine M
 * modules, including Synchronization, which is tagged M in this IOD. SpecimenIdentification,
 * EnhancedContrast, Cine and Device are created only when requredOnly is false. The parameterless
 * constructor chains with true, and the DicomDataSet constructor hands everything to
 * GenericImageIOD.
 */
namespace Welsario.Dicom.Lib
{
  /// <summary>
  /// Ophthalmic Photography 16 Bit Image Storage IOD Class
  /// </summary>
  [DicomIOD("OP16Bit", "Ophthalmic Photography 16 Bit Image Storage", "1.2.840.10008.5.1.4.1.1.77.1.5.2")]
  public class OP16BitIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, 
                  IOphthalmicPhotographySeriesModule, ISynchronizationModule, IImageModule, 
                  IEnhancedContrastModule, ICineModule, IMultiFrameModule, 
                  IDeviceModule, IOphthalmicPhotographyImageModule, IOcularRegionImagedModule, 
                  IOphthalmicPhotographyAcquisitionParametersModule, IOphthalmicPhotographicParametersModule {
    /// <summary>
    /// One field per property. Nine back M properties and are filled by the bool constructor; the
    /// four behind C or U properties are null unless requested or assigned.
    /// </summary>
    protected SpecimenIdentificationModule _SpecimenIdentification;
    protected SeriesModule _Series;
    protected OphthalmicPhotographySeriesModule _OphthalmicPhotographySeries;
    protected SynchronizationModule _Synchronization;
    protected ImageModule _Image;
    protected EnhancedContrastModule _EnhancedContrast;
    protected CineModule _Cine;
    protected MultiFrameModule _MultiFrame;
    protected DeviceModule _Device;
    protected OphthalmicPhotographyImageModule _OphthalmicPhotographyImage;
    protected OcularRegionImagedModule _OcularRegionImaged;
    protected OphthalmicPhotographyAcquisitionParametersModule _OphthalmicPhotographyAcquisitionParameters;
    protected OphthalmicPhotographicParametersModule _OphthalmicPhotographicParameters;
    
    /// <summary>
    /// this(true) means a default instance has null SpecimenIdentification, EnhancedContrast, Cine
    /// and Device.
    /// </summary>
    public OP16BitIOD() : 
      this(true) {
    }

    /// <summary>
    /// Create IOD module
    /// </summary>
    /// <param name="requredOnly">
    /// true : only create required modules
    /// false : create required modules and user option modules
    /// </param>
    public OP16BitIOD(bool requredOnly) {
      // The base constructor has already run, so the inherited SOPCommon is reached here. The
      // literal must match the UID in the DicomIOD attribute, which is written separately.
      this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.77.1.5.2";
      _Series = new SeriesModule();
      _OphthalmicPhotographySeries = new OphthalmicPhotographySeriesModule();
      // Synchronization is tagged M in this IOD, so it is created on both paths.
      _Synchronization = new SynchronizationModule();
      _Image = new ImageModule();
      _MultiFrame = new MultiFrameModule();
      _OphthalmicPhotographyImage = new OphthalmicPhotographyImageModule();
      _OcularRegionImaged = new OcularRegionImagedModule();
      _OphthalmicPhotographyAcquisitionParameters = new OphthalmicPhotographyAcquisitionParametersModule();
      _OphthalmicPhotographicParameters = new OphthalmicPhotographicParametersModule();
      
            // Only these four C and U modules depend on the flag; with false, all thirteen fields
            // are non-null.
            if (!requredOnly) {
        _SpecimenIdentification = new SpecimenIdentificationModule();
        _EnhancedContrast = new EnhancedContrastModule();
        _Cine = new CineModule();
        _Device = new DeviceModule();
      }
    }

    /// <summary>
    /// Sets neither SOPClassUID nor any module field itself; the result rests on the base
    /// constructor's handling of the dataset.
    /// </summary>
    public OP16BitIOD(DicomDataSet dataset) : 
      base(dataset) {
    }

    /// <summary>
    /// Specimen Identification Module
    /// </summary>
    [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.C)]
    public SpecimenIdentificationModule SpecimenIdentification {
      // Tagged C and created only on the full path, so this getter returns null on a default
      // instance.
      get {
        return _SpecimenIdentification;
      }
      set {
        _SpecimenIdentification = value;
      }
    }

    /// <summary>
    /// Series Module
    /// </summary>
    [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SeriesModule Series {
      get {
        return _Series;
      }
      // Setters store the reference without checks, so assigning null clears even an M module.
      set {
        _Series = value;
      }
    }

    /// <summary>
    /// Ophthalmic Photography Series Module
    /// </summary>
    [DicomIODElement("Ophthalmic Photography Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public OphthalmicPhotographySeriesModule OphthalmicPhotographySeries {
      get {
        return _OphthalmicPhotographySeries;
      }
      set {
        _OphthalmicPhotographySeries = value;
      }
    }

    /// <summary>
    /// Synchronization Module
    /// </summary>
    [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.M)]
    public SynchronizationModule Synchronization {
      get {
        return _Synchronization;
      }
      set {
        _Synchronization = value;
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
    /// Enhanced Contrast Module
    /// </summary>
    [DicomIODElement("Enhanced Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
    public EnhancedContrastModule EnhancedContrast {
      get {
        return _EnhancedContrast;
      }
      set {
        _EnhancedContrast = value;
      }
    }

    /// <summary>
    /// Cine Module
    /// </summary>
    [DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.C)]
    public CineModule Cine {
      // Cine is tagged C and, like EnhancedContrast, is null after required-only construction.
      get {
        return _Cine;
      }
      set {
        _Cine = value;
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
    /// Device Module
    /// </summary>
    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      // Tagged U; created only when requredOnly is false, so the getter can return null.
      get {
        return _Device;
      }
      set {
        _Device = value;
      }
    }

    /// <summary>
    /// Ophthalmic Photography Image Module
    /// </summary>
    [DicomIODElement("Ophthalmic Photography Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public OphthalmicPhotographyImageModule OphthalmicPhotographyImage {
      get {
        return _OphthalmicPhotographyImage;
      }
      set {
        _OphthalmicPhotographyImage = value;
      }
    }

    /// <summary>
    /// Ocular Region Imaged Module
    /// </summary>
    [DicomIODElement("Ocular Region Imaged", DicomIODElementAttribute.ReqTypeEnum.M)]
    public OcularRegionImagedModule OcularRegionImaged {
      get {
        return _OcularRegionImaged;
      }
      set {
        _OcularRegionImaged = value;
      }
    }

    /// <summary>
    /// Ophthalmic Photography Acquisition Parameters Module
    /// </summary>
    [DicomIODElement("Ophthalmic Photography Acquisition Parameters", DicomIODElementAttribute.ReqTypeEnum.M)]
    public OphthalmicPhotographyAcquisitionParametersModule OphthalmicPhotographyAcquisitionParameters {
      get {
        return _OphthalmicPhotographyAcquisitionParameters;
      }
      set {
        _OphthalmicPhotographyAcquisitionParameters = value;
      }
    }

    /// <summary>
    /// Ophthalmic Photographic Parameters Module
    /// </summary>
    [DicomIODElement("Ophthalmic Photographic Parameters", DicomIODElementAttribute.ReqTypeEnum.M)]
    public OphthalmicPhotographicParametersModule OphthalmicPhotographicParameters {
      get {
        return _OphthalmicPhotographicParameters;
      }
      set {
        _OphthalmicPhotographicParameters = value;
      }
    }
  }
}
