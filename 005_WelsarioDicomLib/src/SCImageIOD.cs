/*
 * Describes a secondary-capture image object as a GenericImageIOD built from seven module objects.
 * Each module is held in a protected field and exposed through a get/set property whose
 * DicomIODElement attribute gives the module name and a requirement code of M or U. The bool
 * constructor stamps the SOP class UID onto the inherited SOPCommon and then allocates modules:
 * the four tagged M always, and the three tagged U only when requredOnly is false. The dataset
 * constructor hands everything to the base class and allocates nothing here.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("SCImage", "Secondary Capture Image", "1.2.840.10008.5.1.4.1.1.7")]
    public class SCImageIOD : GenericImageIOD, ISeriesModule, ISCEquipmentModule, IImageModule, 
      ISCImageModule, IOverlayPlaneModule, IVOILUTModule, IDeviceModule 
    {
    
       /// <summary>
       /// Each module field starts null and is filled only by the bool constructor or a property
       /// setter; no getter creates a module on demand.
       /// </summary>
       protected SeriesModule _Series;
	    protected SCEquipmentModule _SCEquipment;
	    protected ImageModule _Image;
	    protected SCImageModule _SCImage;
	    protected OverlayPlaneModule _OverlayPlane;
	    protected VOILUTModule _VOILUT;
	    protected DeviceModule _Device;
    

        /// <summary>
        /// Chains to the bool constructor with true, so new SCImageIOD() leaves OverlayPlane,
        /// VOILUT and Device null until a caller assigns them.
        /// </summary>
        public SCImageIOD():
              this(true)
        {
        }

        public SCImageIOD(bool requredOnly)
         {
              // Set before any module is created; the string matches the UID in the class
              // attribute, and the two literals are not linked, so editing one without the other
              // makes them disagree.
              SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.7";
				_Series = new SeriesModule();
		_SCEquipment = new SCEquipmentModule();
		_Image = new ImageModule();
		_SCImage = new SCImageModule();
		if (!requredOnly){
			_OverlayPlane = new OverlayPlaneModule();
			_VOILUT = new VOILUTModule();
			_Device = new DeviceModule();}


        }

        public SCImageIOD(DicomDataSet dataset):
              base(dataset)
        {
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
	     set
		{
		               _Series = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the SC Equipment module.
	/// </summary>
	[DicomIODElement("SC Equipment", DicomIODElementAttribute.ReqTypeEnum.M)]
	public SCEquipmentModule SCEquipment
         {
	     get
		 {
		             return _SCEquipment;
	         }
	     set
		{
		               _SCEquipment = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Image module.
	/// </summary>
	[DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public ImageModule Image
         {
	     get
		 {
		             return _Image;
	         }
	     set
		{
		               _Image = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the SC Image module.
	/// </summary>
	[DicomIODElement("SC Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public SCImageModule SCImage
         {
	     get
		 {
		             return _SCImage;
	         }
	     set
		{
		               _SCImage = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Overlay Plane module.
	/// </summary>
	[DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
	public OverlayPlaneModule OverlayPlane
         {
	     get
		 {
		             return _OverlayPlane;
	         }
	     set
		{
		               _OverlayPlane = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the VOI LUT module.
	/// </summary>
	[DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
	public VOILUTModule VOILUT
         {
	     get
		 {
		             return _VOILUT;
	         }
	     set
		{
		               _VOILUT = value;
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
		             return _Device;
	         }
	     set
		{
		               _Device = value;
   	        }
	}

   }

}
