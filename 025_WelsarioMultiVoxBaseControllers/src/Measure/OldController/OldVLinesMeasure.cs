/*
 * Adapts a LinesMeasurement, created with true and started on MeasurementsController, to
 * IMeasure<VLinesMeasurement>. Its completed VLinesShape becomes a VLinesMeasurement on the
 * window's frame. Finished comes from an abandoned measurement or from Finish, at most once, and
 * only while a handler is attached.
 */
using System;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.ExtendedMeasurements;
using LAPointF = Welsario.MultiVox.Base.LAMath.Vector2;
using VLinesMeasurement = Welsario.MultiVox.BaseControllers.Measure.Measurements.VLinesMeasurement;

namespace Welsario.MultiVox.BaseControllers.Measure.OldController
{
    public class OldVLinesMeasure : IMeasure<VLinesMeasurement>
    {
        public VLinesMeasurement Measurement { get; private set; }

        private bool finished;
        private readonly MeasurementsController measurementsController;
        private readonly LinesMeasurement linesMeasurement;

        public OldVLinesMeasure(MeasurementsController measurementsController)
        {
            this.measurementsController = measurementsController;
            linesMeasurement = new LinesMeasurement(true);
            measurementsController.StartMeasure(linesMeasurement);
            linesMeasurement.StatusChanged += linesMeasurement_StatusChanged;
        }

        void linesMeasurement_StatusChanged(object sender, MultiVox.Measurements.MeasureStatusChangedArgs e)
        {
            if (e.Status == MultiVox.Measurements.MeasureStatus.Completed)
            {
                // Set on completion without raising Finished; Complete then reports that
                // Measurement holds a value.
                Measurement = CreateVLinesShape((VLinesShape)e.Shape, (LayoutWnd)e.Window);
                Complete = true;
                e.Cancel = true;
            }
            if (e.Status == MultiVox.Measurements.MeasureStatus.Abandoned && !finished && Finished != null)
            {
                finished = true;
                Finished(this, EventArgs.Empty);
            }
        }

        public bool Complete { get; private set; }

        public void Finish()
        {
            // As in the simple adapter, the controller's measurement is ended only while it is
            // still this one.
            if (measurementsController.CurrentMeasurement == linesMeasurement)
            {
                measurementsController.FinishMeasure();
            }
            if (!finished && Finished != null)
            {
                finished = true;
                Finished(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Keeps only X coordinates: X1 is the base point's X, and X2 is where the line ends along
        /// BaseVector. For example, BasePoint.X 10, BaseVector.X 0.5 and Length 40 give X2 = 10 +
        /// 0.5*40 = 30.
        /// </summary>
        private VLinesMeasurement CreateVLinesShape(VLinesShape vlines, LayoutWnd window)
        {
            return new VLinesMeasurement(window.Frame)
                   {
                       X1 = vlines.BasePoint.X,
                       X2 = vlines.BasePoint.X + vlines.BaseVector.X * vlines.Length,

                   };
        }

        public event EventHandler Finished;
    }
}
