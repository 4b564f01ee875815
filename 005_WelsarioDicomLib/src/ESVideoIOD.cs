namespace Welsario.Dicom.Lib
{
	// PS 3.3 2015c - Table B.5.1-1 IOD MODULES IN VIDEO ENDOSCOPIC IMAGE STORAGE IOD
	[DicomIODAttribute("ESVideo", "Video Endoscopic Image Storage", @"1.2.840.10008.5.1.4.1.1.77.1.1.1")]
	public class ESVideoIOD : GenericImageIOD, ISeriesModule, IImageModule, ICineModule, IMultiFrameModule, IAcquisitionContextModule, IDeviceModule, IVLImageModule
	{
		protected SeriesModule	_Series;
		protected ImageModule _Image;
		protected CineModule	_Cine;
		protected MultiFrameModule	_MultiFrame;
		protected AcquisitionContextModule _AcquisitionContext;
		protected DeviceModule _Device;
		protected VLImageModule _VLImage;

		//
		// Constructors
		//
		public ESVideoIOD()
			: this(true)
		{
		}

		/// <summary>
		/// Passing true creates only the modules marked M below. Passing false also creates Device,
		/// the one U module here.
		/// </summary>
		public ESVideoIOD( bool requredOnly)
		{
			// This must match the UID in the class attribute above. Change both together or the
			// SOP class and the IOD registration will disagree.
			SOPCommon.SOPClassUID = @"1.2.840.10008.5.1.4.1.1.77.1.1.1";
			// base is already created by base class

			_Series = new SeriesModule();
			_Image = new ImageModule();
			_Cine = new CineModule();
			_MultiFrame = new MultiFrameModule();
			_AcquisitionContext = new AcquisitionContextModule();
			_VLImage = new VLImageModule();

			// Device is marked U, so it stays null unless all modules were requested. Callers must
			// check for null before using Device.
			if (!requredOnly)
			{
			_Device = new DeviceModule();
			}
		}

		/// <summary>
		/// This constructor assigns none of this class's module fields itself. Whatever the base
		/// does with the dataset decides what they hold.
		/// </summary>
		public ESVideoIOD(DicomDataSet dataset)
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
		/// U module. It is created only by the constructor taking false and is otherwise null until
		/// set.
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
	}
}
