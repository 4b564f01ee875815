/*
 * Binds a film-mode toolbar to controllers taken from a mode's controller list, so that toolbar
 * buttons drive the controllers and controller events update the buttons. The constructor only
 * builds the controls; InitControllersBridges must run before any button or key is used, because
 * the handlers read the controller fields it fills. For the auto LUT and auto transform buttons,
 * each side detaches the button's CheckedChanged handler around its own write so a change does not
 * bounce straight back. Shortcut keys arrive, when requested, through the mode's main split layout
 * and are passed to shared TopControl helpers plus local handling for B, W, digits 1–9 and Ctrl+L.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.MultiVox.Base.KeyboardProcess;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Mode2D;
using Welsario.MultiVox.Mode2D.Film.Controllers;

namespace Welsario.MultiVox.UI.Extended
{
    public partial class FilmModeTopControl : UserControl, ICustomControlPanel, ICustomScalingContainer
    {
        /// <summary>
        /// Set by InitControllersBridges; the measurement click handlers look their controller up
        /// through its ControllerList on every click instead of using the cached field.
        /// </summary>
        private ModeBase mode;

        /// <summary>
        /// Assigned in InitLutStoreControllerBridges; the key handler checks it for null, but the
        /// combo box handlers use it unchecked.
        /// </summary>
        private LutsStoreController lutStoreController;
        private Welsario.MultiVox.BaseControllers.Loupe.LoupeController loupeController;
        private LayoutController layoutController;
        private MeasurementsController measurementsController;
        private LutController lutController;
        private TransformController transformController;
        private FilmAutoDisplayController filmAutoController;
        private SliceController sliceController;

        public FilmModeTopControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fields are assigned before each Init call because those methods invoke handlers that
        /// read the fields, not their parameters: for example, lutController_IsAutoCheckedChange
        /// reads the field lutController.
        /// </summary>
        public void InitControllersBridges(ModeBase mode, bool bindToFastKey)
        {
            this.mode = mode;

            // With bindToFastKey false no shortcut is processed, since
            // MainSplitLayout_CommandKeyEvent is the only place keys are handled.
            if (bindToFastKey)
            {
                ((IProcessCommandKey)mode.MainSplitLayout).CommandKeyEvent += new CommandKeyProcess(MainSplitLayout_CommandKeyEvent);
            }

            layoutController = mode.ControllerList.Get<LayoutController>();

            lutController = mode.ControllerList.Get<LutController>();

            InitLutController(lutController);

            transformController = mode.ControllerList.Get<TransformController>();

            InitTransformController(transformController);


            measurementsController = mode.ControllerList.Get<MeasurementsController>();

            InitLutStoreControllerBridges(mode.ControllerList.Get<LutsStoreController>());

            // The result of the Mode2D lookup is not kept; only the Get call itself happens when
            // this mode has no XYIntensityController.
            if (mode.ControllerList.Get<XYIntensityController>() == null)
            {
                ((ModeBase)ModeSwitcher.Switcher.Get<Welsario.MultiVox.Mode2D.Mode2D>()).ControllerList.Get<XYIntensityController>();
            }

            loupeController = mode.ControllerList.Get<Welsario.MultiVox.BaseControllers.Loupe.LoupeController>();

            InitLoupeBridge();

            filmAutoController = mode.ControllerList.Get<Welsario.MultiVox.Mode2D.Film.Controllers.FilmAutoDisplayController>();
            InitFilmAutoBridges();

            // Assigned last; only the key handler uses it, passing it to
            // TopControl.CommonSliceKeys.
            sliceController = mode.ControllerList.Get<SliceController>();
        }

        private void InitFilmAutoBridges()
        {
            // Setting Checked here raises the designer-wired CheckedChanged, which writes the same
            // value back to filmAutoController.Enabled.
            filmAutoController.EnabledChanged += (e, w) => toolStripButton_AutoLayout.Checked = filmAutoController.Enabled;

            // Copies the starting state once, since EnabledChanged only reports later changes.
            toolStripButton_AutoLayout.Checked = filmAutoController.Enabled;
        }

        private void InitTransformController(TransformController transformController)
        {
            transformController.IsAutoCheckedChange += new EventHandler(transformController_IsAutoCheckedChange);
            // Called with null arguments to push the current IsAuto into the button; the handler
            // ignores sender and e.
            transformController_IsAutoCheckedChange(null, null);
        }

        private void transformController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            // Removal works with a fresh delegate because delegates compare equal by target and
            // method; while detached, setting Checked does not write IsAuto back to the
            // controller.
            toolStripButton_AUTOTransform.CheckedChanged -= new EventHandler(toolStripButton_AUTOTransform_CheckedChanged);
            toolStripButton_AUTOTransform.Checked = transformController.IsAuto;
            toolStripButton_AUTOTransform.CheckedChanged += new EventHandler(toolStripButton_AUTOTransform_CheckedChanged);
        }

        private void InitLutController(LutController lutController)
        {
            lutController.IsAutoCheckedChange += new EventHandler(lutController_IsAutoCheckedChange);
            lutController_IsAutoCheckedChange(null, null);
        }

        private void lutController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            toolStripButton_AutoLUT.CheckedChanged -= new EventHandler(toolStripButton_AutoLUT_CheckedChanged);
            toolStripButton_AutoLUT.Checked = lutController.IsAuto;
            toolStripButton_AutoLUT.CheckedChanged += new EventHandler(toolStripButton_AutoLUT_CheckedChanged);
        }

        // для Фильмодрома
        private void MainSplitLayout_CommandKeyEvent(ref Message message, Keys keyData, ref bool handled)
        {
            // A true handled flag means an earlier subscriber consumed the key, so nothing is
            // done.
            if (!handled)
            {
                // Keys are ignored unless TopControl.CheckFocused reports focus.
                if (!TopControl.CheckFocused()) return;

                    // Only transformController is null-checked; measurementsController and
                    // sliceController go to the helpers as they are.
                    if (transformController != null) TopControl.CommonTransformController(transformController, keyData);
                        TopControl.CommonMeasurements(measurementsController, keyData);

                    TopControl.CommonSliceKeys(sliceController, keyData);

                    // Обработка спец. клавиш для пресетов
                    if (keyData == (Keys.B))
                    {
                        // Keys are compared exactly, so Shift+B or Ctrl+B does not match; the
                        // button follows only through IsAutoCheckedChange.
                        lutController.IsAuto = !lutController.IsAuto;
                    }

                    if (keyData == (Keys.W))
                    {
                        // Toggling Checked fires toolStripButton_AutoLayout_CheckedChanged, which
                        // pushes the new value into filmAutoController.Enabled.
                        toolStripButton_AutoLayout.Checked = !toolStripButton_AutoLayout.Checked;
                    }

                    if (lutStoreController != null)
                    {
                        // Digits 1–9 map to list indexes 0–8; with three LUT names, D3 gives index
                        // 2 and selects the third name, while D4 gives 3 and fails the length
                        // check, doing nothing.
                        int? selIndex = null;

                        if (keyData == (Keys.D1)) selIndex = 0;
                        if (keyData == (Keys.D2)) selIndex = 1;
                        if (keyData == (Keys.D3)) selIndex = 2;
                        if (keyData == (Keys.D4)) selIndex = 3;
                        if (keyData == (Keys.D5)) selIndex = 4;
                        if (keyData == (Keys.D6)) selIndex = 5;
                        if (keyData == (Keys.D7)) selIndex = 6;
                        if (keyData == (Keys.D8)) selIndex = 7;
                        if (keyData == (Keys.D9)) selIndex = 8;

                        if (selIndex.HasValue && lutStoreController.LutItemsList != null && lutStoreController.LutItemsList.Length > selIndex.Value)
                        {
                            var lutName = lutStoreController.LutItemsList[selIndex.Value];
                            lutStoreController.SetLutFromName(lutName);
                        }
                    }

                    if (layoutController != null)
                    {
                        TopControl.CommonLayout(layoutController, keyData);
                    }

                    // Unlike B and W, the loupe shortcut needs Control together with L.
                    if (keyData == (Keys.L | Keys.Control)) loupeController.StartLoupe();
            }
        }

        private void InitLoupeBridge()
        {
            // Setting Checked raises CheckedChanged, which assigns the same visibility back to
            // loupeController.LoupeFormVisible.
            loupeController.LoupeFormVisibleChanged += (e, w) => toolStripButton_Loupe.Checked = loupeController.LoupeFormVisible;
        }


        /// <summary>
        /// The combo box stays empty until LutItemsListChanged fires, since the list is only filled
        /// in that handler.
        /// </summary>
        private void InitLutStoreControllerBridges(LutsStoreController controller)
        {
            lutStoreController = controller;

            controller.LutItemsListChanged += new EventHandler(controller_LutItemsListChanged);
            toolStripComboBox_StoreLutItems.SelectedIndexChanged += new EventHandler(toolStripComboBox_StoreLutItems_SelectedIndexChanged);

            controller.CurrentLutStringChanged += new EventHandler(controller_CurrentLutStringChanged);
        }

        private void controller_CurrentLutStringChanged(object sender, EventArgs e)
        {
            // If this changes the selection, SelectedIndexChanged fires and sends the same name to
            // SetLutFromName, subject to the lock check.
            toolStripComboBox_StoreLutItems.SelectedItem = lutStoreController.CurrentLutString;
        }

        void toolStripComboBox_StoreLutItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any one active window with the Changed_Lut lock flag blocks the change for all; the
            // loop keeps going after a match, which does not change the result.
            bool isLocked = false;
            foreach (var wnd in lutStoreController.ActiveWindows)
            {
                if ((lutStoreController.ControllerLockFlags(wnd, true) & WindowControllerLockFlags.Changed_Lut) 
                    != WindowControllerLockFlags.None)
                {
                    isLocked = true;
                }
            }

            if (!isLocked)
            {
                // The as-cast yields null when nothing is selected, and no LUT is set then.
                string lutName = toolStripComboBox_StoreLutItems.SelectedItem as string;
                if (lutName != null)
                {
                    lutStoreController.SetLutFromName(lutName);
                }
            }
        }

        private void controller_LutItemsListChanged(object sender, EventArgs e)
        {
            // The list is rebuilt in the controller's order, which is also the order the digit
            // shortcuts index into.
            toolStripComboBox_StoreLutItems.Items.Clear();
            foreach (var item in lutStoreController.LutItemsList)
            {
                toolStripComboBox_StoreLutItems.Items.Add(item);
            }
        }

        private void toolStripButton_ImportDICOMFolder_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MiscController>().ImportDICOMFolderDialogShow();
        }

        private void toolStripButton_CloseAllImages_Click(object sender, EventArgs e)
        {
            mode.ControllerList.Get<MiscController>().CloseAllImages();
        }

        /// <summary>
        /// Each measurement button fetches MeasurementsController from the mode at click time, so
        /// it works even though the measurementsController field is only used by the key handler.
        /// </summary>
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

        private void toolStripButton_Loupe_CheckedChanged(object sender, EventArgs e)
        {
            // The loupe's visibility follows the button directly; the LoupeFormVisibleChanged
            // handler keeps the button in step when the loupe changes elsewhere.
            loupeController.LoupeFormVisible = toolStripButton_Loupe.Checked;
        }

        private void toolStripButton_AutoLUT_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is detached while IsAuto is written, so any Checked change made while
            // the controller raises IsAutoCheckedChange does not re-enter this method.
            toolStripButton_AutoLUT.CheckedChanged -= new EventHandler(toolStripButton_AutoLUT_CheckedChanged);

            lutController.IsAuto = toolStripButton_AutoLUT.Checked;

            toolStripButton_AutoLUT.CheckedChanged += new EventHandler(toolStripButton_AutoLUT_CheckedChanged);
        }

        private void toolStripButton_AUTOTransform_CheckedChanged(object sender, EventArgs e)
        {
            toolStripButton_AUTOTransform.CheckedChanged -= new EventHandler(toolStripButton_AUTOTransform_CheckedChanged);

            transformController.IsAuto = toolStripButton_AUTOTransform.Checked;

            toolStripButton_AUTOTransform.CheckedChanged += new EventHandler(toolStripButton_AUTOTransform_CheckedChanged);
        }

        private void toolStripButton_AutoLayout_CheckedChanged(object sender, EventArgs e)
        {
            toolStripButton_AutoLayout.CheckedChanged -= new EventHandler(toolStripButton_AutoLayout_CheckedChanged);

            // Writing Enabled may raise EnabledChanged, whose handler sets Checked to the value it
            // already has.
            filmAutoController.Enabled = toolStripButton_AutoLayout.Checked;

            toolStripButton_AutoLayout.CheckedChanged += new EventHandler(toolStripButton_AutoLayout_CheckedChanged);
        }

        #region ICustomScalingContainer Members

        /// <summary>
        /// The toolbar asks to be scaled horizontally only.
        /// </summary>
        public Direction MainScalingDirection
        {
            get { return Direction.Horizontal; }
        }

        public IDictionary<Control, Direction> ScalingItems
        {
            // No per-control scaling directions are supplied; callers get null, not an empty
            // dictionary.
            get { return null; }
        }
        #endregion
    }
}
