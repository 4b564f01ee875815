/*
 * Lets the user put two frames into the top and bottom image windows and, when the merge button is
 * pressed, stitches the bottom frame under the top one on a background thread, then adds the
 * result as a new image series and shows it in the result window. The click snapshots both frames
 * into mergeTop and mergeBottom and sets merging, so ImageTop and ImageBottom return those
 * snapshots for the whole run. The worker hands UI work back through MultiVoxInstance.MainContext
 * and clears the merging state in its finally block. Closing only hides the form, and each time it
 * is shown again both input windows are cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;

using Welsario.MultiVox.Base;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Math.MV3DMath;
using CompareType = Welsario.MultiVox.Base.CompareType;
using Welsario.MultiVox.Info;
using System.Drawing.Drawing2D;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class MergeForm : Form
    {
        ImageWnd imageWnd_TopWindow;
        ImageWnd imageWnd_BottomWindow;
        ImageWnd imageWnd_ResultWindow;

        /// <summary>
        /// While a merge runs this returns the snapshot, not the window's frame, so clearing the
        /// windows at the end of the merge cannot change what the worker reads. Clearing them also
        /// fires FrameChanged, and the button stays disabled because merging is still true.
        /// </summary>
        public Welsario.Imaging.Image ImageTop { get { return merging ? mergeTop : imageWnd_TopWindow.Frame; } }
        public Welsario.Imaging.Image ImageBottom { get { return merging ? mergeBottom : imageWnd_BottomWindow.Frame; } }

        // While a merge runs, the frames it started with are kept here.
        bool merging;
        Welsario.Imaging.Image mergeTop;
        Welsario.Imaging.Image mergeBottom;

        MergeController controller;
        /// <summary>
        /// Copied from the track bar on the UI thread at click time, so the worker never reads the
        /// control; the designer limits it to 1 to 4.
        /// </summary>
        int trackBarQuality;

        public MergeForm(MergeController controller)
        {
            this.controller = controller;

            InitializeComponent();

            InitImageWindows();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible)
            {
                // Clearing both frames fires FrameChanged, so the merge button is re-evaluated and
                // ends up disabled.
                imageWnd_TopWindow.Frame = null;
                imageWnd_BottomWindow.Frame = null;
            }
            base.OnVisibleChanged(e);
        }

        void InitImageWindows() {
            this.imageWnd_BottomWindow = new ImageWnd();
            this.imageWnd_TopWindow = new ImageWnd();
            this.imageWnd_ResultWindow = new ImageWnd();

            this.imageWnd_TopWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageWnd_BottomWindow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageWnd_ResultWindow.Dock = System.Windows.Forms.DockStyle.Fill;

            this.panel_ImagePanelBottom.Controls.Add(this.imageWnd_BottomWindow);
            this.panel_ImagePanelTop.Controls.Add(this.imageWnd_TopWindow);
            this.panel_ResultImage.Controls.Add(this.imageWnd_ResultWindow);

            this.imageWnd_TopWindow.FrameChanged += imageWnd_TopWindow_FrameChanged;
            this.imageWnd_BottomWindow.FrameChanged += imageWnd_BottomWindow_FrameChanged;
        }

        void imageWnd_BottomWindow_FrameChanged(object sender, EventArgs e)
        {
            UpdateMergeState();
        }

        void imageWnd_TopWindow_FrameChanged(object sender, EventArgs e)
        {
            UpdateMergeState();
        }

        private void UpdateMergeState()
        {
            // Merging needs two frames that have the same Format and do not compare equal, and no
            // merge may already be running.
            bool mergeAvailable = (ImageTop != null) && (ImageBottom != null);
            if (mergeAvailable)
            {
                if (ImageTop.Format != ImageBottom.Format)
                {
                    mergeAvailable = false;
                }

                if (ImageBottom == ImageTop)
                {
                    mergeAvailable = false;
                }
            }
            this.button_MergeImages.Enabled = mergeAvailable && !merging;
        }

        protected override void OnClosing(CancelEventArgs e)
        {

            // Cancelling the close and hiding the form keeps the same instance for reuse;
            // base.OnClosing still runs so Closing handlers see the cancel.
            Visible = false;
            e.Cancel = true;

            base.OnClosing(e);
        }

        private void button_MergeImages_Click(object sender, EventArgs e)
        {

            trackBarQuality = trackBar_Quality.Value;

            mergeTop = imageWnd_TopWindow.Frame;
            mergeBottom = imageWnd_BottomWindow.Frame;
            // Set after the snapshots are taken and before the thread starts, so the worker's
            // ImageTop and ImageBottom resolve to the snapshots.
            merging = true;
            this.button_MergeImages.Enabled = false;

            Thread thread = new Thread(new ParameterizedThreadStart(CalculateThread)) { IsBackground = true };

            thread.Start();
        }

        private void CalculateThread(object state)
        {

            try
            {

                MultiVoxInstance.MainContext.Post((a) =>
                {
                    this.button_MergeImages.Enabled = false;
                },null);

                int width = ImageTop.Width;
                int height = ImageTop.Height + ImageBottom.Height;

                var imageTransform = new ImageTransformInterp(InterpolationMode.Low);

                var secondTransform = GetSecondImageTransform();

                PointF[] points = new PointF[] {
				new PointF(0,0),
				new PointF(ImageBottom.Width,0),
				new PointF(ImageBottom.Width,ImageBottom.Height),
				new PointF(0,ImageBottom.Height)
			};

                secondTransform.TransformPoints(points);

                // The width comes from the top frame, but the height is the lower of the two
                // transformed bottom corners. For example, a transform that only shifts a 512-row
                // bottom frame down by 400 gives a height of 912.
                height = points[2].Y > points[3].Y ? (int)points[2].Y : (int)points[3].Y;



                var result = new Welsario.Imaging.Image(width, height, ImageTop.Format);

                result.Lut.Inversion = ImageTop.Lut.Inversion;

                result.Lut.Params = ImageTop.Lut.Params;

                using (var sourceScope = ImageBottom.Data.GetBufferScope())
                using (var destScope = result.Data.GetBufferScope())
                {
                    // The bottom frame is warped into the result first; the top frame is then
                    // combined into it, starting from the highest transformed top corner of the
                    // bottom frame.
                    imageTransform.TransformImage(sourceScope.Buffer, destScope.Buffer, secondTransform);
                }

                int firstImageStart = points[0].Y < points[1].Y ? (int)points[0].Y : (int)points[1].Y;

                using (var sourceScope = ImageTop.Data.GetBufferScope())
                using (var destScope = result.Data.GetBufferScope())
                {
                    MergeImagesProcessor.InterpolateResultImage(sourceScope.Buffer, destScope.Buffer, firstImageStart);
                }

                // Send waits, so the series is registered and shown before the finally block's
                // Post resets the state.
                MultiVoxInstance.MainContext.Send((a) =>
                {
                    var imageSeries = new ImageSeries(result);

                    if (ImageTop.Series.InfoEx != null && ImageTop.Series.InfoEx is Information)
                    {
                        // The top series' Information is copied and its IsFromDB flag is cleared
                        // on the copy; other InfoEx types are not carried over.
                        var infoEx = Information.Copy((Information)ImageTop.Series.InfoEx);
                        infoEx.IsFromDB = false;
                        imageSeries.InfoEx =  infoEx;
                    }

                    ImageSeriesList.Default.Add(imageSeries);

                    // initially set frame for result image wnd
                    this.imageWnd_ResultWindow.Frame = result;

                    this.imageWnd_BottomWindow.Frame = null;
                    this.imageWnd_TopWindow.Frame = null;
                },null);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, posted to the UI thread because the worker
                // cannot own a dialog.
                MultiVoxInstance.MainContext.Post((a) =>
                {
                    MessageBox.Show(this, ex.Message);
                },null);
            }
            finally
            { 
                // Runs after success or failure; UpdateMergeState then re-reads the live windows,
                // which are empty after a success.
                MultiVoxInstance.MainContext.Post((a) =>
                {
                    merging = false;
                    mergeTop = null;
                    mergeBottom = null;
                    UpdateMergeState();
                },null);
            }
        }

        private Matrix2D GetSecondImageTransform()
        {

            // The search ranges scale with the top frame. For a frame 500 wide and 1000 high, the
            // horizontal range is -50 to 50 and the vertical range is about 248 to 900.
            float height = ImageTop.Height;

            using (var scopeTop = ImageTop.Data.GetBufferScope())
            using (var scopeBottom = ImageBottom.Data.GetBufferScope())
            {
                var processor = new MergeImagesProcessor(scopeTop.Buffer, scopeBottom.Buffer, new []{ -0.5, 0.5}, 
                    new[] { -ImageTop.Width/10.0, ImageTop.Width/10.0},
                    new[] { height - ImageTop.Height/1.33, height - ImageTop.Height/10.0},
                    trackBarQuality, this.controller.Progress);

                        // The progress is reset to 0 after the processor is built and before its
                        // matrix is read.
                        controller.Progress.Value = 0;
                return processor.GetResiultMatrix();
            }

        }
    }
}
