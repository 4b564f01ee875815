/*
 * Describes an X-ray angiographic image object as a set of module instances, one per implemented
 * module interface. Each module is reached through a property whose DicomIODElement attribute
 * gives the module name and its requirement: M mandatory, C conditional, U optional. The bool
 * constructor stamps the SOP class UID and builds the mandatory modules, adding the conditional
 * and optional ones only on request, so modules not requested stay null. The dataset constructor
 * hands the dataset to the base instead and assigns no module here.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// The UID in this attribute must equal the one assigned to SOPCommon in the constructor;
    /// change both together.
    /// </summary>
    [DicomIOD("XAImage",
        "X-Ray Angiographic Image Storage",
        "1.2.840.10008.5.1.4.1.1.12.1")]
    public class XAImageIOD : GenericImageIOD,
        ISeriesModule,
        ISynchronizationModule,
        IImageModule,
        IContrastModule,
        ICineModule,
        IMultiFrameModule,
        IFramePointersModule,
        IMaskModule,
        IDisplayShutterModule,
        IDeviceModule,
        IInterventionModule,
        IXRayImageModule,
        IXRayAcquisitionModule,
        IXRayCollimatorModule,
        IXRayTableModule,
        IXAPositionerModule,
        IDXDetectorModule,
        IOverlayPlaneModule,
        IMultiframeOverlayModule,
        IVOILUTModule
    {
        #region Module Fields

        /// <summary>
        /// Backing fields are protected, so derived IOD classes can read or replace modules without
        /// going through the property setters. A null field is how this class leaves a module out
        /// when built with requredOnly true.
        /// </summary>
        protected SeriesModule _Series;
        protected SynchronizationModule _Synchronization;
        protected ImageModule _Image;
        protected ContrastModule _Contrast;
        protected CineModule _Cine;
        protected MultiFrameModule _MultiFrame;
        protected FramePointersModule _FramePointers;
        protected MaskModule _Mask;
        protected DisplayShutterModule _DisplayShutter;
        protected DeviceModule _Device;
        protected InterventionModule _Intervention;
        protected XRayImageModule _XRayImage;
        protected XRayAcquisitionModule _XRayAcquisition;
        protected XRayCollimatorModule _XRayCollimator;
        protected XRayTableModule _XRayTable;
        protected XAPositionerModule _XAPositioner;
        protected DXDetectorModule _DXDetector;
        protected OverlayPlaneModule _OverlayPlane;
        protected MultiframeOverlayModule _MultiframeOverlay;
        protected VOILUTModule _VOILUT;

        #endregion


        #region Constrcutors

        /// <summary>
        /// Defaults to requredOnly true, so a new instance holds only the five M modules, and every
        /// other module property returns null until assigned.
        /// </summary>
        public XAImageIOD()
            : this(true)
        {
        }


        /// <summary>
        /// When requredOnly is true, only the modules marked M below are created; when false, all
        /// twenty fields are filled. The CineModule and ContrastModule constructors, for instance,
        /// call SetDefaults(null), so their defaults are set without reference to this IOD.
        /// </summary>
        public XAImageIOD(bool requredOnly)
        {
            // SOPCommon comes from the base class; setting it first ties the instance to the UID
            // declared in the DicomIOD attribute.
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.12.1";

            // These five match the properties marked M: Series, Image, X-Ray Image, X-Ray
            // Acquisition and XA Positioner.
            _Series = new SeriesModule();
            _Image = new ImageModule();
            _XRayImage = new XRayImageModule();
            _XRayAcquisition = new XRayAcquisitionModule();
            _XAPositioner = new XAPositionerModule();

            // The fifteen C and U modules are created only on request. A caller who wants one of
            // them after using the default constructor must assign it through its property.
            if (!requredOnly)
            {
                _Synchronization = new SynchronizationModule();
                _Contrast = new ContrastModule();
                // Cine is conditional here, unlike in XCVideoIOD, where it is created in every
                // case.
                _Cine = new CineModule();
                _MultiFrame = new MultiFrameModule();
                _FramePointers = new FramePointersModule();
                _Mask = new MaskModule();
                _DisplayShutter = new DisplayShutterModule();
                _Device = new DeviceModule();
                _Intervention = new InterventionModule();
                _XRayCollimator = new XRayCollimatorModule();
                _XRayTable = new XRayTableModule();
                _DXDetector = new DXDetectorModule();
                _OverlayPlane = new OverlayPlaneModule();
                _MultiframeOverlay = new MultiframeOverlayModule();
                _VOILUT = new VOILUTModule();
            }

        }


        /// <summary>
        /// Skips the requredOnly path: this constructor creates no module and sets no SOP class
        /// UID, so module and UID values depend on what the base constructor does with the dataset.
        /// </summary>
        public XAImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }

        #endregion


        #region IODElements

        /// <summary>
        /// Properties are plain pass-throughs to the protected fields. A setter stores whatever it
        /// is given, null included, with no check against the M requirement.
        /// </summary>
        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get { return _Series; }
            set { _Series = value; }
        }

        [DicomIODElement("Synchronization", DicomIODElementAttribute.ReqTypeEnum.U)]
        public SynchronizationModule Synchronization
        {
            get { return _Synchronization; }
            set { _Synchronization = value; }
        }

        [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ImageModule Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>
        /// Contrast is marked C, but the condition behind it is not tested anywhere here, so
        /// whether to fill it is left to the caller.
        /// </summary>
        [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
        public ContrastModule Contrast
        {
            get { return _Contrast; }
            set { _Contrast = value; }
        }

        [DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.C)]
        public CineModule Cine
        {
            get { return _Cine; }
            set { _Cine = value; }
        }

        [DicomIODElement("Multi-Frame", DicomIODElementAttribute.ReqTypeEnum.C)]
        public MultiFrameModule MultiFrame
        {
            get { return _MultiFrame; }
            set { _MultiFrame = value; }
        }

        [DicomIODElement("Frame Pointers", DicomIODElementAttribute.ReqTypeEnum.U)]
        public FramePointersModule FramePointers
        {
            get { return _FramePointers; }
            set { _FramePointers = value; }
        }

        [DicomIODElement("Mask", DicomIODElementAttribute.ReqTypeEnum.C)]
        public MaskModule Mask
        {
            get { return _Mask; }
            set { _Mask = value; }
        }

        [DicomIODElement("Display Shutter", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DisplayShutterModule DisplayShutter
        {
            get { return _DisplayShutter; }
            set { _DisplayShutter = value; }
        }

        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DeviceModule Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        [DicomIODElement("Intervention", DicomIODElementAttribute.ReqTypeEnum.U)]
        public InterventionModule Intervention
        {
            get { return _Intervention; }
            set { _Intervention = value; }
        }

        [DicomIODElement("X-Ray Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public XRayImageModule XRayImage
        {
            get { return _XRayImage; }
            set { _XRayImage = value; }
        }

        [DicomIODElement("X-Ray Acquisition", DicomIODElementAttribute.ReqTypeEnum.M)]
        public XRayAcquisitionModule XRayAcquisition
        {
            get { return _XRayAcquisition; }
            set { _XRayAcquisition = value; }
        }

        [DicomIODElement("X-Ray Collimator", DicomIODElementAttribute.ReqTypeEnum.U)]
        public XRayCollimatorModule XRayCollimator
        {
            get { return _XRayCollimator; }
            set { _XRayCollimator = value; }
        }

        [DicomIODElement("X-Ray Table", DicomIODElementAttribute.ReqTypeEnum.C)]
        public XRayTableModule XRayTable
        {
            get { return _XRayTable; }
            set { _XRayTable = value; }
        }

        /// <summary>
        /// XA Positioner is the last of the five M modules, which are built under either
        /// requredOnly value.
        /// </summary>
        [DicomIODElement("XA Positioner", DicomIODElementAttribute.ReqTypeEnum.M)]
        public XAPositionerModule XAPositioner
        {
            get { return _XAPositioner; }
            set { _XAPositioner = value; }
        }

        [DicomIODElement("DX Detector", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DXDetectorModule DXDetector
        {
            get { return _DXDetector; }
            set { _DXDetector = value; }
        }

        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
        public OverlayPlaneModule OverlayPlane
        {
            get { return _OverlayPlane; }
            set { _OverlayPlane = value; }
        }

        [DicomIODElement("Multi-frame Overlay", DicomIODElementAttribute.ReqTypeEnum.C)]
        public MultiframeOverlayModule MultiframeOverlay
        {
            get { return _MultiframeOverlay; }
            set { _MultiframeOverlay = value; }
        }

        /// <summary>
        /// VOI LUT is optional; with the default constructor this property returns null until a
        /// module is assigned.
        /// </summary>
        [DicomIODElement("VOI LUT", DicomIODElementAttribute.ReqTypeEnum.U)]
        public VOILUTModule VOILUT
        {
            get { return _VOILUT; }
            set { _VOILUT = value; }
        }

        #endregion
    }
}
