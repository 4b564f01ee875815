/*
 * Declares the Computed Radiography image IOD on top of GenericImageIOD, adding eight modules
 * through attribute-tagged pass-through properties. The flag constructor stamps the SOP class UID
 * also given in the class attribute and creates the four modules marked M. Contrast (marked C) and
 * the three U modules are created only when the flag is false. The dataset constructor forwards to
 * the base class and assigns no module itself.
 */
namespace Welsario.Dicom.Lib
{
    [DicomIODAttribute("CRImage", "Computed Radiography Image", "1.2.840.10008.5.1.4.1.1.1")]
    public class CRImageIOD : GenericImageIOD, ISeriesModule, ICRSeriesModule, IImageModule, IContrastModule, IDeviceModule,
        ICRImageModule, IOverlayPlaneModule, IVOILUTModule
    {
        #region Fields ***********

        /// <summary>
        /// Fields stay null unless a constructor or setter assigns them; the getters return them
        /// unchanged.
        /// </summary>
        protected SeriesModule _Series;
        protected CRSeriesModule _CRSeries;
        protected ImageModule _Image;
        protected ContrastModule _Contrast;
        protected DeviceModule _Device;
        protected CRImageModule _CRImage;
        protected OverlayPlaneModule _OverlayPlane;
        protected VOILUTModule _VOILUT;
        #endregion

        #region Ctor ***********

        public CRImageIOD()
            : this(true)
        {
        }

        public CRImageIOD(bool requredOnly)
            : base()
        {
            SOPCommon.SOPClassUID = "1.2.840.10008.5.1.4.1.1.1";

            _Series = new SeriesModule();
            _CRSeries = new CRSeriesModule();
            _Image = new ImageModule();
            _CRImage = new CRImageModule();

            // The conditional Contrast module is grouped with the optional ones, so whether it
            // exists depends only on the flag the caller passes, not on any condition checked
            // here.
            if (!requredOnly)
            {
                _Contrast = new ContrastModule();
                _Device = new DeviceModule();
                _OverlayPlane = new OverlayPlaneModule();
                _VOILUT = new VOILUTModule();
            }
        }

        public CRImageIOD(DicomDataSet dataset)
            : base(dataset)
        {
        }

        #endregion

        #region Public properties *******************

        [DicomIODElement("Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public SeriesModule Series
        {
            get { return _Series; }
            set { _Series = value; }
        }

        [DicomIODElement("CR Series", DicomIODElementAttribute.ReqTypeEnum.M)]
        public CRSeriesModule CRSeries
        {
            get { return _CRSeries; }
            set { _CRSeries = value; }
        }

        [DicomIODElement("Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public ImageModule Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        /// <summary>
        /// Requirement type C; like the U modules, it is null after the default constructor.
        /// </summary>
        [DicomIODElement("Contrast", DicomIODElementAttribute.ReqTypeEnum.C)]
        public ContrastModule Contrast
        {
            get { return _Contrast; }
            set { _Contrast = value; }
        }

        [DicomIODElement("Device", DicomIODElementAttribute.ReqTypeEnum.U)]
        public DeviceModule Device
        {
            get { return _Device; }
            set { _Device = value; }
        }

        [DicomIODElement("CR Image", DicomIODElementAttribute.ReqTypeEnum.M)]
        public CRImageModule CRImage
        {
            get { return _CRImage; }
            set { _CRImage = value; }
        }

        [DicomIODElement("Overlay Plane", DicomIODElementAttribute.ReqTypeEnum.U)]
        public OverlayPlaneModule OverlayPlane
        {
            get { return _OverlayPlane; }
            set { _OverlayPlane = value; }
        }
        /// <summary>
        /// The last U module; it is created together with Device and Overlay Plane only when
        /// requredOnly is false.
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
