/*
 * Builds a three-pane image arithmetic dialog with two operand windows and one result window. It
 * wires each window to shared controllers through a private Ninject kernel. The constructor fills
 * the per-type panel, scroll bar and image maps, binds the singleton controllers, and merges their
 * menu items into the menu strip. It then rebinds the per-window constants before resolving each
 * window's binders, so those objects attach to the right window. Every binder it creates goes into
 * one list that is disposed when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.MultiVox.Base.Controllers;
using Welsario.MultiVox.Base.EVAExpert.Controllers;
using Welsario.MultiVox.Base.Windows;
using Welsario.MultiVox.Base.Models;
using Welsario.MultiVox.BaseControllers.ArithmImages;
using Welsario.MultiVox.BaseControllers.ArithmImages.Controllers;
using Welsario.MultiVox.BaseControllers.Properties;
using Welsario.MultiVox.BaseControllers.ArithmImages.ViewModel;
using Welsario.MultiVox.Configuration;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.Windows.Controls.ActionCommands.Bindings;
using Welsario.Windows.Controls.States.Bindings;
using Ninject;
using Telerik.WinControls.UI;
using Welsario.Framework;

namespace Welsario.MultiVox.BaseControllers.ArithmImages.View
{
    /// <summary>
    /// Exposes its ArithmState so callers can supply collections and read the chosen operation; all
    /// menus and binders share this one state object.
    /// </summary>
    public class ArithmDialog: RadForm
    {
        private System.ComponentModel.IContainer components = null;
        private RadSplitContainer radSplitContainer_ImageWindows;
        private SplitPanel splitPanel1;
        private SplitPanel splitPanel2;
        private RadSplitContainer radSplitContainer1;
        private SplitPanel splitPanel3;
        private SplitPanel splitPanel4;
        private RadPanel radPanel_ImageWndOp1;
        private RadPanel radPanel_ImageWndOp2;
        private RadPanel radPanel_ImageWndRes;

        /// <summary>
        /// Kernel private to this dialog, so singleton controllers bound here are shared only by
        /// this dialog's three windows.
        /// </summary>
        private IKernel kernel = new StandardKernel();
        private readonly Dictionary<ImageType, RadPanel> radPanels = new Dictionary<ImageType, RadPanel>();
        private readonly Dictionary<ImageType, RadHScrollBar> scrollBars = new Dictionary<ImageType, RadHScrollBar>();
        /// <summary>
        /// Keyed by ImageType; Res has an image window and a panel but no scroll bar entry.
        /// </summary>
        private readonly Dictionary<ImageType, FSVideoPictureBox> imageWindows = new Dictionary<ImageType, FSVideoPictureBox>();
        private readonly ToolStripMenuItem synchronizationItem = new ToolStripMenuItem(Resources.String_Synchroniation);
        private readonly ToolStripMenuItem optionsItem = new ToolStripMenuItem(Resources.String_Options);
        private readonly ToolStripMenuItem operationItem = new ToolStripMenuItem(Resources.String_ArithOperation);
        private readonly ToolStripMenuItem useMotionCorrectionItem = new ToolStripMenuItem(Resources.String_MotionCorrection);
        /// <summary>
        /// Everything the constructor binds is collected here and released together in
        /// ArithmDialog_FormClosed, not in Dispose.
        /// </summary>
        private readonly List<IDisposable> disposables = new List<IDisposable>();
        private readonly ArithmState arithmState = new ArithmState();
        public ArithmDialog()
        {
            this.InitializeComponent();

            // The menu strip is created after InitializeComponent and added on top of the designer
            // layout.
            MainMenuStrip = new MenuStrip();
            Controls.Add(MainMenuStrip);
            MainMenuStrip.Items.Add(this.synchronizationItem);
            MainMenuStrip.Items.Add(this.operationItem);
            MainMenuStrip.Items.Add(optionsItem);
            optionsItem.DropDownItems.Add(useMotionCorrectionItem);

            // When the dark scheme is on, the only step taken is constructing a BackColorOperator
            // over the menu strip.
            if (UISettings.Instance.UseDarkScheme)
            {
                var op = new BackColorOperator(MainMenuStrip);
            }

            this.radPanels[ImageType.Op1] = this.radPanel_ImageWndOp1;
            this.radPanels[ImageType.Op2] = this.radPanel_ImageWndOp2;
            this.radPanels[ImageType.Res] = this.radPanel_ImageWndRes;

            // Visits every ImageType value and indexes radPanels with it, so any value other than
            // Op1, Op2 or Res would throw KeyNotFoundException here.
            foreach (ImageType imType in Enum.GetValues(typeof (ImageType)))
            {
                this.imageWindows[imType] = new FSVideoPictureBox() {Dock = DockStyle.Fill};
                if (imType != ImageType.Res)
                {
                    this.scrollBars[imType] = new RadHScrollBar {Dock = DockStyle.Bottom};
                    radPanels[imType].Controls.Add(this.scrollBars[imType]);
                }
                radPanels[imType].Controls.Add(this.imageWindows[imType]);
                // BringToFront keeps the Fill-docked picture box laid out after the Bottom-docked
                // scroll bar, so the bar keeps its strip and the image fills the rest.
                this.imageWindows[imType].BringToFront();

            }
            // ArithmState is bound as a constant, so every resolved object receives this dialog's
            // instance.
            this.kernel.Bind<ArithmState>().ToConstant(this.arithmState).InTransientScope();
            this.kernel.Bind<ActiveWindowsController>().ToSelf().InSingletonScope();
            this.kernel.Bind<DrawBorderController>().ToSelf().InSingletonScope();
            
            this.kernel.Bind<LutController>().ToSelf().InSingletonScope();

            this.kernel.Bind<MeasurementsController>().ToSelf().InSingletonScope();

            // Only the Filters category of the LUT controller's items goes into an
            // intensity-transformation submenu; other categories are ignored.
            foreach (var items in kernel.Get<LutController>().MenuItems)
            {
                if (items.Key == MenuCategory.Filters)
                {
                    var lutsMenu = new ToolStripMenuItem(Resources.String_IntensityTransformation);
                    var arrData = items.Value.OfType<ToolStripItem>().ToArray();
                    lutsMenu.DropDownItems.AddRange(arrData);
                    MainMenuStrip.Items.Add(lutsMenu);
                }
            }

            foreach (KeyValuePair<MenuCategory, ToolStripItemCollection> items in kernel.Get<MeasurementsController>().MenuItems)
            {
                if (items.Key == MenuCategory.Tools)
                {
                    var arrData = items.Value.OfType<ToolStripItem>().ToArray();
                    // Only the first Tools item is placed on the menu bar; an empty Tools
                    // collection would throw IndexOutOfRangeException.
                    MainMenuStrip.Items.Add(arrData[0]);
                }
            }

            foreach (var kvp in this.imageWindows)
            {
                // Each pass rebinds the window, type and collection constants before any Get, so
                // binders resolved below capture this window's values; moving the Gets earlier
                // would bind them to the previous window.
                this.kernel.Rebind<LayoutWnd>().ToConstant(kvp.Value).InTransientScope();
                this.kernel.Rebind<ImageType>().ToConstant(kvp.Key).InTransientScope();
                this.kernel.Rebind<ImageCollection>().ToConstant(this.arithmState.GetCollection(kvp.Key)).InTransientScope();
                // The same collection object serves both as ImageCollection and as
                // ITimeStepsContainer.
                this.kernel.Rebind<ITimeStepsContainer>().ToConstant(this.arithmState.GetCollection(kvp.Key)).InTransientScope();

                // Only the operand windows get a scroll bar, drop handling and time-step
                // navigation; the result window skips all three.
                if (kvp.Key != ImageType.Res)
                {
                    this.kernel.Rebind<RadScrollBar>().ToConstant(this.scrollBars[kvp.Key]).InTransientScope();
                    disposables.Add(this.kernel.Get<DropController>());
                    disposables.Add(this.kernel.Get<TrackBarToTimeStepsContainerBinder>());
                    disposables.Add(this.kernel.Get<MouseWheelTimeStepBinder>());
                }

                disposables.Add(this.kernel.Get<WindowCollectionBinder>());
                disposables.Add(OverlayController.OverlayManager.GetWindowElement(kvp.Value));
                // The group controllers are bound as singletons, so every window's bounder
                // receives the same controller instance.
                disposables.Add(this.kernel.Get<OldGroupControllerBounder<ActiveWindowsController>>());
                disposables.Add(this.kernel.Get<OldGroupControllerBounder<DrawBorderController>>());
                disposables.Add(this.kernel.Get<OldGroupControllerBounder<LutController>>());
                disposables.Add(this.kernel.Get<OldGroupControllerBounder<MeasurementsController>>());

            }

            // The synchronization menu lists the values of arithmState.SynchronizationType, using
            // ToDisplayString for the labels.
            disposables.Add(new ToolStripMenuItemToCollectionWithCurrentItemBinder(
                this.synchronizationItem,
                this.arithmState.SynchronizationType,
                new SimpleStateProvider<SynchronizationType>
                {
                    ToDisplayName = w => ToDisplayString(w)
                }));

            disposables.Add(new ToolStripMenuItemToCollectionWithCurrentItemBinder(
                this.operationItem,
                this.arithmState.OperationType,
                new SimpleStateProvider<OperationType>
                {
                    ToDisplayName = w => ToDisplayString(w)
                }));

            // The motion correction item toggles arithmState.UseMotionCorrection.
            disposables.Add(new ToolStripMenuItemSwitcherBinder(useMotionCorrectionItem, arithmState.UseMotionCorrection));

            var exportMenu = new ToolStripMenuItem(Resources.String_Export);
            MainMenuStrip.Items.Add(exportMenu);

            // One export submenu entry is created per command; the binder, not this loop, sets
            // each item's appearance and action.
            foreach (var command in new ActionCommand[] { this.arithmState.ExportImageCommand,
                                                          this.arithmState.ExportSeriesCommand })
            {
                var item = new ToolStripMenuItem();
                disposables.Add(new ToolStripItemCommandBinder(item, command));
                exportMenu.DropDownItems.Add(item);
            }

            // Subscribed last, once every disposable has been registered.
            this.FormClosed += ArithmDialog_FormClosed;
        }
        public ArithmState ArithmState
        {
            get
            {
                return arithmState;
            }
        }
        /// <summary>
        /// Maps None and SliceIndex to resource strings; any other value falls back to its enum
        /// name.
        /// </summary>
        private string ToDisplayString(SynchronizationType w)
        {
            switch (w)
            {
                case SynchronizationType.None:
                    return Resources.String_NoSynchronization;
                case SynchronizationType.SliceIndex:
                    return Resources.String_SliceSynchronization;
                default:
                    return w.ToString();
            }
        }
        /// <summary>
        /// Maps Add and Subtract to resource strings; any other operation shows its enum name.
        /// </summary>
        private string ToDisplayString(OperationType w)
        {
            switch (w)
            {
                case OperationType.Add:
                    return Resources.String_Add;
                case OperationType.Subtract:
                    return Resources.String_Subtract;
                default:
                    return w.ToString();
            }
        }

        /// <summary>
        /// Disposes every binder, then clears the list so a repeated close event cannot dispose
        /// them twice.
        /// </summary>
        private void ArithmDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.disposables.ForEach(w => w.Dispose());
            this.disposables.Clear();
        }

        /// <summary>
        /// Releases only the designer container; the binders are released in
        /// ArithmDialog_FormClosed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Nests the panels: the outer split holds splitPanel1, which wraps an inner split of Op1
        /// and Op2, and splitPanel2 holding Res. The two outer panels' size corrections are equal
        /// and opposite, plus or minus 0.1827 and 140.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArithmDialog));
            this.radSplitContainer_ImageWindows = new RadSplitContainer();
            this.splitPanel1 = new SplitPanel();
            this.radSplitContainer1 = new RadSplitContainer();
            this.splitPanel3 = new SplitPanel();
            this.radPanel_ImageWndOp1 = new RadPanel();
            this.splitPanel4 = new SplitPanel();
            this.radPanel_ImageWndOp2 = new RadPanel();
            this.splitPanel2 = new SplitPanel();
            this.radPanel_ImageWndRes = new RadPanel();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer_ImageWindows)).BeginInit();
            this.radSplitContainer_ImageWindows.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
            this.splitPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
            this.radSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).BeginInit();
            this.splitPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndOp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).BeginInit();
            this.splitPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndOp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
            this.splitPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndRes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            this.radSplitContainer_ImageWindows.AccessibleDescription = null;
            this.radSplitContainer_ImageWindows.AccessibleName = null;
            resources.ApplyResources(this.radSplitContainer_ImageWindows, "radSplitContainer_ImageWindows");
            this.radSplitContainer_ImageWindows.BackgroundImage = null;
            this.radSplitContainer_ImageWindows.Controls.Add(this.splitPanel1);
            this.radSplitContainer_ImageWindows.Controls.Add(this.splitPanel2);
            this.radSplitContainer_ImageWindows.Font = null;
            this.radSplitContainer_ImageWindows.Name = "radSplitContainer_ImageWindows";
            this.radSplitContainer_ImageWindows.RootElement.AccessibleDescription = resources.GetString("radSplitContainer_ImageWindows.RootElement.AccessibleDescription");
            this.radSplitContainer_ImageWindows.RootElement.AccessibleName = resources.GetString("radSplitContainer_ImageWindows.RootElement.AccessibleName");
            this.radSplitContainer_ImageWindows.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.Alignment")));
            this.radSplitContainer_ImageWindows.RootElement.AngleTransform = ((float)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.AngleTransform")));
            this.radSplitContainer_ImageWindows.RootElement.FlipText = ((bool)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.FlipText")));
            this.radSplitContainer_ImageWindows.RootElement.KeyTip = resources.GetString("radSplitContainer_ImageWindows.RootElement.KeyTip");
            this.radSplitContainer_ImageWindows.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.Margin")));
            this.radSplitContainer_ImageWindows.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer_ImageWindows.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.Padding")));
            this.radSplitContainer_ImageWindows.RootElement.Text = null;
            this.radSplitContainer_ImageWindows.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSplitContainer_ImageWindows.RootElement.TextOrientation")));
            this.radSplitContainer_ImageWindows.RootElement.ToolTipText = resources.GetString("radSplitContainer_ImageWindows.RootElement.ToolTipText");
            this.radSplitContainer_ImageWindows.TabStop = false;

            this.splitPanel1.AccessibleDescription = null;
            this.splitPanel1.AccessibleName = null;
            resources.ApplyResources(this.splitPanel1, "splitPanel1");
            this.splitPanel1.BackgroundImage = null;
            this.splitPanel1.Controls.Add(this.radSplitContainer1);
            this.splitPanel1.Font = null;
            this.splitPanel1.Name = "splitPanel1";
            this.splitPanel1.RootElement.AccessibleDescription = resources.GetString("splitPanel1.RootElement.AccessibleDescription");
            this.splitPanel1.RootElement.AccessibleName = resources.GetString("splitPanel1.RootElement.AccessibleName");
            this.splitPanel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel1.RootElement.Alignment")));
            this.splitPanel1.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel1.RootElement.AngleTransform")));
            this.splitPanel1.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel1.RootElement.FlipText")));
            this.splitPanel1.RootElement.KeyTip = resources.GetString("splitPanel1.RootElement.KeyTip");
            this.splitPanel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel1.RootElement.Margin")));
            this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel1.RootElement.Padding")));
            this.splitPanel1.RootElement.Text = null;
            this.splitPanel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel1.RootElement.TextOrientation")));
            this.splitPanel1.RootElement.ToolTipText = resources.GetString("splitPanel1.RootElement.ToolTipText");
            this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(-0.1827048F, 0F);
            this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(-140, 0);
            this.splitPanel1.TabStop = false;

            this.radSplitContainer1.AccessibleDescription = null;
            this.radSplitContainer1.AccessibleName = null;
            resources.ApplyResources(this.radSplitContainer1, "radSplitContainer1");
            this.radSplitContainer1.BackgroundImage = null;
            this.radSplitContainer1.Controls.Add(this.splitPanel3);
            this.radSplitContainer1.Controls.Add(this.splitPanel4);
            this.radSplitContainer1.Font = null;
            this.radSplitContainer1.Name = "radSplitContainer1";
            this.radSplitContainer1.RootElement.AccessibleDescription = resources.GetString("radSplitContainer1.RootElement.AccessibleDescription");
            this.radSplitContainer1.RootElement.AccessibleName = resources.GetString("radSplitContainer1.RootElement.AccessibleName");
            this.radSplitContainer1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSplitContainer1.RootElement.Alignment")));
            this.radSplitContainer1.RootElement.AngleTransform = ((float)(resources.GetObject("radSplitContainer1.RootElement.AngleTransform")));
            this.radSplitContainer1.RootElement.FlipText = ((bool)(resources.GetObject("radSplitContainer1.RootElement.FlipText")));
            this.radSplitContainer1.RootElement.KeyTip = resources.GetString("radSplitContainer1.RootElement.KeyTip");
            this.radSplitContainer1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSplitContainer1.RootElement.Margin")));
            this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.radSplitContainer1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radSplitContainer1.RootElement.Padding")));
            this.radSplitContainer1.RootElement.Text = null;
            this.radSplitContainer1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSplitContainer1.RootElement.TextOrientation")));
            this.radSplitContainer1.RootElement.ToolTipText = resources.GetString("radSplitContainer1.RootElement.ToolTipText");
            this.radSplitContainer1.TabStop = false;

            this.splitPanel3.AccessibleDescription = null;
            this.splitPanel3.AccessibleName = null;
            resources.ApplyResources(this.splitPanel3, "splitPanel3");
            this.splitPanel3.BackgroundImage = null;
            this.splitPanel3.Controls.Add(this.radPanel_ImageWndOp1);
            this.splitPanel3.Font = null;
            this.splitPanel3.Name = "splitPanel3";
            this.splitPanel3.RootElement.AccessibleDescription = resources.GetString("splitPanel3.RootElement.AccessibleDescription");
            this.splitPanel3.RootElement.AccessibleName = resources.GetString("splitPanel3.RootElement.AccessibleName");
            this.splitPanel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel3.RootElement.Alignment")));
            this.splitPanel3.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel3.RootElement.AngleTransform")));
            this.splitPanel3.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel3.RootElement.FlipText")));
            this.splitPanel3.RootElement.KeyTip = resources.GetString("splitPanel3.RootElement.KeyTip");
            this.splitPanel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel3.RootElement.Margin")));
            this.splitPanel3.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel3.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel3.RootElement.Padding")));
            this.splitPanel3.RootElement.Text = null;
            this.splitPanel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel3.RootElement.TextOrientation")));
            this.splitPanel3.RootElement.ToolTipText = resources.GetString("splitPanel3.RootElement.ToolTipText");
            this.splitPanel3.TabStop = false;

            this.radPanel_ImageWndOp1.AccessibleDescription = null;
            this.radPanel_ImageWndOp1.AccessibleName = null;
            resources.ApplyResources(this.radPanel_ImageWndOp1, "radPanel_ImageWndOp1");
            this.radPanel_ImageWndOp1.BackgroundImage = null;
            this.radPanel_ImageWndOp1.Font = null;
            this.radPanel_ImageWndOp1.Name = "radPanel_ImageWndOp1";
            this.radPanel_ImageWndOp1.RootElement.AccessibleDescription = resources.GetString("radPanel_ImageWndOp1.RootElement.AccessibleDescription");
            this.radPanel_ImageWndOp1.RootElement.AccessibleName = resources.GetString("radPanel_ImageWndOp1.RootElement.AccessibleName");
            this.radPanel_ImageWndOp1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_ImageWndOp1.RootElement.Alignment")));
            this.radPanel_ImageWndOp1.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_ImageWndOp1.RootElement.AngleTransform")));
            this.radPanel_ImageWndOp1.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_ImageWndOp1.RootElement.FlipText")));
            this.radPanel_ImageWndOp1.RootElement.KeyTip = resources.GetString("radPanel_ImageWndOp1.RootElement.KeyTip");
            this.radPanel_ImageWndOp1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndOp1.RootElement.Margin")));
            this.radPanel_ImageWndOp1.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndOp1.RootElement.Padding")));
            this.radPanel_ImageWndOp1.RootElement.Text = null;
            this.radPanel_ImageWndOp1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_ImageWndOp1.RootElement.TextOrientation")));
            this.radPanel_ImageWndOp1.RootElement.ToolTipText = resources.GetString("radPanel_ImageWndOp1.RootElement.ToolTipText");

            this.splitPanel4.AccessibleDescription = null;
            this.splitPanel4.AccessibleName = null;
            resources.ApplyResources(this.splitPanel4, "splitPanel4");
            this.splitPanel4.BackgroundImage = null;
            this.splitPanel4.Controls.Add(this.radPanel_ImageWndOp2);
            this.splitPanel4.Font = null;
            this.splitPanel4.Name = "splitPanel4";
            this.splitPanel4.RootElement.AccessibleDescription = resources.GetString("splitPanel4.RootElement.AccessibleDescription");
            this.splitPanel4.RootElement.AccessibleName = resources.GetString("splitPanel4.RootElement.AccessibleName");
            this.splitPanel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel4.RootElement.Alignment")));
            this.splitPanel4.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel4.RootElement.AngleTransform")));
            this.splitPanel4.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel4.RootElement.FlipText")));
            this.splitPanel4.RootElement.KeyTip = resources.GetString("splitPanel4.RootElement.KeyTip");
            this.splitPanel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel4.RootElement.Margin")));
            this.splitPanel4.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel4.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel4.RootElement.Padding")));
            this.splitPanel4.RootElement.Text = null;
            this.splitPanel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel4.RootElement.TextOrientation")));
            this.splitPanel4.RootElement.ToolTipText = resources.GetString("splitPanel4.RootElement.ToolTipText");
            this.splitPanel4.TabStop = false;

            this.radPanel_ImageWndOp2.AccessibleDescription = null;
            this.radPanel_ImageWndOp2.AccessibleName = null;
            resources.ApplyResources(this.radPanel_ImageWndOp2, "radPanel_ImageWndOp2");
            this.radPanel_ImageWndOp2.BackgroundImage = null;
            this.radPanel_ImageWndOp2.Font = null;
            this.radPanel_ImageWndOp2.Name = "radPanel_ImageWndOp2";
            this.radPanel_ImageWndOp2.RootElement.AccessibleDescription = resources.GetString("radPanel_ImageWndOp2.RootElement.AccessibleDescription");
            this.radPanel_ImageWndOp2.RootElement.AccessibleName = resources.GetString("radPanel_ImageWndOp2.RootElement.AccessibleName");
            this.radPanel_ImageWndOp2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_ImageWndOp2.RootElement.Alignment")));
            this.radPanel_ImageWndOp2.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_ImageWndOp2.RootElement.AngleTransform")));
            this.radPanel_ImageWndOp2.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_ImageWndOp2.RootElement.FlipText")));
            this.radPanel_ImageWndOp2.RootElement.KeyTip = resources.GetString("radPanel_ImageWndOp2.RootElement.KeyTip");
            this.radPanel_ImageWndOp2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndOp2.RootElement.Margin")));
            this.radPanel_ImageWndOp2.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndOp2.RootElement.Padding")));
            this.radPanel_ImageWndOp2.RootElement.Text = null;
            this.radPanel_ImageWndOp2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_ImageWndOp2.RootElement.TextOrientation")));
            this.radPanel_ImageWndOp2.RootElement.ToolTipText = resources.GetString("radPanel_ImageWndOp2.RootElement.ToolTipText");

            this.splitPanel2.AccessibleDescription = null;
            this.splitPanel2.AccessibleName = null;
            resources.ApplyResources(this.splitPanel2, "splitPanel2");
            this.splitPanel2.BackgroundImage = null;
            this.splitPanel2.Controls.Add(this.radPanel_ImageWndRes);
            this.splitPanel2.Font = null;
            this.splitPanel2.Name = "splitPanel2";
            this.splitPanel2.RootElement.AccessibleDescription = resources.GetString("splitPanel2.RootElement.AccessibleDescription");
            this.splitPanel2.RootElement.AccessibleName = resources.GetString("splitPanel2.RootElement.AccessibleName");
            this.splitPanel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("splitPanel2.RootElement.Alignment")));
            this.splitPanel2.RootElement.AngleTransform = ((float)(resources.GetObject("splitPanel2.RootElement.AngleTransform")));
            this.splitPanel2.RootElement.FlipText = ((bool)(resources.GetObject("splitPanel2.RootElement.FlipText")));
            this.splitPanel2.RootElement.KeyTip = resources.GetString("splitPanel2.RootElement.KeyTip");
            this.splitPanel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel2.RootElement.Margin")));
            this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
            this.splitPanel2.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("splitPanel2.RootElement.Padding")));
            this.splitPanel2.RootElement.Text = null;
            this.splitPanel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("splitPanel2.RootElement.TextOrientation")));
            this.splitPanel2.RootElement.ToolTipText = resources.GetString("splitPanel2.RootElement.ToolTipText");
            this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0.1827048F, 0F);
            this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(140, 0);
            this.splitPanel2.TabStop = false;

            this.radPanel_ImageWndRes.AccessibleDescription = null;
            this.radPanel_ImageWndRes.AccessibleName = null;
            resources.ApplyResources(this.radPanel_ImageWndRes, "radPanel_ImageWndRes");
            this.radPanel_ImageWndRes.BackgroundImage = null;
            this.radPanel_ImageWndRes.Font = null;
            this.radPanel_ImageWndRes.Name = "radPanel_ImageWndRes";
            this.radPanel_ImageWndRes.RootElement.AccessibleDescription = resources.GetString("radPanel_ImageWndRes.RootElement.AccessibleDescription");
            this.radPanel_ImageWndRes.RootElement.AccessibleName = resources.GetString("radPanel_ImageWndRes.RootElement.AccessibleName");
            this.radPanel_ImageWndRes.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radPanel_ImageWndRes.RootElement.Alignment")));
            this.radPanel_ImageWndRes.RootElement.AngleTransform = ((float)(resources.GetObject("radPanel_ImageWndRes.RootElement.AngleTransform")));
            this.radPanel_ImageWndRes.RootElement.FlipText = ((bool)(resources.GetObject("radPanel_ImageWndRes.RootElement.FlipText")));
            this.radPanel_ImageWndRes.RootElement.KeyTip = resources.GetString("radPanel_ImageWndRes.RootElement.KeyTip");
            this.radPanel_ImageWndRes.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndRes.RootElement.Margin")));
            this.radPanel_ImageWndRes.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("radPanel_ImageWndRes.RootElement.Padding")));
            this.radPanel_ImageWndRes.RootElement.Text = null;
            this.radPanel_ImageWndRes.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radPanel_ImageWndRes.RootElement.TextOrientation")));
            this.radPanel_ImageWndRes.RootElement.ToolTipText = resources.GetString("radPanel_ImageWndRes.RootElement.ToolTipText");

            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.radSplitContainer_ImageWindows);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = null;
            this.MinimizeBox = false;
            this.Name = "ArithmDialog";
            this.RootElement.AccessibleDescription = resources.GetString("ArithmDialog.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ArithmDialog.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ArithmDialog.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ArithmDialog.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ArithmDialog.RootElement.FlipText")));
            this.RootElement.KeyTip = resources.GetString("ArithmDialog.RootElement.KeyTip");
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ArithmDialog.RootElement.Margin")));
            this.RootElement.Padding = ((System.Windows.Forms.Padding)(resources.GetObject("ArithmDialog.RootElement.Padding")));
            this.RootElement.Text = null;
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ArithmDialog.RootElement.TextOrientation")));
            this.RootElement.ToolTipText = resources.GetString("ArithmDialog.RootElement.ToolTipText");
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer_ImageWindows)).EndInit();
            this.radSplitContainer_ImageWindows.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
            this.splitPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
            this.radSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel3)).EndInit();
            this.splitPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndOp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel4)).EndInit();
            this.splitPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndOp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
            this.splitPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel_ImageWndRes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
