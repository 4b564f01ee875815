using System;

namespace Welsario.Dicom.Lib
{
    /// <remarks>
    /// <para>See DICOMV3 Part 3 A.26.2 for more information</para>
    /// </remarks>
    [DicomIOD("DXImageProcessing", "Digital X-Ray Image Storage", "1.2.840.10008.5.1.4.1.1.1.1.1")]
    public class DXImageProcessingIOD : GenericImageIOD, ISpecimenIdentificationModule, ISeriesModule, IDXSeriesModule, IFrameofReferenceModule, IImageModule, IContrastModule, IDisplayShutterModule, IDeviceModule, IInterventionModule, IDXAnatomyImagedModule, IDXImageModule, IDXDetectorModule, IXRayCollimatorModule, IDXPositioningModule, IXRayTomoAcquisitionModule, IXRayGenerationModule, IXRayFiltrationModule, IXRayGridModule, IOverlayPlaneModule, IVOILUTModule, IImageHistogramModule, IAcquisitionContextModule, IXRayAcquisitionDoseModule
    {
        /// <summary>Storage for SpecimenIdentification</summary>
        protected SpecimenIdentificationModule _SpecimenIdentification;
        
        /// <summary>Storage for Series</summary>
        protected SeriesModule _Series;
        
        /// <summary>Storage for DXSeries</summary>
        protected DXSeriesModule _DXSeries;
        
        /// <summary>Storage for FrameofReference</summary>
        protected FrameofReferenceModule _FrameofReference;
        
        /// <summary>Storage for Image</summary>
        protected ImageModule _Image;
        
        /// <summary>Storage for Contrast</summary>
        protected ContrastModule _Contrast;
        
        /// <summary>Storage for DisplayShutter</summary>
        protected DisplayShutterModule _DisplayShutter;
        
        /// <summary>Storage for Device</summary>
        protected DeviceModule _Device;
        
        /// <summary>Storage for Intervention</summary>
        protected InterventionModule _Intervention;
        
        /// <summary>Storage for DXAnatomyImaged</summary>
        protected DXAnatomyImagedModule _DXAnatomyImaged;
        
        /// <summary>Storage for DXImage</summary>
        protected DXImageModule _DXImage;
        
        /// <summary>Storage for DXDetector</summary>
        protected DXDetectorModule _DXDetector;
        
        /// <summary>Storage for XRayCollimator</summary>
        protected XRayCollimatorModule _XRayCollimator;
        
        /// <summary>Storage for DXPositioning</summary>
        protected DXPositioningModule _DXPositioning;
        
        /// <summary>Storage for XRayTomoAcquisition</summary>
        protected XRayTomoAcquisitionModule _XRayTomoAcquisition;
        
        /// <summary>Storage for XRayGeneration</summary>
        protected XRayGenerationModule _XRayGeneration;
        
        /// <summary>Storage for XRayFiltration</summary>
        protected XRayFiltrationModule _XRayFiltration;
        
        /// <summary>Storage for XRayGrid</summary>
        protected XRayGridModule _XRayGrid;
        
        /// <summary>Storage for OverlayPlane</summary>
        protected OverlayPlaneModule _OverlayPlane;
        
        /// <summary>Storage for VOILUT</summary>
        protected VOILUTModule _VOILUT;
        
        /// <summary>Storage for ImageHistogram</summary>
        protected ImageHistogramModule _ImageHistogram;
        
        /// <summary>Storage for AcquisitionContext</summary>
        protected AcquisitionContextModule _AcquisitionContext;
        
        /// <summary>Storage for XRayAcquisitionDose</summary>
        protected XRayAcquisitionDoseModule _XRayAcquisitionDose;

        /// <summary>Default constructor</summary>
        public DXImageProcessingIOD()
            : this(true)
        { }
        /// <summary>Build required modules, or all modules when requredOnly is false</summary>
        public DXImageProcessingIOD(Boolean requredOnly)
        {
            // This must stay equal to the UID in the DicomIOD attribute on this class. It differs
            // from the DX image presentation UID even though both share the same display name.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.1.1.1";
            // These seven modules match the ones marked M below, so the object built by the
            // default constructor holds them all.
            _Series = new SeriesModule();
            _DXSeries = new DXSeriesModule();
            _Image = new ImageModule();
            _DXAnatomyImaged = new DXAnatomyImagedModule();
            _DXImage = new DXImageModule();
            _DXDetector = new DXDetectorModule();
            _AcquisitionContext = new AcquisitionContextModule();
            // The same sixteen U and C modules as in the presentation definition are created here,
            // and only when requredOnly is false.
            if ( !requredOnly )
            {
                _SpecimenIdentification = new SpecimenIdentificationModule();
                _FrameofReference = new FrameofReferenceModule();
                _Contrast = new ContrastModule();
                _DisplayShutter = new DisplayShutterModule();
                _Device = new DeviceModule();
                _Intervention = new InterventionModule();
                _XRayCollimator = new XRayCollimatorModule();
                _DXPositioning = new DXPositioningModule();
                _XRayTomoAcquisition = new XRayTomoAcquisitionModule();
                _XRayGeneration = new XRayGenerationModule();
                _XRayFiltration = new XRayFiltrationModule();
                _XRayGrid = new XRayGridModule();
                _OverlayPlane = new OverlayPlaneModule();
                _VOILUT = new VOILUTModule();
                _ImageHistogram = new ImageHistogramModule();
                _XRayAcquisitionDose = new XRayAcquisitionDoseModule();
            }
        }
        /// <summary>Build from dataset</summary>
        public DXImageProcessingIOD(DicomDataSet dataset)
            : base(dataset)
        { }
        
        
        /// <summary>Gets or sets the Specimen Identification module</summary>
        /// <value>The Specimen Identification module associated with this IOD</value>
        [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.U)]
        public SpecimenIdentificationModule SpecimenIdentification
        {
            // This returns null unless the module was created with all modules or was set
            // afterwards.
            get
            {
                return _SpecimenIdentification;
            }
            set
            {
                _SpecimenIdentification = value;
            }
        }
        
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
        
        /// <summary>Gets or sets the DX Series module</summary>
        /// <value>The DX Series module associated with this IOD</value>
        [DicomIODElement("DX Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public DXSeriesModule DXSeries
        {
            get
            {
                return _DXSeries;
            }
            set
            {
                _DXSeries = value;
            }
        }
        
        /// <summary>Gets or sets the Frame of Reference module</summary>
        /// <value>The Frame of Reference module associated with this IOD</value>
        [DicomIODElement("Frame of Reference", DicomIODElementAttribute.ReqTypeEnum.U)]
        public FrameofReferenceModule FrameofReference
        {
            // Frame of Reference is user-optional here, so it is null after the default
            // constructor.
            get
            {
                return _FrameofReference;
            }
            set
            {
                _FrameofReference = value;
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
        
        /// <summary>Gets or sets the Contrast module</summary>
        /// <value>The Contrast module associated with this IOD</value>
        [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.U)]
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
        
        /// <summary>Gets or sets the Display Shutter module</summary>
        /// <value>The Display Shutter module associated with this IOD</value>
        [DicomIODElement("Display Shutter", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DisplayShutterModule DisplayShutter
        {
            get
            {
                return _DisplayShutter;
            }
            set
            {
                _DisplayShutter = value;
            }
        }
        
        /// <summary>Gets or sets the Device module</summary>
        /// <value>The Device module associated with this IOD</value>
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
        
        /// <summary>Gets or sets the Intervention module</summary>
        /// <value>The Intervention module associated with this IOD</value>
        [DicomIODElement("Intervention", DicomIODElementAttribute.ReqTypeEnum.U)]
        public InterventionModule Intervention
        {
            get
            {
                return _Intervention;
            }
            set
            {
                _Intervention = value;
            }
        }
        
        /// <summary>Gets or sets the DX Anatomy Imaged module</summary>
        /// <value>The DX Anatomy Imaged module associated with this IOD</value>
        [DicomIODElement("DX Anatomy Imaged", DicomIODElementAttribute.ReqTypeEnum.M)]
        public DXAnatomyImagedModule DXAnatomyImaged
        {
            get
            {
                return _DXAnatomyImaged;
            }
            set
            {
                _DXAnatomyImaged = value;
            }
        }
        
        /// <summary>Gets or sets the DX Image module</summary>
        /// <value>The DX Image module associated with this IOD</value>
        [DicomIODElement("DX Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public DXImageModule DXImage
        {
            get
            {
                return _DXImage;
            }
            set
            {
                _DXImage = value;
            }
        }
        
        /// <summary>Gets or sets the DX Detector module</summary>
        /// <value>The DX Detector module associated with this IOD</value>
        [DicomIODElement("DX Detector", DicomIODElementAttribute.ReqTypeEnum.M)]
        public DXDetectorModule DXDetector
        {
            get
            {
                return _DXDetector;
            }
            set
            {
                _DXDetector = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Collimator module</summary>
        /// <value>The X-Ray Collimator module associated with this IOD</value>
        [DicomIODElement("X-Ray Collimator", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayCollimatorModule XRayCollimator
        {
            get
            {
                return _XRayCollimator;
            }
            set
            {
                _XRayCollimator = value;
            }
        }
        
        /// <summary>Gets or sets the DX Positioning module</summary>
        /// <value>The DX Positioning module associated with this IOD</value>
        [DicomIODElement("DX Positioning", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DXPositioningModule DXPositioning
        {
            get
            {
                return _DXPositioning;
            }
            set
            {
                _DXPositioning = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Tomo Acquisition module</summary>
        /// <value>The X-Ray Tomo Acquisition module associated with this IOD</value>
        [DicomIODElement("X-Ray Tomo Acquisition", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayTomoAcquisitionModule XRayTomoAcquisition
        {
            get
            {
                return _XRayTomoAcquisition;
            }
            set
            {
                _XRayTomoAcquisition = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Generation module</summary>
        /// <value>The X-Ray Generation module associated with this IOD</value>
        [DicomIODElement("X-Ray Generation", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayGenerationModule XRayGeneration
        {
            get
            {
                return _XRayGeneration;
            }
            set
            {
                _XRayGeneration = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Filtration module</summary>
        /// <value>The X-Ray Filtration module associated with this IOD</value>
        [DicomIODElement("X-Ray Filtration", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayFiltrationModule XRayFiltration
        {
            get
            {
                return _XRayFiltration;
            }
            set
            {
                _XRayFiltration = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Grid module</summary>
        /// <value>The X-Ray Grid module associated with this IOD</value>
        [DicomIODElement("X-Ray Grid", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayGridModule XRayGrid
        {
            get
            {
                return _XRayGrid;
            }
            set
            {
                _XRayGrid = value;
            }
        }
        
        /// <summary>Gets or sets the Overlay Plane module</summary>
        /// <value>The Overlay Plane module associated with this IOD</value>
        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.C)]
        public OverlayPlaneModule OverlayPlane
        {
            // This is a conditional module, so it reads null until it is created or set.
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
        [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.C)]
        public VOILUTModule VOILUT
        {
            // This is a conditional module, so it reads null until it is created or set.
            get
            {
                return _VOILUT;
            }
            set
            {
                _VOILUT = value;
            }
        }
        
        /// <summary>Gets or sets the Image Histogram module</summary>
        /// <value>The Image Histogram module associated with this IOD</value>
        [DicomIODElement("Image Histogram", DicomIODElementAttribute.ReqTypeEnum.U)]
        public ImageHistogramModule ImageHistogram
        {
            get
            {
                return _ImageHistogram;
            }
            set
            {
                _ImageHistogram = value;
            }
        }
        
        /// <summary>Gets or sets the Acquisition Context module</summary>
        /// <value>The Acquisition Context module associated with this IOD</value>
        [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
        public AcquisitionContextModule AcquisitionContext
        {
            // Acquisition Context is mandatory and is created whichever way the Boolean
            // constructor is called.
            get
            {
                return _AcquisitionContext;
            }
            set
            {
                _AcquisitionContext = value;
            }
        }
        
        /// <summary>Gets or sets the X-Ray Acquisition Dose module</summary>
        /// <value>The X-Ray Acquisition Dose module associated with this IOD</value>
        [DicomIODElement("X-Ray Acquisition Dose", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayAcquisitionDoseModule XRayAcquisitionDose
        {
            get
            {
                return _XRayAcquisitionDose;
            }
            set
            {
                _XRayAcquisitionDose = value;
            }
        }
        
    }
}
