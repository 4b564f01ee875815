/*
 * Runs a film-page editor form: a 2x2 sheet of image windows, a fixed set of controllers attached
 * to every window, and a page spinner bound to a shared FilmState. The constructor builds the
 * controllers first, then registers existing windows and subscribes to sheet and film-state
 * events, so windows created or closed later are added to or removed from every controller.
 * Registration calls each controller's public method named "Add" or "Remove" by reflection,
 * passing the window. The spinner selects the current page and can step one past the last page to
 * append a page. The print buttons gather film elements and warn when there are none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.SimpleArrange;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Auto;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.Base;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.ShowPreviewOnDoubleClick;
using Welsario.MultiVox.Mode2D.FlowFilm.Controllers.SnapshotAdd;
using Welsario.Imaging.Windows;
using Telerik.WinControls.UI;
using System.Threading;
using System.Reflection;

namespace Welsario.MultiVox.Mode2D.FlowFilm.Controllers.FlowFilmEditor
{
    public class FlowFilmMakerForm : RadForm
    {
        #region Private fields

        /// <summary>
        /// Holds the SnapshotController created in the constructor; it is disposed in FormClosing,
        /// not in Dispose.
        /// </summary>
        readonly DisposableList disposableList = new DisposableList();


        readonly FilmState filmState;


        readonly SheetView sheetView = new SheetView
                                       {
                                           Dock = DockStyle.Fill,
                                           CanArrangeByDoubleClick = false,
                                           SheetLayout = new SheetLayout(2, 2)
                                       };


        /// <summary>
        /// Filled by InitControllers in ctypes order. Every controller needs a public method named
        /// Add and one named Remove that take the window, because RegisterWindow and
        /// UnRegisterWindow invoke them by name.
        /// </summary>
        List<IController> controllers = new List<IController>();



        /// <summary>
        /// The order sets creation order and the order in which Add and Remove run. Each type
        /// except AutoItemsController needs a parameterless constructor, and the constructor's
        /// Single() calls need exactly one AutoItemsController in this list.
        /// </summary>
        readonly Type[] ctypes = new[]
                                {
                                    typeof(ActiveWindowsController),
                                    typeof(DrawBorderController),
                                    typeof(SimpleArrangeController),
                                    typeof(AutoItemsController),
                                    typeof(ShowPreviewDblClickController),
                                    typeof(ArrowsSheetActiveController)
                                };

        #endregion Private fields


        #region Ctor

        public FlowFilmMakerForm(FilmState filmState)
        {
            this.filmState = filmState;
            InitializeComponent();
            // The sheet view is added to its panel and the controllers are built before any window
            // is registered, because RegisterWindow loops over the controllers list.
            radPanel_Sheet.Controls.Add(sheetView);
            InitControllers();
            foreach (var w in sheetView.Windows)
            {
                RegisterWindow((ImageWnd)w);
            }

            sheetView.WindowCreated += sheetView_WindowCreated;

            sheetView.WindowClosed += sheetView_WindowClosed;
            // The auto-items controller gets the film state only after the existing windows are
            // registered with it.
            controllers.OfType<AutoItemsController>().Single().FilmState = filmState;

            filmState.CurrentPageChanged += filmState_CurrentPageChanged;
            filmState.PagesChanged       += filmState_PagesChanged;

            FormClosed += FlowFilmMakerForm_FormClosed;
            FormClosing += FlowFilmMakerForm_FormClosing;

            // The snapshot controller shares this film state and the same auto-items controller;
            // the event aggregator comes from DependencyInjection.
            disposableList.Add(new SnapshotController(filmState,
                                                      DependencyInjection.Get<Welsario.MultiVox.Base.EventAggregation.IEventAggregator>(),
                                                      controllers.OfType<AutoItemsController>().Single()));
            // Syncs the page label and spinner with the film state before the form is shown.
            UpdatePages();

            

        }

        

        /// <summary>
        /// Detaches every window from every controller before disposing the snapshot controller;
        /// the film-state event handlers are removed later, in FormClosed.
        /// </summary>
        void FlowFilmMakerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var w in sheetView.Windows)
            {
                UnRegisterWindow((ImageWnd)w);
            }
            disposableList.Dispose();
        }

        void filmState_PagesChanged(object sender, EventArgs e)
        {
            UpdatePages();
        }

        /// <summary>
        /// ValueChanged is detached while the range and value are set, so these assignments do not
        /// navigate, add pages or remove them. Maximum is one above the page count, so the user can
        /// step past the last page to ask for a new one. Example: with 3 pages and the second
        /// current, the label reads "/3", the range is 1..4 and the value is 2.
        /// </summary>
        void UpdatePages()
        {
            radSpinEditor_Page.ValueChanged -= radSpinEditor_Page_ValueChanged;
            radLabel_Pages.Text             =  String.Format("/{0}", filmState.Pages.Length);
            radSpinEditor_Page.Minimum      =  1;
            radSpinEditor_Page.Maximum      =  filmState.Pages.Length + 1;
            radSpinEditor_Page.Value        =  Array.IndexOf(filmState.Pages, filmState.CurrentPage) + 1;
            radSpinEditor_Page.ValueChanged += radSpinEditor_Page_ValueChanged;
        }

        void FlowFilmMakerForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            filmState.CurrentPageChanged -= filmState_CurrentPageChanged;
            filmState.PagesChanged       -= filmState_PagesChanged;
        }

        void filmState_CurrentPageChanged(object sender, EventArgs e)
        {
            // The ValueChanged handler stays attached here, so a changed value runs
            // radSpinEditor_Page_ValueChanged, which maps the index back to this same current
            // page.
            radSpinEditor_Page.Value = Array.IndexOf(filmState.Pages, filmState.CurrentPage) + 1;


            // Reloads the windows with the newly current page's items.
            controllers.OfType<AutoItemsController>().First().LoadFilmPage(filmState.CurrentPage);
        }

        void InitControllers()
        {
            foreach (var t in ctypes)
            {
                if (t == typeof (AutoItemsController))
                {
                    controllers.Add(new AutoItemsController(sheetView));
                }
                else
                {
                    var t1 = (IController)Activator.CreateInstance(t);
                    controllers.Add(t1);
                }
            }

            // The mini layout control sizes its host panel to its own height; the sheet view is
            // added to the layout controller last.
            var lc = new LayoutController();
            var lc1 = new LayoutControlMini(lc)
                          {
                              Dock = DockStyle.Fill
                          };

            radPanel_LayoutControl.Height = lc1.Height;
            radPanel_LayoutControl.Controls.Add(lc1);


            lc.Add(sheetView);
        }

        void sheetView_WindowClosed(object sender, FrameViewEventArgs e)
        {
            UnRegisterWindow((ImageWnd)e.Window);
        }

        void UnRegisterWindow(ImageWnd window)
        {
            foreach (var css in controllers)
            {
                // Runs for every controller in list order; Remove is looked up on the controller's
                // runtime type.
                css.GetType().GetMethod("Remove").Invoke(css, new object[]{window});
            }
        }

        void RegisterWindow(ImageWnd window)
        {
            // Prefiltering is switched on before any controller receives the window.
            window.UsePrefiltering = true;
            foreach (var css in controllers)
            {
                css.GetType().GetMethod("Add").Invoke(css, new object[] {window});
            }
        }

        void sheetView_WindowCreated(object sender, FrameViewEventArgs e)
        {
            RegisterWindow((ImageWnd)e.Window);
        }
        #endregion Ctor

        void radButton_FilmReset_Click(object sender, EventArgs e)
        {
            controllers.OfType<AutoItemsController>().First().FilmState.Reset();
        }

        /// <summary>
        /// The spinner is 1-based, so index is zero-based. Example with 3 pages: spinning to 4
        /// gives index 3, which equals the page count. If the last page has an item with an image,
        /// a page with the same SheetLayout is added; if the page list then has 4 pages, index 3 is
        /// in range and the new page becomes current. If there is no image, index 3 stays out of
        /// range, nothing is selected, and a decrement is posted to the UI context so that it runs
        /// after this event returns, moving the spinner back to 3.
        /// </summary>
        void radSpinEditor_Page_ValueChanged(object sender, EventArgs e)
        {
            var index = (int) radSpinEditor_Page.Value - 1;

            if (filmState.Pages.Length == (index))
            {
                if (filmState.PageItems(filmState.Pages.Last()).Where(w => w.Image != null).Count() > 0)
                {
                    filmState.AddPage(new FilmPage {SheetLayout = filmState.Pages.Last().SheetLayout});
                }
                else
                {
                    SynchronizationContext.Current.Post(_ => radSpinEditor_Page.Value--, null);
                }
            }
            if (index < filmState.Pages.Length)
            {
                filmState.CurrentPage = filmState.Pages[index];
                // RemoveEmptyPages runs only when the selected page is not the last one.
                if (index<filmState.Pages.Length-1)
                {
                    filmState.RemoveEmptyPages();
                }
            }
        }

        void commandBarButton_FilmReset_Click(object sender, EventArgs e)
        {
            // Clears every item on the film, drops the empty pages and then reloads the current
            // page into the windows.
            filmState.Items.Clear();
            filmState.RemoveEmptyPages();
            controllers.OfType<AutoItemsController>().First().LoadFilmPage(filmState.CurrentPage);
        }

        /// <summary>
        /// An empty film shows a warning and opens no dialog. Printer settings are saved only when
        /// the dialog returns OK, and this happens before printing starts.
        /// </summary>
        void commandBarButton_DicomPrint_Click(object sender, EventArgs e)
        {
            var elements = filmState.GetFilmElements();

            if (elements.Length == 0)
            {
                MessageBox.Show(this, Properties.Resources.String_FilmIsEmpty, "MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            using (var dicomPrintForm = new FilmMaker.PrintController.DICOMPrintForm(elements))
            {
                if (dicomPrintForm.ShowDialog(this) == DialogResult.OK)
                {
                    Welsario.MultiVox.FilmMaker.DICOMPrinterSettings.Instance.Save();
                    dicomPrintForm.ProcessPrinting();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Each command key goes to the arrows controller first; base processing then runs
            // whatever that controller does.
            controllers.OfType<ArrowsSheetActiveController>().First().ProcessActiveWindowKey(keyData);

            return base.ProcessCmdKey(ref msg, keyData);
        }

        void commandBarButton_PaperPrint_Click(object sender, EventArgs e)
        {
            var elements = filmState.GetFilmElements();

            // The print item is created with this form as the owner and is used only when there
            // are elements to print.
            if (elements.Length != 0)
            {
                new Welsario.MultiVox.FilmMaker.PrintController.PrintItem(this, false, elements);
            }
            else
            {
                MessageBox.Show(this, Properties.Resources.String_FilmIsEmpty, "MultiVox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Releases only the designer components; the controllers and snapshot controller are
        /// handled in FormClosing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadSpinEditor radSpinEditor_Page;
        private Telerik.WinControls.UI.RadPanel radPanel_Left;
        private Telerik.WinControls.UI.RadPanel radPanel_Sheet;
        private Telerik.WinControls.UI.RadPanel radPanel_LayoutControl;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement2;
        private Telerik.WinControls.UI.RadCommandBar radCommandBar1;
        private Telerik.WinControls.UI.CommandBarRowElement commandBarRowElement1;
        private Telerik.WinControls.UI.CommandBarStripElement commandBarStripElement1;
        private Telerik.WinControls.UI.CommandBarButton commandBarButton_FilmReset;
        private Telerik.WinControls.UI.RadLabel radLabel_Pages;
        private Telerik.WinControls.UI.CommandBarButton commandBarButton_DicomPrint;
        private Telerik.WinControls.UI.CommandBarButton commandBarButton_PaperPrint;
        private Telerik.WinControls.UI.CommandBarSeparator commandBarSeparator1;
        private Telerik.WinControls.UI.RadStatusStrip radStatusStrip1;
        private Telerik.WinControls.UI.RadSplitButtonElement radSplitButtonElement1;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem1;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem2;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem3;
        private Telerik.WinControls.UI.RadMenuHeaderItem radMenuHeaderItem4;

        /// <summary>
        /// Builds the layout from resources. It also attaches radSpinEditor_Page_ValueChanged,
        /// which UpdatePages later detaches and reattaches around its own updates.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowFilmMakerForm));
            this.radPanel_LayoutControl = new Telerik.WinControls.UI.RadPanel();
            this.radGroupBox1 = new Telerik.WinControls.UI.RadGroupBox();
            this.radLabel_Pages = new Telerik.WinControls.UI.RadLabel();
            this.radSpinEditor_Page = new Telerik.WinControls.UI.RadSpinEditor();
            this.radPanel_Left = new Telerik.WinControls.UI.RadPanel();
            this.radCommandBar1 = new Telerik.WinControls.UI.RadCommandBar();
            this.commandBarRowElement1 = new Telerik.WinControls.UI.CommandBarRowElement();
            this.commandBarStripElement1 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.commandBarButton_FilmReset = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarSeparator1 = new Telerik.WinControls.UI.CommandBarSeparator();
            this.commandBarButton_DicomPrint = new Telerik.WinControls.UI.CommandBarButton();
            this.commandBarButton_PaperPrint = new Telerik.WinControls.UI.CommandBarButton();
            this.radPanel_Sheet = new Telerik.WinControls.UI.RadPanel();
            this.commandBarStripElement2 = new Telerik.WinControls.UI.CommandBarStripElement();
            this.radStatusStrip1 = new Telerik.WinControls.UI.RadStatusStrip();
            this.radSplitButtonElement1 = new Telerik.WinControls.UI.RadSplitButtonElement();
            this.radMenuHeaderItem1 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.radMenuHeaderItem2 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.radMenuHeaderItem3 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            this.radMenuHeaderItem4 = new Telerik.WinControls.UI.RadMenuHeaderItem();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_LayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).BeginInit();
            this.radGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_Pages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor_Page)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Left)).BeginInit();
            this.radPanel_Left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Sheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // radPanel_LayoutControl
            resources.ApplyResources(this.radPanel_LayoutControl, "radPanel_LayoutControl");
            this.radPanel_LayoutControl.Name = "radPanel_LayoutControl";
            this.radPanel_LayoutControl.RootElement.AccessibleDescription = null;
            this.radPanel_LayoutControl.RootElement.AccessibleName = null;
            this.radPanel_LayoutControl.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_LayoutControl.RootElement.Alignment")));
            this.radPanel_LayoutControl.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_LayoutControl.RootElement.AngleTransform")));
            this.radPanel_LayoutControl.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_LayoutControl.RootElement.FlipText")));
            this.radPanel_LayoutControl.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_LayoutControl.RootElement.Margin")));
            this.radPanel_LayoutControl.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_LayoutControl.RootElement.Padding")));
            this.radPanel_LayoutControl.RootElement.Text = null;
            this.radPanel_LayoutControl.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_LayoutControl.RootElement.TextOrientation")));
            // radGroupBox1
            this.radGroupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.radGroupBox1.Controls.Add(this.radLabel_Pages);
            this.radGroupBox1.Controls.Add(this.radSpinEditor_Page);
            resources.ApplyResources(this.radGroupBox1, "radGroupBox1");
            this.radGroupBox1.HeaderMargin = new System.Windows.Forms.Padding(0);
            this.radGroupBox1.Name = "radGroupBox1";
            this.radGroupBox1.RootElement.AccessibleDescription = null;
            this.radGroupBox1.RootElement.AccessibleName = null;
            this.radGroupBox1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radGroupBox1.RootElement.Alignment")));
            this.radGroupBox1.RootElement.AngleTransform = ((float)(resources.GetObject("radGroupBox1.RootElement.AngleTransform")));
            this.radGroupBox1.RootElement.FlipText = ((bool)(resources.GetObject("radGroupBox1.RootElement.FlipText")));
            this.radGroupBox1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox1.RootElement.Margin")));
            this.radGroupBox1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radGroupBox1.RootElement.Padding")));
            this.radGroupBox1.RootElement.Text = null;
            this.radGroupBox1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radGroupBox1.RootElement.TextOrientation")));
            // radLabel_Pages
            resources.ApplyResources(this.radLabel_Pages, "radLabel_Pages");
            this.radLabel_Pages.Name = "radLabel_Pages";
            this.radLabel_Pages.RootElement.AccessibleDescription = null;
            this.radLabel_Pages.RootElement.AccessibleName = null;
            this.radLabel_Pages.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel_Pages.RootElement.Alignment")));
            this.radLabel_Pages.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel_Pages.RootElement.AngleTransform")));
            this.radLabel_Pages.RootElement.FlipText = ((bool)(resources.GetObject("radLabel_Pages.RootElement.FlipText")));
            this.radLabel_Pages.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel_Pages.RootElement.Margin")));
            this.radLabel_Pages.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel_Pages.RootElement.Padding")));
            this.radLabel_Pages.RootElement.Text = null;
            this.radLabel_Pages.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel_Pages.RootElement.TextOrientation")));
            // radSpinEditor_Page
            resources.ApplyResources(this.radSpinEditor_Page, "radSpinEditor_Page");
            this.radSpinEditor_Page.Name = "radSpinEditor_Page";
            this.radSpinEditor_Page.RootElement.AccessibleDescription = null;
            this.radSpinEditor_Page.RootElement.AccessibleName = null;
            this.radSpinEditor_Page.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSpinEditor_Page.RootElement.Alignment")));
            this.radSpinEditor_Page.RootElement.AngleTransform = ((float)(resources.GetObject("radSpinEditor_Page.RootElement.AngleTransform")));
            this.radSpinEditor_Page.RootElement.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.WrapAroundChildren;
            this.radSpinEditor_Page.RootElement.FlipText = ((bool)(resources.GetObject("radSpinEditor_Page.RootElement.FlipText")));
            this.radSpinEditor_Page.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSpinEditor_Page.RootElement.Margin")));
            this.radSpinEditor_Page.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radSpinEditor_Page.RootElement.Padding")));
            this.radSpinEditor_Page.RootElement.Text = null;
            this.radSpinEditor_Page.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSpinEditor_Page.RootElement.TextOrientation")));
            this.radSpinEditor_Page.ShowBorder = true;
            this.radSpinEditor_Page.TabStop = false;
            this.radSpinEditor_Page.ValueChanged += new System.EventHandler(this.radSpinEditor_Page_ValueChanged);
            // radPanel_Left
            this.radPanel_Left.Controls.Add(this.radPanel_LayoutControl);
            this.radPanel_Left.Controls.Add(this.radGroupBox1);
            this.radPanel_Left.Controls.Add(this.radCommandBar1);
            resources.ApplyResources(this.radPanel_Left, "radPanel_Left");
            this.radPanel_Left.Name = "radPanel_Left";
            this.radPanel_Left.RootElement.AccessibleDescription = null;
            this.radPanel_Left.RootElement.AccessibleName = null;
            this.radPanel_Left.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_Left.RootElement.Alignment")));
            this.radPanel_Left.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_Left.RootElement.AngleTransform")));
            this.radPanel_Left.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_Left.RootElement.FlipText")));
            this.radPanel_Left.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_Left.RootElement.Margin")));
            this.radPanel_Left.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_Left.RootElement.Padding")));
            this.radPanel_Left.RootElement.Text = null;
            this.radPanel_Left.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_Left.RootElement.TextOrientation")));
            this.radPanel_Left.TextAlignment = System.Drawing.ContentAlignment.BottomLeft;
            // radCommandBar1
            resources.ApplyResources(this.radCommandBar1, "radCommandBar1");
            this.radCommandBar1.Name = "radCommandBar1";
            this.radCommandBar1.RootElement.AccessibleDescription = null;
            this.radCommandBar1.RootElement.AccessibleName = null;
            this.radCommandBar1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radCommandBar1.RootElement.Alignment")));
            this.radCommandBar1.RootElement.AngleTransform = ((float)(resources.GetObject("radCommandBar1.RootElement.AngleTransform")));
            this.radCommandBar1.RootElement.FlipText = ((bool)(resources.GetObject("radCommandBar1.RootElement.FlipText")));
            this.radCommandBar1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radCommandBar1.RootElement.Margin")));
            this.radCommandBar1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radCommandBar1.RootElement.Padding")));
            this.radCommandBar1.RootElement.Text = null;
            this.radCommandBar1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radCommandBar1.RootElement.TextOrientation")));
            this.radCommandBar1.Rows.AddRange(new Telerik.WinControls.UI.CommandBarRowElement[] {
            this.commandBarRowElement1});
            // commandBarRowElement1
            this.commandBarRowElement1.DisplayName = null;
            this.commandBarRowElement1.MinSize = new System.Drawing.Size(25, 25);
            this.commandBarRowElement1.Strips.AddRange(new Telerik.WinControls.UI.CommandBarStripElement[] {
            this.commandBarStripElement1});
            resources.ApplyResources(this.commandBarRowElement1, "commandBarRowElement1");
            // commandBarStripElement1
            this.commandBarStripElement1.AutoSizeMode = Telerik.WinControls.RadAutoSizeMode.FitToAvailableSize;
            this.commandBarStripElement1.BorderBoxStyle = Telerik.WinControls.BorderBoxStyle.SingleBorder;
            this.commandBarStripElement1.DisplayName = "commandBarStripElement1";
            this.commandBarStripElement1.FloatingForm = null;
            this.commandBarStripElement1.Items.AddRange(new Telerik.WinControls.UI.RadCommandBarBaseItem[] {
            this.commandBarButton_FilmReset,
            this.commandBarSeparator1,
            this.commandBarButton_DicomPrint,
            this.commandBarButton_PaperPrint});
            this.commandBarStripElement1.Name = "commandBarStripElement1";
            this.commandBarStripElement1.StretchHorizontally = true;
            resources.ApplyResources(this.commandBarStripElement1, "commandBarStripElement1");
            // commandBarButton_FilmReset
            resources.ApplyResources(this.commandBarButton_FilmReset, "commandBarButton_FilmReset");
            this.commandBarButton_FilmReset.DisplayName = "Film reset";
            this.commandBarButton_FilmReset.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_New;
            this.commandBarButton_FilmReset.Name = "commandBarButton_FilmReset";
            this.commandBarButton_FilmReset.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarButton_FilmReset.Click += new System.EventHandler(this.commandBarButton_FilmReset_Click);
            // commandBarSeparator1
            resources.ApplyResources(this.commandBarSeparator1, "commandBarSeparator1");
            this.commandBarSeparator1.DisplayName = "commandBarSeparator1";
            this.commandBarSeparator1.Name = "commandBarSeparator1";
            this.commandBarSeparator1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarSeparator1.VisibleInOverflowMenu = false;
            // commandBarButton_DicomPrint
            resources.ApplyResources(this.commandBarButton_DicomPrint, "commandBarButton_DicomPrint");
            this.commandBarButton_DicomPrint.DisplayName = "DICOM Print";
            this.commandBarButton_DicomPrint.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Film;
            this.commandBarButton_DicomPrint.Name = "commandBarButton_DicomPrint";
            this.commandBarButton_DicomPrint.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarButton_DicomPrint.Click += new System.EventHandler(this.commandBarButton_DicomPrint_Click);
            // commandBarButton_PaperPrint
            resources.ApplyResources(this.commandBarButton_PaperPrint, "commandBarButton_PaperPrint");
            this.commandBarButton_PaperPrint.DisplayName = "Paper print";
            this.commandBarButton_PaperPrint.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources.Image_Printer;
            this.commandBarButton_PaperPrint.Name = "commandBarButton_PaperPrint";
            this.commandBarButton_PaperPrint.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            this.commandBarButton_PaperPrint.Click += new System.EventHandler(this.commandBarButton_PaperPrint_Click);
            // radPanel_Sheet
            resources.ApplyResources(this.radPanel_Sheet, "radPanel_Sheet");
            this.radPanel_Sheet.Name = "radPanel_Sheet";
            this.radPanel_Sheet.RootElement.AccessibleDescription = null;
            this.radPanel_Sheet.RootElement.AccessibleName = null;
            this.radPanel_Sheet.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_Sheet.RootElement.Alignment")));
            this.radPanel_Sheet.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_Sheet.RootElement.AngleTransform")));
            this.radPanel_Sheet.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_Sheet.RootElement.FlipText")));
            this.radPanel_Sheet.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_Sheet.RootElement.Margin")));
            this.radPanel_Sheet.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_Sheet.RootElement.Padding")));
            this.radPanel_Sheet.RootElement.Text = null;
            this.radPanel_Sheet.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_Sheet.RootElement.TextOrientation")));
            // commandBarStripElement2
            this.commandBarStripElement2.DisplayName = "commandBarStripElement2";
            this.commandBarStripElement2.FloatingForm = null;
            this.commandBarStripElement2.Name = "commandBarStripElement2";
            resources.ApplyResources(this.commandBarStripElement2, "commandBarStripElement2");
            // radStatusStrip1
            resources.ApplyResources(this.radStatusStrip1, "radStatusStrip1");
            this.radStatusStrip1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radSplitButtonElement1});
            this.radStatusStrip1.LayoutStyle = Telerik.WinControls.UI.RadStatusBarLayoutStyle.Stack;
            this.radStatusStrip1.Name = "radStatusStrip1";
            this.radStatusStrip1.RootElement.AccessibleDescription = null;
            this.radStatusStrip1.RootElement.AccessibleName = null;
            this.radStatusStrip1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radStatusStrip1.RootElement.Alignment")));
            this.radStatusStrip1.RootElement.AngleTransform = ((float)(resources.GetObject("radStatusStrip1.RootElement.AngleTransform")));
            this.radStatusStrip1.RootElement.FlipText = ((bool)(resources.GetObject("radStatusStrip1.RootElement.FlipText")));
            this.radStatusStrip1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radStatusStrip1.RootElement.Margin")));
            this.radStatusStrip1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radStatusStrip1.RootElement.Padding")));
            this.radStatusStrip1.RootElement.Text = null;
            this.radStatusStrip1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radStatusStrip1.RootElement.TextOrientation")));
            // radSplitButtonElement1
            resources.ApplyResources(this.radSplitButtonElement1, "radSplitButtonElement1");
            this.radSplitButtonElement1.ArrowButtonMinSize = new System.Drawing.Size(12, 12);
            this.radSplitButtonElement1.DefaultItem = null;
            this.radSplitButtonElement1.DropDownDirection = Telerik.WinControls.UI.RadDirection.Up;
            this.radSplitButtonElement1.ExpandArrowButton = false;
            this.radSplitButtonElement1.Image = global::Welsario.MultiVox.Mode2D.Properties.Resources._1322823173_stock_help_agent;
            this.radSplitButtonElement1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuHeaderItem1,
            this.radMenuHeaderItem2,
            this.radMenuHeaderItem3,
            this.radMenuHeaderItem4});
            this.radSplitButtonElement1.Name = "radSplitButtonElement1";
            this.radStatusStrip1.SetSpring(((Telerik.WinControls.RadItem)(this.radSplitButtonElement1)), false);
            this.radSplitButtonElement1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.radSplitButtonElement1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // radMenuHeaderItem1
            resources.ApplyResources(this.radMenuHeaderItem1, "radMenuHeaderItem1");
            this.radMenuHeaderItem1.Image = null;
            this.radMenuHeaderItem1.Name = "radMenuHeaderItem1";
            this.radMenuHeaderItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // radMenuHeaderItem2
            resources.ApplyResources(this.radMenuHeaderItem2, "radMenuHeaderItem2");
            this.radMenuHeaderItem2.Image = null;
            this.radMenuHeaderItem2.Name = "radMenuHeaderItem2";
            this.radMenuHeaderItem2.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // radMenuHeaderItem3
            resources.ApplyResources(this.radMenuHeaderItem3, "radMenuHeaderItem3");
            this.radMenuHeaderItem3.Image = null;
            this.radMenuHeaderItem3.Name = "radMenuHeaderItem3";
            this.radMenuHeaderItem3.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // radMenuHeaderItem4
            resources.ApplyResources(this.radMenuHeaderItem4, "radMenuHeaderItem4");
            this.radMenuHeaderItem4.Image = null;
            this.radMenuHeaderItem4.Name = "radMenuHeaderItem4";
            this.radMenuHeaderItem4.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // FlowFilmMakerForm
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radPanel_Sheet);
            this.Controls.Add(this.radPanel_Left);
            this.Controls.Add(this.radStatusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.Name = "FlowFilmMakerForm";
            this.RootElement.AccessibleDescription = null;
            this.RootElement.AccessibleName = null;
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("FlowFilmMakerForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("FlowFilmMakerForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("FlowFilmMakerForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("FlowFilmMakerForm.RootElement.Margin")));
            this.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("FlowFilmMakerForm.RootElement.Padding")));
            this.RootElement.Text = null;
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("FlowFilmMakerForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_LayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radGroupBox1)).EndInit();
            this.radGroupBox1.ResumeLayout(false);
            this.radGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel_Pages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radSpinEditor_Page)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Left)).EndInit();
            this.radPanel_Left.ResumeLayout(false);
            this.radPanel_Left.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radCommandBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_Sheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radStatusStrip1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
