/*
 * Runs a two-step interactive measurement and derives phase positions from the image under it.
 * Start asks the first MeasurementsController found in the controller's windows for a plain line;
 * when that completes, the line is replaced by an IntimaMediaShape opened for editing. When the
 * edit completes, CalculateComplex resamples the ROI along the line, averages each row into a
 * profile, locates phases, stores them on the shape and raises Processed. Clearing the current
 * measurement raises Canceled. Handlers post to SynchronizationContext.Current, so events must
 * arrive on a thread that has one.
 */
using System;
using System.Linq;
using System.Threading;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.Utils;
using Welsario.Math.MV3DMath;
using Welsario.Imaging.Windows;
using Welsario.Graph;
using System.Collections.Generic;
using Curve = Welsario.Graph.Curve;

namespace Welsario.MultiVox.BaseControllers.IntimaMedia
{
    public class IntimaProcessedEventArgs : EventArgs
    {
        public float Scale;
        public float[] Average { get; set; }
        public float[] Phases;
        public Image Image;
        public IntimaMediaShape Shape;
    }

    public class IntimaProcessor : IDisposable
    {
        private readonly MeasurementsController measurementsController;
        private readonly IntimaMediaController controller;
        /// <summary>
        /// Set only by FinishProcess and never cleared, so this instance yields no further results
        /// after a forced finish.
        /// </summary>
        private bool __forcedFinish;

        public event EventHandler<IntimaProcessedEventArgs> Processed;
        public event EventHandler Canceled;
        public IntimaProcessor(IntimaMediaController controller)
        {
            this.controller = controller;
            // The first MeasurementsController across all windows is used; if there is none,
            // construction throws.
            measurementsController = controller.Windows.SelectMany(q => q.ControllerList.OfType<MeasurementsController>(), (q, c) => c).FirstOrDefault();
            if (measurementsController == null)
            {
                throw new InvalidOperationException();
            }
            measurementsController.CurrentMeasurementChanged += measurementsController_CurrentMeasurementChanged;
        }

        private void measurementsController_CurrentMeasurementChanged(object sender, EventArgs e)
        {
            if (measurementsController.CurrentMeasurement == null)
            {
                // The check is repeated in the posted callback, so Canceled is not raised if a new
                // measurement, such as the restart posted for a zero-length line, has begun by
                // then.
                SynchronizationContext.Current.Post(a => 
                {
                    if (measurementsController.CurrentMeasurement == null && Canceled != null)
                    {
                        Canceled(this, EventArgs.Empty);
                    }
                }, null);
            }
        }

        public void Start()
        {
            var imMeasure = new SimpleShapeMeasurement<Line>();
            imMeasure.StatusChanged += measurement_StatusChanged;
            measurementsController.StartMeasure(imMeasure);
        }

        //forced finish without result
        public void FinishProcess()
        {
            // Setting the flag first makes any Completed status raised by FinishMeasure produce no
            // shape and no analysis.
            __forcedFinish = true;
            measurementsController.FinishMeasure();
        }

        void measurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MeasureStatus.Completed && !__forcedFinish)
            {
                // The completed plain line is cancelled and only its endpoints are reused. A
                // zero-length line instead reruns Start on a later posted turn rather than inside
                // this handler.
                e.Cancel = true;
                if (((Line)e.Shape).Length == 0)
                {
                    SynchronizationContext.Current.Post(a => Start(), null);
                }
                else
                {
                    SynchronizationContext.Current.Post(
                        a =>
                        {
                            var shape0 = (Line)e.Shape;
                            var imShape = new IntimaMediaShape
                                              {
                                                  Begin = shape0.Begin,
                                                  End = shape0.End,
                                                  RoiSize = shape0.Length / 5,
                                                  Complete = true
                                              };
                            e.Window.ShapeCollection.Add(imShape);

                            var m2 = measurementsController.StartEdit(e.Window, imShape);
                            m2.StatusChanged += m2_StatusChanged;
                        },
                        null);
                }
            }
            if (e.Status == MeasureStatus.Removed)
            {
                ((IMeasurement)sender).StatusChanged -= measurement_StatusChanged;
            }
        }

        private void m2_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MeasureStatus.Completed && !__forcedFinish)
            {
                // A failed analysis, from an unsupported format or an ROI under one pixel, cancels
                // the edit completion; the cast assumes the window holds a frame series.
                if (!CalculateComplex(((IFrameSeriesContainer)e.Window).Frame, (IntimaMediaShape)e.Shape))
                {
                    e.Cancel = true;
                }
            }
            if (e.Status == MeasureStatus.Removed)
            {
                ((IMeasurement)sender).StatusChanged -= m2_StatusChanged;
            }
        }


        private bool CalculateComplex(Image image, IntimaMediaShape imshape)
        {
            // check pixel format of input image
            if (image.Format != PixelFormat.BGRA && image.Format != PixelFormat.BGR &&
                image.Format != PixelFormat.Y)
            {
                return false;
            }
            // The shape is locked before the size check, so it stays fixed even when the region
            // proves too small and false is returned.
            imshape.ShapeFixed = true;
            // get width and height of region
            var scale = System.Math.Min(image.Scale.Width, image.Scale.Height);
            // The region is resampled into an image of RoiSize across and Length down, in pixels
            // of the finer scale axis. Either dimension truncating to zero or below aborts.
            var width = (int)(imshape.RoiSize / scale);
            var height = (int)(imshape.Length / scale);
            if (width <= 0 || height <= 0)
                return false;

            // calc transformation matrix
            var vectLB = new Vector2(imshape.End) - new Vector2(imshape.Begin);
            // RTPoint minus LTPoint points across the ROI and End minus Begin points along it.
            // After normalising, the matrix maps destination x to across and y to along the line,
            // with its origin at LTPoint converted to pixels. It is inverted before TransformImage
            // uses it.
            var vectRB = new Vector2(imshape.RTPoint) - new Vector2(imshape.LTPoint);
            var pointLT = new Vector2(imshape.LTPoint.X / image.Scale.Width, imshape.LTPoint.Y / image.Scale.Height);
            vectRB = vectRB.Normalize();
            vectLB = vectLB.Normalize();
            var m = new Matrix2D((float)vectRB.X, (float)vectRB.Y, (float)vectLB.X, (float)vectLB.Y, (float)pointLT.X, (float)pointLT.Y);
            m.Invert();

            var interp = new ImageTransformInterp(System.Drawing.Drawing2D.InterpolationMode.Bicubic);
            using (var dst = new ImageBuffer(width, height, image.Format))
            {
                using (var imbuffer = image.Data.GetBufferScope())
                {
                    interp.TransformImage(imbuffer.Buffer, dst, m);
                }
                // One average per destination row gives one sample per pixel step along the line;
                // colour images are first converted to single-channel Y.
                var askAverage = new float[dst.Height];
                if (dst.Format == PixelFormat.Y)
                {
                    ImageSubtract.CalcColumnByRowAverage(dst, askAverage);
                }
                else
                {
                    using (var dstRGB = new ImageBuffer(width, height, PixelFormat.Y))
                    {
                        ImageConverters.Convert(dst, dstRGB);
                        ImageSubtract.CalcColumnByRowAverage(dstRGB, askAverage);
                    }
                }
                // DefinePhases returns positions already multiplied by scale, in Begin/End units,
                // which is what IntimaMediaShape.Draw and CreateResult use.
                var b = DefinePhases(askAverage, scale);
                imshape.Phases = b;
                imshape.PerformShapeChanged();

                if (Processed != null)
                {
                    Processed(this, new IntimaProcessedEventArgs { Average = askAverage, Scale = scale, Phases = b, Image = image, Shape = imshape });
                }
            }
            return true;
        }

        /// <summary>
        /// Smooths the profile with a five-tap kernel, differentiates it, and splits the derivative
        /// in half with integer division; an odd length gives the extra sample to the second half,
        /// so 99 splits into 49 and 50. wall comes from the first half, and O, A and C from the
        /// second half, shifted by r_dist.Length. With r_dist.Length 50, r_p indices 3, 7 and 12,
        /// and scale 0.1, O, A and C become 5.35, 5.75 and 6.25.
        /// </summary>
        private static float[] DefinePhases(float[] average, float scale)
        {
            var r =
                new Curve(new int[average.Length].Select((w, index) => (float)index).ToArray(), average).SmoothCurve(
                    new[]
                        {
                            0.3f, 0.7f, 1f, 0.7f, 0.3f
                        }).DiffCurve().ToArray().Select(w => w.Y).ToArray();
            var r_dist = r.Take(r.Length / 2).ToArray();
            var r_p = r.Skip(r.Length / 2).ToArray();

            var wall = r_dist.MinIndex() + 0.5f;

            var maxIndices = GetLocalMaximums(r_p);
            var minIndices = GetLocalMinimums(r_p);
            var indices =
                maxIndices.Select(q1 => new { IsMaximum = true, Index = q1, Value = r_p[q1] }).Concat(
                    minIndices.Select(q1 => new { IsMaximum = false, Index = q1, Value = r_p[q1] })).OrderBy(w => w.Index).ToArray();

            // ищем первые три максимум-минимум-максимум
            indices = indices.Where(w => (System.Math.Abs(w.Value) > 5.0f)).ToArray();
            // Extrema with a magnitude of 5 or less are dropped first. With fewer than three
            // survivors the loop does not run and the fallback is used, whose three equal
            // positions make TIM zero in CreateResult.
            for (int i = 1; i < indices.Length - 1; i++)
            {
                var o = indices[i-1];
                var a = indices[i];
                var c = indices[i+1];
                if (o.IsMaximum && !a.IsMaximum && c.IsMaximum)
                {
                    return new[] {wall, r_dist.Length + o.Index + 0.5f, r_dist.Length + a.Index + 0.5f, r_dist.Length + c.Index + 0.5f}
                        .Select(q => q * scale).ToArray();
                }
            }
            // минимумы не нашли, просто пишем границу и самый яркий пиксель
            return
                new float[] { wall, r_dist.Length + r_p.MaxIndex() + 0.5f, r_dist.Length + r_p.MaxIndex() + 0.5f, r_dist.Length + r_p.MaxIndex() + 0.5f }.
                    Select(q => q*scale).ToArray();
        }

        private static int[] GetLocalMaximums(float[] curve)
        {
            var r = new List<int>();
            for (int i = 1; i < curve.Length - 1; i++)
            {
                var prev = curve[i - 1];
                var current = curve[i];
                var next = curve[i + 1];
                // A plateau counts once, at its last sample: for 1, 3, 3, 1 only index 2
                // qualifies, and the first and last samples are never reported.
                if (current >= prev && next < current)
                {
                    r.Add(i);
                }
            }
            return r.ToArray();
        }

        private static int[] GetLocalMinimums(float[] curve)
        {
            var r = new List<int>();
            for (int i = 1; i < curve.Length - 1; i++)
            {
                var prev = curve[i - 1];
                var current = curve[i];
                var next = curve[i + 1];
                // Mirror of GetLocalMaximums: for 3, 1, 1, 3 only index 2 qualifies.
                if (current <= prev && next > current)
                {
                    r.Add(i);
                }
            }
            return r.ToArray();
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            if (measurementsController.CurrentMeasurement != null)
            {
                measurementsController.FinishMeasure();
            }
            measurementsController.CurrentMeasurementChanged -= measurementsController_CurrentMeasurementChanged;
        }

        #endregion
    }
}
