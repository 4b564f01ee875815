/*
 * JPEG 2000 support is split into two decoders and one encoder that share one stream-type model:
 * each StreamTypeEnum member takes its value from CODEC_FORMAT, so a stored stream type is cast
 * straight to the native format. Jpeg2000Decoder.Decode runs the native decode for the configured
 * type, derives the image's base info, checks or allocates the target ImageBuffer and copies
 * pixels into it with WriteImageData. GetImageBaseInfo instead picks the format from the buffer's
 * leading bytes. The encoder keeps its stream type in a ParametersData object rather than a field,
 * and Extension and Name are derived from whichever stream type applies.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace Welsario.Codecs.Imaging {
    public partial class Jpeg2000IUICDecoder : JpegDecoder {

        /// <summary>
        /// Values come from CODEC_FORMAT so that a StreamTypeEnum can be cast to CODEC_FORMAT and
        /// back without a lookup table.
        /// </summary>
        public enum StreamTypeEnum {
            J2K = (int)CODEC_FORMAT.OPJ_CODEC_J2K,
            JPT = (int)CODEC_FORMAT.OPJ_CODEC_JPT,
            JP2 = (int)CODEC_FORMAT.OPJ_CODEC_JP2,
            Unknown = (int)CODEC_FORMAT.OPJ_CODEC_UNKNOWN
        };

        public delegate void DecodingInfoDelegate(string msg);

        private bool _checkSuppliedBufferFormat = false;
        private StreamTypeEnum _streamType;

        /// <summary>
        /// Init also turns on the supplied-buffer check, so a decoder set up through Init validates
        /// a caller's ImageBuffer by format, width, height and pitch rather than by byte length
        /// only.
        /// </summary>
        public void Init(StreamTypeEnum streamType) {
            _checkSuppliedBufferFormat = true;
            _streamType = streamType;
        }

        public StreamTypeEnum StreamType {
            get { return _streamType; }
        }

        /// <summary>
        /// The extension is lower-cased first, so ".JP2" gives JP2; the leading dot is required,
        /// and any other text such as "jp2" or ".jpeg" yields null, which is why the result is a
        /// boxed ValueType the caller must null-check and unbox.
        /// </summary>
        public static ValueType StreamTypeFromExtension(string ext) {
            string ext_l = ext.ToLower();
            if (string.Compare(ext_l, ".j2k") == 0)
                return StreamTypeEnum.J2K;
            if (string.Compare(ext_l, ".jpt") == 0)
                return StreamTypeEnum.JPT;
            if (string.Compare(ext_l, ".jp2") == 0)
                return StreamTypeEnum.JP2;
            return null;
        }

        /// <summary>
        /// Unknown and any value outside the three listed members map to the empty string, matching
        /// Extension and Name.
        /// </summary>
        public static String StreamTypeToExtension(StreamTypeEnum streamType) {
            switch (streamType) {
                case StreamTypeEnum.J2K:
                    return ".j2k";
                case StreamTypeEnum.JPT:
                    return ".jpt";
                case StreamTypeEnum.JP2:
                    return ".jp2";
                default:
                    return "";
            }
        }

        public DecodingInfoDelegate OnDecodingWarning;
        public DecodingInfoDelegate OnDecodingInfo;

        public override string Extension {
            get {
                switch (_streamType) {
                    case StreamTypeEnum.J2K:
                        return ".j2k";
                    case StreamTypeEnum.JPT:
                        return ".jpt";
                    case StreamTypeEnum.JP2:
                        return ".jp2";
                    default:
                        return "";
                }
            }
        }

        public override string Name {
            get {
                switch (_streamType) {
                    case StreamTypeEnum.J2K:
                        return "JPEG-2000 code stream";
                    case StreamTypeEnum.JPT:
                        return "JPEG 2000 JPT-stream (JPIP)";
                    case StreamTypeEnum.JP2:
                        return "JPEG-2000 file format";
                    default:
                        return "";
                }
            }

        }

        /// <summary>
        /// False until Init or this setter changes it; Decode uses it to choose between a strict
        /// shape check and a byte-length check on a supplied buffer.
        /// </summary>
        public bool CheckSuppliedBufferFormat {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _checkSuppliedBufferFormat; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _checkSuppliedBufferFormat = value; }
        }

        protected unsafe override Welsario.Imaging.ImageBaseInfo GetImageBaseInfo(byte* buffer, int len) {
            return null;
        }
    }

    public partial class Jpeg2000Decoder : JpegDecoder {

        public enum StreamTypeEnum {
            J2K = (int)CODEC_FORMAT.OPJ_CODEC_J2K,
            JPT = (int)CODEC_FORMAT.OPJ_CODEC_JPT,
            JP2 = (int)CODEC_FORMAT.OPJ_CODEC_JP2,
            Unknown = (int)CODEC_FORMAT.OPJ_CODEC_UNKNOWN
        };

        public delegate void DecodingInfoDelegate(string msg);

        private bool _checkSuppliedBufferFormat = false;
        private StreamTypeEnum _streamType;

        public void Init(StreamTypeEnum streamType) {
            _checkSuppliedBufferFormat = true;
            _streamType = streamType;
        }

        public StreamTypeEnum StreamType {
            get { return _streamType; }
            // Unlike Init, setting the stream type here leaves CheckSuppliedBufferFormat
            // unchanged.
            set {
                _streamType = value;
            }
        }

        public static ValueType StreamTypeFromExtension(string ext) {
            string ext_l = ext.ToLower();
            if (string.Compare(ext_l, ".j2k") == 0)
                return StreamTypeEnum.J2K;
            if (string.Compare(ext_l, ".jpt") == 0)
                return StreamTypeEnum.JPT;
            if (string.Compare(ext_l, ".jp2") == 0)
                return StreamTypeEnum.JP2;
            return null;
        }

        public static String StreamTypeToExtension(StreamTypeEnum streamType) {
            switch (streamType) {
                case StreamTypeEnum.J2K:
                    return ".j2k";
                case StreamTypeEnum.JPT:
                    return ".jpt";
                case StreamTypeEnum.JP2:
                    return ".jp2";
                default:
                    return "";
            }
        }

        public DecodingInfoDelegate OnDecodingWarning;
        public DecodingInfoDelegate OnDecodingInfo;

        public override string Extension {
            get {
                switch (_streamType) {
                    case StreamTypeEnum.J2K:
                        return ".j2k";
                    case StreamTypeEnum.JPT:
                        return ".jpt";
                    case StreamTypeEnum.JP2:
                        return ".jp2";
                    default:
                        return "";
                }
            }
        }

        public override string Name {
            get {
                switch (_streamType) {
                    case StreamTypeEnum.J2K:
                        return "JPEG-2000 code stream";
                    case StreamTypeEnum.JPT:
                        return "JPEG 2000 JPT-stream (JPIP)";
                    case StreamTypeEnum.JP2:
                        return "JPEG-2000 file format";
                    default:
                        return "";
                }
            }

        }

        public bool CheckSuppliedBufferFormat {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _checkSuppliedBufferFormat; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _checkSuppliedBufferFormat = value; }
        }

        /// <summary>
        /// The decoded image is destroyed before each format or buffer check throws, and otherwise
        /// in the finally block once its data is written.
        /// </summary>
        protected unsafe override Welsario.Imaging.ImageBuffer Decode(byte* buffer, int bufferLen, Welsario.Imaging.ImageBuffer ibuffer) {
            opj_image * image;
            // The configured stream type, not the buffer contents, selects the native parser here;
            // a null image means the native decode failed and there is nothing to destroy.
            image = decode(buffer, bufferLen, (CODEC_FORMAT)_streamType, false);
            if (image == null)
                throw new System.Exception("Jpeg2000Decoder: can't decode.");

            // A null base info is reported as an unsupported format; the native image is destroyed
            // by hand because no try block covers this stretch.
            Welsario.Imaging.ImageBaseInfo base_info = this.GetImageBaseInfo(image);
            if (base_info == null) {
                opj_image_destroy(image);
                throw new System.IO.InvalidDataException("Unsupported image format. ");
            }

            if (ibuffer != null) {
                // With the check on, the supplied buffer must match format, width, height and
                // pitch exactly; with it off, any buffer whose Length equals the decoded
                // DataLength is accepted whatever its shape or format, e.g. one of another width
                // but the same total bytes.
                if (_checkSuppliedBufferFormat) { 
                    if (base_info.Format != ibuffer.Format) {
                        opj_image_destroy(image);
                        throw new ArgumentException("Supplied ImageBuffer in incorrect format. ");
                    }
                    if (!((base_info.Width == ibuffer.Width) && (base_info.Height == ibuffer.Height) && (base_info.Pitch == ibuffer.Pitch))) {
                        opj_image_destroy(image);
                        throw new ArgumentException("Supplied ImageBuffer has incorrect width, height or pitch. ");
                    }
                } else {
                    if (base_info.DataLength != ibuffer.Length) {
                        opj_image_destroy(image);
                        throw new ArgumentException("Supplied ImageBuffer has different memory buffer size [CheckSuppliedBufferFormat == false]. ");
                    }
                }    
            }
            else
                ibuffer = new Welsario.Imaging.ImageBuffer(base_info.Width, base_info.Height, base_info.Format);

            // The returned ImageBuffer is either the caller's buffer or a new one built from the
            // decoded width, height and format.
            try {
                void * resPtr = (void*)ibuffer.Pointer;
                int resLen = ibuffer.Length;
                
                // WriteImageData gets the target's pointer and its full Length, so the checks
                // above are what tie the decoded layout to this buffer.
                WriteImageData(image, resPtr, resLen);
            }
            finally {
                opj_image_destroy(image);
            }
            return ibuffer;
        }

        /// <summary>
        /// This parses the stream as the format its first bytes show (JP2 file or raw J2K code
        /// stream), and passes a null image straight on when decoding fails.
        /// </summary>
        protected unsafe override Welsario.Imaging.ImageBaseInfo GetImageBaseInfo(byte* buffer, int bufferLen) {
            opj_image * image;
            image = decode(buffer, bufferLen, DetectFormat(buffer, bufferLen), false);
            try {
                return GetImageBaseInfo(image);
            } finally {
                if (image != null)
                    opj_image_destroy(image);
            }
        }

        /// <summary>
        /// Returns JP2 only when the buffer is longer than 8 bytes and its first eight bytes equal
        /// ref_val one by one; the first mismatch returns J2K, and a buffer of 8 bytes or fewer is
        /// taken as J2K without being read.
        /// </summary>
        protected unsafe CODEC_FORMAT DetectFormat(byte * buffer, int bufferLen) {
            if (bufferLen > 8) {
                byte[] ref_val = {0, 0, 0, 12, 0x6A, 0x50, 0x20, 0x20};
                for (int i = 0; i < ref_val.Length; ++i) {
                    if (ref_val[i] != buffer[i])
                        return CODEC_FORMAT.OPJ_CODEC_J2K;
                }
                return CODEC_FORMAT.OPJ_CODEC_JP2;
            }
            else
                return CODEC_FORMAT.OPJ_CODEC_J2K;
        }

    }

    public partial class Jpeg2000Encoder : JpegEncoder {

        /// <summary>
        /// Only J2K and JP2 are offered for encoding; the values again come from CODEC_FORMAT.
        /// </summary>
        public enum StreamTypeEnum {
            J2K = (int)CODEC_FORMAT.OPJ_CODEC_J2K,
            JP2 = (int)CODEC_FORMAT.OPJ_CODEC_JP2
        };

        /// <summary>
        /// Grayscale_8 maps to the gray color space, BGR_24 and BGRL_32 both map to sRGB, and every
        /// other coding throws.
        /// </summary>
        private COLOR_SPACE ColorCoding2OPJ_COLOR_SPACE(Welsario.Imaging.ColorCoding coding) {
            switch (coding) {
                case Welsario.Imaging.ColorCoding.Grayscale_8:
                    return COLOR_SPACE.OPJ_CLRSPC_GRAY;
                case Welsario.Imaging.ColorCoding.BGR_24:
                case Welsario.Imaging.ColorCoding.BGRL_32:
                    return COLOR_SPACE.OPJ_CLRSPC_SRGB;
            }
            throw new Exception(string.Format("Unexpected color coding {0}. Suported RGB, BGR and  Grayscale.", coding));
        }

        #region Format, Properties
        
        /// <summary>
        /// Holds the output stream type and rate; the encoder's Extension and Name read the stream
        /// type from here.
        /// </summary>
        public class ParametersData : ImageEncoderParameters {
            private StreamTypeEnum _streamType;
            private int _rate;
            
            public StreamTypeEnum StreamType {
                get { return _streamType; }
                set { _streamType = value; }
            }

            public virtual int Rate {
                get { return _rate; }
                set { _rate = value; }
            }
        }

        #endregion

        /// <summary>
        /// Extension and Name dereference this field, so it must be non-null before either is read.
        /// </summary>
        public ParametersData _parameters;

        #region Codec

        public virtual Jpeg2000Encoder.ParametersData Parameters {
            get { return _parameters; }
            set { }
        }

        /// <summary>
        /// Same lookup as the decoders but without ".jpt", which the encoder's enum lacks, so
        /// ".jpt" returns null here.
        /// </summary>
        public static ValueType StreamTypeFromExtension(string ext) {
            string ext_l = ext.ToLower();
            if (string.Compare(ext_l, ".j2k") == 0)
                return StreamTypeEnum.J2K;
            if (string.Compare(ext_l, ".jp2") == 0)
                return StreamTypeEnum.JP2;
            return null;
        }

        public static String StreamTypeToExtension(StreamTypeEnum streamType) {
            switch (streamType) {
                case StreamTypeEnum.J2K:
                    return ".j2k";
                case StreamTypeEnum.JP2:
                    return ".jp2";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Any value outside J2K and JP2, such as one cast from CODEC_FORMAT, gives the empty
        /// string.
        /// </summary>
        public override string Extension {
            get {
                switch (_parameters.StreamType) {
                    case StreamTypeEnum.J2K:
                        return ".j2k";
                    case StreamTypeEnum.JP2:
                        return ".jp2";
                    default:
                        return "";
                }
            }
        }

        public override string Name {
            get {
                switch (_parameters.StreamType) {
                    case StreamTypeEnum.J2K:
                        return "JPEG-2000 code stream";
                    case StreamTypeEnum.JP2:
                        return "JPEG-2000 file format";
                    default:
                        return "";
                }
            }

        }

        #endregion
    }
}
