/*
 * Models a multi-frame ultrasound image as a GenericImageIOD composed of thirteen module objects.
 * Each module is kept in a protected field and exposed through a get/set property whose
 * DicomIODElement attribute records the module name and an M, C or U tag. The bool constructor
 * writes the SOP class UID into the inherited SOPCommon. It then unconditionally creates the five
 * M-tagged modules: Series, Image, Cine, MultiFrame and USImage. The other eight, covering both C
 * and U tags, are created together only when requredOnly is false. The dataset constructor
 * forwards to GenericImageIOD and creates no modules of its own.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("USImageMultiFrame", "Ultrasound Multi-frame Image", "1.2.840.10008.5.1.4.1.1.3.1")]
    public class USImageMultiFrameIOD : GenericImageIOD, ISeriesModule, IFrameofReferenceModule, ISynchronizationModule, 
      IImageModule, IContrastModule, ICineModule, IMultiFrameModule, IFramePointersModule, IPaletteColorLookupTableModule, 
      IDeviceModule, IUSImageModule, IUSRegionCalibrationModule, IVOILUTModule 
    {
    
       /// <summary>
       /// Unlike the single-frame ultrasound class, this one has Cine and MultiFrame fields, and
       /// both belong to the always-created set.
       /// </summary>
       protected SeriesModule _Series;
	    protected FrameofReferenceModule _FrameofReference;
	    protected SynchronizationModule _Synchronization;
	    protected ImageModule _Image;
	    protected ContrastModule _Contrast;
	    protected CineModule _Cine;
	    protected MultiFrameModule _MultiFrame;
	    protected FramePointersModule _FramePointers;
	    protected PaletteColorLookupTableModule _PaletteColorLookupTable;
	    protected DeviceModule _Device;
	    protected USImageModule _USImage;
	    protected USRegionCalibrationModule _USRegionCalibration;
	    protected VOILUTModule _VOILUT;
    

        /// <summary>
        /// Chains with true, so new USImageMultiFrameIOD() has five modules allocated and eight
        /// null.
        /// </summary>
        public USImageMultiFrameIOD():
              this(true)
        {
        }

        public USImageMultiFrameIOD(bool requredOnly)
         {
              // Kept identical to the UID in the DicomIODAttribute above; the two literals are
              // independent, so changing one leaves them out of step.
              SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.3.1";
				_Series = new SeriesModule();
		_Image = new ImageModule();
		// Cine is tagged M on its property, which is why it is created here, outside the
		// requredOnly check.
		_Cine = new CineModule();
		_MultiFrame = new MultiFrameModule();
		_USImage = new USImageModule();
		// Synchronization, Contrast and PaletteColorLookupTable are tagged C but share this block
		// with the U-tagged modules. A required-only instance therefore leaves them null, and a
		// caller needing them must assign them through the setters.
		if (!requredOnly){
			_FrameofReference = new FrameofReferenceModule();
			_Synchronization = new SynchronizationModule();
			_Contrast = new ContrastModule();
			_FramePointers = new FramePointersModule();
			_PaletteColorLookupTable = new PaletteColorLookupTableModule();
			_Device = new DeviceModule();
			_USRegionCalibration = new USRegionCalibrationModule();
			_VOILUT = new VOILUTModule();}


        }

        /// <summary>
        /// Creates nothing in this body; module fields keep whatever value they have after the base
        /// constructor runs.
        /// </summary>
        public USImageMultiFrameIOD(DicomDataSet dataset):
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
	     // Each setter stores the passed reference as is, without a null check, so assigning null
	     // undoes the allocation done by the constructor.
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
	[DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.C)]
	public SynchronizationModule Synchronization
         {
	     get
		 {
		             // Returns null on a required-only instance even though the property is tagged
		             // C, because the constructor creates it only when requredOnly is false.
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
	/// Define and instantiate the Cine module.
	/// </summary>
	[DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.M)]
	public CineModule Cine
         {
	     get
		 {
		             // Non-null after either bool constructor path unless replaced, since Cine is
		             // created before the requredOnly test.
		             return _Cine;
	         }
	     set
		{
		               _Cine = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Multi-Frame module.
	/// </summary>
	[DicomIODElement("Multi-Frame", DicomIODElementAttribute.ReqTypeEnum.M)]
	public MultiFrameModule MultiFrame
         {
	     get
		 {
		             return _MultiFrame;
	         }
	     set
		{
		               _MultiFrame = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the Frame Pointers module.
	/// </summary>
	[DicomIODElement("Frame Pointers", DicomIODElementAttribute.ReqTypeEnum.U)]
	public FramePointersModule FramePointers
         {
	     get
		 {
		             return _FramePointers;
	         }
	     set
		{
		               _FramePointers = value;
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
	/// Define and instantiate the US Image module.
	/// </summary>
	[DicomIODElement("US Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public USImageModule USImage
         {
	     get
		 {
		             return _USImage;
	         }
	     set
		{
		               _USImage = value;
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
	/// Define and instantiate the VOI LUT module.
	/// </summary>
	[DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
	public VOILUTModule VOILUT
         {
	     get
		 {
		             // VOILUT is the last module allocated in the optional block and, like every
		             // getter, returns null when it was never created or assigned.
		             return _VOILUT;
	         }
	     set
		{
		               _VOILUT = value;
   	        }
	}

   }

}
