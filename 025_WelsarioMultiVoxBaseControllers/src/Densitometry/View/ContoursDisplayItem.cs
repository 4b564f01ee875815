/*
 * Shows the densitometry contours that belong to a layout window's current frame as two overlay
 * sets, trabecular and cortical. The window element fabric builds one overlay item over each
 * collection. Both collections are then refilled from the shared contours state whenever the
 * window's frame changes or the state's contour collection reports a change. Overlay items and the
 * subscription all go into one disposables collection, which Dispose releases.
 */
#region assemblies

using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.ImagingWindows.Base;

#endregion

namespace Welsario.MultiVox.BaseControllers.Densitometry.View
{
    public class ContoursDisplayItem : IDisposable
    {
        #region Fields

        private readonly LayoutWnd window;
        private readonly DisposablesCollection disposablesCollection = new DisposablesCollection();
        /// <summary>
        /// This collection is refilled in place rather than replaced, because the overlay item
        /// created in the constructor holds this instance.
        /// </summary>
        private readonly ObservableCollection<IMeasurement> trabecularContours = new ObservableCollection<IMeasurement>();
        private readonly ObservableCollection<IMeasurement> corticalContours = new ObservableCollection<IMeasurement>();
        private readonly ContoursState contoursState;

        #endregion

        #region Constructors

        public ContoursDisplayItem(LayoutWnd window, IWindowElementItemFabric windowElementItemFabric, ContoursState contoursState)
        {
            this.window = window;
            this.contoursState = contoursState;
            // The cast requires the window to implement IPaintGraphicsOverlays.
            disposablesCollection.Add(windowElementItemFabric.CreateItem((IPaintGraphicsOverlays)window, trabecularContours));
            disposablesCollection.Add(windowElementItemFabric.CreateItem((IPaintGraphicsOverlays)window, corticalContours));
            // Both sources are mapped to EventArgs.Empty so they merge into one stream, and any
            // event from either one triggers a full rebuild of both collections.
            disposablesCollection.Add(Observable.Merge(
                   Observable.FromEventPattern(h => window.FrameChanged += h, h => window.FrameChanged -= h).Select(w => EventArgs.Empty),
                   contoursState.Contours.ToObservableEventPattern().Select(w => EventArgs.Empty)).Subscribe(w => UpdateDisplayCollection()));
            // The initial fill shows existing contours before any event fires.
            UpdateDisplayCollection();
        }

        private void UpdateDisplayCollection()
        {
            // With no frame, both collections keep their previous contents.
            if (window.Frame == null)
            {
                return;
            }
            trabecularContours.Clear();
            corticalContours.Clear();
            // This query is lazy and is enumerated twice, once per contour type, and each pass
            // compares a contour's image with the window's current frame.
            var filteredContours = contoursState.Contours.Where(w => w.ClosedCurveMeasurement.Image == window.Frame);
            trabecularContours.AddRange(filteredContours.Where(w => w.ContourType == ContourType.Trabecular).Select(w => w.ClosedCurveMeasurement));
            corticalContours.AddRange(filteredContours.Where(w =>w.ContourType == ContourType.Cortical).Select(w => w.ClosedCurveMeasurement));
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            disposablesCollection.Dispose();
        }

        #endregion
    }
}
