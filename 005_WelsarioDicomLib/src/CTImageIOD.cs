using System;

namespace Welsario.Dicom.Lib
{
    /// <remarks>
    /// <para>See DICOMV3 Part 3 A.3.1 for more information</para>
    /// </remarks>
    [DicomIOD("CTImage", "CT Image Storage ", "1.2.840.10008.5.1.4.1.1.2")]
    public class CTImageIOD : GenericImageIOD, ISeriesModule, IImageModule, IFrameofReferenceModule, IImagePlaneModule, IContrastModule, ICTImageModule, IOverlayPlaneModule, IVOILUTModule, IGeneralAnatomyMacroModule, IDeviceModule
    {
        /// <summary>Storage for Series</summary>
        protected SeriesModule _Series;
        
        /// <summary>Storage for Image</summary>
        protected ImageModule _Image;
        
        /// <summary>Storage for FrameofReference</summary>
        protected FrameofReferenceModule _FrameofReference;
        
        /// <summary>Storage for ImagePlane</summary>
        protected ImagePlaneModule _ImagePlane;
        
        /// <summary>Storage for Contrast</summary>
        protected ContrastModule _Contrast;
        
        /// <summary>Storage for CTImage</summary>
        protected CTImageModule _CTImage;
        
        /// <summary>Storage for OverlayPlane</summary>
        protected OverlayPlaneModule _OverlayPlane;
        
        /// <summary>Storage for VOILUT</summary>
        protected VOILUTModule _VOILUT;
        
        /// <summary>Storage for GeneralAnatomyMacro</summary>
        protected GeneralAnatomyMacroModule _GeneralAnatomyMacro;
        
        /// <summary>Storage for Device</summary>
        protected DeviceModule _Device;

        /// <summary>Default constructor</summary>
        public CTImageIOD()
            : this(true)
        { }
        /// <summary>Build required modules, or all modules when requredOnly is false</summary>
        public CTImageIOD(Boolean requredOnly)
        {
            // This must stay equal to the UID in the DicomIOD attribute on this class, so the
            // object and its declared storage class agree.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.2";
            // These six are the modules marked M on their properties, so the default constructor
            // always produces them.
            _Series = new SeriesModule();
            _Image = new ImageModule();
            _FrameofReference = new FrameofReferenceModule();
            _ImagePlane = new ImagePlaneModule();
            _CTImage = new CTImageModule();
            _GeneralAnatomyMacro = new GeneralAnatomyMacroModule();
            // Contrast is conditional, while Overlay Plane, VOI LUT and Device are user-optional.
            // All four stay null unless requredOnly is false.
            if ( !requredOnly )
            {
                _Contrast = new ContrastModule();
                _OverlayPlane = new OverlayPlaneModule();
                _VOILUT = new VOILUTModule();
                _Device = new DeviceModule();
            }
        }
        /// <summary>Build from dataset</summary>
        public CTImageIOD(DicomDataSet dataset)
            : base(dataset)
        { }
        
        
        /// <summary>Gets or sets the Series module</summary>
        /// <value>The Series module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Image module</summary>
        /// <value>The Image module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Frame of Reference module</summary>
        /// <value>The Frame of Reference module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Image Plane module</summary>
        /// <value>The Image Plane module associated with this IOD</value>
        [DicomIODElement("Image Plane", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ImagePlaneModule ImagePlane
        {
            get
            {
                return _ImagePlane;
            }
            set
            {
                _ImagePlane = value;
            }
        }
        
        /// <summary>Gets or sets the Contrast module</summary>
        /// <value>The Contrast module associated with this IOD</value>
        [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
        public ContrastModule Contrast
        {
            // This returns null after the default constructor, because Contrast is conditional and
            // is not created in that case.
            get
            {
                return _Contrast;
            }
            set
            {
                _Contrast = value;
            }
        }
        
        /// <summary>Gets or sets the CT Image module</summary>
        /// <value>The CT Image module associated with this IOD</value>
        [DicomIODElement("CT Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public CTImageModule CTImage
        {
            get
            {
                return _CTImage;
            }
            set
            {
                _CTImage = value;
            }
        }
        
        /// <summary>Gets or sets the Overlay Plane module</summary>
        /// <value>The Overlay Plane module associated with this IOD</value>
        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
        public OverlayPlaneModule OverlayPlane
        {
            // This returns null after the default constructor, because Overlay Plane is
            // user-optional and is not created in that case.
            get
            {
                return _OverlayPlane;
            }
            set
            {
                _OverlayPlane = value;
            }
        }
        
        /// <summary>Gets or sets the VOI LUT module</summary>
        /// <value>The VOI LUT module associated with this IOD</value>
        [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
        public VOILUTModule VOILUT
        {
            // This returns null after the default constructor, because VOI LUT is user-optional
            // and is not created in that case.
            get
            {
                return _VOILUT;
            }
            set
            {
                _VOILUT = value;
            }
        }
        
        /// <summary>Gets or sets the General Anatomy Macro module</summary>
        /// <value>The General Anatomy Macro module associated with this IOD</value>
        [DicomIODElement("General Anatomy Macro", DicomIODElementAttribute.ReqTypeEnum.M)]
        public GeneralAnatomyMacroModule GeneralAnatomyMacro
        {
            get
            {
                return _GeneralAnatomyMacro;
            }
            set
            {
                _GeneralAnatomyMacro = value;
            }
        }
        
        /// <summary>Gets or sets the Device module</summary>
        /// <value>The Device module associated with this IOD</value>
        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DeviceModule Device
        {
            // This returns null after the default constructor, because Device is user-optional and
            // is not created in that case.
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
