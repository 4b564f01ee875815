/*
 * Models a slide-coordinates visible-light image as a GenericImageIOD composed of nine module
 * objects. Each module is kept in a protected field behind a get/set property whose
 * DicomIODElement attribute names the module and tags it M or U. The bool constructor first writes
 * the SOP class UID into the inherited SOPCommon. It then creates the seven M-tagged modules
 * unconditionally and the two U-tagged ones, Device and OverlayPlane, only when requredOnly is
 * false. The dataset constructor passes the dataset to GenericImageIOD and creates nothing of its
 * own. Properties do no checking, so any module, including null, can be swapped in after
 * construction.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("SMImage", "VL Slide-Coordinates Image Storage", "1.2.840.10008.5.1.4.1.1.77.1.3")]
    public class SMImageIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IFrameofReferenceModule, 
      IImageModule, IAcquisitionContextModule, IDeviceModule, IVLImageModule, ISlideCoordinatesModule, IOverlayPlaneModule 
    {
    
       /// <summary>
       /// Field order follows the property order below, not the order in which the constructor
       /// allocates the modules.
       /// </summary>
       protected SpecimenIdentificationModule _SpecimenIdentification;
	    protected SeriesModule _Series;
	    protected FrameofReferenceModule _FrameofReference;
	    protected ImageModule _Image;
	    protected AcquisitionContextModule _AcquisitionContext;
	    protected DeviceModule _Device;
	    protected VLImageModule _VLImage;
	    protected SlideCoordinatesModule _SlideCoordinates;
	    protected OverlayPlaneModule _OverlayPlane;
    

        /// <summary>
        /// With requredOnly defaulted to true, new SMImageIOD() yields seven non-null modules and
        /// leaves Device and OverlayPlane null.
        /// </summary>
        public SMImageIOD():
              this(true)
        {
        }

        public SMImageIOD(bool requredOnly)
         {
              // The string must stay equal to the UID in the DicomIODAttribute above, since
              // nothing here ties the two literals together.
              SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.77.1.3";
				_SpecimenIdentification = new SpecimenIdentificationModule();
		_Series = new SeriesModule();
		_FrameofReference = new FrameofReferenceModule();
		_Image = new ImageModule();
		_AcquisitionContext = new AcquisitionContextModule();
		_VLImage = new VLImageModule();
		_SlideCoordinates = new SlideCoordinatesModule();
		// Only the two U-tagged modules depend on the flag. Every M-tagged module was already
		// created above, so passing false adds modules but never removes one.
		if (!requredOnly){
			_Device = new DeviceModule();
			_OverlayPlane = new OverlayPlaneModule();}


        }

        /// <summary>
        /// No module is created in this body; the nine fields are left as they stand once the base
        /// constructor returns.
        /// </summary>
        public SMImageIOD(DicomDataSet dataset):
              base(dataset)
        {
         }


	/// <summary>
	/// Define and instantiate the Specimen Identification module.
	/// </summary>
	[DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.M)]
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
	     set
		{
		               _Series = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Frame of Reference module.
	/// </summary>
	[DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.M)]
	public FrameofReferenceModule FrameofReference
         {
	     get
		 {
		             return _FrameofReference;
	         }
	     set
		{
		               _FrameofReference = value;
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
	/// Define and instantiate the Acquisition Context module.
	/// </summary>
	[DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
	public AcquisitionContextModule AcquisitionContext
         {
	     get
		 {
		             return _AcquisitionContext;
	         }
	     set
		{
		               _AcquisitionContext = value;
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
		             // Returns null on an instance built with requredOnly true unless a module was
		             // later assigned through the setter.
		             return _Device;
	         }
	     set
		{
		               _Device = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the VL Image module.
	/// </summary>
	[DicomIODElement("VL Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public VLImageModule VLImage
         {
	     get
		 {
		             return _VLImage;
	         }
	     set
		{
		               _VLImage = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Slide Coordinates module.
	/// </summary>
	[DicomIODElement("Slide Coordinates", DicomIODElementAttribute.ReqTypeEnum.M)]
	public SlideCoordinatesModule SlideCoordinates
         {
	     get
		 {
		             return _SlideCoordinates;
	         }
	     set
		{
		               _SlideCoordinates = value;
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

   }

}
