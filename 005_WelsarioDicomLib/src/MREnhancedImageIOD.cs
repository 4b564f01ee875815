/*
 * Models an Enhanced MR Image Storage object as a set of module objects, each held in a protected
 * field and exposed through a read-write property tagged with a DicomIODElement name and a
 * requirement letter (M, C or U). The bool constructor writes the SOP Class UID into the inherited
 * SOPCommon. It then always creates the modules tagged M, and creates those tagged C or U only
 * when requredOnly is false. The parameterless constructor chains to it with true, so a default
 * instance holds only the M modules and the other properties return null. The DicomDataSet
 * constructor passes the dataset to GenericImageIOD and assigns nothing itself.
 */
namespace Welsario.Dicom.Lib
{
  /// <summary>
  /// Enhanced MR Image Storage IOD Class
  /// </summary>
  [DicomIOD("MREnhancedImage", "Enhanced MR Image Storage", "1.2.840.10008.5.1.4.1.1.4.1")]
  public class MREnhancedImageIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IMRSeriesModule, 
                  IFrameofReferenceModule, ISynchronizationModule, IEnhancedGeneralEquipmentModule, IEnhancedContrastModule, 
                  IMultiframeFunctionalGroupsModule, IMultiframeDimensionModule, ICardiacSynchronizationModule, 
                  IRespiratorySynchronizationModule, IBulkMotionSynchronizationModule, ISupplementalPaletteColorLookupTableModule, 
                  IAcquisitionContextModule, IDeviceModule, IEnhancedMRImageModule, IMRPulseSequenceModule {
    /// <summary>
    /// Backing fields for the seventeen module properties, one field per property. The eight fields
    /// behind M properties are filled by the bool constructor. The nine behind C or U properties
    /// stay null unless requredOnly is false or a setter assigns them.
    /// </summary>
    protected SpecimenIdentificationModule _SpecimenIdentification;
    protected SeriesModule _Series;
    protected MRSeriesModule _MRSeries;
    protected FrameofReferenceModule _FrameofReference;
    protected SynchronizationModule _Synchronization;
    protected EnhancedGeneralEquipmentModule _EnhancedGeneralEquipment;
    protected EnhancedContrastModule _EnhancedContrast;
    protected MultiframeFunctionalGroupsModule _MultiframeFunctionalGroups;
    protected MultiframeDimensionModule _MultiframeDimension;
    protected CardiacSynchronizationModule _CardiacSynchronization;
    protected RespiratorySynchronizationModule _RespiratorySynchronization;
    protected BulkMotionSynchronizationModule _BulkMotionSynchronization;
    protected SupplementalPaletteColorLookupTableModule _SupplementalPaletteColorLookupTable;
    protected AcquisitionContextModule _AcquisitionContext;
    protected DeviceModule _Device;
    protected EnhancedMRImageModule _EnhancedMRImage;
    protected MRPulseSequenceModule _MRPulseSequence;
    
    /// <summary>
    /// Default construction is the required-only case: this(true) builds the eight M modules and
    /// leaves SpecimenIdentification, Synchronization, EnhancedContrast, the three motion
    /// synchronization modules, SupplementalPaletteColorLookupTable, Device and MRPulseSequence
    /// null.
    /// </summary>
    public MREnhancedImageIOD() : 
      this(true) {
    }

    /// <summary>
    /// Create IOD module
    /// </summary>
    /// <param name="requredOnly">
    /// true : only create required modules
    /// false : create required modules and user option modules
    /// </param>
    public MREnhancedImageIOD(bool requredOnly) {
      // SOPCommon is inherited, and the implicit parameterless GenericImageIOD constructor has
      // already run when this line executes. The literal repeats the UID in the DicomIOD attribute
      // on the class, so editing one without the other leaves the two disagreeing.
      this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.4.1";
      // These eight modules are created whatever requredOnly says, and each one backs a property
      // tagged M.
      _Series = new SeriesModule();
      _MRSeries = new MRSeriesModule();
      _FrameofReference = new FrameofReferenceModule();
      _EnhancedGeneralEquipment = new EnhancedGeneralEquipmentModule();
      _MultiframeFunctionalGroups = new MultiframeFunctionalGroupsModule();
      _MultiframeDimension = new MultiframeDimensionModule();
      _AcquisitionContext = new AcquisitionContextModule();
      _EnhancedMRImage = new EnhancedMRImageModule();
      
            // With false, all seventeen fields end up non-null. With true, the nine fields below
            // remain null, so code that reads any C or U property must check for null before using
            // it.
            if (!requredOnly) {
        _SpecimenIdentification = new SpecimenIdentificationModule();
        _Synchronization = new SynchronizationModule();
        _EnhancedContrast = new EnhancedContrastModule();
        _CardiacSynchronization = new CardiacSynchronizationModule();
        _RespiratorySynchronization = new RespiratorySynchronizationModule();
        _BulkMotionSynchronization = new BulkMotionSynchronizationModule();
        _SupplementalPaletteColorLookupTable = new SupplementalPaletteColorLookupTableModule();
        _Device = new DeviceModule();
        _MRPulseSequence = new MRPulseSequenceModule();
      }
    }

    /// <summary>
    /// This constructor neither sets the SOP Class UID nor assigns any module field itself, so
    /// whatever the fields hold afterwards depends entirely on what the GenericImageIOD constructor
    /// does with the dataset.
    /// </summary>
    public MREnhancedImageIOD(DicomDataSet dataset) : 
      base(dataset) {
    }

    /// <summary>
    /// Specimen Identification Module
    /// </summary>
    [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
    public SpecimenIdentificationModule SpecimenIdentification {
      get {
        return _SpecimenIdentification;
      }
      // Every setter here stores the reference exactly as given, with no null check or validation.
      // Assigning null removes the module, and later reads of the property return null.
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
      set {
        _Series = value;
      }
    }

    /// <summary>
    /// MR Series Module
    /// </summary>
    [DicomIODElement("MR Series", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MRSeriesModule MRSeries {
      get {
        return _MRSeries;
      }
      set {
        _MRSeries = value;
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
    /// Synchronization Module
    /// </summary>
    [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public SynchronizationModule Synchronization {
      // Tagged C, so it is created only by the bool constructor with false; on a default instance
      // this getter returns null.
      get {
        return _Synchronization;
      }
      set {
        _Synchronization = value;
      }
    }

    /// <summary>
    /// Enhanced General Equipment Module
    /// </summary>
    [DicomIODElement("Enhanced General Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
    public EnhancedGeneralEquipmentModule EnhancedGeneralEquipment {
      get {
        return _EnhancedGeneralEquipment;
      }
      set {
        _EnhancedGeneralEquipment = value;
      }
    }

    /// <summary>
    /// Enhanced Contrast Module
    /// </summary>
    [DicomIODElement("Enhanced Contrast", DicomIODElementAttribute.ReqTypeEnum.U)]
    public EnhancedContrastModule EnhancedContrast {
      get {
        return _EnhancedContrast;
      }
      set {
        _EnhancedContrast = value;
      }
    }

    /// <summary>
    /// Multi-frame Functional Groups Module
    /// </summary>
    [DicomIODElement("Multi-frame Functional Groups", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MultiframeFunctionalGroupsModule MultiframeFunctionalGroups {
      get {
        return _MultiframeFunctionalGroups;
      }
      set {
        _MultiframeFunctionalGroups = value;
      }
    }

    /// <summary>
    /// Multi-frame Dimension Module
    /// </summary>
    [DicomIODElement("Multi-frame Dimension", DicomIODElementAttribute.ReqTypeEnum.M)]
    public MultiframeDimensionModule MultiframeDimension {
      get {
        return _MultiframeDimension;
      }
      set {
        _MultiframeDimension = value;
      }
    }

    /// <summary>
    /// Cardiac Synchronization Module
    /// </summary>
    [DicomIODElement("Cardiac Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public CardiacSynchronizationModule CardiacSynchronization {
      // Cardiac, respiratory and bulk motion synchronization are all tagged C and follow the same
      // rule: each is null after required-only construction until a caller assigns a module.
      get {
        return _CardiacSynchronization;
      }
      set {
        _CardiacSynchronization = value;
      }
    }

    /// <summary>
    /// Respiratory Synchronization Module
    /// </summary>
    [DicomIODElement("Respiratory Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public RespiratorySynchronizationModule RespiratorySynchronization {
      get {
        return _RespiratorySynchronization;
      }
      set {
        _RespiratorySynchronization = value;
      }
    }

    /// <summary>
    /// Bulk Motion Synchronization Module
    /// </summary>
    [DicomIODElement("Bulk Motion Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
    public BulkMotionSynchronizationModule BulkMotionSynchronization {
      get {
        return _BulkMotionSynchronization;
      }
      set {
        _BulkMotionSynchronization = value;
      }
    }

    /// <summary>
    /// Supplemental Palette Color Lookup Table Module
    /// </summary>
    [DicomIODElement("Supplemental Palette Color Lookup Table", DicomIODElementAttribute.ReqTypeEnum.C)]
    public SupplementalPaletteColorLookupTableModule SupplementalPaletteColorLookupTable {
      // The supplemental palette module is also tagged C and starts null unless full construction
      // was requested.
      get {
        return _SupplementalPaletteColorLookupTable;
      }
      set {
        _SupplementalPaletteColorLookupTable = value;
      }
    }

    /// <summary>
    /// Acquisition Context Module
    /// </summary>
    [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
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
    [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
    public DeviceModule Device {
      // Device is tagged U in this IOD and is created only on the full construction path, so its
      // getter can return null.
      get {
        return _Device;
      }
      set {
        _Device = value;
      }
    }

    /// <summary>
    /// Enhanced MR Image Module
    /// </summary>
    [DicomIODElement("Enhanced MR Image", DicomIODElementAttribute.ReqTypeEnum.M)]
    public EnhancedMRImageModule EnhancedMRImage {
      get {
        return _EnhancedMRImage;
      }
      set {
        _EnhancedMRImage = value;
      }
    }

    /// <summary>
    /// MR Pulse Sequence Module
    /// </summary>
    [DicomIODElement("MR Pulse Sequence", DicomIODElementAttribute.ReqTypeEnum.C)]
    public MRPulseSequenceModule MRPulseSequence {
      // The last of the conditional modules; like the others tagged C, it is null on an instance
      // built with the default constructor.
      get {
        return _MRPulseSequence;
      }
      set {
        _MRPulseSequence = value;
      }
    }
  }
}
