/*
 * Groups the modules of a secondary-capture multi-frame image into one GenericImageIOD with ten
 * protected module fields. Each field sits behind a get/set property whose DicomIODElement
 * attribute records its name and a requirement code of M, C or U. The bool constructor writes the
 * SOP class UID into the inherited SOPCommon and allocates the six modules tagged M. The C and U
 * modules (Cine, FramePointers, SCMultiFrameVector, VOILUT) are created only when requredOnly is
 * false. The dataset constructor defers wholly to the base class. The UID string in the attribute
 * and the one in the constructor are kept identical by hand.
 */
using System.Xml.Serialization;
 
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("SCMultiFrameBaseImage", "Base class for all Secondary Capture Multi-Frame Images", "1")]
    public class SCMultiFrameBaseImageIOD : GenericImageIOD, ISeriesModule, ISCEquipmentModule, IImageModule, 
      ICineModule, IMultiFrameModule, IFramePointersModule, ISCImageModule, ISCMultiFrameImageModule, 
      ISCMultiFrameVectorModule, IVOILUTModule 
    {
    
       /// <summary>
       /// Fields are protected, so a derived class can fill or replace modules directly without
       /// going through the setters.
       /// </summary>
       protected SeriesModule _Series;
	    protected SCEquipmentModule _SCEquipment;
	    protected ImageModule _Image;
	    protected CineModule _Cine;
	    protected MultiFrameModule _MultiFrame;
	    protected FramePointersModule _FramePointers;
	    protected SCImageModule _SCImage;
	    protected SCMultiFrameImageModule _SCMultiFrameImage;
	    protected SCMultiFrameVectorModule _SCMultiFrameVector;
	    protected VOILUTModule _VOILUT;
    

        /// <summary>
        /// Defaults requredOnly to true: a bare instance has Series, SCEquipment, Image,
        /// MultiFrame, SCImage and SCMultiFrameImage set and the other four null.
        /// </summary>
        public SCMultiFrameBaseImageIOD():
              this(true)
        {
        }

        public SCMultiFrameBaseImageIOD(bool requredOnly)
         {
              // Assigned first, so SOPCommon carries the class UID before any module exists; keep
              // it equal to the third argument of the class attribute.
              SOPCommon.SOPClassUID = "1";
				_Series = new SeriesModule();
		_SCEquipment = new SCEquipmentModule();
		_Image = new ImageModule();
		_MultiFrame = new MultiFrameModule();
		_SCImage = new SCImageModule();
		_SCMultiFrameImage = new SCMultiFrameImageModule();
		// Cine, SCMultiFrameVector and VOILUT are tagged C but are grouped here with the U-tagged
		// FramePointers. Callers using requredOnly true must therefore create any C-tagged module
		// they need and assign it through its setter.
		if (!requredOnly){
			_Cine = new CineModule();
			_FramePointers = new FramePointersModule();
			_SCMultiFrameVector = new SCMultiFrameVectorModule();
			_VOILUT = new VOILUTModule();}


        }

        /// <summary>
        /// Allocates no modules in this body; whatever the fields hold afterwards comes from
        /// GenericImageIOD's constructor, not from code here.
        /// </summary>
        public SCMultiFrameBaseImageIOD(DicomDataSet dataset):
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
	/// Define and instantiate the Cine module.
	/// </summary>
	[DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.C)]
	public CineModule Cine
         {
	     get
		 {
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
	             // Like every getter here, returns the stored reference as is, which is null for a
	             // module never created or assigned.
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
	/// Define and instantiate the SC Multi-Frame Image module.
	/// </summary>
	[DicomIODElement("SC Multi-Frame Image", DicomIODElementAttribute.ReqTypeEnum.M)]
	public SCMultiFrameImageModule SCMultiFrameImage
         {
	     get
		 {
		             return _SCMultiFrameImage;
	         }
	     set
		{
		               _SCMultiFrameImage = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the SC Multi-Frame Vector module.
	/// </summary>
	[DicomIODElement("SC Multi-Frame Vector", DicomIODElementAttribute.ReqTypeEnum.C)]
	public SCMultiFrameVectorModule SCMultiFrameVector
         {
	     get
		 {
		             return _SCMultiFrameVector;
	         }
	     set
		{
		               _SCMultiFrameVector = value;
   	        }
	}

	/// <summary>
	/// Define and instantiate the VOI LUT module.
	/// </summary>
	[DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.C)]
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

   }

}
