/*
 * Lossy JPEG encoding takes an ImageBuffer and writes to a stream, first repacking a row-padded
 * image into a fresh buffer, then dispatching on bytes per component to Encode8 or Encode12.
 * ParametersData carries the coding mode and quality, and Mode2DcmtkEJ_Mode turns the mode plus
 * the sample width into the native process value.
 */
using System;
using System.Runtime.InteropServices;


namespace Welsario.Codecs.Imaging {
    public partial class JpegLossyEncoder : JpegEncoder {
        #region Format, Properties

        public class ParametersData : ImageEncoderParameters {
            public enum ModeEnum {
                Baseline = 0,
                ExtendedSequential = 1,
                SpectralSelection = 2,
                FullProgression = 3,
                Default = -1
            }

            private ModeEnum _mode = ModeEnum.Default;
            private int _quality = 90;

            public virtual ModeEnum Mode {
                get { return _mode; }
                set { _mode = value; }
            }

            public virtual int Quality {
                get { return _quality; }
                set {
                    // The range is inclusive: 25 and 100 are accepted, while 24 or 101 throw and
                    // leave the previous value, which starts at 90.
                    if (value < 25 || value > 100) {
                        throw new ArgumentException("Allowed values for Quality property in range [25...100].");
                    } else
                        _quality = value;
                }
            }
        }

        #endregion

        /// <summary>
        /// Starts null, so Parameters returns null until this field is assigned.
        /// </summary>
        public JpegLossyEncoder.ParametersData _parameters = null;

        #region Codec

        public override string Name {
            get { return "Jpeg (lossy 8 or 12 bit)."; }
        }

        public virtual ParametersData Parameters {
            get {
                return _parameters;
            }
            set {
            }
        }

        public override void Encode(Welsario.Imaging.ImageBuffer image, System.IO.Stream stream) {
            Welsario.Imaging.ImageBuffer ibuffer = null;
            try {
                // Rows wider than Width times Components are copied into a new buffer first; e.g.
                // width 100 with 3 one-byte components and a pitch of 304 gives 304 > 300, so a
                // copy is made and the finally block disposes it after encoding.
                if (image.Pitch > image.Width * image.Format.Components) {
                    ibuffer = new Welsario.Imaging.ImageBuffer(image.Width, image.Height, 0, image.Format);
                    Welsario.Imaging.ImageBuffer.Copy(image, ibuffer);
                    image = ibuffer;
                }
                // Only 1 or 2 bytes per component are accepted, with 2 going to the 12-bit path;
                // anything else throws, and the temporary copy is still disposed.
                if (image.Format.BytesPerComponent == 1) {
                    this.Encode8(image, stream);
                } else
                    if (image.Format.BytesPerComponent == 2) {
                        this.Encode12(image, stream);
                    } else
                        throw new System.ArgumentException("Bytes per component must be 1 or 2.");
            }
            finally {
                if (ibuffer != null)
                    ibuffer.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// Default picks process4 for two-byte samples and process1 for one-byte samples; Baseline
        /// is refused for two-byte samples, and the other modes map directly whatever the sample
        /// width.
        /// </summary>
        private EJ_Mode Mode2DcmtkEJ_Mode(ParametersData.ModeEnum mode, [MarshalAs(UnmanagedType.U1)]bool twoBytesComponent) {
            switch (mode) {
                case ParametersData.ModeEnum.Default:
                    return twoBytesComponent ? EJ_Mode.EJM_process4 : EJ_Mode.EJM_process1;
                case ParametersData.ModeEnum.Baseline:
                    if (twoBytesComponent) {
                        throw new ArgumentException("Can't process with baseline coding for 12 bit data. 'Mode' property.");
                    }
                    return EJ_Mode.EJM_process1;
                case ParametersData.ModeEnum.ExtendedSequential:
                    return EJ_Mode.EJM_process4;
                case ParametersData.ModeEnum.SpectralSelection:
                    return EJ_Mode.EJM_process2;
                case ParametersData.ModeEnum.FullProgression:
                    return EJ_Mode.EJM_process3;
                default:
                    throw new InvalidOperationException("Unexpected ModeEnum case.");
            }
        }

    }
}
