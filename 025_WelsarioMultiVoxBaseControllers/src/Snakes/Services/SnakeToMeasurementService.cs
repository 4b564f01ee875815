using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Snakes.Base;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.Imaging;
using Welsario.Framework.States;
using System.Reactive.Disposables;

namespace Welsario.MultiVox.BaseControllers.Snakes.Services
{
    /// <summary>
    /// Converts snake to a collection of lines.
    /// </summary>
    public class SnakeToMeasurementService : IDisposable
    {
        /// <summary>
        /// Constructor for SnakeToMeasurementService.
        /// </summary>
        /// <param name="snakeState"> Snake state provider. </param>
        /// <param name="image"> Current studied image. </param>
        /// <param name="measurementsCollection"> Collection that updated due to changes
        /// of snake state object.
        /// </param>
        public SnakeToMeasurementService(ICurrentItemState<Snake> snakeState, Image image,
            ObservableCollection<IMeasurement> measurementsCollection)
        {
            // The image is kept so that every rebuilt measurement is created against the same
            // image.
            this.image = image;
            this.snakeState = snakeState;
            this.measurementsCollection = measurementsCollection;

            // Every change reported by the snake state rebuilds the collection. The subscription
            // is kept so that Dispose can end it.
            this.disposable = snakeState.ToObservableEventPattern().Subscribe(w =>
            {
                UpdateCollection();
            });

            // The collection is filled once here so that it shows the current snake before any
            // change event arrives.
            UpdateCollection();
        }

        /// <summary>
        /// Constructor for SnakeToMeasurementService.
        /// </summary>
        /// <param name="snakeState"> Snake state provider. </param>
        /// <param name="image"> Current studied image. </param>
        public SnakeToMeasurementService(ICurrentItemState<Snake> snakeState, Image image)
            : this(snakeState, image, new ObservableCollection<IMeasurement>())
        {
        }

        private bool showPoints = true;

        /// <summary>
        /// Indicates, that show closed curve measurement points.
        /// </summary>
        public bool ShowPoints
        {
            get { return showPoints; }
            set
            {
                showPoints = value;
                // Setting ShowPoints rebuilds the collection at once, even when the value does not
                // change.
                UpdateCollection();
            }
        }

        private readonly ObservableCollection<IMeasurement> measurementsCollection;

        /// <summary>
        /// A collection that updated due to changes
        /// of snake state object.
        /// </summary>
        public ObservableCollection<IMeasurement> MeasurementsCollection
        {
            get { return measurementsCollection; }
        }

        private readonly Image image;
        private readonly ICurrentItemState<Snake> snakeState;
        private IDisposable disposable;

        private void UpdateCollection()
        {
            // The collection is cleared and rebuilt each time, so it holds at most one
            // closed-curve measurement, and none when there is no current snake. Observers see a
            // Clear followed by an Add.
            measurementsCollection.Clear();
            if (snakeState.Item != null)
            {
                var closedCurve = new ClosedCurveMeasurement(image);
                closedCurve.ShowPoints = ShowPoints;
                // Points are added in snake path order.
                closedCurve.Points.AddRange(snakeState.Item.SnakePath.AsEnumerable());
                measurementsCollection.Add(closedCurve);
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Dispose resource.
        /// </summary>
        public void Dispose()
        {
            // unsubscribe
            disposable.Dispose();
        }

        #endregion
    }
}
