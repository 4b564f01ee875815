namespace Welsario.Dicom.Lib
{
	// PS 3.3 2015c - Table B.5.1-1 IOD MODULES IN VL MICROSCOPIC IMAGE STORAGE IOD
	[DicomIODAttribute("GMImage", "VL Microscopic Image Storage", @"1.2.840.10008.5.1.4.1.1.77.1.2")]
	public class GMImageIOD : GenericImageIOD, ISeriesModule, IImageModule, IAcquisitionContextModule, IDeviceModule, IVLImageModule, IOverlayPlaneModule, ISpecimenIdentificationModule
	{
		protected SeriesModule	_Series;
		protected ImageModule _Image;
		protected AcquisitionContextModule _AcquisitionContext;
		protected DeviceModule _Device;
		protected VLImageModule	_VLImage;
		protected OverlayPlaneModule	_OverlayPlane;
		protected SpecimenIdentificationModule	_SpecimenIdentification;

		//
		// Constructors
		//
		public GMImageIOD()
			: this(true)
		{
		}

		/// <summary>
		/// Passing true creates only the five M modules. Passing false also creates Device and
		/// Overlay Plane, both marked U.
		/// </summary>
		public GMImageIOD( bool requredOnly)
		{
			// This must match the UID in the class attribute above. Keep the two strings identical
			// when either changes.
			SOPCommon.SOPClassUID = @"1.2.840.10008.5.1.4.1.1.77.1.2";
			// base is already created by base class

			_Series = new SeriesModule();
			_Image = new ImageModule();
			_AcquisitionContext = new AcquisitionContextModule();
			_VLImage = new VLImageModule();
			// Specimen Identification is mandatory for this IOD, unlike the intra-oral X-ray IOD
			// where it is U, so it is always created.
			_SpecimenIdentification = new SpecimenIdentificationModule();

			// The U modules below stay null unless all modules were requested. Their getters can
			// therefore return null.
			if (!requredOnly)
			{
			_Device = new DeviceModule();
			_OverlayPlane = new OverlayPlaneModule();
			}
		}

		/// <summary>
		/// This constructor assigns none of this class's module fields itself. Their contents
		/// depend on the base handling of the dataset.
		/// </summary>
		public GMImageIOD(DicomDataSet dataset)
			: base(dataset)
		{
		}

		//
		// Property Modules accesors
		//

		[DicomIODElement("Series",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SeriesModule Series
		{
			get { return (SeriesModule)_Series; }
			set { _Series = value; }
		}

		[DicomIODElement("Image",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public ImageModule Image
		{
			get { return (ImageModule)_Image; }
			set { _Image = value; }
		}

		[DicomIODElement("Acquisition Context",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public AcquisitionContextModule AcquisitionContext
		{
			get { return (AcquisitionContextModule)_AcquisitionContext; }
			set { _AcquisitionContext = value; }
		}

		[DicomIODElement("Device",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public DeviceModule Device
		{
			get { return (DeviceModule)_Device; }
			set { _Device = value; }
		}

		[DicomIODElement("VL Image",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public VLImageModule VLImage
		{
			get { return (VLImageModule)_VLImage; }
			set { _VLImage = value; }
		}

		/// <summary>
		/// U module, null unless the constructor received false or a value was set.
		/// </summary>
		[DicomIODElement("Overlay Plane",DicomIODElementAttribute.ReqTypeEnum.U)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public OverlayPlaneModule OverlayPlane
		{
			get { return (OverlayPlaneModule)_OverlayPlane; }
			set { _OverlayPlane = value; }
		}

		[DicomIODElement("Specimen Identification",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SpecimenIdentificationModule SpecimenIdentification
		{
			get { return (SpecimenIdentificationModule)_SpecimenIdentification; }
			set { _SpecimenIdentification = value;}
		}

	}
}
