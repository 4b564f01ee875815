/*
 * Describes an enhanced X-ray angiography image as a GenericImageIOD assembled from twenty-two
 * module objects. Each module sits in a protected field and is exposed through a get/set property
 * whose DicomIODElement attribute names the module and tags it M, C or U. The bool constructor
 * writes the SOP class UID into the inherited SOPCommon, then always creates the six M-tagged
 * modules. It creates the remaining sixteen, C and U alike, only when requredOnly is false. The
 * dataset constructor forwards to GenericImageIOD and allocates nothing. Properties are plain
 * field accessors with no validation, so after construction callers add, replace or clear modules
 * through the setters.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("XAEnhancedImage", "Enhanced XA Image Storage", "1.2.840.10008.5.1.4.1.1.12.1.1")]
    public class XAEnhancedImageIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IXAXRFSeriesModule, 
      IFrameofReferenceModule, ISynchronizationModule, IEnhancedGeneralEquipmentModule, IEnhancedContrastModule, 
      IMaskModule, IDeviceModule, IInterventionModule, IAcquisitionContextModule, IMultiframeFunctionalGroupsModule, 
      IMultiframeDimensionModule, ICardiacSynchronizationModule, IRespiratorySynchronizationModule, 
      IXRayFiltrationModule, IXRayGridModule, IEnhancedXAXRFImageModule, IXAXRFAcquisitionModule, 
      IXRayImageIntensifierModule, IXRayDetectorModule, IXAXRFMultiframePresentationModule 
    {
    
       /// <summary>
       /// SpecimenIdentification is tagged U in this class and is therefore null on a required-only
       /// instance, whereas the slide-coordinates class creates it unconditionally.
       /// </summary>
       protected SpecimenIdentificationModule _SpecimenIdentification;
	    protected SeriesModule _Series;
	    protected XAXRFSeriesModule _XAXRFSeries;
	    protected FrameofReferenceModule _FrameofReference;
	    protected SynchronizationModule _Synchronization;
	    protected EnhancedGeneralEquipmentModule _EnhancedGeneralEquipment;
	    protected EnhancedContrastModule _EnhancedContrast;
	    /// <summary>
	    /// Mask, Device and Intervention are all tagged U and are allocated together in the
	    /// optional block.
	    /// </summary>
	    protected MaskModule _Mask;
	    protected DeviceModule _Device;
	    protected InterventionModule _Intervention;
	    protected AcquisitionContextModule _AcquisitionContext;
	    /// <summary>
	    /// MultiframeFunctionalGroups is one of the six modules created on both bool constructor
	    /// paths; MultiframeDimension, declared next, is created only in the full set.
	    /// </summary>
	    protected MultiframeFunctionalGroupsModule _MultiframeFunctionalGroups;
	    protected MultiframeDimensionModule _MultiframeDimension;
	    protected CardiacSynchronizationModule _CardiacSynchronization;
	    protected RespiratorySynchronizationModule _RespiratorySynchronization;
	    /// <summary>
	    /// XRayFiltration and XRayGrid are U-tagged, unlike the image intensifier and detector
	    /// modules below them, which are tagged C.
	    /// </summary>
	    protected XRayFiltrationModule _XRayFiltration;
	    protected XRayGridModule _XRayGrid;
	    protected EnhancedXAXRFImageModule _EnhancedXAXRFImage;
	    protected XAXRFAcquisitionModule _XAXRFAcquisition;
	    protected XRayImageIntensifierModule _XRayImageIntensifier;
	    protected XRayDetectorModule _XRayDetector;
	    protected XAXRFMultiframePresentationModule _XAXRFMultiframePresentation;
    

        /// <summary>
        /// Chains with true: new XAEnhancedImageIOD() allocates Series, XAXRFSeries,
        /// EnhancedGeneralEquipment, AcquisitionContext, MultiframeFunctionalGroups and
        /// EnhancedXAXRFImage and leaves the other sixteen modules null.
        /// </summary>
        public XAEnhancedImageIOD():
              this(true)
        {
        }

        public XAEnhancedImageIOD(bool requredOnly)
         {
              // Written before any module is allocated and duplicated from the DicomIODAttribute
              // UID; the two literals are not linked, so both must change together.
              SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.12.1.1";
				// These six lines cover exactly the M-tagged properties. A new M-tagged module
				// needs its allocation added here, outside the requredOnly block, or required-only
				// instances will lack it.
				_Series = new SeriesModule();
		_XAXRFSeries = new XAXRFSeriesModule();
		_EnhancedGeneralEquipment = new EnhancedGeneralEquipmentModule();
		_AcquisitionContext = new AcquisitionContextModule();
		_MultiframeFunctionalGroups = new MultiframeFunctionalGroupsModule();
		_EnhancedXAXRFImage = new EnhancedXAXRFImageModule();
		// Everything in this block is skipped when requredOnly is true. That includes the C-tagged
		// FrameofReference, Synchronization, EnhancedContrast, CardiacSynchronization,
		// RespiratorySynchronization, XAXRFAcquisition, XRayImageIntensifier and XRayDetector. A
		// caller needing any of those must create it and assign it through its setter.
		if (!requredOnly){
			_SpecimenIdentification = new SpecimenIdentificationModule();
			_FrameofReference = new FrameofReferenceModule();
			_Synchronization = new SynchronizationModule();
			_EnhancedContrast = new EnhancedContrastModule();
			_Mask = new MaskModule();
			_Device = new DeviceModule();
			_Intervention = new InterventionModule();
			_MultiframeDimension = new MultiframeDimensionModule();
			_CardiacSynchronization = new CardiacSynchronizationModule();
			_RespiratorySynchronization = new RespiratorySynchronizationModule();
			_XRayFiltration = new XRayFiltrationModule();
			_XRayGrid = new XRayGridModule();
			_XAXRFAcquisition = new XAXRFAcquisitionModule();
			_XRayImageIntensifier = new XRayImageIntensifierModule();
			_XRayDetector = new XRayDetectorModule();
			_XAXRFMultiframePresentation = new XAXRFMultiframePresentationModule();}


        }

        /// <summary>
        /// No module is created in this body; fields keep whatever state they have once
        /// GenericImageIOD's constructor returns.
        /// </summary>
        public XAEnhancedImageIOD(DicomDataSet dataset):
              base(dataset)
        {
         }


	/// <summary>
	/// Define and instantiate the Specimen Identification module.
	/// </summary>
	[DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
	public SpecimenIdentificationModule SpecimenIdentification
         {
	     get
		 {
		             return _SpecimenIdentification;
	         }
	     set
		{
		               _SpecimenIdentification = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Series module.
	/// </summary>
	[DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
	public SeriesModule Series
         {
	     get
		 {
		             return _Series;
	         }
	     // Setters assign the reference directly with no null check, so passing null clears a
	     // module the constructor created.
	     set
		{
		               _Series = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the XA-XRF Series module.
	/// </summary>
	[DicomIODElement("XA-XRF Series", DicomIODElementAttribute.ReqTypeEnum.M)]
	public XAXRFSeriesModule XAXRFSeries
         {
	     get
		 {
		             return _XAXRFSeries;
	         }
	     set
		{
		               _XAXRFSeries = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Frame of Reference module.
	/// </summary>
	[DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.C)]
	public FrameofReferenceModule FrameofReference
         {
	     get
		 {
		             // Null on a required-only instance despite the C tag, since FrameofReference
		             // is allocated only in the optional block.
		             return _FrameofReference;
	         }
	     set
		{
		               _FrameofReference = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Synchronization module.
	/// </summary>
	[DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
	public SynchronizationModule Synchronization
         {
	     get
		 {
		             return _Synchronization;
	         }
	     set
		{
		               _Synchronization = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Enhanced General Equipment module.
	/// </summary>
	[DicomIODElement("Enhanced General Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
	public EnhancedGeneralEquipmentModule EnhancedGeneralEquipment
         {
	     get
		 {
		             // One of the six modules created on both bool constructor paths, so its
		             // getter returns null only after a caller assigns null.
		             return _EnhancedGeneralEquipment;
	         }
	     set
		{
		               _EnhancedGeneralEquipment = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Enhanced Contrast module.
	/// </summary>
	[DicomIODElement("Enhanced Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
	public EnhancedContrastModule EnhancedContrast
         {
	     get
		 {
		             return _EnhancedContrast;
	         }
	     set
		{
		               _EnhancedContrast = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Mask module.
	/// </summary>
	[DicomIODElement("Mask", DicomIODElementAttribute.ReqTypeEnum.U)]
	public MaskModule Mask
         {
	     get
		 {
		             return _Mask;
	         }
	     set
		{
		               _Mask = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Device module.
	/// </summary>
	[DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
	public DeviceModule Device
         {
	     get
		 {
		             // Device is tagged U here, as in the other image classes, and is null unless
		             // requredOnly was false or a caller assigned it.
		             return _Device;
	         }
	     set
		{
		               _Device = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Intervention module.
	/// </summary>
	[DicomIODElement("Intervention", DicomIODElementAttribute.ReqTypeEnum.U)]
	public InterventionModule Intervention
         {
	     get
		 {
		             return _Intervention;
	         }
	     set
		{
		               _Intervention = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Acquisition Context module.
	/// </summary>
	[DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
	public AcquisitionContextModule AcquisitionContext
         {
	     get
		 {
		             // Always set by the bool constructor; AcquisitionContext is tagged M here, as
		             // it is in the slide-coordinates class.
		             return _AcquisitionContext;
	         }
	     set
		{
		               _AcquisitionContext = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Multi-frame Functional Groups module.
	/// </summary>
	[DicomIODElement("Multi-frame Functional Groups", DicomIODElementAttribute.ReqTypeEnum.M)]
	public MultiframeFunctionalGroupsModule MultiframeFunctionalGroups
         {
	     get
		 {
		             // Non-null after bool construction unless a caller assigns null, because it
		             // is allocated before the requredOnly test.
		             return _MultiframeFunctionalGroups;
	         }
	     set
		{
		               _MultiframeFunctionalGroups = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Multi-frame Dimension module.
	/// </summary>
	[DicomIODElement("Multi-frame Dimension", DicomIODElementAttribute.ReqTypeEnum.U)]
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

	/// <summary>
	/// Define and instantiate the Cardiac Synchronization module.
	/// </summary>
	[DicomIODElement("Cardiac Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
	public CardiacSynchronizationModule CardiacSynchronization
         {
	     get
		 {
		             return _CardiacSynchronization;
	         }
	     set
		{
		               _CardiacSynchronization = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Respiratory Synchronization module.
	/// </summary>
	[DicomIODElement("Respiratory Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
	public RespiratorySynchronizationModule RespiratorySynchronization
         {
	     get
		 {
		             // CardiacSynchronization and RespiratorySynchronization share the C tag and
		             // the optional allocation, so on a required-only instance both are null
		             // unless each is set individually.
		             return _RespiratorySynchronization;
	         }
	     set
		{
		               _RespiratorySynchronization = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the X-Ray Filtration module.
	/// </summary>
	[DicomIODElement("X-Ray Filtration", DicomIODElementAttribute.ReqTypeEnum.U)]
	public XRayFiltrationModule XRayFiltration
         {
	     get
		 {
		             return _XRayFiltration;
	         }
	     set
		{
		               _XRayFiltration = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the X-Ray Grid module.
	/// </summary>
	[DicomIODElement("X-Ray Grid", DicomIODElementAttribute.ReqTypeEnum.U)]
	public XRayGridModule XRayGrid
         {
	     get
		 {
		             return _XRayGrid;
	         }
	     set
		{
		               _XRayGrid = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Enhanced XA-XRF Image module.
	/// </summary>
	[DicomIODElement("Enhanced XA-XRF Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public EnhancedXAXRFImageModule EnhancedXAXRFImage
         {
	     get
		 {
		             // Returns the module allocated unconditionally in the constructor; it is the
		             // last of the six M-tagged modules created there.
		             return _EnhancedXAXRFImage;
	         }
	     set
		{
		               _EnhancedXAXRFImage = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the XA-XRF Acquisition module.
	/// </summary>
	[DicomIODElement("XA-XRF Acquisition", DicomIODElementAttribute.ReqTypeEnum.C)]
	public XAXRFAcquisitionModule XAXRFAcquisition
         {
	     get
		 {
		             return _XAXRFAcquisition;
	         }
	     set
		{
		               _XAXRFAcquisition = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the X-Ray Image Intensifier module.
	/// </summary>
	[DicomIODElement("X-Ray Image Intensifier", DicomIODElementAttribute.ReqTypeEnum.C)]
	public XRayImageIntensifierModule XRayImageIntensifier
         {
	     get
		 {
		             // XRayImageIntensifier and XRayDetector are both tagged C, and both stay null
		             // unless requredOnly is false or a caller sets them.
		             return _XRayImageIntensifier;
	         }
	     set
		{
		               _XRayImageIntensifier = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the X-Ray Detector module.
	/// </summary>
	[DicomIODElement("X-Ray Detector", DicomIODElementAttribute.ReqTypeEnum.C)]
	public XRayDetectorModule XRayDetector
         {
	     get
		 {
		             return _XRayDetector;
	         }
	     set
		{
		               _XRayDetector = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the XA-XRF Multi-frame Presentation module.
	/// </summary>
	[DicomIODElement("XA-XRF Multi-frame Presentation", DicomIODElementAttribute.ReqTypeEnum.U)]
	public XAXRFMultiframePresentationModule XAXRFMultiframePresentation
         {
	     get
		 {
		             // The final module in field, property and allocation order; like the other
		             // U-tagged modules, it exists only in the full set.
		             return _XAXRFMultiframePresentation;
	         }
	     set
		{
		               _XAXRFMultiframePresentation = value;
   	        }
	}

   }

}
