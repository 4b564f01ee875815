/*
 * Adapts an overlay-shape measuring engine, driven by MeasurementsController, to the typed
 * IMeasure<T> and IFinishable interfaces. StartMeasure picks an adapter by the exact type T and
 * gives it a factory that turns the drawn overlay shape into a measurement bound to the window's
 * frame. It stores that adapter as the single current measure and finishes whichever one was
 * current before. Edit goes the other way: it hides the stored measurement, rebuilds an overlay
 * shape from it, and hands both to OldEditMeasure. It also passes a callback that copies the
 * edited shape back and shows the measurement again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using LAPointF = Welsario.MultiVox.Base.LAMath.Vector2;
using Welsario.MultiVox.ExtendedMeasurements;
using VLinesMeasurement = Welsario.MultiVox.BaseControllers.Measure.Measurements.VLinesMeasurement;
using IMeasurement = Welsario.MultiVox.BaseControllers.Measure.Base.IMeasurement;
using IMeasureController = Welsario.MultiVox.BaseControllers.Measure.Base.IMeasureController;

namespace Welsario.MultiVox.BaseControllers.Measure.OldController
{
    /// <summary>
    /// Holds at most one running measure started through StartMeasure; edits started through Edit
    /// are returned to the caller and not tracked here.
    /// </summary>
    class OldController : IMeasureController, IOldMeasurementsController
    {
        private readonly MeasurementsController measurementsController;

        public MeasurementsController MeasurementsController
        {
            get { return measurementsController; }
        }

        public OldController(MeasurementInvisibleList measurementInvisibleList, MeasurementsController measurementsController)
        {
            this.measurementsController = measurementsController;
            this.measurementInvisibleList = measurementInvisibleList;
        }

        /// <summary>
        /// Measurements listed here are the ones under edit; Edit adds one and its apply callback
        /// removes it.
        /// </summary>
        private readonly MeasurementInvisibleList measurementInvisibleList;

        private IFinishable currentMeasure;

        /// <summary>
        /// Setting a new value finishes the old measure first and routes the new one's Finished
        /// event back here, so a measure that ends by itself clears this property.
        /// </summary>
        public IFinishable CurrentMeasure
        {
            get
            {
                return currentMeasure;
            }
            private set
            {
                if (currentMeasure != null)
                {
                    // Detaching before Finish matters: Finish raises Finished, and if the handler
                    // were still attached it would set this property to null from inside this
                    // setter, re-entering it.
                    currentMeasure.Finished -= currentMeasure_Finished;
                    currentMeasure.Finish();

                }
                currentMeasure = value;
                if (currentMeasure != null)
                {
                    currentMeasure.Finished += currentMeasure_Finished;
                }

            }
        }

        /// <summary>
        /// Runs when the current measure ends on its own. Setting null detaches it and calls Finish
        /// once more, which the adapters turn into no second event because their finished flag is
        /// already set.
        /// </summary>
        void currentMeasure_Finished(object sender, EventArgs e)
        {
            CurrentMeasure = null;
        }

        /// <summary>
        /// The adapter is built before it becomes current, so its shape measurement is already
        /// started when the previous measure is finished. The previous adapter's Finish calls
        /// FinishMeasure only if its own shape measurement is still the controller's current one.
        /// </summary>
        public IMeasure<T> StartMeasure<T>() where T : IMeasurement
        {
            var result = _StartMeasure<T>();
            CurrentMeasure = result;
            return result;
        }

        /// <summary>
        /// Matches T by exact type, so subclasses of the listed measurement types fall through to
        /// the ArgumentException. Each cast to IMeasure&lt;T&gt; is valid because its branch runs
        /// only when T is that adapter's measurement type.
        /// </summary>
        IMeasure<T> _StartMeasure<T>() where T : IMeasurement
        {
            try
            {
                if (typeof(T) == typeof(ClosedCurveMeasurement))
                {
                    return (IMeasure<T>)new OldSimpleMeasure<ClosedCurveMeasurement, Welsario.Imaging.Overlay.ClosedCurve>(
                        measurementsController,
                        CreateClosedCurve
                    );
                }

                if (typeof(T) == typeof(LineMeasurement))
                {
                    return (IMeasure<T>)new OldSimpleMeasure<LineMeasurement, Welsario.Imaging.Overlay.Line>(
                        measurementsController,
                        CreateLine
                    );
                }

                if (typeof(T) == typeof(CurveMeasurement))
                {
                    return (IMeasure<T>)new OldSimpleMeasure<CurveMeasurement, Welsario.Imaging.Overlay.Curve>(
                        measurementsController,
                        CreateCurve
                    );
                }
                if (typeof(T) == typeof(DotMeasurement))
                {
                    return (IMeasure<T>)new OldSimpleMeasure<DotMeasurement, Welsario.Imaging.Overlay.Dot>(
                        measurementsController,
                        CreateDot
                    );
                }
                if (typeof(T) == typeof(MarkerCircleMeasurement))
                {
                    // Markers are drawn with the same Dot overlay as DotMeasurement; only the
                    // factory differs, so the result is a MarkerCircleMeasurement.
                    return (IMeasure<T>)new OldSimpleMeasure<MarkerCircleMeasurement, Welsario.Imaging.Overlay.Dot>(
                        measurementsController,
                        CreateMarker
                    );
                }
                if (typeof(T) == typeof(EllipseMeasurement))
                {
                    return (IMeasure<T>)new OldSimpleMeasure<EllipseMeasurement, Welsario.Imaging.Overlay.Ellipse>(
                        measurementsController,
                        CreateEllipse
                    );
                }
                // This type has its own adapter because it is driven by a LinesMeasurement rather
                // than a SimpleShapeMeasurement.
                if (typeof(T) == typeof(VLinesMeasurement))
                {
                    return (IMeasure<T>)new OldVLinesMeasure(measurementsController);
                }
                throw new ArgumentException("Measurements type not supported:" + typeof(T));
            }
            finally
            {
                // Runs on the throw path too, so after any start attempt the active layout window
                // gets focus back. Every window in Windows is cast to LayoutWnd, so the list must
                // hold only LayoutWnd instances.
                var focused = measurementsController.Windows.FirstOrDefault(w => ((LayoutWnd)w).Active);
                if (focused != null)
                {
                    ((LayoutWnd)focused).Focus();
                }
            }
        }

        /// <summary>
        /// The factories below are called by an adapter when its overlay shape completes; each
        /// binds the new measurement to the Frame of the window the shape was drawn in.
        /// </summary>
        LineMeasurement CreateLine(Welsario.Imaging.Overlay.Line line,
            LayoutWnd window)
        {
            var result = new LineMeasurement(window.Frame);
            // Points end up as [Begin, End], the order that CreateShape relies on when it reads
            // Points[0] and Points[1].
            result.Points.AddRange(new[] { line.Begin, line.End }.Select(w => LAPointF.FromPointF(w)));
            return result;
        }

        ClosedCurveMeasurement CreateClosedCurve(
            Welsario.Imaging.Overlay.ClosedCurve closedCurve, LayoutWnd window)
        {
            var result = new ClosedCurveMeasurement(window.Frame);
            result.Points.AddRange(closedCurve.Vertices.Select(w => LAPointF.FromPointF(w)));
            // Vertices are copied in order first, because postprocessing may then drop the second
            // one.
            ClosedCurvePostprocessing(result);
            return result;
        }

        CurveMeasurement CreateCurve(
            Welsario.Imaging.Overlay.Curve curve, LayoutWnd window)
        {
            var result = new CurveMeasurement(window.Frame);
            result.Points.AddRange(curve.Vertices.Select(w => LAPointF.FromPointF(w)));
            return result;
        }

        DotMeasurement CreateDot(Welsario.Imaging.Overlay.Dot dot, LayoutWnd window)
        {
            return new DotMeasurement(window.Frame)
                   {
                       Position = LAPointF.FromPointF(dot.Position),
                   };
        }

        MarkerCircleMeasurement CreateMarker(Welsario.Imaging.Overlay.Dot dot, LayoutWnd window)
        {
            return new MarkerCircleMeasurement(window.Frame)
                   {
                       Position = LAPointF.FromPointF(dot.Position),
                   };
        }

        EllipseMeasurement CreateEllipse(
            Welsario.Imaging.Overlay.Ellipse ellipse, LayoutWnd window)
        {
            // Position takes the ellipse centre, and Rectangle and Rotation are copied unchanged
            // from the overlay.
            return new EllipseMeasurement(window.Frame)
                   {
                       Position = LAPointF.FromPointF(ellipse.Center),
                       Rectangle = ellipse.Rectangle,
                       Rotation = ellipse.Rotation,
                   };
        }

        /// <summary>
        /// The returned IFinishable is not stored in CurrentMeasure, so the caller owns it. The
        /// measurement stays in the invisible list until apply runs. ActiveWindows must not be
        /// empty, since First throws otherwise.
        /// </summary>
        public IFinishable Edit(IMeasurement measurement)
        {
            measurementInvisibleList.InvisibleMeasurements.Add(measurement);
            Welsario.Imaging.Overlay.Shape oldShape = CreateShape(measurement);
            IMeasureHandlerWnd window = measurementsController.ActiveWindows.First();
            // For point-based measurements the edit runs in the active window whose Frame is the
            // measurement's own image, falling back to the first active window when none matches.
            if (measurement is PointsMeasurement)
            {
                PointsMeasurement pm = (PointsMeasurement)measurement;
                window = measurementsController.ActiveWindows.FirstOrDefault(w => w.Frame == pm.Image);
                if (window == null)
                {
                    window = measurementsController.ActiveWindows.First();    
                }
                
            }
            // The shape is added to this frame, which may differ from the measurement's image when
            // the fallback window was taken.
            Welsario.Imaging.Image oldImage = window.Frame;
            if (measurement.GetType() == typeof(ClosedCurveMeasurement))
            {
                // oldShape is the object the user edits, so the apply callback below reads the
                // edited vertices from it; the cast matches the overlay type that CreateShape
                // builds for this measurement type.
                var ioClosedCurve = (Welsario.Imaging.Overlay.ClosedCurve)oldShape;
                var ccMeasurement = (ClosedCurveMeasurement)measurement;

                return new OldEditMeasure<ClosedCurveMeasurement>(
                    window,
                    oldImage,
                    oldShape,
                    () =>
                    {
                        // Points are replaced in place, keeping the same list instance that the
                        // measurement exposes.
                        ccMeasurement.Points.Clear();
                        ccMeasurement.Points.AddRange(ioClosedCurve.Vertices.Select(w => LAPointF.FromPointF(w)));
                        // The measurement is shown again and redrawn only after its points are
                        // updated, so the redraw uses the edited values.
                        measurementInvisibleList.InvisibleMeasurements.Remove(measurement);
                        window.UpdateOverlays(true);
                    },
                    measurementsController
                );
            }
            if (measurement.GetType() == typeof(LineMeasurement))
            {
                var ioLine = (Welsario.Imaging.Overlay.Line)oldShape;
                var ccMeasurement = (LineMeasurement)measurement;

                return new OldEditMeasure<LineMeasurement>(
                    window,
                    oldImage,
                    oldShape,
                    () =>
                    {
                        ccMeasurement.Points.Clear();
                        // Begin then End, keeping the two-point order that CreateLine produces.
                        ccMeasurement.Points.Add(LAPointF.FromPointF(ioLine.Begin));
                        ccMeasurement.Points.Add(LAPointF.FromPointF(ioLine.End));
                        measurementInvisibleList.InvisibleMeasurements.Remove(measurement);
                        window.UpdateOverlays(true);
                    },
                    measurementsController
                );
            }
            if (measurement.GetType() == typeof(DotMeasurement))
            {
                var ioDot = (Welsario.Imaging.Overlay.Dot)oldShape;
                var ccMeasurement = (DotMeasurement)measurement;

                return new OldEditMeasure<DotMeasurement>(
                    window,
                    oldImage,
                    oldShape,
                    () =>
                    {
                        ccMeasurement.Position = LAPointF.FromPointF(ioDot.Position);
                        measurementInvisibleList.InvisibleMeasurements.Remove(measurement);
                        window.UpdateOverlays(true);
                    },
                    measurementsController
                );
            }
            // Only ClosedCurve, Line and Dot measurements can be edited.
            throw new ArgumentException("Measurements type not supported:" + measurement.GetType());
        }

        /// <summary>
        /// Drops the second vertex when the first edge is less than a tenth as long as the second.
        /// For example, with (0,0), (0.5,0), (10,0): 0.5*10 = 5 &lt; 9.5, so (0.5,0) is removed.
        /// Only that one vertex is checked, once, and only when there are at least four points.
        /// </summary>
        private void ClosedCurvePostprocessing(ClosedCurveMeasurement ccMeasurement)
        {
            //usuwanie powtarzających się wierzchołków
            if (ccMeasurement.Points.Count > 3)
            {
                if ((ccMeasurement.Points[0] - ccMeasurement.Points[1]).Length * 10
                    < (ccMeasurement.Points[2] - ccMeasurement.Points[1]).Length)
                {
                    ccMeasurement.Points.RemoveAt(1);
                }
            }
        }

        /// <summary>
        /// Builds a completed overlay shape that holds the measurement's current geometry, for Edit
        /// to hand to the editor; lines and dots get ShowResult false.
        /// </summary>
        Welsario.Imaging.Overlay.Shape CreateShape(IMeasurement measurement)
        {
            if (measurement.GetType() == typeof(ClosedCurveMeasurement))
            {
                var ccMeasurement = (ClosedCurveMeasurement)measurement;
                var result = new Welsario.Imaging.Overlay.ClosedCurve
                                                   {
                                                       Complete = true
                                                   };
                result.Vertices.AddRange(
                    ccMeasurement.Points.Select(w => w.ToPointF())
                    );
                return result;
            }
            if (measurement.GetType() == typeof(LineMeasurement))
            {
                var ccMeasurement = (LineMeasurement)measurement;
                // A line measurement needs at least two points here, because Points[0] and
                // Points[1] become Begin and End.
                return new Welsario.Imaging.Overlay.Line()
                                               {
                                                   Complete = true,
                                                   ShowResult = false,
                                                   Begin = ccMeasurement.Points[0].ToPointF(),
                                                   End = ccMeasurement.Points[1].ToPointF(),
                                               };
            }
            if (measurement.GetType() == typeof(DotMeasurement))
            {
                var ccMeasurement = (DotMeasurement)measurement;
                return new Welsario.Imaging.Overlay.Dot
                                               {
                                                   Complete = true,
                                                   ShowResult = false,
                                                   Position = ccMeasurement.Position.ToPointF(),
                                               };
            }
            throw new ArgumentException("Measurements type not supported:" + measurement.GetType());
        }

    }
}
