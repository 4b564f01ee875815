/*
 * Describes a VL photographic image as seven module instances exposed through attributed
 * properties. The bool constructor sets the SOP class UID and creates the four M modules, adding
 * the C and U ones only when requredOnly is false. The dataset constructor leaves both the UID and
 * the modules to the base.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// The UID here must match the one written to SOPCommon in the constructor.
    /// </summary>
    [DicomIOD("XCImage",
        "VL Photographic Image Storage",
        "1.2.840.10008.5.1.4.1.1.77.1.4")]
    public class XCImageIOD : GenericImageIOD,
        //DicomModules
        ISpecimenIdentificationModule,
        ISeriesModule,
        IImageModule,
        IAcquisitionContextModule,
        IDeviceModule,
        IVLImageModule,
        IOverlayPlaneModule
    {
        #region Module Fields

        protected SpecimenIdentificationModule _SpecimenIdentification;
        protected SeriesModule _Series;
        protected ImageModule _Image;
        protected AcquisitionContextModule _AcquisitionContext;
        protected DeviceModule _Device;
        protected VLImageModule _VLImage;
        protected OverlayPlaneModule _OverlayPlane;

        #endregion


        #region Constrcutors

        /// <summary>
        /// With the default true flag, Specimen Identification, Device and Overlay Plane stay null.
        /// </summary>
        public XCImageIOD()
            : this(true)
        {
        }


        public XCImageIOD(bool requredOnly)
        {
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.77.1.4";

            // Series, Image, Acquisition Context and VL Image are the properties marked M, so they
            // exist under either flag.
            _Series = new SeriesModule();
            _Image = new ImageModule();
            _AcquisitionContext = new AcquisitionContextModule();
            _VLImage = new VLImageModule();


            // The three modules here are C or U. Specimen Identification is declared first among
            // the fields but is created only in this branch.
            if (!requredOnly)
            {
                _SpecimenIdentification = new SpecimenIdentificationModule();
                _Device = new DeviceModule();
                _OverlayPlane = new OverlayPlaneModule();
            }

        }


        /// <summary>
        /// This constructor sets no module and no UID; the base constructor receives the dataset.
        /// </summary>
        public XCImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }

        #endregion


        #region IODElements

        /// <summary>
        /// Marked C, but nothing here tests the condition, so the caller decides whether to assign
        /// it.
        /// </summary>
        [DicomIODElement("Specimen Identification", DicomIODElementAttribute.ReqTypeEnum.C)]
        public SpecimenIdentificationModule SpecimenIdentification
        {
            get { return _SpecimenIdentification; }
            set { _SpecimenIdentification = value; }
        }

        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get { return _Series; }
            set { _Series = value; }
        }

        [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ImageModule Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        [DicomIODElement("Acquisition Context", DicomIODElementAttribute.ReqTypeEnum.M)]
        public AcquisitionContextModule AcquisitionContext
        {
            get { return _AcquisitionContext; }
            set { _AcquisitionContext = value; }
        }

        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DeviceModule Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        [DicomIODElement("VL Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public VLImageModule VLImage
        {
            get { return _VLImage; }
            set { _VLImage = value; }
        }

        /// <summary>
        /// Setters store any value, null included.
        /// </summary>
        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
        public OverlayPlaneModule OverlayPlane
        {
            get { return _OverlayPlane; }
            set { _OverlayPlane = value; }
        }

        #endregion
    }
}
