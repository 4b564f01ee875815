/*
 * Keeps a window's graphics overlay showing the marker circles that lie on the frame the window
 * currently displays. The constructor hands a private observable collection to the element fabric.
 * It then merges the window's frame changes and the shared marker collection's change events into
 * one stream, and each event rebuilds that collection. An initial rebuild fills the collection
 * before any event arrives, and disposing releases both the fabric item and the subscription.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows;
using IDisposable = System.IDisposable;
using System.Collections.ObjectModel;

namespace Welsario.MultiVox.BaseControllers.Densitometry.View
{
    public class MarkersDisplayItem : IDisposable
    {
        private readonly LayoutWnd window;
        private readonly MarkersState markersState;

        private readonly ObservableCollection<IMeasurement> markersDisplayCollection = new ObservableCollection<IMeasurement>();
        private readonly DisposablesCollection disposablesCollection = new DisposablesCollection();

        public MarkersDisplayItem(LayoutWnd window, IWindowElementItemFabric windowElementItemFabric, MarkersState markersState)
        {
            this.window = window;
            this.markersState = markersState;

            // The fabric item is created before the subscription and the first rebuild, so it
            // starts observing the collection while it is still empty.
            disposablesCollection.Add(windowElementItemFabric.CreateItem((IPaintGraphicsOverlays)window, markersDisplayCollection));

            disposablesCollection.Add(Observable.Merge(
                Observable.FromEventPattern(h => window.FrameChanged += h, h => window.FrameChanged -= h).Select(w => EventArgs.Empty),
                markersState.MarkersCollection.ToObservableEventPattern().Select(w => EventArgs.Empty)
                ).Subscribe(w => UpdateDisplayCollection()));

            UpdateDisplayCollection();
        }

        private void UpdateDisplayCollection()
        {
            // With no frame, the displayed markers are left as they were rather than cleared.
            if (window.Frame == null)
                return;

            markersDisplayCollection.Clear();

            // Only markers whose circle lies on the displayed frame are shown; markers of other
            // frames stay in the shared state but are hidden here.
            foreach (var series in markersState.MarkersCollection.Where(w => w.CircleMeasurement.Item.Image == window.Frame))
            {
                markersDisplayCollection.Add(series.CircleMeasurement.Item);
            }
        }

        public void Dispose()
        {
            disposablesCollection.Dispose();
        }
    }
}
