using System;

namespace Welsario.Dicom.Lib
{
	/// <summary>
	///  Digital Intra-Oral X-Ray Image Information Object Definition (IOD)
	///  General Class Supporting Presentation of Intra-Oral Dental Radiographic Images 
	/// </summary>
	[DicomIODAttribute("IOImagePresentation", "Digital Intra-oral X-Ray Image", "1.2.840.10008.5.1.4.1.1.1.3")]
	public class IOImagePresentationIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IDXSeriesModule, IIntraoralSeriesModule, IFrameofReferenceModule, IImageModule, IContrastModule, IDisplayShutterModule, IDeviceModule, IInterventionModule, IDXAnatomyImagedModule, IDXImageModule, IDXDetectorModule, IXRayCollimatorModule, IDXPositioningModule, IXRayTomoAcquisitionModule, IXRayAcquisitionDoseModule, IXRayGenerationModule, IXRayFiltrationModule, IXRayGridModule, IIntraoralImageModule, IOverlayPlaneModule, IVOILUTModule, IImageHistogramModule, IAcquisitionContextModule
	{
		protected SpecimenIdentificationModule _SpecimenIdentification;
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
		protected IntraoralImageModule	_IntraoralImage;
		protected OverlayPlaneModule	_OverlayPlane;
		protected VOILUTModule	_VOILUT;
		protected ImageHistogramModule	_ImageHistogram;
		protected AcquisitionContextModule	_AcquisitionContext;


		//
		// Constructors
		//
		public IOImagePresentationIOD()
			: this(true)
		{
		}

		/// <summary>
		/// Passing true creates the nine modules marked M. Passing false also creates the U modules
		/// and the two C modules, Overlay Plane and VOI LUT.
		/// </summary>
		public IOImagePresentationIOD( bool requredOnly)
		{
			// This must match the UID in the class attribute above. Both must change together.
			SOPCommon.SOPClassUID = @"1.2.840.10008.5.1.4.1.1.1.3";
			// base is already created by base class

			_Series = new SeriesModule();
			_DXSeries = new DXSeriesModule();
			_IntraoralSeries = new IntraoralSeriesModule();
			_Image = new ImageModule();
			_DXAnatomyImaged = new DXAnatomyImagedModule();
			_DXImage = new DXImageModule();
			_DXDetector = new DXDetectorModule();
			_IntraoralImage = new IntraoralImageModule();
			// Acquisition Context is marked M at the end of the property list, so it is created in
			// the required group.
			_AcquisitionContext = new AcquisitionContextModule();

			// Everything in this block is U or C and stays null when only required modules are
			// requested. Their getters can then return null.
			if (!requredOnly)
			{
			// Specimen Identification is U for this IOD, although the microscopic IODs always
			// create it.
			_SpecimenIdentification = new SpecimenIdentificationModule();
			_FrameofReference = new FrameofReferenceModule();
			_Contrast = new ContrastModule();
			_DisplayShutter = new DisplayShutterModule();
			_Device = new DeviceModule();
			_Intervention = new InterventionModule();
			_XRayCollimator = new XRayCollimatorModule();
			_DXPositioning = new DXPositioningModule();
			_XRayTomoAcquisition = new XRayTomoAcquisitionModule();
			_XRayAcquisitionDose = new XRayAcquisitionDoseModule();
			_XRayGeneration = new XRayGenerationModule();
			_XRayFiltration = new XRayFiltrationModule();
			_XRayGrid = new XRayGridModule();
			// Overlay Plane and VOI LUT are marked C but are created only with the optional
			// modules. With true, the caller must set them when their condition applies.
			_OverlayPlane = new OverlayPlaneModule();
			_VOILUT = new VOILUTModule();
			_ImageHistogram = new ImageHistogramModule();
			}
		}

		/// <summary>
		/// No module field is assigned here. Their contents after loading depend on the base
		/// dataset constructor.
		/// </summary>
		public IOImagePresentationIOD(DicomDataSet dataset)
			: base(dataset)
		{
		}

		//
		// Property Modules accesors
		//

		[DicomIODElement("Specimen Identification",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SpecimenIdentificationModule SpecimenIdentification
		{
			get { return (SpecimenIdentificationModule)_SpecimenIdentification; }
			set { _SpecimenIdentification = value;}
		}

		[DicomIODElement("Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SeriesModule Series
		{
			get { return (SeriesModule)_Series; }
			set { _Series = value; }
		}

		[DicomIODElement("DX Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DXSeriesModule DXSeries
		{
			get { return (DXSeriesModule)_DXSeries; }
			set { _DXSeries = value; }
		}

		[DicomIODElement("Intra-oral Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public IntraoralSeriesModule IntraoralSeries
		{
			get { return (IntraoralSeriesModule)_IntraoralSeries; }
			set { _IntraoralSeries = value; }
		}

		/// <summary>
		/// U module, null unless all modules were requested or it was set.
		/// </summary>
		[DicomIODElement("Frame of Reference",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public FrameofReferenceModule FrameofReference
		{
			get { return (FrameofReferenceModule)_FrameofReference; }
			set { _FrameofReference = value; }
		}

		[DicomIODElement("Image",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ImageModule Image
		{
			get { return (ImageModule)_Image; }
			set { _Image = value; }
		}

		[DicomIODElement("Contrast",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ContrastModule Contrast
		{
			get { return (ContrastModule)_Contrast; }
			set { _Contrast = value; }
		}

		[DicomIODElement("Display Shutter",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DisplayShutterModule DisplayShutter
		{
			get { return (DisplayShutterModule)_DisplayShutter; }
			set { _DisplayShutter = value; }
		}

		[DicomIODElement("Device",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DeviceModule Device
		{
			get { return (DeviceModule)_Device; }
			set { _Device = value; }
		}

		[DicomIODElement("Intervention",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public InterventionModule Intervention
		{
			get { return (InterventionModule)_Intervention; }
			set { _Intervention = value; }
		}

		[DicomIODElement("DX Anatomy Imaged",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DXAnatomyImagedModule DXAnatomyImaged
		{
			get { return (DXAnatomyImagedModule)_DXAnatomyImaged; }
			set { _DXAnatomyImaged = value; }
		}

		[DicomIODElement("DX Image",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DXImageModule DXImage
		{
			get { return (DXImageModule)_DXImage; }
			set { _DXImage = value; }
		}

		[DicomIODElement("DX Detector",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DXDetectorModule DXDetector
		{
			get { return (DXDetectorModule)_DXDetector; }
			set { _DXDetector = value; }
		}

		[DicomIODElement("X-Ray Collimator",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayCollimatorModule XRayCollimator
		{
			get { return (XRayCollimatorModule)_XRayCollimator; }
			set { _XRayCollimator = value; }
		}

		[DicomIODElement("DX Positioning",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DXPositioningModule DXPositioning
		{
			get { return (DXPositioningModule)_DXPositioning; }
			set { _DXPositioning = value; }
		}

		[DicomIODElement("X-Ray Tomo Acquisition",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayTomoAcquisitionModule XRayTomoAcquisition
		{
			get { return (XRayTomoAcquisitionModule)_XRayTomoAcquisition; }
			set { _XRayTomoAcquisition = value; }
		}

		[DicomIODElement("X-Ray Acquisition Dose",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayAcquisitionDoseModule XRayAcquisitionDose
		{
			get { return (XRayAcquisitionDoseModule)_XRayAcquisitionDose; }
			set { _XRayAcquisitionDose = value; }
		}

		[DicomIODElement("X-Ray Generation",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayGenerationModule XRayGeneration
		{
			get { return (XRayGenerationModule)_XRayGeneration; }
			set { _XRayGeneration = value; }
		}

		[DicomIODElement("X-Ray Filtration",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayFiltrationModule XRayFiltration
		{
			get { return (XRayFiltrationModule)_XRayFiltration; }
			set { _XRayFiltration = value; }
		}

		[DicomIODElement("X-Ray Grid",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public XRayGridModule XRayGrid
		{
			get { return (XRayGridModule)_XRayGrid; }
			set { _XRayGrid = value; }
		}

		[DicomIODElement("Intra-oral Image",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public IntraoralImageModule IntraoralImage
		{
			get { return (IntraoralImageModule)_IntraoralImage; }
			set { _IntraoralImage = value; }
		}

		/// <summary>
		/// C module, created only by the constructor taking false.
		/// </summary>
		[DicomIODElement("Overlay Plane",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public OverlayPlaneModule OverlayPlane
		{
			get { return (OverlayPlaneModule)_OverlayPlane; }
			set { _OverlayPlane = value; }
		}

		/// <summary>
		/// C module, created only by the constructor taking false.
		/// </summary>
		[DicomIODElement("VOI LUT",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public VOILUTModule VOILUT
		{
			get { return (VOILUTModule)_VOILUT; }
			set { _VOILUT = value; }
		}

		[DicomIODElement("Image Histogram",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ImageHistogramModule ImageHistogram
		{
			get { return (ImageHistogramModule)_ImageHistogram; }
			set { _ImageHistogram = value; }
		}

		/// <summary>
		/// M module, always created by the constructors that take no dataset.
		/// </summary>
		[DicomIODElement("Acquisition Context",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public AcquisitionContextModule AcquisitionContext
		{
			get { return (AcquisitionContextModule)_AcquisitionContext; }
			set { _AcquisitionContext = value; }
		}

	}
}
