using System.Xml.Serialization;
using System.Drawing.Design;
using System.Reflection;

namespace Welsario.Dicom.Lib
{
 	/// <summary>
	/// A Dicom MGImageProcessing IOD
	/// </summary>
	[DicomIODAttribute("MGImageProcessing", @"Digital Mammography Image Storage", "1.2.840.10008.5.1.4.1.1.1.2.1")]
	public class MGImageProcessingIOD : GenericImageIOD
		, ISpecimenIdentificationModule
		, ISeriesModule
		, IDXSeriesModule
		, IMammographySeriesModule
		, IFrameofReferenceModule
		, IImageModule
		, IContrastModule
		, IDisplayShutterModule
		, IDeviceModule
		, IInterventionModule
		, IDXAnatomyImagedModule
		, IDXImageModule
		, IDXDetectorModule
		, IXRayCollimatorModule
		, IDXPositioningModule
		, IXRayTomoAcquisitionModule
		, IXRayAcquisitionDoseModule
		, IXRayGenerationModule
		, IXRayFiltrationModule
		, IXRayGridModule
		, IMammographyImageModule
		, IOverlayPlaneModule
		, IVOILUTModule
		, IImageHistogramModule
		, IAcquisitionContextModule
	{
		#region	Private Properties

		/// <summary>
		/// Each field backs the property of the same name without the underscore. Being protected,
		/// they can be changed by subclasses without the setters.
		/// </summary>
		protected SpecimenIdentificationModule	_SpecimenIdentification;
		protected SeriesModule	_Series;
		protected DXSeriesModule	_DXSeries;
		/// <summary>
		/// The mammography series and image modules replace the intra-oral ones, and the rest of
		/// the module list matches the other two IODs.
		/// </summary>
		protected MammographySeriesModule	_MammographySeries;
		protected FrameofReferenceModule	_FrameofReference;
		protected ImageModule	_Image;
		protected ContrastModule	_Contrast;
		protected DisplayShutterModule	_DisplayShutter;
		protected DeviceModule	_Device;
		protected InterventionModule	_Intervention;
		protected DXAnatomyImagedModule	_DXAnatomyImaged;
		protected DXImageModule	_DXImage;
		protected DXDetectorModule	_DXDetector;
		protected XRayCollimatorModule	_XRayCollimator;
		protected DXPositioningModule	_DXPositioning;
		protected XRayTomoAcquisitionModule	_XRayTomoAcquisition;
		protected XRayAcquisitionDoseModule	_XRayAcquisitionDose;
		protected XRayGenerationModule	_XRayGeneration;
		protected XRayFiltrationModule	_XRayFiltration;
		protected XRayGridModule	_XRayGrid;
		protected MammographyImageModule	_MammographyImage;
		protected OverlayPlaneModule	_OverlayPlane;
		protected VOILUTModule	_VOILUT;
		protected ImageHistogramModule	_ImageHistogram;
		protected AcquisitionContextModule	_AcquisitionContext;

		#endregion

		#region Construction
		/// <summary>
		/// This chains to the flag constructor with true, so a default instance carries only the M
		/// modules and every U or C property reads null.
		/// </summary>
		public MGImageProcessingIOD()
			: this(true)
		{}


		/// <summary>
		/// Constructor.  Create using minimum type 1
		///  </summary>
		public MGImageProcessingIOD(bool requredOnly)
		{
			// This UID must equal the one in this class's DicomIODAttribute. It is one component
			// longer than the presentation variant's UID, which is the only thing in the
			// constructor that tells the two classes apart. The base constructor must have created
			// SOPCommon before this runs, or it throws.
			this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.1.2.1";
			// These are the modules tagged ReqTypeEnum.M, always created. Any property raised to M
			// needs its creation line added here.
			this._Series = new SeriesModule();
			this._DXSeries = new DXSeriesModule();
			this._MammographySeries = new MammographySeriesModule();
			this._Image = new ImageModule();
			this._DXAnatomyImaged = new DXAnatomyImagedModule();
			this._DXImage = new DXImageModule();
			this._DXDetector = new DXDetectorModule();
			this._MammographyImage = new MammographyImageModule();
			this._AcquisitionContext = new AcquisitionContextModule();
			// The full build adds all U and C modules, including the C modules Frame of Reference,
			// Overlay Plane and VOI LUT, without evaluating their conditions.
			if(!requredOnly)
			{
				// There is one line per optional module. Adding an optional module means adding
				// its field, its property and a line here.
				this._SpecimenIdentification = new SpecimenIdentificationModule();
				this._FrameofReference = new FrameofReferenceModule();
				this._Contrast = new ContrastModule();
				this._DisplayShutter = new DisplayShutterModule();
				this._Device = new DeviceModule();
				this._Intervention = new InterventionModule();
				this._XRayCollimator = new XRayCollimatorModule();
				this._DXPositioning = new DXPositioningModule();
				this._XRayTomoAcquisition = new XRayTomoAcquisitionModule();
				this._XRayAcquisitionDose = new XRayAcquisitionDoseModule();
				this._XRayGeneration = new XRayGenerationModule();
				this._XRayFiltration = new XRayFiltrationModule();
				this._XRayGrid = new XRayGridModule();
				this._OverlayPlane = new OverlayPlaneModule();
				this._VOILUT = new VOILUTModule();
				this._ImageHistogram = new ImageHistogramModule();
			}
		}

		/// <summary>
		/// This hands the dataset to the base class only. No modules are created and no SOP Class
		/// UID is set in this class on this path.
		/// </summary>
		public MGImageProcessingIOD(DicomDataSet dataset)
			: base(dataset)
		{}
		#endregion
		#region	Public Properties

		/// <summary>
		/// SpecimenIdentification Module | 
		///  Ref:  Table C.7-2c
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
		public SpecimenIdentificationModule  SpecimenIdentification
		{
			get { return _SpecimenIdentification;}
			set { _SpecimenIdentification = value;}
		}

		/// <summary>
		/// Series Module | 
		///  Ref:  Table C.7-2c
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
		public SeriesModule  Series
		{
			// No null check is made, so assigning null removes even a required module.
			get { return _Series;}
			set { _Series = value;}
		}

		/// <summary>
		/// DXSeries Module | 
		///  Ref:  Table C.8-32
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("DX Series", DicomIODElementAttribute.ReqTypeEnum.M)]
		public DXSeriesModule  DXSeries
		{
			get { return _DXSeries;}
			set { _DXSeries = value;}
		}

		/// <summary>
		/// MammographySeries Module | 
		///  Ref:  Table C.8-66
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Mammography Series", DicomIODElementAttribute.ReqTypeEnum.M)]
		public MammographySeriesModule  MammographySeries
		{
			get { return _MammographySeries;}
			set { _MammographySeries = value;}
		}

		/// <summary>
		/// FrameofReference Module | 
		///  Ref:  Table C.7-4
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.C)]
		public FrameofReferenceModule  FrameofReference
		{
			// This is C here, as in the presentation IOD, and it is created only when the flag is
			// false.
			get { return _FrameofReference;}
			set { _FrameofReference = value;}
		}

		/// <summary>
		/// Image Module | 
		///  Ref:  Table C.7-6
		/// Conditional Statement: Must be present if test presentOtherwise Optional.
		/// </summary>
		[DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
		public ImageModule  Image
		{
			get { return _Image;}
			set { _Image = value;}
		}

		/// <summary>
		/// Contrast Module | 
		///  Ref:  Table C.7-9
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.U)]
		public ContrastModule  Contrast
		{
			get { return _Contrast;}
			set { _Contrast = value;}
		}

		/// <summary>
		/// DisplayShutter Module | 
		///  Ref:  Table C.7-11
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Display Shutter", DicomIODElementAttribute.ReqTypeEnum.U)]
		public DisplayShutterModule  DisplayShutter
		{
			get { return _DisplayShutter;}
			set { _DisplayShutter = value;}
		}

		/// <summary>
		/// Device Module | 
		///  Ref:  Table C.7-12
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
		public DeviceModule  Device
		{
			get { return _Device;}
			set { _Device = value;}
		}

		/// <summary>
		/// Intervention Module | 
		///  Ref:  Table C.4-6
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Intervention", DicomIODElementAttribute.ReqTypeEnum.U)]
		public InterventionModule  Intervention
		{
			get { return _Intervention;}
			set { _Intervention = value;}
		}

		/// <summary>
		/// DXAnatomyImaged Module | 
		///  Ref:
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("DX Anatomy Imaged", DicomIODElementAttribute.ReqTypeEnum.M)]
		public DXAnatomyImagedModule  DXAnatomyImaged
		{
			get { return _DXAnatomyImaged;}
			set { _DXAnatomyImaged = value;}
		}

		/// <summary>
		/// DXImage Module | 
		///  Ref:
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("DX Image", DicomIODElementAttribute.ReqTypeEnum.M)]
		public DXImageModule  DXImage
		{
			get { return _DXImage;}
			set { _DXImage = value;}
		}

		/// <summary>
		/// DXDetector Module | 
		///  Ref:  Table C.8-46
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("DX Detector", DicomIODElementAttribute.ReqTypeEnum.M)]
		public DXDetectorModule  DXDetector
		{
			get { return _DXDetector;}
			set { _DXDetector = value;}
		}

		/// <summary>
		/// XRayCollimator Module | 
		///  Ref:  Table C.8-36
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Collimator", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayCollimatorModule  XRayCollimator
		{
			get { return _XRayCollimator;}
			set { _XRayCollimator = value;}
		}

		/// <summary>
		/// DXPositioning Module | 
		///  Ref:  Table C.8-52
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("DX Positioning", DicomIODElementAttribute.ReqTypeEnum.U)]
		public DXPositioningModule  DXPositioning
		{
			get { return _DXPositioning;}
			set { _DXPositioning = value;}
		}

		/// <summary>
		/// XRayTomoAcquisition Module | 
		///  Ref:  Table C.8-78
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Tomo Acquisition", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayTomoAcquisitionModule  XRayTomoAcquisition
		{
			get { return _XRayTomoAcquisition;}
			set { _XRayTomoAcquisition = value;}
		}

		/// <summary>
		/// XRayAcquisitionDose Module | 
		///  Ref:  Table C.8-79
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Acquisition Dose", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayAcquisitionDoseModule  XRayAcquisitionDose
		{
			get { return _XRayAcquisitionDose;}
			set { _XRayAcquisitionDose = value;}
		}

		/// <summary>
		/// XRayGeneration Module | 
		///  Ref:  Table C.8-67
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Generation", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayGenerationModule  XRayGeneration
		{
			get { return _XRayGeneration;}
			set { _XRayGeneration = value;}
		}

		/// <summary>
		/// XRayFiltration Module | 
		///  Ref:  Table C.8-70
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Filtration", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayFiltrationModule  XRayFiltration
		{
			get { return _XRayFiltration;}
			set { _XRayFiltration = value;}
		}

		/// <summary>
		/// XRayGrid Module | 
		///  Ref:  Table C.8-73
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("X-Ray Grid", DicomIODElementAttribute.ReqTypeEnum.U)]
		public XRayGridModule  XRayGrid
		{
			get { return _XRayGrid;}
			set { _XRayGrid = value;}
		}

		/// <summary>
		/// MammographyImage Module | 
		///  Ref:
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Mammography Image", DicomIODElementAttribute.ReqTypeEnum.M)]
		public MammographyImageModule  MammographyImage
		{
			get { return _MammographyImage;}
			set { _MammographyImage = value;}
		}

		/// <summary>
		/// OverlayPlane Module | 
		///  Ref:  Table C.9-3
		/// Conditional Statement: Required if overlay data has been stripped or removedFor Photometric Interpretat
		/// </summary>
		[DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.C)]
		public OverlayPlaneModule  OverlayPlane
		{
			get { return _OverlayPlane;}
			set { _OverlayPlane = value;}
		}

		/// <summary>
		/// VOILUT Module | 
		///  Ref:  Table C.11-4
		/// Conditional Statement:  Required if Pixel Data includes a window attributes and it is not possible to appl
		/// </summary>
		[DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.C)]
		public VOILUTModule  VOILUT
		{
			get { return _VOILUT;}
			set { _VOILUT = value;}
		}

		/// <summary>
		/// ImageHistogram Module | 
		///  Ref:  Table C.8-80
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Image Histogram", DicomIODElementAttribute.ReqTypeEnum.U)]
		public ImageHistogramModule  ImageHistogram
		{
			get { return _ImageHistogram;}
			set { _ImageHistogram = value;}
		}

		/// <summary>
		/// AcquisitionContext Module | 
		///  Ref:  Table C.8-118
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
		public AcquisitionContextModule  AcquisitionContext
		{
			// This is the last M module, present after either constructor that takes no dataset.
			get { return _AcquisitionContext;}
			set { _AcquisitionContext = value;}
		}

		#endregion

    }
}
