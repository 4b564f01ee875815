/*
 * Creates and repositions the calibration markers of the densitometry frames. On construction, any
 * frame of the current window's series whose marker count differs from the default list has its
 * markers removed and rebuilt from the defaults, projected into that frame's plane. It also builds
 * one edit command per default marker. Each command starts a circle measurement and, when it
 * completes, swaps in a new marker at the same place in the shared collection, keeping the old
 * density and radius.
 */
using System.Linq;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Measure.Base;
using Welsario.MultiVox.BaseControllers.Measure.Measurements;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;

namespace Welsario.MultiVox.BaseControllers.Densitometry.ViewModel
{
    class MarkersViewModel
    {
        private readonly IMeasureController measureController;
        public CommandCollection EditMarker { get; private set; }
        private readonly CurrentItemState<Image> currentImageState;
        private readonly CurrentItemState<ImageWnd> windowState;
        private readonly MarkersState markersState;

        public MarkersViewModel(CurrentItemState<ImageWnd> windowState, CurrentItemState<Image> currentImageState,
        IMeasureController measureController, IDefaultMarkersProvider markersProvider, MarkersState markersState)
        {
            this.currentImageState = currentImageState;
            this.windowState = windowState;
            this.markersState = markersState;
            this.measureController = measureController;

            var markers = markersProvider.GetMarkers();

            foreach (var frame in windowState.Item.Series)
            {
                var m = markersState.MarkersCollection.Where(w => w.CircleMeasurement.Item.Image == frame).ToArray();

                // Only the count is compared, so a frame with the right number of markers keeps
                // them even if their positions or densities differ from the defaults.
                if (m.Length == markers.Count())
                    continue;

                foreach (var w in m)
                {
                    markersState.MarkersCollection.Remove(w);
                }

                foreach (var dMarker in markers)
                {
                    CreateDefaultMarker(frame, dMarker);
                }
            }

            EditMarker=new CommandCollection(Resources.String_Densitometry_Marker);

            for (int i = 0; i < markers.Count(); i++)
            {
                // Copies the loop variable so each command captures its own index rather than the
                // final value of i.
                var i_t = i;
                var m = new ActionCommand(() => SetNewMarkerPosition(i_t))
                {
                    Name = Resources.String_Densitometry_Marker + " " + (i + 1)
                };
                EditMarker.AddCommand(m);
            }
        }

        private void CreateDefaultMarker(Image image, DefaultDensitometryMarker dMarker)
        {
            var fPlane = image.FramePlane();

            var p = fPlane.ImagePositionVector;

            var wx = fPlane.XRow;
            var wy = fPlane.YRow;

            // Expresses the default centre in the frame's in-plane coordinates, using only the X
            // and Y components of the plane's row vectors and position.
            var r = AlgebraMath.SolveEquation2x2(wx.X, wy.X, p.X - dMarker.Center.X, wx.Y, wy.Y, p.Y - dMarker.Center.Y);

            // An unsolvable system skips this marker, so the frame ends up with fewer markers than
            // the defaults.
            if (double.IsNaN(r.X) || double.IsNaN(r.Y))
                return;
          
            var marker = new Marker((float)dMarker.Density);

            var position = new Vector2(r.X, r.Y);
            marker.CircleMeasurement.Item = new MarkerCircleMeasurement(image)
                                                {
                                                    Position = position,
                                                    Radius = dMarker.Radius
                                                };

            markersState.MarkersCollection.Add(marker);
        }

        private void SetNewMarkerPosition(int marker)
        {
            var lm = measureController.StartMeasure<MarkerCircleMeasurement>();
            // The image is captured when the measurement starts, so the result is accepted only if
            // it was drawn on that same image.
            var image = currentImageState.Item;

            lm.Finished += (a, b) =>
                               {
                                   if (lm.Complete && lm.Measurement.Image == image)
                                   {
                                       var markers = markersState.MarkersCollection.Where(w => w.CircleMeasurement.Item.Image == image).ToArray();

                                       // The index counts this image's markers in collection
                                       // order, matching the command number; an index beyond the
                                       // available markers does nothing.
                                       if (marker < markers.Count())
                                       {
                                           var m = markers[marker];
                                           var index = markersState.MarkersCollection.IndexOf(m);
                                           markersState.MarkersCollection.Remove(m);

                                           var newMarker = new Marker(m.Density);

                                           // Only the position is taken from the new circle; the
                                           // radius and density come from the replaced marker.
                                           lm.Measurement.Radius = m.CircleMeasurement.Item.Radius;
                                           newMarker.CircleMeasurement.Item = lm.Measurement;

                                           // Inserting at the removed marker's index keeps the
                                           // per-image order, so the same command keeps addressing
                                           // this marker.
                                           markersState.MarkersCollection.Insert(index, newMarker);
                                       }
                                   }
                               };
        }
    }
}
