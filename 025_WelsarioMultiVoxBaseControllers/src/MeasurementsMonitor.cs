/*
 * Listens for shapes being added, removed or changed in a window's shape collection. On each event
 * it calls UpdateOverlays(true), but only while the controller has no current measurement. When
 * the window replaces its collection, the Collection setter moves the three subscriptions from the
 * old collection to the new one. Dispose detaches from both the window and the collection.
 */
using System;

using Welsario.MultiVox.Measurements;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// класс отслеживает изменения фигур окна
    /// и обновляет оверлеи, если текущее измерение не задано
    /// </summary>
    public class MeasurementsMonitor : IDisposable
    {
        private ShapeCollection collection;
        public ShapeCollection Collection
        {
            get
            {
                return collection;
            }
            // Unsubscribes from the old collection before subscribing to the new one, so a
            // replaced collection stops triggering updates. Null is allowed and leaves nothing
            // subscribed.
            private set
            {
                if (collection != null)
                {
                    collection.ShapeRemoved -= new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                    collection.ShapeAdded -= new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                    collection.ShapeChanged -= new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                }

                collection = value;

                if (collection != null)
                {
                    collection.ShapeRemoved += new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                    collection.ShapeAdded += new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                    collection.ShapeChanged += new EventHandler<ShapeEventArgs>(collection_ShapeChanged);
                }
            }
        }

        public MeasurementsMonitor(MeasurementsController controller, IMeasureHandlerWnd window)
        {
            this.controller = controller;
            this.window = window;

            // Attaches to the current collection before listening for later replacements.
            Collection = window.ShapeCollection;
            window.ShapeCollectionChanged += new EventHandler(window_ShapeCollectionChanged);
        }

        private MeasurementsController controller;
        private IMeasureHandlerWnd window;

        private void window_ShapeCollectionChanged(object sender, EventArgs e)
        {
            Collection = window.ShapeCollection;
        }

        private void collection_ShapeChanged(object sender, ShapeEventArgs e)
        {
            // While a measurement is current, shape events are ignored.
            if (controller.CurrentMeasurement == null)
            {
                window.UpdateOverlays(true);
            }
        }

        /// <summary>
        /// Setting Collection to null runs the setter's unsubscribe path. The controller and window
        /// references are kept.
        /// </summary>
        public void Dispose()
        {
            window.ShapeCollectionChanged -= new EventHandler(window_ShapeCollectionChanged);
            Collection = null;
        }
    }
}
