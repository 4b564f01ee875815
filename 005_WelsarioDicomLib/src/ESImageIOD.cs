using System;

namespace Welsario.Dicom.Lib
{
    /// <remarks>
    /// <para>See DICOMV3 Part 3 A.32.3 for more information</para>
    /// </remarks>
    [DicomIOD("ESImage", "VL Endoscopic Image Storage", "1.2.840.10008.5.1.4.1.1.77.1.1")]
    public class ESImageIOD : GenericImageIOD, ISeriesModule, IImageModule, IAcquisitionContextModule, IDeviceModule, IVLImageModule, IOverlayPlaneModule
    {
        /// <summary>Storage for Series</summary>
        protected SeriesModule _Series;
        
        /// <summary>Storage for Image</summary>
        protected ImageModule _Image;
        
        /// <summary>Storage for AcquisitionContext</summary>
        protected AcquisitionContextModule _AcquisitionContext;
        
        /// <summary>Storage for Device</summary>
        protected DeviceModule _Device;
        
        /// <summary>Storage for VLImage</summary>
        protected VLImageModule _VLImage;
        
        /// <summary>Storage for OverlayPlane</summary>
        protected OverlayPlaneModule _OverlayPlane;

        /// <summary>Default constructor</summary>
        public ESImageIOD()
            : this(true)
        { }
        /// <summary>Build required modules, or all modules when requredOnly is false</summary>
        public ESImageIOD(Boolean requredOnly)
        {
            // This must stay equal to the UID in the DicomIOD attribute on this class, so that
            // stored objects carry the declared storage class.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.77.1.1";
            // These four modules are the ones marked M below: Series, Image, Acquisition Context
            // and VL Image.
            _Series = new SeriesModule();
            _Image = new ImageModule();
            _AcquisitionContext = new AcquisitionContextModule();
            _VLImage = new VLImageModule();
            // Device and Overlay Plane are user-optional and stay null under the default
            // constructor.
            if ( !requredOnly )
            {
                _Device = new DeviceModule();
                _OverlayPlane = new OverlayPlaneModule();
            }
        }
        /// <summary>Build from dataset</summary>
        public ESImageIOD(DicomDataSet dataset)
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
        
        /// <summary>Gets or sets the Acquisition Context module</summary>
        /// <value>The Acquisition Context module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Device module</summary>
        /// <value>The Device module associated with this IOD</value>
        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DeviceModule Device
        {
            // This returns null unless all modules were requested or a value has been set.
            get
            {
                return _Device;
            }
            set
            {
                _Device = value;
            }
        }
        
        /// <summary>Gets or sets the VL Image module</summary>
        /// <value>The VL Image module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Overlay Plane module</summary>
        /// <value>The Overlay Plane module associated with this IOD</value>
        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
        public OverlayPlaneModule OverlayPlane
        {
            // This returns null unless all modules were requested or a value has been set.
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
