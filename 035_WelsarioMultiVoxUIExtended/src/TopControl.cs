/*
 * A tool-strip panel that connects the toolbar buttons, the LUT combo box and the coordinate and
 * intensity label to the controllers of one mode. InitControllersBridges must run once after
 * construction: it looks up each controller, hides buttons whose controller or feature is absent,
 * and subscribes to controller and settings events so the buttons follow controller state. Button
 * handlers and an optional key hook then call back into those controllers. The key hook first
 * checks where keyboard focus is, then hands the key to a chain of helpers, each acting only on
 * its own keys. Every subscription made during initialization is removed in TopControl_Disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.BaseControllers.Loupe;
using Welsario.MultiVox.BaseControllers.ROIView;
using Welsario.MultiVox.FilmMaker.Controllers;
using Welsario.MultiVox.Measurements;
using Welsario.MultiVox.Mode2D;
using Welsario.MultiVox.Base.Controls;
using Welsario.MultiVox.Configuration;
using Welsario.MultiVox.Base.KeyboardProcess;
using Welsario.MultiVox.Base.CustomCommands;


namespace Welsario.MultiVox.UI.Extended
{
    public partial class TopControl : UserControl, ICustomControlPanel, ICustomScalingContainer, IMixedScalingContainer
    {
        /// <summary>
        /// Mode whose ControllerList supplies every controller; it stays null until
        /// InitControllersBridges runs, so handlers that dereference it assume initialization has
        /// happened.
        /// </summary>
        private ModeBase mode;


        /// <summary>
        /// Full type name used to pick the lines-ratio measurement out of ExternalMeasurements by
        /// reflection, so this panel needs no compile-time reference to that type.
        /// </summary>
        private const string TYPE_EX_LINESRATIO = "Welsario.MultiVox.ExtendedMeasurements.Lines2DLength"; 

        /// <summary>
        /// Owns the binders created for custom item holders and disposes them together when the
        /// control is disposed.
        /// </summary>
        private readonly DisposablesCollection disposablesCollection = new DisposablesCollection();

        /// <summary>
        /// Win32 call that returns the handle of the focused window attached to the calling
        /// thread's message queue, or IntPtr.Zero when that thread has none.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();


        /// <summary>
        /// Each controller field below holds the result of ControllerList.Get; the null checks
        /// around them treat null as "this mode has no such controller".
        /// </summary>
        private LutsStoreController lutStoreController;
        private XYIntensityController xyController;
        private LoupeController loupeController;
        private LayoutController layoutController;
        private LocalDBController localDBController;
        private PrintController printController;
        private CursorController cursorController;
        private MeasurementsController measurementsController;
        private LutController lutController;
        private TransformController transformController;
        private SliceController sliceController;
        private CRProfileController crprofileController;
        private ROIViewController roiViewController;
        /// <summary>
        /// Lines-ratio measurement found once during initialization; when none is found the LRatio
        /// button is hidden, so its click handler is not reachable.
        /// </summary>
        private IPluggableMeasurement linesRatioMeasurement = null;
        /// <summary>
        /// Anonymous handlers are kept in fields so that the same delegate instances can be removed
        /// on dispose; a newly written anonymous method cannot be relied on to compare equal.
        /// </summary>
        private EventHandler loupeVisibleChangedHandler;
        private EventHandler useAutoControllerChangedHandler;


        /// <summary>
        /// Only builds the designer items; no controller is bound until InitControllersBridges is
        /// called.
        /// </summary>
        public TopControl()
        {
            InitializeComponent();

            // Cleanup is hooked to Disposed rather than overriding Dispose, which the designer
            // part already defines.
            Disposed += TopControl_Disposed;
        }

        /// <summary>
        /// Undoes the subscriptions made during initialization, so controllers and the shared
        /// settings instance no longer reference this disposed control through their event lists.
        /// </summary>
        void TopControl_Disposed(object sender, EventArgs e)
        {
            disposablesCollection.Dispose();

            // Removing with a new delegate works because delegates with the same target and method
            // compare equal.
            if (mode != null)
            {
                ((IProcessCommandKey)mode.MainSplitLayout).CommandKeyEvent -= new CommandKeyProcess(MainSplitLayout_CommandKeyEvent);
            }

            if (cursorController != null)
            {
                cursorController.PushedChanged -= new System.EventHandler(cursorController_PushedChanged);
            }

            if (lutStoreController != null)
            {
                lutStoreController.LutItemsListChanged -= new System.EventHandler(controller_LutItemsListChanged);
                lutStoreController.CurrentLutStringChanged -= new System.EventHandler(controller_CurrentLutStringChanged);
                // The combo handler is removed inside this branch because it is added only in
                // InitLutStoreControllerBridges, alongside the store controller's events.
                toolStripComboBox_StoreLutItems.SelectedIndexChanged -= new System.EventHandler(toolStripComboBox_StoreLutItems_SelectedIndexChanged);
            }

            if (xyController != null)
            {
                xyController.XYLabel.TextChanged -= new System.EventHandler(XYIntensityLabel_TextChanged);
                xyController.IntensLabel.TextChanged -= new System.EventHandler(XYIntensityLabel_TextChanged);
            }
            if (loupeController != null)
            {
                loupeController.LoupeFormVisibleChanged -= loupeVisibleChangedHandler;
            }
            if (lutController != null)
            {
                lutController.IsAutoCheckedChange -= new EventHandler(lutController_IsAutoCheckedChange);
            }

            if (transformController != null)
            {
                transformController.IsAutoCheckedChange -= new EventHandler(transformController_IsAutoCheckedChange);
            }
            // The settings instance is shared beyond this control, so leaving this handler
            // attached would keep the control reachable and updating after disposal.
            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoControllerChanged -= useAutoControllerChangedHandler;
        }

        /// <summary>
        /// Binds the panel to a mode; bindToFastKey decides whether this panel also handles command
        /// keys from the mode's main split layout. Call it once: a second call would subscribe
        /// every handler again.
        /// </summary>
        public void InitControllersBridges(ModeBase mode, Boolean bindToFastKey)
        {
            this.mode = mode;
            if (bindToFastKey)
            {
                ((IProcessCommandKey)mode.MainSplitLayout).CommandKeyEvent += new CommandKeyProcess(MainSplitLayout_CommandKeyEvent);
            }

            localDBController = mode.ControllerList.Get<LocalDBController>();
            layoutController = mode.ControllerList.Get<LayoutController>();

            printController = mode.ControllerList.Get<PrintController>();
            // Without a print controller both print buttons and their separator are hidden, so the
            // print handlers never run with a null controller.
            if (printController == null)
            {
                toolStripButton_PrintOnPaper.Visible = false;
                toolStripButton_PrintOnPart.Visible = false;
                toolStripSeparator_Print.Visible = false;
            }

            cursorController = mode.ControllerList.Get<CursorController>();
            measurementsController = mode.ControllerList.Get<MeasurementsController>();
            if (cursorController != null)
            {
                // The button is synced before subscribing, so its CheckedChanged writes back the
                // same Pushed value instead of altering the controller.
                toolStripButton_Cursor.Checked = cursorController.Pushed;
                cursorController.PushedChanged += new System.EventHandler(cursorController_PushedChanged);
            }
            else
            {
                toolStripButton_Cursor.Visible = false;
            }


            InitLutStoreControllerBridges(mode.ControllerList.Get<LutsStoreController>());

            // When the current mode has no coordinate and intensity controller, the one from the
            // 2D mode is borrowed so the label still has a source.
            var hovControl = mode.ControllerList.Get<XYIntensityController>();
            if (hovControl == null)
            {
                hovControl = ModeSwitcher.Switcher.Get<Mode2D.Mode2D>().ControllerList.Get<XYIntensityController>();
            }

            InitXYControllerBridges(hovControl);
            loupeController = mode.ControllerList.Get<LoupeController>();
            InitLoupeBridge();


            lutController = mode.ControllerList.Get<LutController>();

            InitLutController(lutController);
            transformController = mode.ControllerList.Get<TransformController>();
            InitTransformController(transformController);

            // Keeps the AutoLayout button in step when UseAutoController is changed elsewhere; the
            // button's own CheckedChanged writes the value back, and since Checked is then
            // unchanged no further event fires.
            useAutoControllerChangedHandler = new EventHandler(delegate(object sender, EventArgs e)
                {
                    toolStripButton_AutoLayout.Checked = SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController;
                });
            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoControllerChanged += useAutoControllerChangedHandler;
            // Initial sync after subscribing, so a change that arrives between the two steps is
            // not lost.
            toolStripButton_AutoLayout.Checked = SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController;

            sliceController = mode.ControllerList.Get<SliceController>();
            crprofileController = mode.ControllerList.Get<CRProfileController>();
            // Statistical tools and their separator are shown only when the measurements
            // controller enables stat methods.
            if (measurementsController.UseStatMethods == false)
            {
                toolStripButton_EllipseDistribution.Visible = false;
                toolStripButton_HistogramRectangle.Visible = false;
                toolStripButton_LineIntensity.Visible = false;
                toolStripSeparator_Stat.Visible = false;
            }

            roiViewController = mode.ControllerList.Get<ROIViewController>();
            if(roiViewController==null)
            {
                toolStripButton_ROI.Visible = false;
            }

            // First external measurement whose runtime type name matches the constant, or null
            // when none matches.
            linesRatioMeasurement = measurementsController.ExternalMeasurements.Where(w => w.GetType().FullName == TYPE_EX_LINESRATIO).FirstOrDefault();
            if (linesRatioMeasurement == null)
            {
                toolStripButton_LRatio.Visible = false;
            }

            // For each custom item holder, two fresh separators are appended to the end of the
            // strip and handed, with the strip's item collection and the holder's CustomItems, to
            // a binder kept in disposablesCollection.
            foreach (var w in mode.CustomItemsHolder)
            {
                var sep1 = new ToolStripSeparator();
                var sep2 = new ToolStripSeparator();
                this.mainToolStrip.Items.Add(sep1);
                this.mainToolStrip.Items.Add(sep2);

                disposablesCollection.Add(new ToolStripItemsHolderBinder(this.mainToolStrip.Items, sep1, sep2, w.Value.CustomItems));
            }
        }

        /// <summary>
        /// Subscribes, then calls the handler once with null arguments to copy the current IsAuto
        /// into the button; the handler ignores its arguments.
        /// </summary>
        private void InitLutController(LutController lutController)
        {
            lutController.IsAutoCheckedChange += new EventHandler(lutController_IsAutoCheckedChange);
            lutController_IsAutoCheckedChange(null, null);
        }

        private void lutController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            toolStripButton_AutoLUT.Checked = lutController.IsAuto;
        }

        /// <summary>
        /// Same subscribe-then-sync pattern as InitLutController, for the geometry auto mode
        /// button.
        /// </summary>
        private void InitTransformController(TransformController transformController)
        {
            transformController.IsAutoCheckedChange += new EventHandler(transformController_IsAutoCheckedChange);
            transformController_IsAutoCheckedChange(null, null);
        }

        private void transformController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            toolStripButton_AUTOTransform.Checked = transformController.IsAuto;
        }

        private void cursorController_PushedChanged(object sender, EventArgs e)
        {
            toolStripButton_Cursor.Checked = cursorController.Pushed;
        }

        #region KEYS

        /// <summary>
        /// Decides whether toolbar shortcuts may run, based on the focused control. It returns
        /// false when focus sits inside an IControllerWindow that has any controller reporting the
        /// OnlyOneWindow lock flag for that window, or, outside any such window, under an ancestor
        /// named ControllersPanel; every other case, including no managed focused control, returns
        /// true.
        /// </summary>
        static public Boolean CheckFocused()
        {
            Control focusedControl = null;
            // Any exception from the native call or handle lookup is swallowed, leaving
            // focusedControl null so the method falls through to true.
            try
            {
                IntPtr focusedHandle = GetFocus();
                if (focusedHandle != IntPtr.Zero)
                {
                    // Control.FromHandle returns null for handles that do not belong to a WinForms
                    // control, which also leads to true.
                    focusedControl = Control.FromHandle(focusedHandle);
                }
            }
            catch
            {
            }

            if (focusedControl != null)
            {
                var parent = FindParent<IControllerWindow>(focusedControl);

                if (parent != null)
                {
                    foreach (IController w in parent.ControllerList)
                    {
                        if ((w.GetLockFlags(parent) & ControllerLockFlags.OnlyOneWindow) != 0)
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // The focused control itself is not included here, only its parents, nearest
                    // first.
                    var ancestors = Parents(focusedControl).ToArray();
                    if (ancestors.Where(w => w.Name == "ControllersPanel").FirstOrDefault() != null)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Yields the parent chain from the nearest parent up to the top-level control,
        /// recursively; a control with no parent yields nothing.
        /// </summary>
        private static IEnumerable<Control> Parents(Control control)
        {
            if (control.Parent != null)
            {
                yield return control.Parent;
                foreach (var p in Parents(control.Parent))
                    yield return p;
            }
        }

        /// <summary>
        /// Returns the control itself if it implements T, otherwise the nearest ancestor that does,
        /// or null when the chain ends without one.
        /// </summary>
        private static T FindParent<T>(Control focusedControl) where T:class
        {
            if (focusedControl is T)
            {
                return focusedControl as T;
            }
            else
            {
                if (focusedControl.Parent != null)
                {
                    return FindParent<T>(focusedControl.Parent);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Dispatches a command key to every helper in turn; each one compares keyData with its own
        /// shortcuts, so keys already handled upstream or blocked by CheckFocused are skipped.
        /// Plain and Control variants of a letter go to different actions: A starts a rectangle,
        /// Ctrl+A zooms an area. The handler leaves handled unchanged.
        /// </summary>
        private void MainSplitLayout_CommandKeyEvent(ref Message message, Keys keyData, ref Boolean handled)
        {
            if (handled == false)
            {
                if (CheckFocused() == false)
                {
                    return;
                }

                if (transformController != null)
                {
                    CommonTransformController(transformController, keyData);
                }

                // MiscController is looked up on each key press rather than cached;
                // CommonMiscController tolerates null.
                var miscController = mode.ControllerList.Get<MiscController>();
                CommonMiscController(miscController, keyData);

                CommonMeasurements(measurementsController, keyData);

                CommonSliceKeys(sliceController, keyData);

                // The AutoLUT button follows through lutController_IsAutoCheckedChange when the
                // controller raises IsAutoCheckedChange.
                if (keyData == Keys.B)
                {
                    this.lutController.IsAuto =!this.lutController.IsAuto;
                }
                
                if (keyData == Keys.W)
                {
                    // Toggling the button triggers its CheckedChanged handler, which writes the
                    // setting; the settings event then sets Checked to the same value, ending the
                    // chain.
                    toolStripButton_AutoLayout.Checked = !toolStripButton_AutoLayout.Checked;
                }

                if (crprofileController != null)
                {
                    CommonCRProfiles(crprofileController, keyData);
                }

                if(lutController!=null)
                {
                    CommonLutController(lutController, keyData);
                }

                if (roiViewController != null)
                {
                    CommonROIController(roiViewController, keyData);
                }

                if (lutStoreController!=null)
                {
                    // Digit keys D1 to D9 map to zero-based indexes 0 to 8; for example D3 gives
                    // index 2, which applies the third stored LUT only when the list has at least
                    // three items.
                    int? index = null;
                    if(keyData==Keys.D1)
                    {
                        index = 0;
                    }
                    if (keyData == Keys.D2)
                    {
                        index = 1;
                    }
                    if (keyData == Keys.D3)
                    {
                        index = 2;
                    }
                    if (keyData == Keys.D4)
                    {
                        index = 3;
                    }
                    if (keyData == Keys.D5)
                    {
                        index = 4;
                    } 
                    if (keyData == Keys.D6)
                    {
                        index = 5;
                    }
                    if (keyData == Keys.D7)
                    {
                        index = 6;
                    }
                    if (keyData == Keys.D8)
                    {
                        index = 7;
                    }
                    if (keyData == Keys.D9)
                    {
                        index = 8;
                    }

                    // The length check also skips the lookup when LutItemsList is null or shorter
                    // than the pressed digit.
                    if (index != null && lutStoreController.LutItemsList != null && lutStoreController.LutItemsList.Length > index.Value)
                    {
                        var w = lutStoreController.LutItemsList[index.Value];

                        lutStoreController.SetLutFromName(w);
                    }
                }


                if (layoutController != null)
                {
                    CommonLayout(layoutController, keyData);
                }

                
                if (keyData == (Keys.L | Keys.Control))
                {
                    loupeController.StartLoupe();
                }
            }
        }

        /// <summary>
        /// Ctrl+F and F5 both switch full screen; plain F is left to CommonTransformController.
        /// </summary>
        static public void CommonLayout(LayoutController layoutController, Keys keyData)
        {
            if (keyData == (Keys.F | Keys.Control) || keyData == (Keys.F5))
            {
                layoutController.SwitchFullScreen();
            }
        }

        /// <summary>
        /// Ctrl+H restores the LUT, while plain H is taken by CommonTransformController to restore
        /// geometry.
        /// </summary>
        private void CommonLutController(LutController lutController, Keys keyData)
        {
            if (keyData == (Keys.H | Keys.Control))
            {
                lutController.PerformRestoreLUT();
            }
        }

        static public void CommonROIController(ROIViewController roiController, Keys keyData)
        {
            if (roiController != null)
            {
                if (keyData == (Keys.R | Keys.Control))
                {
                    roiController.ROIView();
                }
            }
        }


        /// <summary>
        /// ShiftKey | Space has the key code of D0, so each mask below is Control plus a digit:
        /// LButton | ShiftKey | Space equals D1 and LButton | Back | ShiftKey | Space equals D9.
        /// Ctrl+D0 to Ctrl+D9 thus select indexes 0 to 9, and the first available profile whose
        /// FastKey equals that index is applied; no match does nothing.
        /// </summary>
        private void CommonCRProfiles(CRProfileController crprofileController, Keys keyData)
        {
            int? index = null;

            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 1;
            }
            if (keyData == (Keys.RButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 2;
            }
            if (keyData == (Keys.LButton | Keys.RButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 3;
            }
            if (keyData == (Keys.MButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 4;
            }
            if (keyData == (Keys.LButton | Keys.MButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 5;
            }
            if (keyData == (Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 6;
            }
            if (keyData == (Keys.LButton | Keys.RButton | Keys.MButton | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 7;
            }
            if (keyData == (Keys.Back | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 8;
            }
            if (keyData == (Keys.LButton | Keys.Back | Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 9;
            }
            if (keyData == (Keys.ShiftKey | Keys.Control | Keys.Space))
            {
                index = 0;
            }

            if (index != null)
            {
                var profile = crprofileController.GetAvailableProfiles().Where(w => w.FastKey == index).FirstOrDefault();
                if (profile != null)
                {
                    crprofileController.ApplyProfile(profile);
                }
            }
        }

        /// <summary>
        /// Delete clears windows; the second mask, RButton | MButton | Space | Back, equals the
        /// Delete key code, so Ctrl+Delete clears all windows.
        /// </summary>
        private void CommonMiscController(MiscController miscController, Keys keyData)
        {
            if (miscController != null)
            {
                if (keyData == (Keys.Delete))
                {
                    miscController.ClearWindows();
                }

                if (keyData == (Keys.RButton | Keys.MButton | Keys.Control | Keys.Space | Keys.Back))
                {
                    miscController.ClearAllWindows();
                }
            }
        }

        /// <summary>
        /// Ctrl+A zooms an area, T toggles auto geometry, H restores geometry and F fits to window;
        /// plain letters here may also match measurement keys such as A, which CommonMeasurements
        /// handles separately.
        /// </summary>
        static public void CommonTransformController(TransformController transformController, Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control))
            {
                transformController.PerformZoomArea();
            }

            if (keyData == Keys.T)
            {
                transformController.IsAuto=!transformController.IsAuto;
            }
            if (keyData == Keys.H)
            {
                transformController.PerformRestoreGeometry();
            }
            if (keyData == Keys.F)
            {
                transformController.PerformFitToWindow();
            }
        }

        /// <summary>
        /// L starts a line and A a rectangle measurement; Ctrl+Y searches ExternalMeasurements by
        /// type name on every press and does nothing when the lines-ratio type is absent.
        /// </summary>
        static public void CommonMeasurements(MeasurementsController controller, Keys keyData)
        {
            if (controller == null)
            {
                return;
            }

            if (keyData == Keys.L && controller != null)
            {
                controller.PerformLineMeasurement();
            }

            if (keyData == Keys.A && controller != null)
            {
                controller.PerformRectangleMeasurement();
            }

            if (keyData == (Keys.Control | Keys.Y) && controller != null)
            {
                var lratioMeasurement = controller.ExternalMeasurements.Where(w => w.GetType().FullName == TYPE_EX_LINESRATIO).FirstOrDefault();
                if (lratioMeasurement != null)
                {
                    lratioMeasurement.StartMeasurement(controller);
                }
            }
        }

        /// <summary>
        /// The bracket keys step the slice scroll bar by one, never moving below Minimum or above
        /// Maximum; for example at Value equal to Minimum the open bracket does nothing.
        /// </summary>
        static public void CommonSliceKeys(SliceController controller, Keys keyData)
        {
            if (controller == null)
            {
                return;
            }

            if (keyData == Keys.OemOpenBrackets)
            {
                var bar = controller.PositionSlider.ScrollBar;
                if (bar.Value > bar.Minimum)
                {
                    bar.Value--;
                }            
            }
            if (keyData == Keys.OemCloseBrackets)
            {
                var bar = controller.PositionSlider.ScrollBar;
                if (bar.Value < bar.Maximum)
                {
                    bar.Value++;
                }
            }
        }

        #endregion

        #region Bridge functions

        /// <summary>
        /// Button state follows the loupe form's visibility; toolStripButton_Loupe_CheckedChanged
        /// writes back the same value, and because Checked is unchanged the loop stops.
        /// </summary>
        private void InitLoupeBridge()
        {
            loupeVisibleChangedHandler = new System.EventHandler(delegate(object sender, EventArgs e)
            {
                toolStripButton_Loupe.Checked = loupeController.LoupeFormVisible;
            });
            loupeController.LoupeFormVisibleChanged += loupeVisibleChangedHandler;
        }

        /// <summary>
        /// Both source labels feed one handler, so a change in either one rebuilds the combined
        /// text.
        /// </summary>
        private void InitXYControllerBridges(XYIntensityController controller)
        {
            xyController = controller;

            controller.XYLabel.TextChanged += new EventHandler(XYIntensityLabel_TextChanged);
            controller.IntensLabel.TextChanged += new EventHandler(XYIntensityLabel_TextChanged);

        }

        void XYIntensityLabel_TextChanged(object sender, EventArgs e)
        {
            // Coordinates and intensity are joined by one space; for example XY text "X:10 Y:20"
            // and intensity "I:55" give "X:10 Y:20 I:55".
            toolStripLabel_Intensity.Text = xyController.XYLabel.Text + " " + xyController.IntensLabel.Text;
            // The fixed width grows where the font needs more for the whole text, and does not shrink back.
            int width = TextRenderer.MeasureText(toolStripLabel_Intensity.Text, toolStripLabel_Intensity.Font).Width + toolStripLabel_Intensity.Padding.Horizontal;
            if (width > toolStripLabel_Intensity.Width)
            {
                toolStripLabel_Intensity.Width = width;
                // Relayout is needed so items to the right move after the label widens.
                mainToolStrip.PerformLayout();
            }
        }

        #endregion

        #region Store Lut Controller Binding

        /// <summary>
        /// Fills the combo and selects the current LUT before the SelectedIndexChanged handler is
        /// attached, so this initial selection does not call SetLutFromName.
        /// </summary>
        private void InitLutStoreControllerBridges(LutsStoreController controller)
        {
            lutStoreController = controller;

            UpdateLutComboItems();
            toolStripComboBox_StoreLutItems.SelectedItem = lutStoreController.CurrentLutString;
            controller.LutItemsListChanged += new System.EventHandler(controller_LutItemsListChanged);
            toolStripComboBox_StoreLutItems.SelectedIndexChanged += new System.EventHandler(toolStripComboBox_StoreLutItems_SelectedIndexChanged);
            controller.CurrentLutStringChanged += new System.EventHandler(controller_CurrentLutStringChanged);
        }

        /// <summary>
        /// Setting SelectedItem raises SelectedIndexChanged, which may call SetLutFromName with the
        /// name that is already current.
        /// </summary>
        private void controller_CurrentLutStringChanged(object sender, EventArgs e)
        {
            toolStripComboBox_StoreLutItems.SelectedItem = lutStoreController.CurrentLutString;
        }

        /// <summary>
        /// Applies the chosen LUT by name unless any active window reports the OnlyOneModified lock
        /// flag, in which case the combo change has no effect on the controller.
        /// </summary>
        private void toolStripComboBox_StoreLutItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool isOnlyOneModified = false;
            foreach (var w in lutStoreController.ActiveWindows)
            {
                if((lutStoreController.ControllerLockFlags(w,true) & ControllerLockFlags.OnlyOneModified) != 0)
                {
                    isOnlyOneModified = true;
                }
            }


            if (isOnlyOneModified == false)
            {
                object selItem = toolStripComboBox_StoreLutItems.SelectedItem;

                // A null or non-string selection, such as when nothing is selected, is ignored.
                string selString = selItem as string;


                if (selString != null)
                {
                    lutStoreController.SetLutFromName(selString);
                }
            }
        }

        private void controller_LutItemsListChanged(object sender, System.EventArgs e)
        {
            UpdateLutComboItems();
        }

        /// <summary>
        /// Rebuilds the list from scratch on each change, so items removed from the store disappear
        /// and the previous selection is cleared.
        /// </summary>
        private void UpdateLutComboItems()
        {
            this.toolStripComboBox_StoreLutItems.Items.Clear();

            foreach (string itemString in lutStoreController.LutItemsList)
            {
                toolStripComboBox_StoreLutItems.Items.Add(itemString);
            }
        }

        #endregion

        #region Buttons Click

        /// <summary>
        /// These click handlers fetch the controller on every click and call it without a null
        /// check.
        /// </summary>
        private void toolStripButton_ImportDICOMFolder_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MiscController>().ImportDICOMFolderDialogShow();
        }

        private void toolStripButton_CloseAllImages_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MiscController>().CloseAllImages();
        }

        private void toolStripButton_LineMeasurement_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformLineMeasurement();
        }

        private void toolStripButton_Rectangle_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformRectangleMeasurement();
        }

        private void toolStripButton_Ellipse_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformEllipseMeasurement();
        }

        private void toolStripButton_LineIntensity_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformLineIntensity();
        }

        private void toolStripButton_HistogramRectangle_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformRectangleHistogram();
        }

        private void toolStripButton_EllipseDistribution_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MeasurementsController>().PerformEllipseDistributionMeasurement();
        }

        /// <summary>
        /// Showing or hiding the loupe form raises LoupeFormVisibleChanged, which reassigns Checked
        /// to the same value.
        /// </summary>
        private void toolStripButton_Loupe_CheckedChanged(object sender, EventArgs e)
        {
            loupeController.LoupeFormVisible = toolStripButton_Loupe.Checked;
        }

        private void toolStripButton_LocalStorage_Click(object sender, EventArgs e)
        {
            localDBController.Show();
        }

        /// <summary>
        /// Prints without a template; the part-page button below supplies one.
        /// </summary>
        private void toolStripButton_PrintOnPaper_Click(object sender, EventArgs e)
        {
            printController.Print(fastPrint: true);
        }

        private void toolStripButton_Cursor_CheckedChanged(object sender, EventArgs e)
        {
            cursorController.Pushed = toolStripButton_Cursor.Checked;
        }


        private void toolStripButton_AutoLUT_CheckedChanged(object sender, EventArgs e)
        {
            lutController.IsAuto = toolStripButton_AutoLUT.Checked;
        }

        private void toolStripButton_AUTOTransform_CheckedChanged(object sender, EventArgs e)
        {
            transformController.IsAuto = toolStripButton_AUTOTransform.Checked;
        }

        private void toolStripButton_AutoLayout_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<AutoDisplaySettings>.Instance.UseAutoController = toolStripButton_AutoLayout.Checked;
        }

        /// <summary>
        /// Only a non-null template from the dialog leads to printing; a null result prints
        /// nothing.
        /// </summary>
        private void toolStripButton_PrintOnPart_Click(object sender, EventArgs e)
        {
            PartTemplate? template = printController.ShowTemplateDialog(MultiVoxInstance.MainForm);
            if (template != null)
            {
                printController.Print(fastPrint: true, template: template);
            }       
        }

        private void toolStripButton_ZoomArea_Click(object sender, EventArgs e)
        {
            if (transformController != null)
            {
                transformController.PerformZoomArea();
            }  
        }

        private void toolStripButton_ROI_Click(object sender, EventArgs e)
        {
            roiViewController.ROIView();
        }

        /// <summary>
        /// Starts the lines-ratio measurement and stores a delegate that calls this handler again,
        /// so whenever the measurements controller invokes RepeatCallDelegate the measurement
        /// restarts and the delegate is stored anew.
        /// </summary>
        private void toolStripButton_LRatio_Click(object sender, EventArgs e)
        {
            linesRatioMeasurement.StartMeasurement(measurementsController);
            measurementsController.RepeatCallDelegate = delegate(object obj)
            {
                toolStripButton_LRatio_Click(null, EventArgs.Empty);
            };
        }
        #endregion

        /// <summary>
        /// Reports horizontal as the main scaling axis of this strip.
        /// </summary>
        public Direction MainScalingDirection
        {
            get
            {
                return Direction.Horizontal;
            }
        }

        /// <summary>
        /// Setting the factor resets the label width to 140 pixels times the factor, truncated;
        /// 1.25 gives 175. This can undo a wider width set by XYIntensityLabel_TextChanged, until
        /// the next text change widens it again.
        /// </summary>
        public float ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                scaleFactor = value;
                toolStripLabel_Intensity.Width = (int)(140 * scaleFactor);

            } 
        }

        /// <summary>
        /// Returns a new empty dictionary on each read, so no child controls are scaled
        /// individually.
        /// </summary>
        public IDictionary<Control, Direction> ScalingItems
        {
            get
            {
                return new Dictionary<Control, Direction>();
            }
        }

        /// <summary>
        /// Starts at 1, matching the 140-pixel width the designer gives the label.
        /// </summary>
        private float scaleFactor = 1f;
    }
}
