/*
 * Computes trabecular and cortical density means for each frame from calibration markers and
 * contours, and offers them for copying to the clipboard. Any change to the markers, the contours
 * or the current window's frame recomputes results for every image of the window's series and
 * stores them in the shared result state. For each image, its markers are fitted by least squares
 * to a linear mapping from measured mean to known density, and that mapping is used to average
 * each contour. A change of the stored result re-evaluates whether the copy command can run.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;
using Welsario.MultiVox.BaseControllers.Densitometry.Processing;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.LAMath;
using Welsario.Imaging;

namespace Welsario.MultiVox.BaseControllers.Densitometry.ViewModel
{
    class ComputationViewModel : IDisposable
    {
        public ActionCommand CopyResultToClipboard { get; private set; }
        private readonly DisposablesCollection disposablesCollection = new DisposablesCollection();
        private readonly CurrentItemState<ImageWnd> windowState;
        private readonly MarkersState markersState;
        private readonly ContoursState contoursState;
        private readonly ResultState resultState;

        public ComputationViewModel(CurrentItemState<ImageWnd> windowState,
            MarkersState markersState, ContoursState contoursState,
            ResultState resultState)
        {
            this.windowState = windowState;
            this.markersState = markersState;
            this.contoursState = contoursState;
            this.resultState = resultState;

            CopyResultToClipboard = new ActionCommand(CopyResultToClipboardAction)
                                        {
                                            Name = Resources.String_Densitometry_ToClipboard
                                        };

            // Attached to the window that is current now; WindowState_ItemChangedEx moves the
            // handler when the window changes.
            windowState.Item.FrameChanged += Item_FrameChanged;
            windowState.ItemChangedEx += WindowState_ItemChangedEx;
            contoursState.Contours.CollectionChanged += Contours_CollectionChanged;
            markersState.MarkersCollection.CollectionChanged += MarkersCollection_CollectionChanged;
            resultState.Records.ItemChanged += Records_ItemChanged;

            // Sets the copy command's initial enabled state from whatever result already exists.
            UpdateStates();
        }

        private void Records_ItemChanged(object sender, EventArgs e)
        {
            UpdateStates();
        }

        private void MarkersCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Compute();
        }

        private void Contours_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Compute();
        }

        private void WindowState_ItemChangedEx(object sender, ImageWnd oldItem, ImageWnd newItem)
        {
            // The frame handler follows the current window, so the one disposed is the one attached.
            if (oldItem != null)
                oldItem.FrameChanged -= Item_FrameChanged;
            if (newItem != null)
                newItem.FrameChanged += Item_FrameChanged;
        }

        private void Item_FrameChanged(object sender, EventArgs e)
        {
            Compute();
        }

        private void Compute()
        {
            // Clearing first means a stale result never survives a recomputation that returns
            // early.
            resultState.Records.Item = null;
            if (windowState.Item == null || windowState.Item.Frame.Series == null)
                return;

            // Produces one result per image in series order, so the array index is the frame
            // position used when copying.
            resultState.Records.Item = GetDensities(windowState.Item.Series.ToArray());
        }

        private DensitometryResult[] GetDensities(Image[] images)
        {
            return images.Select(w => ComputeForFrame(w)).ToArray();
        }

        private DensitometryResult ComputeForFrame(Image image)
        {
            var markers = markersState.MarkersCollection.Where(w => w.CircleMeasurement.Item.Image == image);

            // Null when the image has no usable fit, in which case both means below stay null.
            var modality = ComputeLutForMarkers(image, markers.ToArray());

            var trabecular = Common.GetContour(contoursState, ContourType.Trabecular, image);
            var cortical = Common.GetContour(contoursState, ContourType.Cortical, image);

            double? trabecularMean = null;
            double? corticalMean = null;

            // Each contour is averaged only if both the fit and that contour exist on this image,
            // so a result can carry one mean, both, or neither.
            if (modality != null && trabecular != null)
            {
                trabecularMean = Common.GetMean(image, modality, trabecular.ClosedCurveMeasurement.Points);
            }
            if (modality != null && cortical != null)
            {
                corticalMean = Common.GetMean(image, modality, cortical.ClosedCurveMeasurement.Points);
            }

            return new DensitometryResult
            {
                Trabecular = trabecularMean,
                Cortical = corticalMean
            };
        }

        private ModalityLut ComputeLutForMarkers(Image image, Marker[] markers)
        {
            // One marker whose mean cannot be measured invalidates the fit for the whole image.
            var means = markers.Select(m => Common.ComputeMeanForMarker(m)).ToArray();

            if (means.Any(w => w == null))
                return null;

            // Pairs each marker's measured mean (X) with its known density (Y).
            var ms = markers.Select((w, i) => new Vector2(means[i].Value, w.Density)).ToArray();

            double s1 = 0;
            double s2 = 0;
            double s3 = 0;
            double s4 = 0;

            // Accumulates the least-squares sums: s1 = ΣX², s2 = ΣXY, s3 = ΣX, s4 = ΣY.
            foreach (var t in ms)
            {
                s1 += t.X * t.X;
                s2 += t.X * t.Y;
                s3 += t.X;
                s4 += t.Y;
            }

            // No markers, or markers that all share one mean, give a zero denominator and no fit;
            // the length test comes first, so an empty set never reaches the division.
            if (ms.Length == 0 || s1 - s3 * s3 / ms.Length == 0.0)
                return null;

            // Slope and intercept of Y = a·X + b. For points (0, 0) and (10, 100): s1 = 100, s2 =
            // 1000, s3 = 10, s4 = 100, so a = (1000 − 500) / (100 − 50) = 10 and b = (100 − 10·10)
            // / 2 = 0.
            var a = (s2 - s3 * s4 / ms.Length) / (s1 - s3 * s3 / ms.Length);
            var b = (s4 - a * s3) / ms.Length;

            // The intercept is passed first and the slope second.
            return new ModalityLut((float)b, (float)a);
        }

        private void CopyResultToClipboardAction()
        {
            // Counts every record, including those with no means, so the printed frame number is
            // the record's 1-based position in the series.
            int i = 1;

            var values = new StringBuilder();
            foreach (var w in resultState.Records.Item)
            {
                // A record with neither mean writes no lines but still advances the frame number.
                if (w.Cortical != null || w.Trabecular != null)
                {
                    values.AppendLine(Resources.String_Densitometry_FrameN + " " + i.ToString() + ":");
                }

                if (w.Trabecular != null)
                {
                    // Means are written with three decimal places.
                    values.AppendLine(Resources.String_Densitometry_Trabecular + ": " + w.Trabecular.Value.ToString("0.000"));
                }

                if (w.Cortical != null)
                {
                    values.AppendLine(Resources.String_Densitometry_Cortical + ": " + w.Cortical.Value.ToString("0.000"));
                }

                i++;
            }

            System.Windows.Clipboard.SetText(values.ToString());
        }


        private void UpdateStates()
        {
            CopyResultToClipboard.CanExecute = TestResult();
        }

        private bool TestResult()
        {
            var result = resultState.Records.Item;
            // The command is enabled only when at least one record has a trabecular or cortical
            // mean.
            if (result == null || result.Length == 0)
                return false;

            foreach (var w in result)
            {
                if (w.Cortical == null && w.Trabecular == null)
                    continue;

                return true;
            }

            return false;
        }

        public void Dispose()
        {
            windowState.ItemChangedEx-=WindowState_ItemChangedEx;
            // Detaches from the window that is current now, which is the one
            // WindowState_ItemChangedEx last attached to.
            if (windowState.Item != null)
                windowState.Item.FrameChanged-=Item_FrameChanged;
            contoursState.Contours.CollectionChanged-=Contours_CollectionChanged;
            markersState.MarkersCollection.CollectionChanged-=MarkersCollection_CollectionChanged;
            resultState.Records.ItemChanged-=Records_ItemChanged;

            disposablesCollection.Dispose();
        }
    }
}
