using System;
using System.IO;
using System.Runtime.InteropServices;
using Welsario.Imaging;

namespace Welsario.Codecs.Imaging {
    /// <summary>
    /// The native half of the JPEG 2000 codecs, over OpenJPEG 2.
    /// </summary>
    public partial class Jpeg2000Decoder {
        // Kept in static fields so the collector never frees what OpenJPEG calls back.
        private static readonly unsafe CodecsNative.MessageCallback InfoCallback = Module1.RaiseDecodingInfo;
        private static readonly unsafe CodecsNative.MessageCallback WarningCallback = Module1.RaiseDecodingWarning;

        public Jpeg2000Decoder() {
        }

        public Jpeg2000Decoder(StreamTypeEnum streamType) {
            Init(streamType);
        }

        internal unsafe ImageBuffer DecodeFrame(byte* buffer, int bufferLen, ImageBuffer ibuffer) {
            return Decode(buffer, bufferLen, ibuffer);
        }

        /// <summary>
        /// Reads the stream (only its header when headerOnly is set); null when OpenJPEG fails.
        /// Warnings and information go to OnDecodingWarning and OnDecodingInfo.
        /// </summary>
        private unsafe opj_image* decode(byte* buffer, int bufferLen, CODEC_FORMAT format, [MarshalAs(UnmanagedType.U1)] bool headerOnly) {
            GCHandle handle = GCHandle.Alloc(this);
            try {
                return CodecsNative.wc_j2k_decode(buffer, (uint)bufferLen, format, headerOnly ? 1 : 0,
                    null, WarningCallback, InfoCallback, GCHandle.ToIntPtr(handle).ToPointer());
            } finally {
                handle.Free();
            }
        }

        /// <summary>
        /// One component gives Y or Y2, three give BGR or BGR2 (by precision); anything else null.
        /// </summary>
        private unsafe ImageBaseInfo GetImageBaseInfo(opj_image* image) {
            if (image == null)
                return null;
            int width, height, components, precision, sgnd, colorSpace;
            if (CodecsNative.wc_j2k_image_info(image, out width, out height, out components, out precision, out sgnd, out colorSpace) != 0)
                return null;
            if (components == 1)
                return new ImageBaseInfo(width, height, precision <= 8 ? PixelFormat.Y : PixelFormat.Y2);
            if (components == 3)
                return new ImageBaseInfo(width, height, precision <= 8 ? PixelFormat.BGR : PixelFormat.BGR2);
            return null;
        }

        private static unsafe void WriteImageData(opj_image* image, void* resPtr, int resLen) {
            int width, height, components, precision, sgnd, colorSpace;
            CodecsNative.wc_j2k_image_info(image, out width, out height, out components, out precision, out sgnd, out colorSpace);
            if (CodecsNative.wc_j2k_write(image, resPtr, resLen, precision <= 8 ? 1 : 2, components == 3 ? 1 : 0) != 0)
                throw new ArgumentException("Jpeg2000Decoder: output buffer too small.");
        }

        private static unsafe void opj_image_destroy(opj_image* image) {
            CodecsNative.wc_j2k_image_destroy(image);
        }
    }

    public partial class Jpeg2000IUICDecoder {
        /// <summary>
        /// Intel UIC is not to be had; OpenJPEG decodes the same streams.
        /// </summary>
        protected unsafe override ImageBuffer Decode(byte* buffer, int len, ImageBuffer ibuffer) {
            var decoder = new Jpeg2000Decoder();
            decoder.StreamType = (Jpeg2000Decoder.StreamTypeEnum)_streamType;
            decoder.CheckSuppliedBufferFormat = _checkSuppliedBufferFormat;
            if (OnDecodingWarning != null)
                decoder.OnDecodingWarning = msg => OnDecodingWarning(msg);
            if (OnDecodingInfo != null)
                decoder.OnDecodingInfo = msg => OnDecodingInfo(msg);
            return decoder.DecodeFrame(buffer, len, ibuffer);
        }
    }

    public partial class Jpeg2000Encoder {
        public Jpeg2000Encoder() : this(new ParametersData()) {
        }

        public Jpeg2000Encoder(ParametersData parameters) {
            _parameters = parameters;
        }

        /// <summary>
        /// 8-bit grey or BGR samples; Rate 0 codes losslessly, else it is the compression ratio.
        /// </summary>
        public override unsafe void Encode(ImageBuffer ibuffer, Stream stream) {
            ParametersData parameters = _parameters ?? new ParametersData();
            if (ibuffer.Format.BytesPerComponent != 1)
                throw new ArgumentException("Jpeg2000Encoder: one byte per component only.");
            COLOR_SPACE colorSpace = ColorCoding2OPJ_COLOR_SPACE(ibuffer.Format.ColorCoding);
            int components = colorSpace == COLOR_SPACE.OPJ_CLRSPC_GRAY ? 1 : 3;
            IntPtr output;
            uint length;
            if (CodecsNative.wc_j2k_encode((byte*)ibuffer.Pointer.ToPointer(), ibuffer.Width, ibuffer.Height, ibuffer.Pitch,
                    ibuffer.Format.BytesPerPixel, components, components == 3 ? 1 : 0, colorSpace,
                    (CODEC_FORMAT)parameters.StreamType, parameters.Rate, out output, out length) != 0)
                throw new Exception("Jpeg2000Encoder: can't encode.");
            JpegNative.Write(CodecsNative.TakeBuffer(output, length), stream);
        }
    }
}
