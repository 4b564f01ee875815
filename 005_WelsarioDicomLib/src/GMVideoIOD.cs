namespace Welsario.Dicom.Lib
{
	// PS 3.3 2015c - Table B.5.1-1 IOD MODULES IN VIDEO MICROSCOPIC IMAGE STORAGE IOD
	[DicomIODAttribute("GMVideo", "Video Microscopic Image Storage", @"1.2.840.10008.5.1.4.1.1.77.1.2.1")]
	public class GMVideoIOD : GenericImageIOD, ISeriesModule, IImageModule, ICineModule, IMultiFrameModule, IAcquisitionContextModule, IDeviceModule, IVLImageModule, ISpecimenIdentificationModule
	{
		protected SeriesModule	_Series;
		protected ImageModule _Image;
		protected CineModule	_Cine;
		protected MultiFrameModule	_MultiFrame;
		protected AcquisitionContextModule _AcquisitionContext;
		protected DeviceModule _Device;
		protected VLImageModule _VLImage;
		protected SpecimenIdentificationModule	_SpecimenIdentification;

		//
		// Constructors
		//
		public GMVideoIOD()
			: this(true)
		{
		}

		/// <summary>
		/// Passing true creates the seven modules marked M, including Cine and Multi-Frame. Passing
		/// false also creates Device, the only U module.
		/// </summary>
		public GMVideoIOD( bool requredOnly)
		{
			// This must match the UID in the class attribute above. A mismatch would register one
			// SOP class and write another.
			SOPCommon.SOPClassUID = @"1.2.840.10008.5.1.4.1.1.77.1.2.1";
			// base is already created by base class

			_Series = new SeriesModule();
			_Image = new ImageModule();
			_Cine = new CineModule();
			_MultiFrame = new MultiFrameModule();
			_AcquisitionContext = new AcquisitionContextModule();
			_VLImage = new VLImageModule();
			// Specimen Identification is marked M here, so it is created even when only required
			// modules are requested.
			_SpecimenIdentification = new SpecimenIdentificationModule();

			// Device is marked U and is left null when only required modules are requested.
			if (!requredOnly)
			{
			_Device = new DeviceModule();
			}
		}

		/// <summary>
		/// No module field is assigned here. What the fields hold after loading depends on the base
		/// dataset constructor.
		/// </summary>
		public GMVideoIOD(DicomDataSet dataset)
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

		[DicomIODElement("Cine",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public CineModule Cine
		{
			get { return (CineModule)_Cine; }
			set { _Cine = value; }
		}

		[DicomIODElement("Multi-Frame",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public MultiFrameModule MultiFrame
		{
			get { return (MultiFrameModule)_MultiFrame; }
			set { _MultiFrame = value; }
		}

		[DicomIODElement("Acquisition Context",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public AcquisitionContextModule AcquisitionContext
		{
			get { return (AcquisitionContextModule)_AcquisitionContext; }
			set { _AcquisitionContext = value; }
		}

		/// <summary>
		/// U module, null unless created by the constructor taking false or set by the caller.
		/// </summary>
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

		[DicomIODElement("Specimen Identification",DicomIODElementAttribute.ReqTypeEnum.M)]  // Table A.1-1 UID TO SOP CLASS ASSOCIATION
		public SpecimenIdentificationModule SpecimenIdentification
		{
			get { return (SpecimenIdentificationModule)_SpecimenIdentification; }
			set { _SpecimenIdentification = value;}
		}

	}
}
