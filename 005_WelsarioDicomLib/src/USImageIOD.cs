/*
 * Describes an ultrasound image as a GenericImageIOD assembled from eleven module objects. Each
 * module is kept in a protected field and reached through a get/set property whose DicomIODElement
 * attribute gives its name and a requirement tag of M, C or U. The bool constructor stamps the SOP
 * class UID on the inherited SOPCommon, then always creates only the three M-tagged modules:
 * Series, Image and USImage. The remaining eight, whether tagged C or U, are created together only
 * when requredOnly is false. The dataset constructor just forwards to GenericImageIOD.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("USImage", "Ultrasound Image Storage", "1.2.840.10008.5.1.4.1.1.6.1")]
    public class USImageIOD : GenericImageIOD, ISeriesModule, IFrameofReferenceModule, ISynchronizationModule, 
      IImageModule, IContrastModule, IOverlayPlaneModule, IVOILUTModule, IPaletteColorLookupTableModule, IDeviceModule, 
      IUSRegionCalibrationModule, IUSImageModule 
    {
    
       /// <summary>
       /// A required-only instance leaves eight of these eleven fields null, so code that reads
       /// modules such as VOILUT or Device must handle null.
       /// </summary>
       protected SeriesModule _Series;
	    protected FrameofReferenceModule _FrameofReference;
	    protected SynchronizationModule _Synchronization;
	    protected ImageModule _Image;
	    protected ContrastModule _Contrast;
	    protected OverlayPlaneModule _OverlayPlane;
	    protected VOILUTModule _VOILUT;
	    protected PaletteColorLookupTableModule _PaletteColorLookupTable;
	    protected DeviceModule _Device;
	    protected USRegionCalibrationModule _USRegionCalibration;
	    protected USImageModule _USImage;
    

        /// <summary>
        /// Passing true means new USImageIOD() has just three modules; use USImageIOD(false) to get
        /// all eleven allocated.
        /// </summary>
        public USImageIOD():
              this(true)
        {
        }

        public USImageIOD(bool requredOnly)
         {
              // Must match the UID string in the class attribute; both are literal copies with no
              // shared constant.
              SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.6.1";
				_Series = new SeriesModule();
		_Image = new ImageModule();
		_USImage = new USImageModule();
		// Contrast and PaletteColorLookupTable are tagged C yet are created in this same block.
		// With requredOnly true they stay null whatever the image data, and a caller that needs
		// them must assign them through the setters.
		if (!requredOnly){
			_FrameofReference = new FrameofReferenceModule();
			_Synchronization = new SynchronizationModule();
			_Contrast = new ContrastModule();
			_OverlayPlane = new OverlayPlaneModule();
			_VOILUT = new VOILUTModule();
			_PaletteColorLookupTable = new PaletteColorLookupTableModule();
			_Device = new DeviceModule();
			_USRegionCalibration = new USRegionCalibrationModule();}


        }

        /// <summary>
        /// No module is created in this body.
        /// </summary>
        public USImageIOD(DicomDataSet dataset):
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
	     // The setter stores the given reference unchanged, so the caller and this object share
	     // one module instance; assigning null clears the field.
	     set
		{
		               _Series = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Frame of Reference module.
	/// </summary>
	[DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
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
	/// Define and instantiate the Synchronization module.
	/// </summary>
	[DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.U)]
	public SynchronizationModule Synchronization
         {
	     get
		 {
		             return _Synchronization;
	         }
	     set
		{
		               _Synchronization = value;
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
	/// Define and instantiate the Contrast module.
	/// </summary>
	[DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
	public ContrastModule Contrast
         {
	     get
		 {
		             return _Contrast;
	         }
	     set
		{
		               _Contrast = value;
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
	/// Define and instantiate the Palette Color Lookup Table module.
	/// </summary>
	[DicomIODElement("Palette Color Lookup Table", DicomIODElementAttribute.ReqTypeEnum.C)]
	public PaletteColorLookupTableModule PaletteColorLookupTable
         {
	     get
		 {
		             // Null on a required-only instance unless a palette module was set, even
		             // though the attribute tags it C.
		             return _PaletteColorLookupTable;
	         }
	     set
		{
		               _PaletteColorLookupTable = value;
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

	/// <summary>
	/// Define and instantiate the US Region Calibration module.
	/// </summary>
	[DicomIODElement("US Region Calibration", DicomIODElementAttribute.ReqTypeEnum.U)]
	public USRegionCalibrationModule USRegionCalibration
         {
	     get
		 {
		             return _USRegionCalibration;
	         }
	     set
		{
		               _USRegionCalibration = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the US Image module.
	/// </summary>
	[DicomIODElement("US Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public USImageModule USImage
         {
	     get
		 {
		             // Non-null after the bool constructor unless a caller later assigns null,
		             // because USImage is one of the three modules created unconditionally.
		             return _USImage;
	         }
	     set
		{
		               _USImage = value;
   	        }
	}

   }

}
