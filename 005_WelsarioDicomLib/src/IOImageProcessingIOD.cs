using System.Xml.Serialization;
using System.Drawing.Design;
using System.Reflection;

namespace Welsario.Dicom.Lib
{
 	/// <summary>
	/// A Dicom IOImageProcessing IOD
	/// </summary>
	[DicomIODAttribute("IOImageProcessing", @"Digital Intra-oral X-Ray Image", "1.2.840.10008.5.1.4.1.1.1.3.1")]
	public class IOImageProcessingIOD : GenericImageIOD
		, ISpecimenIdentificationModule
		, ISeriesModule
		, IDXSeriesModule
		, IIntraoralSeriesModule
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
		, IIntraoralImageModule
		, IOverlayPlaneModule
		, IVOILUTModule
		, IImageHistogramModule
		, IAcquisitionContextModule
	{
		#region	Private Properties

		/// <summary>
		/// One field per module interface in the class declaration, and each is exposed by a
		/// property of the same name without the underscore. The fields are protected, so a
		/// subclass can fill or clear modules directly without going through the setters.
		/// </summary>
		protected SpecimenIdentificationModule	_SpecimenIdentification;
		protected SeriesModule	_Series;
		protected DXSeriesModule	_DXSeries;
		protected IntraoralSeriesModule	_IntraoralSeries;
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
		/// <summary>
		/// This Intra-oral Image module is what sets this IOD apart from the mammography ones,
		/// which hold a Mammography Image module in this slot.
		/// </summary>
		protected IntraoralImageModule	_IntraoralImage;
		protected OverlayPlaneModule	_OverlayPlane;
		protected VOILUTModule	_VOILUT;
		protected ImageHistogramModule	_ImageHistogram;
		protected AcquisitionContextModule	_AcquisitionContext;

		#endregion

		#region Construction
		/// <summary>
		/// The parameterless constructor gives the smallest valid object: it chains to the flag
		/// constructor with true, so only the modules marked M below are created and every U or C
		/// module stays null until a caller assigns it.
		/// </summary>
		public IOImageProcessingIOD()
			: this(true)
		{}


		/// <summary>
		/// Constructor.  Create using minimum type 1
		///  </summary>
		public IOImageProcessingIOD(bool requredOnly)
		{
			// This UID must stay identical to the one in the DicomIODAttribute on this class. The
			// attribute describes the class, while this value is what the object reports as its
			// SOP Class. This line reads SOPCommon, so the base constructor must already have
			// created it, or this throws a NullReferenceException.
			this.SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.1.3.1";
			// These nine modules are the ones tagged ReqTypeEnum.M on their properties, and they
			// are created whatever the flag says. If a property's requirement type is changed to
			// M, its module has to be added here too, or a required-only object will lack it.
			this._Series = new SeriesModule();
			this._DXSeries = new DXSeriesModule();
			this._IntraoralSeries = new IntraoralSeriesModule();
			this._Image = new ImageModule();
			this._DXAnatomyImaged = new DXAnatomyImagedModule();
			this._DXImage = new DXImageModule();
			this._DXDetector = new DXDetectorModule();
			this._IntraoralImage = new IntraoralImageModule();
			this._AcquisitionContext = new AcquisitionContextModule();
			// With the flag false, every U and C module is created as well, giving a fully
			// populated object. The C modules, Overlay Plane and VOI LUT, are also created here
			// even though their conditions are not checked, so a caller that does not meet those
			// conditions should set them back to null.
			if(!requredOnly)
			{
				// Each U and C property has exactly one creation line in this block. A new
				// optional module needs a field, a property and a line here to take part in the
				// full build.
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
		/// This path hands the dataset to the base class and creates no modules itself, and it does
		/// not set the SOP Class UID. Whatever the fields hold afterwards depends only on the base
		/// constructor.
		/// </summary>
		public IOImageProcessingIOD(DicomDataSet dataset)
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
			// The setters accept null with no check, so even an M module such as this one can be
			// removed after construction. Nothing in this class restores it.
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
		/// IntraoralSeries Module | 
		///  Ref:  Table C.8-32
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Intra-oral Series", DicomIODElementAttribute.ReqTypeEnum.M)]
		public IntraoralSeriesModule  IntraoralSeries
		{
			get { return _IntraoralSeries;}
			set { _IntraoralSeries = value;}
		}

		/// <summary>
		/// FrameofReference Module | 
		///  Ref:  Table C.7-4
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
		public FrameofReferenceModule  FrameofReference
		{
			get { return _FrameofReference;}
			set { _FrameofReference = value;}
		}

		/// <summary>
		/// Image Module | 
		///  Ref:  Table C.7-6
		/// Conditional Statement: Must be present if test present. May be empty if no attributes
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
		/// IntraoralImage Module | 
		///  Ref:
		/// Conditional Statement: 
		/// </summary>
		[DicomIODElement("Intra-oral Image", DicomIODElementAttribute.ReqTypeEnum.M)]
		public IntraoralImageModule  IntraoralImage
		{
			get { return _IntraoralImage;}
			set { _IntraoralImage = value;}
		}

		/// <summary>
		/// OverlayPlane Module | 
		///  Ref:  Table C.9-3
		/// Conditional Statement:  Required if overlay data has been stripped or removed, otherwise not allowed
		/// </summary>
		[DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.C)]
		public OverlayPlaneModule  OverlayPlane
		{
			// This is C, and it is created only when the flag is false. Holding an instance here
			// does not mean its condition was met.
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
			// This is the last M module and, like the others tagged M, it is created by both
			// constructors that take no dataset.
			get { return _AcquisitionContext;}
			set { _AcquisitionContext = value;}
		}

		#endregion

    }
}
