namespace Welsario.MultiVox.ExtendedMeasurements {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Welsario.Framework;
    using Welsario.Imaging.Overlay;
    using Welsario.Imaging.Windows;
    using Welsario.MultiVox.Configuration;
    using Welsario.MultiVox.ExtendedMeasurements.Base;
    using Welsario.MultiVox.Measurements;

    /// <summary>
    ///   Lines measurement.
    /// </summary>
    public class LinesMeasurement : IMeasurement {

        /// <summary>
        ///   Window.
        /// </summary>
        private IMeasureHandlerWnd window;

        /// <summary>
        ///   Vertical lines shape.
        /// </summary>
        private readonly VLinesShape vLinesShape;

        /// <summary>
        ///   Horizontal lines shape.
        /// </summary>
        private readonly HLinesShape hLinesShape;

        /// <summary>
        ///   Horizontal or vertical.
        /// </summary>
        private readonly bool isVertical;

        /// <summary>
        ///   Initializes static members of <see cref = "LinesMeasurement" /> class.
        /// </summary>
        static LinesMeasurement() {
            // A static constructor runs once, so each shape type is registered here only once,
            // before any instance exists.
            ShapeEditDictionary.Dictionary.Add(typeof(VLinesShape), typeof(ShapeEditMeasurement));
            ShapeEditDictionary.Dictionary.Add(typeof(HLinesShape), typeof(ShapeEditMeasurement));
        }

        /// <summary>
        ///   Status current value.
        /// </summary>
        private MeasureStatus status = MeasureStatus.Ready;

        /// <summary>
        ///   Initializes a new instance of the <see cref = "LinesMeasurement" /> class.
        /// </summary>
        public LinesMeasurement(bool isVertical) {
            this.isVertical = isVertical;
            vLinesShape = new VLinesShape();
            hLinesShape = new HLinesShape();
            // Default colours apply only when the settings hold no colour for the type.
            PluggableMeasurement<VLinesShape>.SetShapeColor(vLinesShape, Color.LightCoral);
            PluggableMeasurement<HLinesShape>.SetShapeColor(hLinesShape, Color.LightSalmon);
        }

        /// <summary>
        ///   Finish measuring.
        /// </summary>
        public void Finish() {
            // Finish without Start: listeners still see Ready then None, so the controller resets
            // as if a measurement had ended.
            if (window == null) {
                // restore old value
                status = MeasureStatus.Ready;
                if (StatusChanged != null)
                    StatusChanged.Invoke(
                        this, new MeasureStatusChangedArgs(status, window, Shape));

                status = MeasureStatus.None;
                if (StatusChanged != null)
                    StatusChanged.Invoke(
                        this, new MeasureStatusChangedArgs(status, window, Shape));

                return;
            }

            // Unsubscribe first so mouse events arriving while listeners run cannot change the
            // shape.
            window.MouseMove -= this.window_MouseMove;
            window.MouseUp -= this.window_MouseUp;

            // Length is NaN when the mouse went up on the base point: the zero offset makes the
            // projection 0/0.
            Shape.Complete = !float.IsNaN(Shape.Length);
            var eventArgs = new MeasureStatusChangedArgs(status, window, Shape);
            if (Shape.Complete) {
                // finish measure successful
                status = MeasureStatus.Completed;
                eventArgs.Status = status;
                if (StatusChanged != null)
                    StatusChanged.Invoke(this, eventArgs);
                
                // A listener may cancel or leave the shape empty; then it is taken off the window
                // instead of staying.
                if (eventArgs.Cancel || ShapeEditMeasurement.IsEmpty(eventArgs.Shape)) {
                    window.ShapeCollection.Remove(Shape);
                    window.UpdateOverlays(true);
                }
            }
            else {
                // finish measure with error or cancel measuring
                status = MeasureStatus.Ready;
                eventArgs.Status = status;
                if (StatusChanged != null)
                    StatusChanged.Invoke(this, eventArgs);

                // Window is checked again because StatusChanged handlers ran since the last check.
                if (window == null) {
                    return;
                }

                window.ShapeCollection.Remove(Shape);
            }

            // update measurement statistics
            window.Frame.PerformMeasurementsChanged(EventArgs.Empty);

            // Window is cleared before the final None, so that event carries a null window.
            window = null;
            // is needed to restore default controller
            status = MeasureStatus.None;
            if (StatusChanged != null)
                StatusChanged.Invoke(
                    this, new MeasureStatusChangedArgs(status, window, Shape));
        }

        /// <summary>
        ///   Vertical or horizontal shape, depends on <see cref = "isVertical" />.
        /// </summary>
        private LinesShape Shape {
            get {
                // Both shapes exist for the whole lifetime; isVertical is fixed, so this always
                // returns the same one.
                return isVertical ? (LinesShape)vLinesShape : hLinesShape;
            }
        }

        /// <summary>
        ///   Gets the array of shapes.
        /// </summary>
        public Shape[] Shapes {
            get {
                // A new one-element array on each call.
                return new Shape[] { Shape };
            }
        }

        /// <summary>
        ///   Start measuring.
        /// </summary>
        /// <param name = "window">Control's window.</param>
        /// <param name = "point">Mouse coordinates.</param>
        public void Start(IMeasureHandlerWnd window, Point point) {
            var name = vLinesShape.GetType().ToString();
            if (Array.IndexOf(SerializableSettings<LocalSettings>.Instance.ShapeColors.Keys, name) >= 0)
            {
                vLinesShape.Color = SerializableSettings<LocalSettings>.Instance.ShapeColors[name];
            }

            this.window = window;

            window.MouseMove += this.window_MouseMove;
            window.MouseUp += this.window_MouseUp;

            PointF[] points;
            // A one-pixel step in client space, transformed to image space, gives the base
            // direction. Vertical lines need a horizontal base, since the lines run perpendicular
            // to it.
            if (isVertical) {
                points = new[] { (PointF)point, new PointF(point.X + 1, point.Y ) };
            }
            else {
                points = new[] { (PointF)point, new PointF( point.X, point.Y + 1) };
            }

            window.TransformClientMetric.TransformPoints(points);

            if (isVertical) {
                vLinesShape.BasePoint = points[0];
                vLinesShape.BaseVector = Vector.Subtract(points[1], points[0]);
            }
            else {
                hLinesShape.BasePoint = points[0];
                hLinesShape.BaseVector = Vector.Subtract(points[1], points[0]);
            }

            // The shape is reused across starts, so it is added only once.
            if (!window.ShapeCollection.Contains(Shape)) {
                window.ShapeCollection.Add(Shape);
            }

            status = MeasureStatus.Started;
            if (StatusChanged != null)
                StatusChanged.Invoke(
                    this, new MeasureStatusChangedArgs(status, window, Shape));
        }

        /// <summary>
        /// Handles the MouseUp event of the window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void window_MouseUp(object sender, MouseEventArgs e) {
            // Only the first release after Start fixes the second line; Finish then unsubscribes.
            if (status == MeasureStatus.Started) {
                var mousePosition = new[] { (PointF)e.Location };
                window.TransformClientMetric.TransformPoints(mousePosition);

                Shape.SetSecondLinePoint(mousePosition[0]);
                Finish();
            }
        }

        /// <summary>
        /// Handles the MouseMove event of the window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void window_MouseMove(object sender, MouseEventArgs e) {
            if (status == MeasureStatus.Started) {
                var mousePosition = new[] { (PointF)e.Location };
                window.TransformClientMetric.TransformPoints(mousePosition);

                Shape.SetSecondLinePoint(mousePosition[0]);

                window.UpdateWindowOverlays();
            }
        }


        #region Implementation of IMeasurement

        /// <summary>
        ///   Status current value.
        /// </summary>
        public MeasureStatus Status {
            get {
                return status;
            }
        }

        /// <summary>
        ///   Status changed event.
        /// </summary>
        public event EventHandler<MeasureStatusChangedArgs> StatusChanged;

        #endregion
    }
}
