/*
 * Binds the XA toolbar buttons to flags in the shared XASettings singleton: each toggle writes its
 * flag and saves the settings at once. The constructor loads the saved flags into the buttons with
 * their handlers detached, so loading does not write them back, and only then reattaches the
 * handlers. The Sum and Min buttons mirror AccumulateMode through SetAccMode, which runs at
 * construction and whenever the settings raise AccumulateModeChanged. The shift boxes raise
 * ShiftChanged only for user edits, because the internal setters update them silently. The
 * snapshot buttons follow controller.CanSnapshot, and the other command buttons pass straight to
 * the controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Dicom.Lib;
using Welsario.Imaging;
using Welsario.MultiVox.Base;
using Welsario.Dicom.Services;


namespace Welsario.MultiVox.BaseControllers
{
    public partial class XAControl : UserControl
    {
        #region Private fields
        /// <summary>
        /// Shared with the owner. Used for snapshots, accumulation, calibration and the CanSnapshot
        /// state, so it must be set before any handler runs.
        /// </summary>
        private XAController controller;
        #endregion

        #region Constructor
        /// <summary>
        /// The controller must not be null: the constructor subscribes to its CanSnapshotChanged
        /// event straight after InitializeComponent, and that would throw on null.
        /// </summary>
        public XAControl(XAController controller)
        {
            this.controller = controller;
                        
            // Must run before the detach lines below, because the designer code is what attaches
            // the CheckedChanged handlers in the first place.
            InitializeComponent();

            controller.CanSnapshotChanged += new EventHandler(controller_CanSnapshotChanged);

            //
            // скрываем потенциальные проблемы с очередностью инициализации
            //
            toolStripButton_Middle.CheckedChanged -= new EventHandler(toolStripButton_Middle_CheckedChanged);
            // Sum and Min are not detached here; SetAccMode detaches and reattaches them itself.
            toolStripButton_SyncFrames.CheckedChanged -= new EventHandler(toolStripButton_SyncFrames_CheckedChanged);
            toolStripButton_Threshold.CheckedChanged -= new EventHandler(toolStripButton_Threshold_CheckedChanged);
                        
            toolStripButton_HQ.CheckedChanged -= new EventHandler(toolStripButton_HQ_CheckedChanged);
            toolStripButton_AddMaskToAccumulation.CheckedChanged -= new EventHandler(toolStripButton_AddMaskToAccumulation_CheckedChanged);
            toolStripButton_Negative.CheckedChanged -= new EventHandler(toolStripButton_Negative_CheckedChanged);
            toolStripButton_UseFiltration.CheckedChanged -= new EventHandler(toolStripButton_UseFiltration_CheckedChanged);
                        
            toolStripButton_AutoLUT.CheckedChanged -= new EventHandler(toolStripButton_AutoLUT_CheckedChanged);
            
            //вкладка "Вычитание"
            
            toolStripButton_HQ.Checked = SerializableSettings<XASettings>.Instance.UseHQAccumulation;
            // With the handlers detached, setting Checked does not call back into the settings.
            // Otherwise every loaded flag would be written back and saved once per button.
            toolStripButton_Middle.Checked = SerializableSettings<XASettings>.Instance.UseMiddleSubtraction;
            toolStripButton_Threshold.Checked = SerializableSettings<XASettings>.Instance.UseThreshold;
            toolStripButton_SyncFrames.Checked = SerializableSettings<XASettings>.Instance.SynchronizeIndices;

            toolStripButton_AddMaskToAccumulation.Checked = SerializableSettings<XASettings>.Instance.AddMaskToAccumulation;
            toolStripButton_Negative.Checked = SerializableSettings<XASettings>.Instance.UseOnlyNegativeValues;
            toolStripButton_UseFiltration.Checked = SerializableSettings<XASettings>.Instance.UseFiltration;

            //обработка кадров
            toolStripButton_AutoLUT.Checked = SerializableSettings<XASettings>.Instance.UseFrameAutoLUT;
            
            //
            //вернем возможность работать с изменениями кнопок
            //

            SetAccMode();

            // Reattached only after all states and the accumulation mode are set, so every later
            // change of Checked comes from the user and is saved. The order of reattaching does
            // not matter.
            toolStripButton_AutoLUT.CheckedChanged += new EventHandler(toolStripButton_AutoLUT_CheckedChanged);
            toolStripButton_UseFiltration.CheckedChanged += new EventHandler(toolStripButton_UseFiltration_CheckedChanged);
            toolStripButton_Negative.CheckedChanged += new EventHandler(toolStripButton_Negative_CheckedChanged);
            toolStripButton_AddMaskToAccumulation.CheckedChanged += new EventHandler(toolStripButton_AddMaskToAccumulation_CheckedChanged);
            toolStripButton_HQ.CheckedChanged += new EventHandler(toolStripButton_HQ_CheckedChanged);
            toolStripButton_Threshold.CheckedChanged += new EventHandler(toolStripButton_Threshold_CheckedChanged);
            toolStripButton_SyncFrames.CheckedChanged += new EventHandler(toolStripButton_SyncFrames_CheckedChanged);
            toolStripButton_Middle.CheckedChanged += new EventHandler(toolStripButton_Middle_CheckedChanged);

            // Keeps Sum and Min in step when AccumulateMode changes anywhere, including through
            // this control's own Sum and Min handlers.
            SerializableSettings<XASettings>.Instance.AccumulateModeChanged += new EventHandler(Instance_AccumulateModeChanged);
            // Sets the snapshot buttons from the controller's current value, because
            // CanSnapshotChanged only reports later changes.
            UpdateButtonsState();
        }

        private void controller_CanSnapshotChanged(object sender, EventArgs e)
        {
            UpdateButtonsState();
        }

        private void UpdateButtonsState()
        {
            // A chained assignment, so the image and series buttons are always enabled or disabled
            // together.
            toolStripButton_SnapshotImage.Enabled = toolStripButton_SnapshotSeries.Enabled = controller.CanSnapshot;
        }

        void Instance_AccumulateModeChanged(object sender, EventArgs e)
        {
            SetAccMode();
        }
        #endregion

       
        /// <summary>
        /// Detaches the Sum and Min handlers so that checking them here does not write
        /// AccumulateMode again and does not rebuild the accumulation series. A mode other than
        /// Middle or Minimum leaves both buttons as they were.
        /// </summary>
        void SetAccMode()
        {
            toolStripButton_Sum.CheckedChanged -= new EventHandler(toolStripButton_Sum_CheckedChanged);
            toolStripButton_Min.CheckedChanged -= new EventHandler(toolStripButton_Min_CheckedChanged);

            switch (SerializableSettings<XASettings>.Instance.AccumulateMode)
            {
                // The Sum button stands for AccumulateMode.Middle, not a separate sum mode.
                case AccumulateMode.Middle:
                    {
                        toolStripButton_Sum.Checked = true;
                        toolStripButton_Min.Checked = false;
                        break;
                    }

                case AccumulateMode.Minimum:
                    {
                        toolStripButton_Min.Checked = true;
                        toolStripButton_Sum.Checked = false;
                        break;
                    }
            }
            toolStripButton_Min.CheckedChanged += new EventHandler(toolStripButton_Min_CheckedChanged);
            toolStripButton_Sum.CheckedChanged += new EventHandler(toolStripButton_Sum_CheckedChanged);
        }

        #region Subtraction events

        /// <summary>
        /// Each toggle saves the whole settings object on every click. No other work is triggered
        /// here, so the new value only takes effect where the settings are read.
        /// </summary>
        private void toolStripButton_Middle_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseMiddleSubtraction = toolStripButton_Middle.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        private void toolStripButton_SyncFrames_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.SynchronizeIndices = toolStripButton_SyncFrames.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        private void toolStripButton_Threshold_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseThreshold = toolStripButton_Threshold.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        /// <summary>
        /// Lets the controller choose the start frame. The Sum and Min handlers later read it
        /// through AccumulationStartFrame.
        /// </summary>
        private void toolStripButton_SetAccumulationStart_Click(object sender, EventArgs e)
        {
            controller.SetAccumulationStart();
        }

        /// <summary>
        /// Acts only when the button becomes checked. Unchecking Sum by clicking it changes no
        /// setting, and the two buttons are kept exclusive only by SetAccMode.
        /// </summary>
        void toolStripButton_Sum_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButton_Sum.Checked)
            {
                SerializableSettings<XASettings>.Instance.AccumulateMode = AccumulateMode.Middle;
                SerializableSettings<XASettings>.SaveSettings();

                // -1 means that no accumulation start has been set, so there is no series to
                // rebuild. For example, if the start frame is 12, switching to Middle rebuilds the
                // accumulation series from frame 12 with the new mode.
                if (controller.AccumulationStartFrame != -1)
                {
                    controller.UpdateAccumulationSeries(controller.AccumulationStartFrame);
                }
            }
        }

        /// <summary>
        /// Mirrors the Sum handler for AccumulateMode.Minimum, and likewise does nothing on
        /// uncheck.
        /// </summary>
        void toolStripButton_Min_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripButton_Min.Checked)
            {
                SerializableSettings<XASettings>.Instance.AccumulateMode = AccumulateMode.Minimum;
                SerializableSettings<XASettings>.SaveSettings();

                if (controller.AccumulationStartFrame != -1)
                {
                    controller.UpdateAccumulationSeries(controller.AccumulationStartFrame);
                }
            }
        }

        #endregion

        #region Subtraction / additional events

        /// <summary>
        /// Only stores the flag. Unlike Sum and Min, it does not rebuild an existing accumulation
        /// series.
        /// </summary>
        private void toolStripButton_HQ_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseHQAccumulation = toolStripButton_HQ.Checked;            
            SerializableSettings<XASettings>.SaveSettings();
        }

        private void toolStripButton_AddMaskToAccumulation_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.AddMaskToAccumulation = toolStripButton_AddMaskToAccumulation.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        private void toolStripButton_Negative_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseOnlyNegativeValues = toolStripButton_Negative.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        private void toolStripButton_UseFiltration_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseFiltration = toolStripButton_UseFiltration.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }

        #endregion

        #region Frame corrections events

        private void toolStripButton_AutoLUT_CheckedChanged(object sender, EventArgs e)
        {
            SerializableSettings<XASettings>.Instance.UseFrameAutoLUT = toolStripButton_AutoLUT.Checked;
            SerializableSettings<XASettings>.SaveSettings();
        }
        #endregion

        #region Shift events

        /// <summary>
        /// Reads the decimal box and truncates it to int. The designer sets Minimum to -100;
        /// Maximum comes from the resources.
        /// </summary>
        public int ShiftX
        {
            get { return (int)numericUpDown_ShiftX.Value; }

            internal set 
            {
                // скрываем генерацию событий при значении внутри...
                numericUpDown_ShiftX.ValueChanged -= new EventHandler(numericUpDown_ShiftX_ValueChanged);
                // NumericUpDown throws if the value lies outside its Minimum..Maximum range.
                // Because the handler is detached, an in-range value changes the box without
                // raising ShiftChanged.
                numericUpDown_ShiftX.Value = value;
                numericUpDown_ShiftX.ValueChanged += new EventHandler(numericUpDown_ShiftX_ValueChanged);
            }
        }

        public int ShiftY
        {
            get { return (int)numericUpDown_ShiftY.Value; }

            internal set 
            {
                // скрываем генерацию событий при значении внутри...
                numericUpDown_ShiftY.ValueChanged -= new EventHandler(numericUpDown_ShiftY_ValueChanged);
                // Same silent update for the Y axis, with the same range rule and the same throw
                // on an out-of-range value.
                numericUpDown_ShiftY.Value = value;
                numericUpDown_ShiftY.ValueChanged += new EventHandler(numericUpDown_ShiftY_ValueChanged);
            }
        }

        /// <summary>
        /// Built from both axes on each read. For example, X = 5 and Y = -3 give Size(5, -3).
        /// </summary>
        public Size Shift
        {
            get { return new Size(ShiftX, ShiftY); }
        }

        /// <summary>
        /// Raised with this control as sender and no data, so listeners read Shift again. A change
        /// to both axes raises it twice.
        /// </summary>
        public event EventHandler ShiftChanged;


        /// <summary>
        /// The null check skips raising the event when nothing is subscribed.
        /// </summary>
        private void numericUpDown_ShiftX_ValueChanged(object sender, EventArgs e)
        {
            if (ShiftChanged != null)
                ShiftChanged(this, EventArgs.Empty);
        }

        private void numericUpDown_ShiftY_ValueChanged(object sender, EventArgs e)
        {
            if (ShiftChanged != null)
                ShiftChanged(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// The button is enabled only while controller.CanSnapshot is true.
        /// </summary>
        private void toolStripButton_SnapshotImage_Click(object sender, EventArgs e)
        {
            // Делаем снимок текущего кадра
            controller.SnapshotImage();
        }

        private void toolStripButton_SnapshotSeries_Click(object sender, EventArgs e)
        {
            // Делаем серию из текущей
            controller.SnapshotSeries();
        }

        private void toolStripButton_Calibration_Click(object sender, EventArgs e)
        {
            // Calibration is handled entirely by the controller. This button only starts it, and
            // the control keeps no state for it.
            controller.StartCallibration();
        }        
        
        private void toolStripButton_Stenosis_Click(object sender, EventArgs e)
        {
        }		
    }
}
