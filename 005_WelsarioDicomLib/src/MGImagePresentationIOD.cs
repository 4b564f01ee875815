using System.Xml.Serialization;
using System.Drawing.Design;
using System.Reflection;

namespace Welsario.Dicom.Lib
{
 	/// <summary>
	/// A Dicom MGImagePresentation IOD
	/// </summary>
	[DicomIODAttribute("MGImagePresentation", @"Digital Mammography Image Storage", "1.2.840.10008.5.1.4.1.1.1.2")]
	public class MGImagePresentationIOD : GenericImageIOD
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
		/// Field names mirror the property names with a leading underscore. They are protected, so
		/// subclasses can bypass the property setters.
		/// </summary>
		protected SpecimenIdentificationModule	_SpecimenIdentification;
		protected SeriesModule	_Series;
		protected DXSeriesModule	_DXSeries;
		/// <summary>
		/// Mammography Series and Mammography Image take the places that the intra-oral IOD gives
		/// to its own series and image modules, and all other modules are shared.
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
		/// This chains to the flag constructor with true. Only the nine modules marked M are built,
		/// and U and C modules such as Frame of Reference stay null.
		/// </summary>
		public MGImagePresentationIOD()
			: this(true)
		{}


		/// <summary>
		/// Constructor.  Create using minimum type 1
		///  </summary>
		public MGImagePresentationIOD(bool requredOnly)
		{
			// This UID must match the third argument of the DicomIODAttribute on this class. It
			// differs from the processing variant only in its final component, so copying code
			// between the two files is an easy way to mix them up. SOPCommon must already exist
			// from the base constructor, or this line throws.
			this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.1.2";
			// Mandatory set: these are the modules whose properties carry ReqTypeEnum.M, and they
			// are built regardless of the flag. Changing a property to M without adding its
			// creation here leaves required-only objects without that module.
			this._Series = new SeriesModule();
			this._DXSeries = new DXSeriesModule();
			this._MammographySeries = new MammographySeriesModule();
			this._Image = new ImageModule();
			this._DXAnatomyImaged = new DXAnatomyImagedModule();
			this._DXImage = new DXImageModule();
			this._DXDetector = new DXDetectorModule();
			this._MammographyImage = new MammographyImageModule();
			this._AcquisitionContext = new AcquisitionContextModule();
			// A false flag also builds every U and C module. Frame of Reference, Overlay Plane and
			// VOI LUT are C here but are created unconditionally in this branch, so their
			// conditions are left to the caller.
			if(!requredOnly)
			{
				// Each optional module has one line here. A new optional module needs its field,
				// its property and this line.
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
		/// The dataset path delegates entirely to the base class. It neither creates modules nor
		/// assigns the SOP Class UID here.
		/// </summary>
		public MGImagePresentationIOD(DicomDataSet dataset)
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
			// Setters take any value, including null, so a mandatory module can be cleared after
			// construction and no check here prevents it.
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
			// Frame of Reference is C in this IOD but U in the intra-oral one. It is still only
			// created in the full build.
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
			// This last M module is created by both constructors that take no dataset.
			get { return _AcquisitionContext;}
			set { _AcquisitionContext = value;}
		}

		#endregion

    }
}
