/*
 * Describes a video photographic image as seven module instances behind attributed properties. The
 * bool constructor sets the SOP class UID and creates the six M modules, Cine and Multi-Frame
 * among them, under either flag, and adds Device only when requredOnly is false. The dataset
 * constructor passes the dataset to the base.
 */
using Welsario.Framework.Reflection;
using D = Welsario.Dicom.Lib.DicomLib;

namespace Welsario.Dicom.Lib
{
    /// <summary>
    /// This UID must stay equal to the one written to SOPCommon below.
    /// </summary>
    [DicomIOD("XCVideo",
        "Video Photographic Image Storage",
        "1.2.840.10008.5.1.4.1.1.77.1.4.1")]
    public class XCVideoIOD : GenericImageIOD,
        //DicomModules
        ISeriesModule,
        IImageModule,
        ICineModule,
        IMultiFrameModule,
        IAcquisitionContextModule,
        IDeviceModule,
        IVLImageModule
    {
        #region Module Fields

        protected SeriesModule _Series;
        protected ImageModule _Image;
        protected CineModule _Cine;
        protected MultiFrameModule _MultiFrame;
        protected AcquisitionContextModule _AcquisitionContext;
        protected DeviceModule _Device;
        protected VLImageModule _VLImage;

        #endregion


        #region Constrcutors

        /// <summary>
        /// The default true flag leaves only Device null.
        /// </summary>
        public XCVideoIOD()
            : this(true)
        {
        }


        public XCVideoIOD(bool requredOnly)
        {
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.77.1.4.1";

            _Series = new SeriesModule();
            _Image = new ImageModule();
            // Cine and Multi-Frame are marked M here, so they are built in every case, whereas
            // XAImageIOD creates them only when requredOnly is false.
            _Cine = new CineModule();
            _MultiFrame = new MultiFrameModule();
            _AcquisitionContext = new AcquisitionContextModule();
            _VLImage = new VLImageModule();


            // Device is the one U module, created only on request.
            if (!requredOnly)
            {
                _Device = new DeviceModule();
            }

        }


        /// <summary>
        /// Creates no module and sets no UID here; module values depend on what the base
        /// constructor reads from the dataset.
        /// </summary>
        public XCVideoIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }

        #endregion


        #region IODElements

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

        /// <summary>
        /// Properties pass straight through to the fields, and a setter may store null even for an
        /// M module.
        /// </summary>
        [DicomIODElement("Cine", DicomIODElementAttribute.ReqTypeEnum.M)]
        public CineModule Cine
        {
            get { return _Cine; }
            set { _Cine = value; }
        }

        [DicomIODElement("Multi-Frame", DicomIODElementAttribute.ReqTypeEnum.M)]
        public MultiFrameModule MultiFrame
        {
            get { return _MultiFrame; }
            set { _MultiFrame = value; }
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
        #endregion
    }
}
