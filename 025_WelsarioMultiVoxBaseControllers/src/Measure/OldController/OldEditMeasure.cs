/*
 * Runs one edit of an overlay shape and reports when it ends. The constructor puts the shape on
 * the frame's measurement overlays and starts editing it through MeasurementsController. When the
 * edit reports Completed, or a caller invokes Finish, the apply callback copies the edited shape
 * back. The shape is then taken off the frame and Finished is raised.
 */
using System;
using Welsario.Imaging;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.Measurements;
using IMeasurement = Welsario.MultiVox.BaseControllers.Measure.Base.IMeasurement;

namespace Welsario.MultiVox.BaseControllers.Measure.OldController
{
    class OldEditMeasure<TMeasurement> : IFinishable
        where TMeasurement : IMeasurement
    {
        private readonly Image frame;
        private readonly Shape shape;
        private readonly IEditShapeMeasurement editShapeMeasurement;
        private readonly Action apply;
        private readonly MeasurementsController measurementsController;

        public OldEditMeasure(
            IMeasureHandlerWnd window,
            Image frame,
            Shape shape,
            Action apply,
            MeasurementsController measurementsController)
        {
            this.measurementsController = measurementsController;
            this.apply = apply;
            frame.Measurements.Add(shape);
            editShapeMeasurement = measurementsController.StartEdit(window, shape);
            this.shape = shape;
            this.frame = frame;
            editShapeMeasurement.StatusChanged += editShapeMeasurement_StatusChanged;
        }

        void editShapeMeasurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MultiVox.Measurements.MeasureStatus.Completed)
            {
                Finish();
            }

        }

        /// <summary>
        /// Apply runs between the two FinishMeasure calls and before the shape is removed, so it
        /// still reads the shape as edited. There is no finished flag: each call repeats the whole
        /// sequence and raises Finished again.
        /// </summary>
        public void Finish()
        {
            measurementsController.FinishMeasure();
            apply();
            measurementsController.FinishMeasure();
            frame.Measurements.Remove(shape);
            if (Finished != null)
            {
                Finished(this, EventArgs.Empty);
            }
        }

        public event EventHandler Finished;
    }
}
