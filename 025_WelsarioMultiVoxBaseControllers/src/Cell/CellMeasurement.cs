/*
 * Adds a "CELL" measurement that tracks two edges across every frame of a series and plots the
 * distance between them. A VLinesMeasurement lets the user mark two lines. When its shape is
 * injected into a frame, the shape is removed and its geometry seeds MeasureCellMotion. For each
 * frame, MeasureCellMotion averages a band of rows into a column profile, smooths and
 * differentiates it, and picks the derivative extremum that best matches each mark. Each frame
 * then gets a horizontal Line between the found edges. The width per frame becomes a curve in the
 * graph form. The static helpers build, slice and scan Curve objects for that search.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Overlay.Serialization;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.ExtendedMeasurements;
using Welsario.MultiVox.ExtendedMeasurements.Base;
using Welsario.MultiVox.BaseControllers.Graph;
using System.Diagnostics.CodeAnalysis;
using Welsario.MultiVox.BaseControllers.Graph.Methods;
using Welsario.Windows.Forms;
using Welsario.Graph;
using Welsario.Math.MV3DMath;

using Welsario.MultiVox.Measurements;

using System.Linq;
using Welsario.Framework;
using Welsario.MultiVox.BaseControllers.Properties;
using System.Windows.Forms;
using Curve = Welsario.Graph.Curve;
using Rectangle = System.Drawing.Rectangle;

namespace Welsario.MultiVox.BaseControllers.Cell
{
    public class CellMeasurement : PluggableMeasurement<VLinesShape>
    {
        public override System.Drawing.Image Icon
        {
            get { return Resources.cell; }
        }

        public override string Name
        {
            get { return "CELL Measurement"; }
        }

        /// <summary>
        /// Finds the first GraphController in the current mode's controller list. First throws if
        /// there is none.
        /// </summary>
        public GraphController GraphController
        {
            get { return ModeSwitcher.Switcher.CurrentMode.ControllerList.OfType<GraphController>().First();}
           
        }

        /// <summary>
        /// Each start creates its own VLinesMeasurement and listens to its status changes.
        /// </summary>
        public override void StartMeasurement(IMeasureController controller)
        {
            var vl_m = new VLinesMeasurement();
            vl_m.StatusChanged += vl_m_StatusChanged;

            vl_m.StartMeasurement(controller);
        }

       private void vl_m_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            var val_m = (VLinesMeasurement) sender;

            if (e.Status==MeasureStatus.Injection)
            {
                var ctx = MultiVoxInstance.MainContext;
                                
                // The removal and the tracking are posted to the main context, so they run after
                // this handler returns rather than inline.
                ctx.Post(delegate(object state)
                {
                    ((IFrameSeriesContainer)(e.Window)).Frame.Measurements.Remove(e.Shape);

                    MeasureCellMotion((VLinesShape)e.Shape, ((IFrameSeriesContainer)(e.Window)).Frame);
                }, null);
            }
            if (e.Status == MeasureStatus.Finished)
            {
                // Detaching on Finished means this handler serves each VLinesMeasurement only for
                // its own run.
                val_m.StatusChanged -= vl_m_StatusChanged;
            }
        }
        /// <summary>
        /// Returns the first index whose Y exactly equals curve.MinY. It throws
        /// InvalidOperationException when no point matches.
        /// </summary>
        public static int MinYIndex(Curve curve)
        {
            float y = curve.MinY;
            for (int i = 0; i < curve.Count; i++)
            {
                if (curve[i].Y==y) return i;
            }
            throw new InvalidOperationException("Strange curve problem");
        }
        /// <summary>
        /// Mirror of MinYIndex, using an exact match against MaxY.
        /// </summary>
        public static int MaxYIndex(Curve curve)
        {
            float y = curve.MaxY;
            for (int i = 0; i < curve.Count; i++)
            {
                if (curve[i].Y == y) return i;
            }
            throw new InvalidOperationException("Strange curve problem");
        }

        /// <summary>
        /// Point k gets X = offset + dx * k. For example, values {5, 7, 9} with offset 10 and dx 2
        /// give X values 10, 12 and 14.
        /// </summary>
        public static Curve ToCurve(IEnumerable<float> values,int offset,float dx)
        {
            var points = new List<PointF>();
            foreach (var value in values)
            {
                
                var p=new PointF(dx * points.Count+offset, value);
                points.Add(p);
            }
            return new Curve(points.ToArray());
        }

        public static Curve ToCurve(IEnumerable<float> values, int offset)
        {
            return ToCurve(values, offset, 1);
        }

        /// <summary>
        /// Copies the Y values of points start to start + count - 1, stopping at the curve's end.
        /// The new X runs from start in steps of 1, so X is the source index, not the source X.
        /// </summary>
        public static Curve SubCurve(Curve curve,int start,int count)
        {
            var vals=new List<float>(count);
            for (int i = start; i < curve.Count && i<start+count; i++)
            {
                vals.Add(curve[i].Y);
            }
            return ToCurve(vals, start);
            
        }


        /// <summary>
        /// Left is strict and right is not, so a flat bottom reports only its first point. For
        /// example, Y values 5, 3, 3, 4 give index 1 only. The two end points are never reported.
        /// </summary>
        public static int[] LocalMinimums(Curve crv)
        {
            var list = new List<int>(20);
            for (int i = 1; i < crv.Count-1; i++)
            {
                float prev = crv[i - 1].Y;
                float f = crv[i].Y;
                float next = crv[i + 1].Y;

                if (prev > f && next >= f)
                {
                    list.Add(i);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Same rule mirrored. For example, Y values 1, 4, 4, 2 give index 1 only.
        /// </summary>
        public static int[] LocalMaximums(Curve crv)
        {
            var list = new List<int>(20);
            for (int i = 1; i < crv.Count - 1; i++)
            {
                float prev = crv[i - 1].Y;
                float f = crv[i].Y;
                float next = crv[i + 1].Y;

                if (prev < f && next <= f)
                {
                    list.Add(i);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Carries the seed shape and the frame into the tracking delegate. It collects one (left,
        /// right) pair per frame, in scaled units.
        /// </summary>
        private sealed class CellMotionData
        {
            public Welsario.Imaging.Image image;
            public VLinesShape vLinesShape;
            public List<KeyValuePair<float, float>> clc_list;
        }

        private void MeasureCellMotion(VLinesShape vLinesShape, Welsario.Imaging.Image image)
        {
            CellMotionData motionData = new CellMotionData();

            motionData.image=image;
            motionData.vLinesShape=vLinesShape;
            motionData.clc_list= new List<KeyValuePair<float, float>>();
            using (var progressForm = new ProgressForm())
            {                
                progressForm.CanCancel = false;
                var bpp = new Welsario.MultiVox.Base.BackProgressProcess(progressForm);
                // The delegate reports one progress step per frame of the series.
                bpp.Process(delegate(object a)
                {
                    bpp.SynchronizedProgress.Value = 0;
                    bpp.SynchronizedProgress.Maximum = motionData.image.Series.Count;
                    PointF start = motionData.vLinesShape.BasePoint;
                    // The end of the marked base line is BasePoint + BaseVector * Length, in
                    // scaled units.
                    PointF end =
                        new PointF(motionData.vLinesShape.BasePoint.X + motionData.vLinesShape.BaseVector.X * motionData.vLinesShape.Length,
                                   motionData.vLinesShape.BasePoint.Y + motionData.vLinesShape.BaseVector.Y * motionData.vLinesShape.Length);

                    // Dividing by the pixel scale turns scaled positions into pixel indices. For
                    // example, a scale of 0.5 maps X 100 to column 200.
                    Matrix2D m2d = new Matrix2D();
                    m2d.Scale(1.0f / motionData.image.Scale.Width, 1.0f / motionData.image.Scale.Height);

                    var points = new[] {start, end};
                    m2d.TransformPoints(points);

                    var x_image_offsets =points.Select((w)=>(int)w.X).ToArray();

                    int h_measurement = (int)points[0].Y;
                    int band_height = System.Math.Min(80, motionData.image.Height);
                    // The band is 80 rows, or the image height if that is smaller. Its top is the
                    // marked row minus 40, clamped to [0, Height - band]. With height 500, row 20
                    // gives top 0 and row 480 gives top 420.
                    int band_top = System.Math.Max(0, System.Math.Min(h_measurement - 40, motionData.image.Height - band_height));
    
                    // Clamps both marks into [0, Width - 1], so the later windows and the scoring
                    // start from valid columns.
                    for (int k = 0; k < x_image_offsets.Length; k++)
                    {
                        if (x_image_offsets[k] < 0) x_image_offsets[k] = 0;
                        if (x_image_offsets[k] >= motionData.image.Width) x_image_offsets[k] = motionData.image.Width - 1;
                    }
                    var res = new float[motionData.image.Width];

                    // Column indices 0 to Width - 1 as floats, used as the X axis of each
                    // column-mean profile.
                    var shifts = new int[motionData.image.Width].Select((w, index) => (float)index).ToArray();


                    using (var bm = new ImageBuffer(motionData.image.Width, motionData.image.Height, PixelFormat.Y))
                    {
                        // The search seeds are replaced each frame by the edges just found, so the
                        // window follows the edges from frame to frame.
                        int crv1_c = x_image_offsets[0];
                        int crv2_c = x_image_offsets[1];
                        for (int i = 0; i < motionData.image.Series.Count; i++)
                        {
                            // Frames already in Y format are read directly. Other frames are
                            // converted into bm, one scratch buffer reused for every frame.
                            IImageBuffer d = bm;

                            if (motionData.image.Series[i].Format == PixelFormat.Y)
                            {
                                d = motionData.image.Series[i].Data;
                            }
                            else
                            {
                                using (var scope = DirectImageBufferProxy.GetBufferScope(motionData.image.Series[i].Data))
                                {
                                    ImageConverters.Convert(scope.Buffer, bm);
                                }
                            }
                            // Takes an 80-row band centred on the marked line's row (40 above, 40
                            // below), shifted or shortened to stay inside the image, so the column
                            // means average out noise along the edges.
                            using (var imageBufferPart = ImageBuffer.GetSubImageBuffer(d, new Rectangle(0, band_top, motionData.image.Width, band_height)))
                            {
                                ImageSubtract.MeanByColums(imageBufferPart, res);
                            }

                            Curve c1 = new Curve(shifts, res);

                            // The window reaches 60 columns beyond each seed and is clamped to the
                            // image. With seeds 100 and 200 and width 256, it gives left 40, right
                            // 255 and count 215, so columns 40 to 254 are used.
                            int crv_left = System.Math.Max(0, crv1_c - 60);
                            int crv_right = System.Math.Min(crv2_c + 60, motionData.image.Width - 1);

                            Curve crv = SubCurve(c1, crv_left, crv_right - crv_left);
                            // The profile is smoothed with a kernel of 27, differentiated, and
                            // smoothed again, so edges show up as extrema of the derivative.
                            crv = SmoothCurves.SmoothCurveWithKernel(crv, 27);
                            var dcurve = Welsario.MultiVox.Utils.Math.DiffCurve(crv);
                            dcurve = SmoothCurves.SmoothCurveWithKernel(dcurve, 27);

                            var minims = LocalMinimums(dcurve);

                            // Joins the indices of maxima and minima and shifts them back to image
                            // columns by adding crv_left. Each is paired with its derivative
                            // value.
                            var lmm = LocalMaximums(dcurve).Union(minims).Select((w)=>
                                new KeyValuePair<int, float>(w + crv_left, dcurve[w].Y)).ToArray();

                            // mev is the largest absolute derivative among the candidates. Max
                            // throws if there are no candidates.
                            float mev = lmm.Max(w => System.Math.Abs(w.Value));

                            // Score = distance to the mark + 100 * (mev / (mev + |v|) - 0.5). For
                            // example, a candidate 10 columns away with |v| = mev scores 10. One 2
                            // columns away with |v| = mev / 3 scores 2 + 25 = 27, so the stronger,
                            // farther edge wins.
                            Func<KeyValuePair<int, float>, int, float> fnc = delegate(KeyValuePair<int, float> w, int offset)
                                                                                 {
                                                                                     return
                                                                                         System.Math.Abs(w.Key - offset) +
                                                                                         100 * (-0.5f + mev/(mev + System.Math.Abs(w.Value)));
                                                                                 };

                            // Candidates are scored against the clamped original marks in
                            // x_image_offsets. Only the window in which they are found follows the
                            // previous frame. Left and right can resolve to the same candidate.
                            var lml = lmm.OrderBy((w)=>fnc(w,x_image_offsets[0])).ToArray();
                            var lmr = lmm.OrderBy((w) => fnc(w, x_image_offsets[1])).ToArray();
                            var l = lml[0].Key;
                            var r = lmr[0].Key;

                            crv1_c = lml[0].Key;
                            crv2_c = lmr[0].Key;

                            // Columns are converted back to scaled units by multiplying by
                            // Scale.Width.
                            motionData.clc_list.Add(new KeyValuePair<float, float>(l * motionData.image.Scale.Width, r * motionData.image.Scale.Width));
                            bpp.SynchronizedProgress.Increment(1);
                        }
                    }
                }, null, MultiVoxInstance.MainForm);

                // Each frame gets a completed horizontal Line at the marked row's Y, running from
                // its left edge to its right edge.
                for (int i = 0; i < motionData.image.Series.Count; i++)
                {
                    var line = new Line();
                    line.Begin = new PointF(motionData.clc_list[i].Key, motionData.vLinesShape.BasePoint.Y);
                    line.End = new PointF(motionData.clc_list[i].Value, motionData.vLinesShape.BasePoint.Y);
                    line.Complete = true;
                    motionData.image.Series[i].Measurements.Add(line);
                }

                // Width per frame, right minus left, with the frame index as X.
                Curve widthCurve = ToCurve(motionData.clc_list.Select(w => w.Value - w.Key).ToArray(), 0);

                var graphForm = GraphController.GraphForm;
                // A new "CELL" container is created only when the graph has none. Otherwise the
                // curve is added, so repeated measurements share one graph.
                if (graphForm.CurrentContainer == null)
                {
                    graphForm.CurrentContainer = new CurvesContainer("CELL", new Curve[] { widthCurve }, true);
                }
                else
                {
                    graphForm.CurrentContainer.AddCurve(widthCurve, widthCurve.LineProperties);
                }
                graphForm.CurrentContainer.SynchronizedSeries = motionData.image.Series;
                GraphController.ShowGraphForm();
            }
        }
    }
}
