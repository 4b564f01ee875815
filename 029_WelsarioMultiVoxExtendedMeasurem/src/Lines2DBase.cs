/*
 * Drives a two-stage measurement that builds a T from two separately drawn lines. The first
 * completed line is removed, and its endpoints become vertices 0 and 1 of a new T added to the
 * same window; a second line measurement is then started, and its completed line supplies vertices
 * 2 and 3. The fields carry the target collection and the half-built shape between the two stages,
 * so one instance tracks a single shape in progress. Subclasses supply the name and icon, and may
 * hook OnMeasurementFinished and OnMeasurementComplete.
 */
using System;
using System.Collections.Generic;
using Welsario.Imaging.Overlay;
using System.Drawing;
using System.Threading;
using Welsario.MultiVox.Measurements;

namespace Welsario.MultiVox.ExtendedMeasurements
{
    public abstract class Lines2DBase<T> : Polyline, IPluggableMeasurement
        where T : Polyline, new()
    {
        /// <summary>
        /// The collection the first line was drawn in; the second stage compares against it to
        /// detect a switch to another window.
        /// </summary>
        ShapeCollection
            collection;

        IMeasureController
            currentController;

        /// <summary>
        /// The half-built shape between the two stages; null when none is in progress.
        /// </summary>
        T
            startedShape;

        protected IMeasureController CurrentController { get { return currentController; } }

        #region IPluggableMeasurement Members

        public void StartMeasurement(IMeasureController controller)
        {
            currentController = controller;

            SimpleShapeMeasurement<Line>
                measurement = new SimpleShapeMeasurement<Line>();
            measurement.StatusChanged +=
                new EventHandler<MeasureStatusChangedArgs>(measurement_StatusChanged);
            controller.StartMeasure(measurement);
            SetShapesColor(measurement);
        }

        private static void SetShapesColor(SimpleShapeMeasurement<Line> measurement)
        {
            // Looks up a configured colour keyed by the full type name of the shape, and falls
            // back to white when none is set.
            string className = typeof(T).ToString();
            if (Array.IndexOf(Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors.Keys, className) >= 0)
                measurement.OverwriteColor = Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors[className];
            else
                measurement.OverwriteColor = Color.White;
        }

        public abstract string Name
        {
            get;
        }

        public abstract Image Icon
        {
            get;
        }

        #endregion

        protected virtual void OnMeasurementFinished()
        {        
        }

        protected virtual void OnMeasurementComplete(MeasureStatusChangedArgs e, T shape)
        {
        }

        void measurement_StatusChanged(object sender, MeasureStatusChangedArgs e)
        {
            if (e.Status == MeasureStatus.Completed)
            {
                // we need to do this because we are changing the shape collection of another window! 
                SynchronizationContext.Current.Post(
                    delegate(object state)
                    {
                        collection = e.Window.ShapeCollection;

                        e.Window.ShapeCollection.Remove(e.Shape);

                        startedShape = new T();

                        // There is no white fallback here: without a configured colour, the new
                        // shape keeps the colour that T's constructor gives it.
                        string className = typeof(T).ToString();
                        if (Array.IndexOf(Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors.Keys, className) >= 0)
                            startedShape.Color = Framework.SerializableSettings<Configuration.LocalSettings>.Instance.ShapeColors[className];
                        startedShape.Vertices.Add(((Line)e.Shape).Begin);
                        startedShape.Vertices.Add(((Line)e.Shape).End);
                        // Added with only two vertices, so the first segment stays visible while
                        // the second is drawn.
                        collection.Add(startedShape);

                        SimpleShapeMeasurement<Line>
                            measurement2 = new SimpleShapeMeasurement<Line>();
                        measurement2.StatusChanged +=
                            new EventHandler<MeasureStatusChangedArgs>(measurement_StatusChanged2);
                        // The second stage uses a separate handler, so this first-stage Completed
                        // branch does not run for it.
                        currentController.StartMeasure(measurement2);
                        SetShapesColor(measurement2);
                    },
                    null);
            }
            else if (e.Status == MeasureStatus.Aborted)
            {
                // An abort in the first stage only notifies subclasses, because no shape has been
                // added yet.
                OnMeasurementFinished();
            }
        }

        void measurement_StatusChanged2(object sender, MeasureStatusChangedArgs e)
        {
            // An interruption, a missing window or a line drawn in a different window discards the
            // half-built shape and the stray line.
            if (e.Status == MeasureStatus.Interrupted || e.Window == null || e.Window.ShapeCollection != collection)
            {
                SynchronizationContext.Current.Post(
                    delegate(object state)
                    {
                        // Skips cleanup when no shape is in progress, for example after it was
                        // already finished or discarded.
                        if (startedShape != null)
                        {
                            collection.Remove(startedShape);

                            if (e.Window != null && e.Shape != null)
                                e.Window.ShapeCollection.Remove(e.Shape);

                            startedShape = null;
                        }
                    },
                    null);
            }
            else if (e.Status == MeasureStatus.Completed)
            {
                // we need to do this because we are changing the shape collection of another window! 
                SynchronizationContext.Current.Post(
                    delegate(object state)
                    {
                        e.Window.ShapeCollection.Remove(e.Shape);
                        // The second line's endpoints become vertices 2 and 3, giving the four
                        // vertices that make Lines2DBaseShape complete.
                        startedShape.Vertices.Add(((Line)e.Shape).Begin);
                        startedShape.Vertices.Add(((Line)e.Shape).End);
                        // Raised after both vertices are in place, so any result computed from it
                        // sees the full shape.
                        startedShape.PerformShapeChanged();
                        startedShape = null;
                    },
                    null);
                // Called right after queuing, so it normally runs before the posted delegate. The
                // shape passed then still has only its first two vertices.
                OnMeasurementComplete(e, startedShape);
            }
        }
    }
}
