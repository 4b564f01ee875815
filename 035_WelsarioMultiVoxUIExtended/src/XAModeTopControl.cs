/*
 * A toolbar user control that links its buttons, LUT combo box and keyboard shortcuts to
 * controllers taken from a mode's ControllerList. InitControllersBridges must run after
 * construction and before any click or key event, because every controller field stays null until
 * then. Controller-to-button updates detach the button's CheckedChanged handler so the controller
 * value is not written back. Button-to-controller handlers set the controller property. Key
 * shortcuts pass through one command-key handler on the mode's split layout, which acts only on
 * keys not yet handled and only while TopControl.CheckFocused allows it.
 */
using System;
using System.Windows.Forms;
using Welsario.MultiVox.Mode2D;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.BaseControllers;
using Welsario.Imaging.Base;
using Welsario.Imaging.Windows;

namespace Welsario.MultiVox.UI.Extended
{
    public partial class XAModeTopControl : UserControl, ICustomControlPanel 
    {
        public XAModeTopControl()
        {
            InitializeComponent();
        }

        ModeBase mode;
        LutsStoreController lutStoreController;
        Welsario.MultiVox.BaseControllers.Loupe.LoupeController loupeController;
        Welsario.MultiVox.BaseControllers.LayoutController layoutController;
        MeasurementsController measurementsController;
        LutController lutController;
        TransformController transformController;
        SliceController sliceController;


        /// <summary>
        /// Each field is assigned before the Init call that uses it, because the change handlers
        /// read the fields rather than their parameters. For example,
        /// lutController_IsAutoCheckedChange reads the lutController field, which is set one line
        /// earlier.
        /// </summary>
        public void InitControllersBridges(ModeBase mode,bool bindToFastKey)
        {
            this.mode = mode;

            mode.MainSplitLayout.CommandKeyEvent += MainSplitLayout_CommandKeyEvent;


            layoutController = mode.ControllerList.Get<LayoutController>();

            lutController = mode.ControllerList.Get<LutController>();
            InitLutController(lutController);

            transformController = mode.ControllerList.Get<TransformController>();
            InitTransformController(transformController);

            measurementsController = mode.ControllerList.Get<MeasurementsController>();


            // The LUT store controller is saved into lutStoreController inside
            // InitLutStoreControllerBridges rather than here.
            InitLutStoreControllerBridges(mode.ControllerList.Get<LutsStoreController>());
    
            if (mode.ControllerList.Get<XYIntensityController>() == null)
                ModeSwitcher.Switcher.Get<Welsario.MultiVox.Mode2D.Mode2D>().ControllerList.Get<XYIntensityController>();

            loupeController = mode.ControllerList.Get<Welsario.MultiVox.BaseControllers.Loupe.LoupeController>();
            InitLoupeBridge();

            sliceController = mode.ControllerList.Get<SliceController>(); 
        }

        void InitTransformController(TransformController transformController)
        {
            transformController.IsAutoCheckedChange += transformController_IsAutoCheckedChange;
            // Calling the handler once with null arguments copies the controller's current IsAuto
            // into the button at start-up.
            transformController_IsAutoCheckedChange(null, null);
        }

        void transformController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            // Detaching first stops the Checked assignment from running
            // toolStripButton_AUTOTransform_CheckedChanged, which would write the same value back
            // into the controller.
            toolStripButton_AUTOTransform.CheckedChanged -= toolStripButton_AUTOTransform_CheckedChanged;
            toolStripButton_AUTOTransform.Checked = transformController.IsAuto;
            toolStripButton_AUTOTransform.CheckedChanged += toolStripButton_AUTOTransform_CheckedChanged;
        }

        void InitLutController(LutController lutController)
        {
            lutController.IsAutoCheckedChange += lutController_IsAutoCheckedChange;
            lutController_IsAutoCheckedChange(null, null);
        }

        void lutController_IsAutoCheckedChange(object sender, EventArgs e)
        {
            toolStripButton_AutoLUT.CheckedChanged -= toolStripButton_AutoLUT_CheckedChanged;
            toolStripButton_AutoLUT.Checked = lutController.IsAuto;
            toolStripButton_AutoLUT.CheckedChanged += toolStripButton_AutoLUT_CheckedChanged;
        }

        /// <summary>
        /// This handler never sets handled to true, so later subscribers still see the key. The
        /// checks are independent, so one key can reach several branches, such as the common
        /// measurement, slice and layout helpers.
        /// </summary>
        void MainSplitLayout_CommandKeyEvent(ref Message message, Keys keyData, ref bool handled)
        {
            if (!handled) 
            {
                if (!TopControl.CheckFocused())
                    return;

                TopControl.CommonMeasurements(measurementsController,keyData);
                TopControl.CommonSliceKeys(sliceController, keyData); 

                // B and T flip the auto flags. The button follows the change only through the
                // IsAutoCheckedChange subscription.
                if (keyData == Keys.B)
                    lutController.IsAuto = !lutController.IsAuto;

                if (keyData == Keys.T)
                    transformController.IsAuto = !transformController.IsAuto;                 

                if (lutStoreController != null)
                {
                    int? index = null;

                    // Keys 1 to 9 map to list indexes 0 to 8. For example, pressing 3 gives index
                    // 2, which is applied only when LutItemsList has at least 3 entries, since it
                    // needs Length > 2.
                    if (keyData == Keys.D1) index = 0;
                    if (keyData == Keys.D2) index = 1;
                    if (keyData == Keys.D3) index = 2;
                    if (keyData == Keys.D4) index = 3;
                    if (keyData == Keys.D5) index = 4;
                    if (keyData == Keys.D6) index = 5;
                    if (keyData == Keys.D7) index = 6;
                    if (keyData == Keys.D8) index = 7;
                    if (keyData == Keys.D9) index = 8;

                    if (index != null)
                        if (lutStoreController.LutItemsList != null)
                            if (lutStoreController.LutItemsList.Length > index)
                            {
                                // The combo box is filled from LutItemsList in the same order, so
                                // a digit picks the same entry as the matching combo position.
                                string LUTStr = lutStoreController.LutItemsList[index.Value];
                                lutStoreController.SetLutFromName(LUTStr);
                            }

                }

                if (layoutController != null)
                   TopControl.CommonLayout(layoutController, keyData);


                // The comparison needs Control combined with L exactly. Ctrl+Shift+L or plain L
                // does not match this branch.
                if (keyData == (Keys.L | Keys.Control))
                    this.loupeController.StartLoupe();
            }
        }

        void InitLoupeBridge()
        {
            // Setting Checked here raises toolStripButton_Loupe_CheckedChanged, which writes the
            // same visibility back into loupeController. Unlike the auto buttons, no handler is
            // detached.
            loupeController.LoupeFormVisibleChanged += (e, w) => { toolStripButton_Loupe.Checked = loupeController.LoupeFormVisible; };
        }

        void InitLutStoreControllerBridges(LutsStoreController controller)
        {
            lutStoreController = controller;
            controller.LutItemsListChanged += controller_LutItemsListChanged;
            toolStripComboBox_StoreLutItems.SelectedIndexChanged += toolStripComboBox_StoreLutItems_SelectedIndexChanged;

            controller.CurrentLutStringChanged += controller_CurrentLutStringChanged;
        }

        void controller_CurrentLutStringChanged(object sender, EventArgs e)
        {
            // The combo box follows the store's current LUT name. A resulting selection change
            // goes through toolStripComboBox_StoreLutItems_SelectedIndexChanged, which calls
            // SetLutFromName again unless a LUT lock is found.
            toolStripComboBox_StoreLutItems.SelectedItem = lutStoreController.CurrentLutString;
        }

        /// <summary>
        /// A selection is applied only when no active window reports the LutLock flag. If
        /// ActiveWindows is empty, no lock is found and the LUT is applied. When a lock is found,
        /// the combo box still shows the new item even though no LUT is set.
        /// </summary>
        void toolStripComboBox_StoreLutItems_SelectedIndexChanged(object sender, EventArgs e)
        {

            bool LutLockDetect = false;

            foreach(var Window in lutStoreController.ActiveWindows)
            {
                if ((lutStoreController.ControllerLockFlags(Window, true) & ControllerLockFlags.LutLock) != 0)
                    LutLockDetect = true;                    

            } 

            if (!LutLockDetect)  
            {
                string txt = toolStripComboBox_StoreLutItems.SelectedItem as string;
                // SelectedItem can be null, for example after the item list is cleared, so a null
                // selection is skipped.
                if (txt != null)
                    lutStoreController.SetLutFromName(txt);
            }
        }

        void controller_LutItemsListChanged(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every change instead of being merged, which
            // keeps indexes aligned with LutItemsList.
            toolStripComboBox_StoreLutItems.Items.Clear();
            foreach (string item in lutStoreController.LutItemsList)
                toolStripComboBox_StoreLutItems.Items.Add(item);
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
        /// Each click handler looks up its controller in mode.ControllerList at click time instead
        /// of using the stored fields.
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
            // The button's checked state drives the loupe form's visibility in both directions. A
            // click, or the sync lambda in InitLoupeBridge, ends here.
            loupeController.LoupeFormVisible = toolStripButton_Loupe.Checked;
        }

        private void toolStripButton_AutoLUT_CheckedChanged(object sender, EventArgs e)
        {
            // The handler is detached while IsAuto is written, so that no button update triggered
            // during the write calls this method again.
            toolStripButton_AutoLUT.CheckedChanged -= toolStripButton_AutoLUT_CheckedChanged;
            lutController.IsAuto = toolStripButton_AutoLUT.Checked;
            toolStripButton_AutoLUT.CheckedChanged += toolStripButton_AutoLUT_CheckedChanged;
        }

        private void toolStripButton_AUTOTransform_CheckedChanged(object sender, EventArgs e)
        {
            toolStripButton_AUTOTransform.CheckedChanged -= toolStripButton_AUTOTransform_CheckedChanged;
            transformController.IsAuto = toolStripButton_AUTOTransform.Checked;
            toolStripButton_AUTOTransform.CheckedChanged += toolStripButton_AUTOTransform_CheckedChanged;
        }

        private void toolStripButton_Calibration_Click(object sender, EventArgs e)
        {
            // The calibration button starts EditController.PerformMetricScale, found through the
            // mode's controller list at click time.
            mode.ControllerList.Get<EditController>().PerformMetricScale();
        }
    }
}
