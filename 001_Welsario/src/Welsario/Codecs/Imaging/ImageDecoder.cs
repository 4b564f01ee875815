/*
 * Decoders and encoders share one shape here: the public Decode and GetImageBaseInfo overloads
 * turn a Stream or MemBuffer into a raw byte pointer and length for the abstract pointer-based
 * members a derived codec implements, while ImageEncoder routes its MemBuffer-returning Encode
 * through the abstract Stream overload.
 */
using System.IO;

namespace Welsario.Codecs.Imaging {
    public abstract partial class ImageDecoder {
        public string Extension {
            get { return ""; }
        }

        public string Name {
            get { return ""; }
        }

        public unsafe virtual Welsario.Imaging.ImageBaseInfo GetImageBaseInfo(Framework.MemBuffer mbuffer) {
            var data_ptr = (byte*)mbuffer.Pointer.ToPointer();
            return this.GetImageBaseInfo(data_ptr, mbuffer.Length);
        }

        public virtual Welsario.Imaging.ImageBuffer Decode(System.IO.Stream stream) {
            // Reading stream.Length needs a stream that supports it, and the whole stream is
            // loaded into one MemBuffer; passing null as the target lets the derived Decode
            // allocate the result.
            var mbuffer = global::Welsario.Framework.MemBuffer.FromStream(stream, -1, (int)stream.Length);
            return this.Decode(mbuffer, null);
        }

        public unsafe virtual Welsario.Imaging.ImageBuffer Decode(Framework.MemBuffer mbuffer, Welsario.Imaging.ImageBuffer ibuffer) {
            var data_ptr = (byte*)mbuffer.Pointer.ToPointer();
            return this.Decode(data_ptr, mbuffer.Length, ibuffer);
        }

        protected abstract unsafe Welsario.Imaging.ImageBaseInfo GetImageBaseInfo(byte* buffer, int len);
        protected abstract unsafe Welsario.Imaging.ImageBuffer Decode(byte* buffer, int len, Welsario.Imaging.ImageBuffer ibuffer);
    }

    public abstract class ImageEncoderParameters {
    }

    public abstract class ImageEncoder {
        public string Extension {
            get { return ""; }
        }

        public string Name {
            get { return ""; }
        }

        public virtual Welsario.Framework.MemBuffer Encode(Welsario.Imaging.ImageBuffer ibuffer) {
            // The stream is created with the image's byte length, the derived Encode writes into
            // it, and only then is it turned into a MemBuffer.
            var stream = new Welsario.Framework.MemBufferStream(ibuffer.Length);
            this.Encode(ibuffer, stream);
            return stream.ToMemBuffer();
        }

        public abstract void Encode(Welsario.Imaging.ImageBuffer ibuffer, System.IO.Stream stream);
    }
}
