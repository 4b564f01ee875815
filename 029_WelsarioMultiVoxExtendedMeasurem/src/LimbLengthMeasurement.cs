/*
 * Runs the limb length tool in two stages. The user first draws a plain line. When that line
 * completes, it is swapped for a LimbLengthShape built on the same endpoints, and that shape is
 * opened for editing. The controller passed to StartMeasurement is kept in a field so the
 * completion handler can start the edit later.
 */
using System;
using System.Collections.Generic;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.ExtendedMeasurements.Base;
using Welsario.Imaging.Overlay;
using Welsario.Framework;
using System.Drawing;
using System.Threading;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public class LimbLengthMeasurement : PluggableMeasurement<LimbLengthShape>
    {
        private IMeasureController controller;

        public override System.Drawing.Image Icon
        {
            get { return ExtendedMeasurements.Properties.Resources.LimbLength; }
        }

        public override string Name
        {
            get { return ExtendedMeasurements.Properties.Resources.String_LimbLength; }
        }

        public override void StartMeasurement(IMeasureController c)
        {
            controller = c;

            SimpleShapeMeasurement<Line>
                measurement = new SimpleShapeMeasurement<Line>();
            measurement.StatusChanged +=
                new EventHandler<MeasureStatusChangedArgs>(measurement_StatusChanged);
            controller.StartMeasure(measurement);
            SetShapesColor(measurement, Color.LightBlue);
        }

        void measurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            IMeasurement
                measurement = (IMeasurement)sender;

            // The handler is detached only on Aborted, not here, so any further Completed event
            // from the same measurement is converted again.
            if (e.Status == MeasureStatus.Completed)
            {
                // we need to do this because we are changing the shape collection of another window! 
                SynchronizationContext.Current.Post(
                    delegate(object state)
                    {
                        // Removing the temporary line first leaves only the replacement shape in
                        // the window's collection.
                        e.Window.ShapeCollection.Remove(e.Shape);

                        LimbLengthShape shape = new LimbLengthShape();
                        SetShapeColor(shape);

                        // InitBaseLine extends the drawn line by 20% at each end and sizes the two
                        // cross lines from it.
                        shape.InitBaseLine(((Line)e.Shape).Begin, ((Line)e.Shape).End);
                        e.Window.ShapeCollection.Add(shape);
                        controller.StartEdit(e.Window, shape);
                    },
                    null);
            }
            else if (e.Status == MeasureStatus.Aborted)
            {
                // Unsubscribing with a new delegate instance works because delegate equality
                // compares the target and the method.
                measurement.StatusChanged -= new EventHandler<MeasureStatusChangedArgs>(measurement_StatusChanged);
            }
        }
    }
}
