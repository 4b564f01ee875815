/*
 * Lets the user pin the current frame of each active image container as a floating, always-on-top
 * scout window. On that window it draws the lines where images of the active series cross the
 * pinned frame's plane. The controller raises FrameInActiveChanged when an active container
 * changes frame, and renumbers the titles of its open ScoutForms whenever one opens or closes.
 * Each ScoutForm hosts its own ImageWnd and rebuilds its set of crossing planes when the active
 * images change. Double-clicking near a drawn line hands that image to the AutoDisplayController.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers.Properties;
using System.Drawing;
using System.Diagnostics;
using Image = Welsario.Imaging.Image;
using ControllerList = Welsario.MultiVox.Base.ControllerList;

namespace Welsario.MultiVox.BaseControllers
{
    public class ScoutController : GroupController<IImageSeriesContainer>
    {
        ToolStripItemCollection viewItemCollection;
        ToolStripMenuItem pinWindowItem;
        /// <summary>
        /// Must be assigned before PinActiveImages runs, because each ScoutForm constructor looks
        /// up its helper controllers through it.
        /// </summary>
        private ControllerList controllerList;

        public ControllerList ControllerList
        {
            get { return controllerList; }
            set { controllerList = value; }
        }

        /// <summary>
        /// Open scout windows, kept in opening order; this order sets the number in each window's
        /// title.
        /// </summary>
        List<ScoutForm> scoutForms = new List<ScoutForm>();

        public event EventHandler FrameInActiveChanged;

        public ScoutController()
        {
            // The pin item is created inside a dummy item's drop-down, so that drop-down's Items
            // collection can serve as this controller's View menu contribution.
            var dummy = new ToolStripMenuItem();
            pinWindowItem = (ToolStripMenuItem) dummy.DropDown.Items.Add(Resources.String_PinScoutView);
            viewItemCollection = dummy.DropDown.Items;

            // подключаем события
            pinWindowItem.Click += pinWindowItem_Click;
        }

        void pinWindowItem_Click(object sender, EventArgs e)
        {
            PinActiveImages();
        }

        public void PinActiveImages()
        {
            // Containers without a frame are skipped, so with only empty active windows the
            // command opens nothing.
            foreach (var isc in ActiveWindows)
            {
                if (isc.Frame != null)
                {
                    MakeFlowWindow(isc);
                }
            }
        }

        void MakeFlowWindow(IImageSeriesContainer sc)
        {
            var c = sc as Control;
            // Only containers that are WinForms controls can be pinned, because the scout window's
            // starting bounds come from the control's on-screen client rectangle.
            if (c == null) return;

            if (sc.Frame.FrameDbInfo == null)
            {
                sc.Frame.InitializeFrameDbInfo();
            }

            // Marks the frame's database info as a scout reference and announces the change; the
            // info object is created first if it is missing.
            sc.Frame.FrameDbInfo.SetAttribute("ScoutReferenceImage", "true");
            sc.Frame.PerformFrameDbInfoChanged();

            var scoutForm = new ScoutForm(this, sc.Frame)
                                {
                                    TopMost = true,
                                    StartPosition = FormStartPosition.Manual,
                                    Bounds = c.RectangleToScreen(c.ClientRectangle)
                                };

            // If either side is under 400 pixels, both sides become 400, so a 300x600 container
            // gives a 400x400 scout rather than 400x600.
            if (scoutForm.Width < 400 || scoutForm.Height < 400)
            {
                scoutForm.Size = new Size(400, 400);
            }
            
            scoutForm.ShowInTaskbar = true;
            scoutForm.Text = Resources.String_Scout;
            scoutForm.MinimizeBox = false;

            scoutForm.Show(MultiVoxInstance.MainForm);

            scoutForm.FormClosed += scoutForm_FormClosed;

            scoutForms.Add(scoutForm);

            UpdateScoutIndexes();
        }

        /// <summary>
        /// Titles become the scout text followed by 1, 2, 3 in list order; after the second of
        /// three windows closes, the third becomes number 2.
        /// </summary>
        void UpdateScoutIndexes()
        {
            int i = 0;
            // автоматическая установка названий окон
            foreach (var scoutForm in scoutForms)
            {
                scoutForm.Text = string.Format("{0} {1}", Resources.String_Scout, ++i);
            }
        }

        void scoutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            scoutForms.Remove((ScoutForm)sender);
            UpdateScoutIndexes();
        }

        #region Члены GroupController

        public override Dictionary<MenuCategory, ToolStripItemCollection> MenuItems
        {
            get { return new Dictionary<MenuCategory, ToolStripItemCollection> 
                          { 
                              { MenuCategory.View, viewItemCollection } 
                          }; }
        }

        protected override void RegisterWindow(IImageSeriesContainer window)
        {
            window.FrameChanged += window_FrameChanged;
        }

        void window_FrameChanged(object sender, EventArgs e)
        {
            // Only frame changes in the container that is currently active are passed on, which
            // makes every open ScoutForm recompute its lines.
            if (sender is IActiveBorderContainer && ((IActiveBorderContainer) sender).Active && FrameInActiveChanged != null)
            {
                FrameInActiveChanged(this, EventArgs.Empty);
            }
        }

        protected override void UnRegisterWindow(IImageSeriesContainer window)
        {
            window.FrameChanged -= window_FrameChanged;
        }

        #endregion

        protected override void OnActiveImagesCountChanged()
        {
            base.OnActiveImagesCountChanged();

            // Disabled while no image is active.
            pinWindowItem.Enabled = ActiveImages.Length != 0;
        }

        public override UserControl UserControl
        {
            get { return null; }
        }
    }

    #region Внутренние классы

    /// <summary>
    /// A floating window around its own ImageWnd that shows one pinned frame and overlays the
    /// traces of other images' planes on it.
    /// </summary>
    public class ScoutForm : Form
    {
        ScoutController controller;
        ImageWnd imageWnd;
        OverlayController.IOverlayElement overlayElement;
        DrawBorderController drawBorderController;
        LutController lutController;
        DragController dragController;

        public Image Image
        {
            get { return imageWnd.Frame; }
        }
       
        /// <summary>
        /// The plane of the frame shown in this form, recomputed on each frame change; while it is
        /// null, nothing is drawn and double-clicks are ignored.
        /// </summary>
        SimplePlane formPlaneOrientation;

        /// <summary>
        /// Maps images from the active series that pass the IsTheSameCoord test against the form's
        /// plane to their plane; it is rebuilt from scratch on every update.
        /// </summary>
        Dictionary<Image, SimplePlane> scoutPlanes = new Dictionary<Image, SimplePlane>();

        public ScoutForm(ScoutController controller, Image image)
        {
            this.controller = controller;

            imageWnd = new ImageWnd();
            imageWnd.Dock = DockStyle.Fill;
            Controls.Add(imageWnd);

            imageWnd.MouseDoubleClick += imageWnd_MouseDoubleClick;

            imageWnd.FrameChanged += imageWnd_FrameChanged;
            FormClosing += ScoutForm_FormClosing;

            // подписываем отслежку изменения количества отмеченных окон
            controller.ActiveImagesCountChanged += controller_RebuildNeeded;
            controller.FrameInActiveChanged += controller_RebuildNeeded;

            imageWnd.PaintGraphicsOverlays += imageWnd_PaintOverlays;

            overlayElement = OverlayController.OverlayManager.GetWindowElement(imageWnd);

            // Each helper controller is optional; a missing one is simply not attached, and the
            // ones found are detached again on closing.
            drawBorderController = controller.ControllerList.Get<DrawBorderController>();
            lutController = controller.ControllerList.Get<LutController>();
            dragController = controller.ControllerList.Get<DragController>();

            if (drawBorderController != null) drawBorderController.Add(imageWnd);
            if (lutController != null) lutController.Add(imageWnd);
            if (dragController != null) dragController.Add(imageWnd);

            // UpdateScoutsOnScoutForm does nothing unless formPlaneOrientation is already set,
            // which here can only happen through the FrameChanged handler.
            imageWnd.Frame = image;
            UpdateScoutsOnScoutForm();
        }

        void imageWnd_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var images = controller.ActiveImages;

            // активация изображения
            if (formPlaneOrientation == null) return;

            // The 5-pixel pen is used only as the hit-test width for IsOutlineVisible; nothing is
            // drawn with it.
            using (var p = new Pen(Color.White, 5))
                foreach (var kvp in scoutPlanes)
                {
                    // The line for the other plane is computed in the form's plane, then turned
                    // into client pixels so it can be compared with the mouse position.
                    var pts = formPlaneOrientation.GetLineInMainSystem(kvp.Value);

                    if (pts == null) continue;

                    imageWnd.TransformMetricClient.TransformPoints(pts);

                    // проверим, находится ли точка рядом с полоской
                    using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        gp.AddLine(pts[0], pts[1]);

                        if (gp.IsOutlineVisible(e.Location, p))
                        {
                            // устанавливаем изображение, проверяем hanging protocol'ы
                            var adc = controller.ControllerList.Get<AutoDisplayController>();

                            Debug.Assert(SynchronizationContext.Current != null);

                            // Posting delays ProcessImage until the mouse event has finished; each
                            // line under the cursor posts its own image, so overlapping lines can
                            // queue several requests.
                            SynchronizationContext.Current.Post(delegate(object state) { adc.ProcessImage((Image)state, null); }, kvp.Key);
                        }
                    }
                }
        }

        void imageWnd_PaintOverlays(object sender, PaintEventArgs e)
        {
            var images = controller.ActiveImages;

            if (formPlaneOrientation == null) return;

            // In grayscale mode both pens use the configured grayscale scout colour, and the
            // dotted pen gets alpha 200. Otherwise active lines are aqua and the others red at
            // alpha 100.
            using (var green = new Pen(SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette ? SerializableSettings<Configuration.LocalSettings>.Instance.ScoutLineGrayscaleColor : Color.Aqua))
            using (var active_red = new Pen(Color.FromArgb(SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette ? 200 : 100, 
                SerializableSettings<Welsario.Imaging.LocalSettings>.Instance.UseGrayscalePalette ? SerializableSettings<Configuration.LocalSettings>.Instance.ScoutLineGrayscaleColor : Color.Red)))
            {
                active_red.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                foreach (var kvp in scoutPlanes)
                {
                    var pts = formPlaneOrientation.GetLineInMainSystem(kvp.Value);

                    if (pts == null) continue;

                    imageWnd.TransformMetricClient.TransformPoints(pts);


                    // Lines for images that are themselves active are drawn solid; images that are
                    // only part of an active series get the dotted pen.
                    if (Array.IndexOf(images, kvp.Key) >= 0)
                        e.Graphics.DrawLine(green, pts[0], pts[1]);
                    else
                        e.Graphics.DrawLine(active_red, pts[0], pts[1]);
                }
            }
        }

        

        private void UpdatePatientOrientation()
        {
            formPlaneOrientation = SimplePlane.MakeFromImage(Image);
        }
        

        /// <summary>
        /// Detaches from the controller's events so a closed form stops rebuilding, then releases
        /// the overlay element and removes the window from the helper controllers.
        /// </summary>
        void ScoutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            imageWnd.PaintGraphicsOverlays -= imageWnd_PaintOverlays;
            imageWnd.FrameChanged -= imageWnd_FrameChanged;

            controller.ActiveImagesCountChanged -= controller_RebuildNeeded;
            controller.FrameInActiveChanged -= controller_RebuildNeeded;

            overlayElement.Dispose();

            if (drawBorderController != null) drawBorderController.Remove(imageWnd);
            if (lutController != null) lutController.Remove(imageWnd);
            if (dragController != null) dragController.Remove(imageWnd);

        }

        void controller_RebuildNeeded(object sender, EventArgs e)
        {
            if (formPlaneOrientation != null)
                UpdateScoutsOnScoutForm();
        }

        private void UpdateScoutsOnScoutForm()
        {
            if (formPlaneOrientation != null)
            {
                // A redraw is requested if old lines were cleared or new ones were found, so the
                // overlay also refreshes when every line disappears.
                bool redrawNeeded = false;

                if (scoutPlanes.Count != 0)
                {
                    scoutPlanes.Clear();
                    redrawNeeded = true;
                }

                // это нам (активные изображения)
                var seriesList = new List<ImageSeries>();

                // Active images are reduced to their distinct series, and every image in those
                // series is tested, not only the active ones.
                foreach (var ai in controller.ActiveImages)
                {
                    if (!seriesList.Contains(ai.Series))
                        seriesList.Add(ai.Series);
                }

                foreach (var activeSeries in seriesList)
                    foreach (Image image in activeSeries)
                    {
                        SimplePlane plane = SimplePlane.MakeFromImage(image);

                        if (plane != null && SimplePlane.IsTheSameCoord(plane, formPlaneOrientation))
                        {
                            // активная серия - рисуем поверх
                            scoutPlanes[image] = plane;
                            redrawNeeded = true;
                        }
                    }

                if (redrawNeeded)
                    imageWnd.UpdateOverlays(true);
            }
        }

        /// <summary>
        /// A cleared frame closes the form; Close is posted rather than called so that it runs
        /// after this FrameChanged notification has finished.
        /// </summary>
        void imageWnd_FrameChanged(object sender, EventArgs e)
        {
            if (imageWnd.Frame == null)
            {
                SynchronizationContext.Current.Post(delegate { Close(); }, null);
                return;
            }

            UpdatePatientOrientation();
        }
    }
    #endregion
}
