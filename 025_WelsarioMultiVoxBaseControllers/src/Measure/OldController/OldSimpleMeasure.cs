/*
 * Wraps a SimpleShapeMeasurement<TOld> started on MeasurementsController so that callers see it as
 * a typed IMeasure<TNew>. When the drawn shape completes, the factory converts it, and the result
 * is exposed through Measurement and Complete. An abandoned drawing or an explicit Finish raises
 * Finished, at most once.
 */
using System;
using System.Drawing.Drawing2D;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.Measurements;
using IMeasurement = Welsario.MultiVox.BaseControllers.Measure.Base.IMeasurement;

namespace Welsario.MultiVox.BaseControllers.Measure.OldController
{
    class OldSimpleMeasure<TNew,TOld> :IMeasure<TNew>, IFinishable
        where TNew : IMeasurement
        where TOld: Shape
    {
        private bool finished;
        private bool complete;
        private TNew measurement;

        public OldSimpleMeasure(
            MeasurementsController measurementsController,
            Func<TOld, LayoutWnd, TNew> measurementFactory)
        {
            this.measurementsController = measurementsController;
            this.measurementFactory = measurementFactory;
            simpleMeasurement = new SimpleShapeMeasurement<TOld>();
            measurementsController.StartMeasure(simpleMeasurement);
            simpleMeasurement.StatusChanged += simpleMeasurement_StatusChanged;
        }

        void simpleMeasurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MultiVox.Measurements.MeasureStatus.Completed)
            {
                
                // Completion does not raise Finished. Measurement stays default until this point,
                // and Cancel is set on the args once the converted measurement is stored here.
                measurement = measurementFactory((TOld)e.Shape, (LayoutWnd)e.Window);
                complete = true;
                e.Cancel = true;
            }
            if (e.Status == MultiVox.Measurements.MeasureStatus.Abandoned && !finished)
            {
                OnFinished();
            }
        }

        public TNew Measurement
        {
            get { return measurement; }
        }

        public bool Complete
        {
            get { return complete; }
        }


        public event EventHandler Finished;

        public void Finish()
        {
            // Ends the controller's measurement only if it is still this one, so finishing an
            // adapter that has been replaced leaves a newer measurement running.
            if (measurementsController.CurrentMeasurement == simpleMeasurement)
            {
                measurementsController.FinishMeasure();
            }
            OnFinished();
        }

        private void OnFinished()
        {
            // The flag is set only when a handler exists, so with no subscriber nothing is
            // recorded and a later call can still raise the event.
            if (!finished && Finished != null)
            {
                finished = true;
                Finished(this, EventArgs.Empty);
            }
        }

        private readonly Func<TOld, LayoutWnd, TNew> measurementFactory;
        private readonly MeasurementsController measurementsController;
        private readonly SimpleShapeMeasurement<TOld> simpleMeasurement;

        
    }
}
