using System;
using System.Drawing;
using Welsario.Imaging;

namespace Welsario.MultiVox.Base.EVAExpert.Models.PointTrace {
    /// <summary>
    /// Shared state of the cursor being traced: the image under it and its metric position.
    /// </summary>
    public class TraceState {
        private Welsario.Imaging.Image image;

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public Welsario.Imaging.Image Image {
            get {
                return image;
            }
            set {
                // No equality check here, so every assignment raises both events, even when the
                // image is unchanged.
                image = value;
                if (ImageChanged != null) {
                    ImageChanged(this, EventArgs.Empty);
                }
                if (IntensityChanged != null) {
                    IntensityChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Occurs when [image changed].
        /// </summary>
        public event EventHandler ImageChanged;

        private PointF? metricPosition;
        /// <summary>
        /// Gets or sets the metric position.
        /// </summary>
        /// <value>The metric position.</value>
        public PointF? MetricPosition {
            get { return metricPosition; }
            set {
                // Position events fire only on change, and IntensityChanged follows
                // MetricPositionChanged.
                if (metricPosition == value) {
                    return;
                }
                metricPosition = value;
                if (MetricPositionChanged != null) {
                    MetricPositionChanged(this, EventArgs.Empty);
                }
                if (IntensityChanged != null) {
                    IntensityChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// Occurs when [metric position changed].
        /// </summary>
        public event EventHandler MetricPositionChanged;

        /// <summary>
        /// Gets the intensity.
        /// </summary>
        /// <value>The intensity.</value>
        public float? Intensity {
            get {
                // Intensity is null when there is no image, no position, or the image has been
                // disposed.
                if ((image == null) || (!metricPosition.HasValue)) {
                    return null;
                }
                if (image != null && image.IsDisposed) {
                    return null;
                }
                // The value is read with the modality LUT applied, taken at the metric position.
                return image.GetValueWithModalityLut(metricPosition.Value);
            }
        }
        /// <summary>
        /// Occurs when [intensity changed].
        /// </summary>
        public event EventHandler IntensityChanged;
    }
}
