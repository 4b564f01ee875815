/*
 * Models the Grayscale Softcopy Presentation State object as a DicomIOD that holds one reference
 * per module. Each module is exposed through a read/write property tagged with a DicomIODElement
 * attribute giving its module name and requirement letter. The class attribute and the bool
 * constructor carry the same SOP Class UID string. Building from scratch goes through the bool
 * constructor, which sets that UID on the inherited SOPCommon and creates the modules tagged M,
 * plus the U and C ones when asked. Building from a DicomDataSet instead hands everything to the
 * base constructor.
 */
namespace Welsario.Dicom.Lib
{
	// PS 3.3 2015c - Table B.4
	[DicomIODAttribute("GrayscaleSoftcopyPresentationState", "A.33.1 Grayscale Softcopy Presentation State", @"1.2.840.10008.5.1.4.1.1.11.1")]
	public class GrayscaleSoftcopyPresentationStateIOD : DicomIOD, IPatientModule, IClinicalTrialSubjectModule, IStudyModule, IPatientStudyModule, IClinicalTrialStudyModule, ISeriesModule, IClinicalTrialSeriesModule, IPresentationSeriesModule, IEquipmentModule, IPresentationStateIdentificationModule, IPresentationStateRelationshipModule, IPresentationStateShutterModule, IPresentationStateMaskModule, IMaskModule, IDisplayShutterModule, IBitmapDisplayShutterModule, IOverlayPlaneModule, IOverlayActivationModule, IDisplayedAreaModule, IGraphicAnnotationModule, ISpatialTransformationModule, IGraphicLayerModule, ISoftcopyVOILUTModule, ISoftcopyPresentationLUTModule
	{
		/// <summary>
		/// One field per module named in the class declaration, 24 in all. Each backs the property
		/// of the same name below and stays null until a constructor or a setter assigns it.
		/// </summary>
		protected PatientModule	_Patient;
		protected ClinicalTrialSubjectModule	_ClinicalTrialSubject;
		protected StudyModule	_Study;
		protected PatientStudyModule	_PatientStudy;
		protected ClinicalTrialStudyModule	_ClinicalTrialStudy;
		protected SeriesModule	_Series;
		protected ClinicalTrialSeriesModule	_ClinicalTrialSeries;
		protected PresentationSeriesModule	_PresentationSeries;
		protected EquipmentModule	_Equipment;
		protected PresentationStateIdentificationModule	_PresentationStateIdentification;
		protected PresentationStateRelationshipModule	_PresentationStateRelationship;
		protected PresentationStateShutterModule	_PresentationStateShutter;
		protected PresentationStateMaskModule	_PresentationStateMask;
		/// <summary>
		/// From _Mask down, every field except _DisplayedArea and _SoftcopyPresentationLUT is
		/// created only when the constructor is asked for optional modules.
		/// </summary>
		protected MaskModule	_Mask;
		protected DisplayShutterModule	_DisplayShutter;
		protected BitmapDisplayShutterModule	_BitmapDisplayShutter;
		protected OverlayPlaneModule	_OverlayPlane;
		protected OverlayActivationModule	_OverlayActivation;
		protected DisplayedAreaModule	_DisplayedArea;
		protected GraphicAnnotationModule	_GraphicAnnotation;
		protected SpatialTransformationModule	_SpatialTransformation;
		protected GraphicLayerModule	_GraphicLayer;
		protected SoftcopyVOILUTModule	_SoftcopyVOILUT;
		protected SoftcopyPresentationLUTModule	_SoftcopyPresentationLUT;

		//
		// Constructors
		//
		public GrayscaleSoftcopyPresentationStateIOD()
			: this(true)
		{
		}

		/// <summary>
		/// The flag decides how many modules exist after construction: true gives the 11 tagged M,
		/// false gives all 24. For example, new GrayscaleSoftcopyPresentationStateIOD() passes
		/// true, so Patient returns a new PatientModule while Mask and GraphicAnnotation return
		/// null until a caller sets them.
		/// </summary>
		public GrayscaleSoftcopyPresentationStateIOD( bool requredOnly)
		{
			// SOPCommon is not declared in this class, so it comes from the base DicomIOD. The
			// literal is the same UID as in the class attribute, so changing one without the other
			// leaves the two disagreeing.
			SOPCommon.SOPClassUID = @"1.2.840.10008.5.1.4.1.1.11.1";
			// base is already created by base class

			_Patient = new PatientModule();
			// These eleven assignments run whatever the flag is, and they match one for one the
			// properties whose attribute carries ReqTypeEnum.M.
			_Study = new StudyModule();
			_Series = new SeriesModule();
			_PresentationSeries = new PresentationSeriesModule();
			_Equipment = new EquipmentModule();
			_PresentationStateIdentification = new PresentationStateIdentificationModule();
			_PresentationStateRelationship = new PresentationStateRelationshipModule();
			_PresentationStateShutter = new PresentationStateShutterModule();
			_PresentationStateMask = new PresentationStateMaskModule();
			_DisplayedArea = new DisplayedAreaModule();
			_SoftcopyPresentationLUT = new SoftcopyPresentationLUTModule();

			// Reached only with false. The thirteen modules created here are exactly the ones
			// tagged U or C, so a default-built object holds null in each of them.
			if (!requredOnly)
			{
			// The first four, down to _ClinicalTrialSeries, are the modules tagged U.
			_ClinicalTrialSubject = new ClinicalTrialSubjectModule();
			_PatientStudy = new PatientStudyModule();
			_ClinicalTrialStudy = new ClinicalTrialStudyModule();
			_ClinicalTrialSeries = new ClinicalTrialSeriesModule();
			// From here to _SoftcopyVOILUT are the nine modules tagged C. They are created
			// together in this branch without looking at any other module's contents.
			_Mask = new MaskModule();
			_DisplayShutter = new DisplayShutterModule();
			_BitmapDisplayShutter = new BitmapDisplayShutterModule();
			_OverlayPlane = new OverlayPlaneModule();
			_OverlayActivation = new OverlayActivationModule();
			_GraphicAnnotation = new GraphicAnnotationModule();
			_SpatialTransformation = new SpatialTransformationModule();
			_GraphicLayer = new GraphicLayerModule();
			_SoftcopyVOILUT = new SoftcopyVOILUTModule();
			}
		}

		/// <summary>
		/// Creates no module and sets no SOP Class UID in this class; the dataset goes straight to
		/// the base DicomIOD constructor, so what the properties return afterwards depends on the
		/// base.
		/// </summary>
		public GrayscaleSoftcopyPresentationStateIOD(DicomDataSet dataset)
			: base(dataset)
		{
		}

		//
		// Property Modules accesors
		//

		[DicomIODElement("Patient",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PatientModule Patient
		{
			// The cast is to the field's own declared type, so the getter returns the stored
			// reference, null included.
			get { return (PatientModule)_Patient; }
			// Stores the given value with no null check, so assigning null leaves the property
			// returning null.
			set { _Patient = value; }
		}

		/// <summary>
		/// Tagged U and created only on the false constructor path, so expect null on a
		/// default-built object.
		/// </summary>
		[DicomIODElement("Clinical Trial Subject",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ClinicalTrialSubjectModule ClinicalTrialSubject
		{
			get { return (ClinicalTrialSubjectModule)_ClinicalTrialSubject; }
			set { _ClinicalTrialSubject = value; }
		}

		[DicomIODElement("Study",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public StudyModule Study
		{
			get { return (StudyModule)_Study; }
			set { _Study = value; }
		}

		[DicomIODElement("Patient Study",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PatientStudyModule PatientStudy
		{
			get { return (PatientStudyModule)_PatientStudy; }
			set { _PatientStudy = value; }
		}

		[DicomIODElement("Clinical Trial Study",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ClinicalTrialStudyModule ClinicalTrialStudy
		{
			get { return (ClinicalTrialStudyModule)_ClinicalTrialStudy; }
			set { _ClinicalTrialStudy = value; }
		}

		[DicomIODElement("Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SeriesModule Series
		{
			get { return (SeriesModule)_Series; }
			set { _Series = value; }
		}

		[DicomIODElement("Clinical Trial Series",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ClinicalTrialSeriesModule ClinicalTrialSeries
		{
			get { return (ClinicalTrialSeriesModule)_ClinicalTrialSeries; }
			set { _ClinicalTrialSeries = value; }
		}

		[DicomIODElement("Presentation Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PresentationSeriesModule PresentationSeries
		{
			get { return (PresentationSeriesModule)_PresentationSeries; }
			set { _PresentationSeries = value; }
		}

		[DicomIODElement("Equipment",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public EquipmentModule Equipment
		{
			get { return (EquipmentModule)_Equipment; }
			set { _Equipment = value; }
		}

		[DicomIODElement("Presentation State Identification",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PresentationStateIdentificationModule PresentationStateIdentification
		{
			get { return (PresentationStateIdentificationModule)_PresentationStateIdentification; }
			set { _PresentationStateIdentification = value; }
		}

		[DicomIODElement("Presentation State Relationship",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PresentationStateRelationshipModule PresentationStateRelationship
		{
			get { return (PresentationStateRelationshipModule)_PresentationStateRelationship; }
			set { _PresentationStateRelationship = value; }
		}

		[DicomIODElement("Presentation State Shutter",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PresentationStateShutterModule PresentationStateShutter
		{
			get { return (PresentationStateShutterModule)_PresentationStateShutter; }
			set { _PresentationStateShutter = value; }
		}

		[DicomIODElement("Presentation State Mask",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public PresentationStateMaskModule PresentationStateMask
		{
			get { return (PresentationStateMaskModule)_PresentationStateMask; }
			set { _PresentationStateMask = value; }
		}

		/// <summary>
		/// The first of the nine modules tagged C. Like the rest up to SoftcopyVOILUT, apart from
		/// DisplayedArea, it exists after construction only when the flag was false.
		/// </summary>
		[DicomIODElement("Mask",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public MaskModule Mask
		{
			get { return (MaskModule)_Mask; }
			set { _Mask = value; }
		}

		[DicomIODElement("Display Shutter",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DisplayShutterModule DisplayShutter
		{
			get { return (DisplayShutterModule)_DisplayShutter; }
			set { _DisplayShutter = value; }
		}

		[DicomIODElement("Bitmap Display Shutter",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public BitmapDisplayShutterModule BitmapDisplayShutter
		{
			get { return (BitmapDisplayShutterModule)_BitmapDisplayShutter; }
			set { _BitmapDisplayShutter = value; }
		}

		[DicomIODElement("Overlay Plane",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public OverlayPlaneModule OverlayPlane
		{
			get { return (OverlayPlaneModule)_OverlayPlane; }
			set { _OverlayPlane = value; }
		}

		[DicomIODElement("Overlay Activation",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public OverlayActivationModule OverlayActivation
		{
			get { return (OverlayActivationModule)_OverlayActivation; }
			set { _OverlayActivation = value; }
		}

		/// <summary>
		/// Sits among the C-tagged modules but is tagged M, and it is created on both constructor
		/// paths.
		/// </summary>
		[DicomIODElement("Displayed Area",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DisplayedAreaModule DisplayedArea
		{
			get { return (DisplayedAreaModule)_DisplayedArea; }
			set { _DisplayedArea = value; }
		}

		[DicomIODElement("Graphic Annotation",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public GraphicAnnotationModule GraphicAnnotation
		{
			get { return (GraphicAnnotationModule)_GraphicAnnotation; }
			set { _GraphicAnnotation = value; }
		}

		[DicomIODElement("Spatial Transformation",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SpatialTransformationModule SpatialTransformation
		{
			get { return (SpatialTransformationModule)_SpatialTransformation; }
			set { _SpatialTransformation = value; }
		}

		[DicomIODElement("Graphic Layer",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public GraphicLayerModule GraphicLayer
		{
			get { return (GraphicLayerModule)_GraphicLayer; }
			set { _GraphicLayer = value; }
		}

		/// <summary>
		/// The last C-tagged module, null on a default-built object unless a caller sets it.
		/// </summary>
		[DicomIODElement("Softcopy VOI LUT",DicomIODElementAttribute.ReqTypeEnum.C)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SoftcopyVOILUTModule SoftcopyVOILUT
		{
			get { return (SoftcopyVOILUTModule)_SoftcopyVOILUT; }
			set { _SoftcopyVOILUT = value; }
		}

		/// <summary>
		/// Tagged M and created on both constructor paths, so a default-built object returns a
		/// fresh SoftcopyPresentationLUTModule here.
		/// </summary>
		[DicomIODElement("Softcopy Presentation LUT",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SoftcopyPresentationLUTModule SoftcopyPresentationLUT
		{
			// Same pattern as every other property in the class: the getter returns the field and
			// the setter replaces it.
			get { return (SoftcopyPresentationLUTModule)_SoftcopyPresentationLUT; }
			set { _SoftcopyPresentationLUT = value; }
		}

	}
}
