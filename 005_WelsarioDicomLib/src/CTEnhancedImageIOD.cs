using System;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// Enhanced CT image
    /// </summary>
    /// <remarks>
    /// <para>See DICOMV3 Part 3 A.54.1 for more information</para>
    /// </remarks>
    [DicomIOD("CTEnhancedImage", "Enhanced CT Image Storage", "1.2.840.10008.5.1.4.1.1.2.1")]
    public class CTEnhancedImageIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, ICTSeriesModule, IFrameofReferenceModule, ISynchronizationModule, IEnhancedGeneralEquipmentModule, IEnhancedContrastModule, IMultiframeFunctionalGroupsModule, IMultiframeDimensionModule, ICardiacSynchronizationModule, IRespiratorySynchronizationModule, ISupplementalPaletteColorLookupTableModule, IAcquisitionContextModule, IDeviceModule, IEnhancedCTImageModule
    {
        /// <summary>Storage for SpecimenIdentification</summary>
        protected SpecimenIdentificationModule _SpecimenIdentification;
        
        /// <summary>Storage for Series</summary>
        protected SeriesModule _Series;
        
        /// <summary>Storage for CTSeries</summary>
        protected CTSeriesModule _CTSeries;
        
        /// <summary>Storage for FrameofReference</summary>
        protected FrameofReferenceModule _FrameofReference;
        
        /// <summary>Storage for Synchronization</summary>
        protected SynchronizationModule _Synchronization;
        
        /// <summary>Storage for EnhancedGeneralEquipment</summary>
        protected EnhancedGeneralEquipmentModule _EnhancedGeneralEquipment;
        
        /// <summary>Storage for EnhancedContrast</summary>
        protected EnhancedContrastModule _EnhancedContrast;
        
        /// <summary>Storage for MultiframeFunctionalGroups</summary>
        protected MultiframeFunctionalGroupsModule _MultiframeFunctionalGroups;
        
        /// <summary>Storage for MultiframeDimension</summary>
        protected MultiframeDimensionModule _MultiframeDimension;
        
        /// <summary>Storage for CardiacSynchronization</summary>
        protected CardiacSynchronizationModule _CardiacSynchronization;
        
        /// <summary>Storage for RespiratorySynchronization</summary>
        protected RespiratorySynchronizationModule _RespiratorySynchronization;
        
        /// <summary>Storage for SupplementalPaletteColorLookupTable</summary>
        protected SupplementalPaletteColorLookupTableModule _SupplementalPaletteColorLookupTable;
        
        /// <summary>Storage for AcquisitionContext</summary>
        protected AcquisitionContextModule _AcquisitionContext;
        
        /// <summary>Storage for Device</summary>
        protected DeviceModule _Device;
        
        /// <summary>Storage for EnhancedCTImage</summary>
        protected EnhancedCTImageModule _EnhancedCTImage;

        /// <summary>Default constructor</summary>
        public CTEnhancedImageIOD()
            : this(true)
        { }
        /// <summary>Build required modules, or all modules when requredOnly is false</summary>
        public CTEnhancedImageIOD(Boolean requredOnly)
        {
            // This must stay equal to the UID in the DicomIOD attribute on this class, so that an
            // object built here is stored under the same SOP class the attribute declares.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.2.1";
            // Every module marked M on its property is created here, so even the default
            // constructor yields an object that already holds all mandatory modules: Series, CT
            // Series, Frame of Reference, Enhanced General Equipment, both Multi-frame modules,
            // Acquisition Context and Enhanced CT Image.
            _Series = new SeriesModule();
            _CTSeries = new CTSeriesModule();
            _FrameofReference = new FrameofReferenceModule();
            _EnhancedGeneralEquipment = new EnhancedGeneralEquipmentModule();
            _MultiframeFunctionalGroups = new MultiframeFunctionalGroupsModule();
            _MultiframeDimension = new MultiframeDimensionModule();
            _AcquisitionContext = new AcquisitionContextModule();
            _EnhancedCTImage = new EnhancedCTImageModule();
            // The C and U modules are created only on request. Their fields stay null otherwise,
            // so callers must check for null before using them.
            if ( !requredOnly )
            {
                // Specimen Identification is the one U module here. The rest of this block are C
                // modules, which are created together with it when all modules are asked for.
                _SpecimenIdentification = new SpecimenIdentificationModule();
                _Synchronization = new SynchronizationModule();
                _EnhancedContrast = new EnhancedContrastModule();
                _CardiacSynchronization = new CardiacSynchronizationModule();
                _RespiratorySynchronization = new RespiratorySynchronizationModule();
                _SupplementalPaletteColorLookupTable = new SupplementalPaletteColorLookupTableModule();
                _Device = new DeviceModule();
            }
        }
        /// <summary>Build from dataset</summary>
        public CTEnhancedImageIOD(DicomDataSet dataset)
            : base(dataset)
        { }
        
        
        /// <summary>Gets or sets the Specimen Identification module</summary>
        /// <value>The Specimen Identification module associated with this IOD</value>
        [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
        public SpecimenIdentificationModule SpecimenIdentification
        {
            // This returns null whenever the module was not created by the constructor and has not
            // been set since.
            get
            {
                return _SpecimenIdentification;
            }
            // Any value is stored as given, including null, which removes the module from this
            // object.
            set
            {
                _SpecimenIdentification = value;
            }
        }
        
        /// <summary>Gets or sets the Series module</summary>
        /// <value>The Series module associated with this IOD</value>
        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get
            {
                return _Series;
            }
            set
            {
                _Series = value;
            }
        }
        
        /// <summary>Gets or sets the CT Series module</summary>
        /// <value>The CT Series module associated with this IOD</value>
        [DicomIODElement("CT Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public CTSeriesModule CTSeries
        {
            get
            {
                return _CTSeries;
            }
            set
            {
                _CTSeries = value;
            }
        }
        
        /// <summary>Gets or sets the Frame of Reference module</summary>
        /// <value>The Frame of Reference module associated with this IOD</value>
        [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.M)]
        public FrameofReferenceModule FrameofReference
        {
            get
            {
                return _FrameofReference;
            }
            set
            {
                _FrameofReference = value;
            }
        }
        
        /// <summary>Gets or sets the Synchronization module</summary>
        /// <value>The Synchronization module associated with this IOD</value>
        [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
        public SynchronizationModule Synchronization
        {
            // This is a conditional module, so it is null after the default constructor.
            get
            {
                return _Synchronization;
            }
            set
            {
                _Synchronization = value;
            }
        }
        
        /// <summary>Gets or sets the Enhanced General Equipment module</summary>
        /// <value>The Enhanced General Equipment module associated with this IOD</value>
        [DicomIODElement("Enhanced General Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EnhancedGeneralEquipmentModule EnhancedGeneralEquipment
        {
            get
            {
                return _EnhancedGeneralEquipment;
            }
            set
            {
                _EnhancedGeneralEquipment = value;
            }
        }
        
        /// <summary>Gets or sets the Enhanced Contrast module</summary>
        /// <value>The Enhanced Contrast module associated with this IOD</value>
        [DicomIODElement("Enhanced Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
        public EnhancedContrastModule EnhancedContrast
        {
            // This is a conditional module, so it is null unless all modules were requested or it
            // has been set.
            get
            {
                return _EnhancedContrast;
            }
            set
            {
                _EnhancedContrast = value;
            }
        }
        
        /// <summary>Gets or sets the Multi-frame Functional Groups module</summary>
        /// <value>The Multi-frame Functional Groups module associated with this IOD</value>
        [DicomIODElement("Multi-frame Functional Groups", DicomIODElementAttribute.ReqTypeEnum.M)]
        public MultiframeFunctionalGroupsModule MultiframeFunctionalGroups
        {
            get
            {
                return _MultiframeFunctionalGroups;
            }
            set
            {
                _MultiframeFunctionalGroups = value;
            }
        }
        
        /// <summary>Gets or sets the Multi-frame Dimension module</summary>
        /// <value>The Multi-frame Dimension module associated with this IOD</value>
        [DicomIODElement("Multi-frame Dimension", DicomIODElementAttribute.ReqTypeEnum.M)]
        public MultiframeDimensionModule MultiframeDimension
        {
            get
            {
                return _MultiframeDimension;
            }
            set
            {
                _MultiframeDimension = value;
            }
        }
        
        /// <summary>Gets or sets the Cardiac Synchronization module</summary>
        /// <value>The Cardiac Synchronization module associated with this IOD</value>
        [DicomIODElement("Cardiac Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
        public CardiacSynchronizationModule CardiacSynchronization
        {
            // This is a conditional module, so it is null after the default constructor.
            get
            {
                return _CardiacSynchronization;
            }
            set
            {
                _CardiacSynchronization = value;
            }
        }
        
        /// <summary>Gets or sets the Respiratory Synchronization module</summary>
        /// <value>The Respiratory Synchronization module associated with this IOD</value>
        [DicomIODElement("Respiratory Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
        public RespiratorySynchronizationModule RespiratorySynchronization
        {
            // This is a conditional module, so it is null after the default constructor.
            get
            {
                return _RespiratorySynchronization;
            }
            set
            {
                _RespiratorySynchronization = value;
            }
        }
        
        /// <summary>Gets or sets the Supplemental Palette Color Lookup Table module</summary>
        /// <value>The Supplemental Palette Color Lookup Table module associated with this IOD</value>
        [DicomIODElement("Supplemental Palette Color Lookup Table", DicomIODElementAttribute.ReqTypeEnum.C)]
        public SupplementalPaletteColorLookupTableModule SupplementalPaletteColorLookupTable
        {
            // This is a conditional module, so it is null after the default constructor.
            get
            {
                return _SupplementalPaletteColorLookupTable;
            }
            set
            {
                _SupplementalPaletteColorLookupTable = value;
            }
        }
        
        /// <summary>Gets or sets the Acquisition Context module</summary>
        /// <value>The Acquisition Context module associated with this IOD</value>
        [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
        public AcquisitionContextModule AcquisitionContext
        {
            get
            {
                return _AcquisitionContext;
            }
            set
            {
                _AcquisitionContext = value;
            }
        }
        
        /// <summary>Gets or sets the Device module</summary>
        /// <value>The Device module associated with this IOD</value>
        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.C)]
        public DeviceModule Device
        {
            // Here Device is marked C, unlike the other definitions in this library where it is U.
            // It is still created only when all modules are requested.
            get
            {
                return _Device;
            }
            set
            {
                _Device = value;
            }
        }
        
        /// <summary>Gets or sets the Enhanced CT Image module</summary>
        /// <value>The Enhanced CT Image module associated with this IOD</value>
        [DicomIODElement("Enhanced CT Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public EnhancedCTImageModule EnhancedCTImage
        {
            get
            {
                return _EnhancedCTImage;
            }
            set
            {
                _EnhancedCTImage = value;
            }
        }
        
    }
}
