/*
 * Shows and edits the window-level look-up table (LUT) of the window assigned to LutWindow, and
 * copies those edits to other images and series. The Lut setter pulls a new LUT's state into the
 * scrollbars, numeric boxes, shape buttons, power box and inversion toggle through UpdateFromLut.
 * User edits flow back in two ways. Shape, power and inversion changes are written into the LUT
 * and copied out through UpdateSeriesLut. Scrollbar moves only set needUpdate, which the 20 ms
 * timer turns into a BrightnessContrastSet event. The __proc_lock flag and the repeated
 * detach/attach of handlers keep these two directions from feeding back into each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using Welsario.Framework;
using Welsario.Framework.Components;
using Welsario.Framework.Forms;
using Welsario.Framework.Logs;
using Welsario.Framework.Collections.Generic;
using Welsario.Configuration;
using Welsario.Imaging;
using Welsario.Imaging.Windows;
using Welsario.Imaging.Base;
using Welsario.Imaging.Overlay;
using Welsario.Imaging.Object;
using Welsario.Math;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using data = Welsario.Configuration.Data;

namespace Welsario.MultiVox.BaseControllers
{
    public partial class LutControl : UserControl, ICustomScalingContainer
    {
        #region Data

        /// <summary>
        /// Raised by UpdateMinMaxValues with (bottom, right, top): the brightness scrollbar's
        /// minimum and maximum, and the contrast scrollbar's maximum.
        /// </summary>
        public delegate void LevelWidthRangeHandler(decimal min_level, decimal max_level, decimal max_width);

        /// <summary>
        /// While true, UpdateLutCheckedState returns at once and InversionBox_CheckedChanged
        /// ignores changes, so UI refreshes are not written back into the LUT.
        /// </summary>
        private bool __proc_lock = false;
        /// <summary>
        /// Set by the scrollbar handlers and PostLevelWidthValues; UpdateTimer_Tick consumes and
        /// clears it.
        /// </summary>
        private bool needUpdate = false;
        /// <summary>
        /// Backing field of Lut; only the Lut setter replaces it, because that setter moves the LUT
        /// event subscriptions.
        /// </summary>
        private LutF mLut = null;
        private System.Windows.Forms.Timer UpdateTimer;
        /// <summary>
        /// Supplies active images and windows and the lock flags that gate UpdateFromLut.
        /// </summary>
        LutController Controller;
        ILutControlledWnd lutWindow;

        #endregion


        #region Init

        /// <summary>
        /// Items of the colour-map submenu, built in InitColorModeMapMenu; their checks mirror
        /// mLut.ColorMap through UpdateColorMapFromLut.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem colorMap_NoneItem;
        private System.Windows.Forms.ToolStripMenuItem colorMap_WLLinearItem;

        /// <summary>
        /// Event raised after the controls were updated from the LUT.
        /// </summary>
        public event EventHandler UpdateUIFromLutNeeded;

        /// <summary>
        /// Invoked with level, width, optional parameters and inversion; the timer tick passes null
        /// parameters, while the numeric boxes pass the LUT's current Params.
        /// </summary>
        public event BrightnessContrast BrightnessContrastSet;
        public event LevelWidthRangeHandler LevelWidthRangeChanged;
        /// <summary>
        /// Drops the auto-apply item from the context menu; the AutoLut toolbar button stays.
        /// </summary>
        public void RemoveAutoMenu()
        {
            this.IntensityMenu.DropDownItems.Remove(Auto2SeriesMenu);
        } 

        /// <summary>
        /// InitializeComponent must run before InitBridges and the rest, since they all use
        /// designer-created fields.
        /// </summary>
        public LutControl(LutController controller)
        {
            Controller = controller;
            InitializeComponent();
            InitBridges();
            new ControlAutoResizer(flowLayoutPanel_Shapes, toolStrip_Shapes);
            new ControlAutoResizer(this, panel_Level, BrightnessScroll, panel_Width, Contrast, flowLayoutPanel_Shapes, toolStrip_Misc);

            // Power choices 1 to 10 are added as boxed ints, which is what the (int) cast in
            // PowerBox_SelectedIndexChanged relies on.
            for (int i = 1; i <= 10; i++)
            {
                PowerBox.Items.Add(i);
            }

            // InitBridges has already run, so a change here also sets Auto2SeriesMenu and saves
            // the settings through the AutoLut CheckedChanged bridge.
            AutoLut.Checked = SerializableSettings<ControllersSettings>.Instance.AutoLut;
            Controller.ActiveImagesCountChanged += new EventHandler(Controller_ActiveImagesCountChanged);

            // Scroll events arriving faster than 20 ms fold into one BrightnessContrastSet per
            // tick; the timer keeps running until DisposeComponent stops it.
            UpdateTimer = new System.Windows.Forms.Timer();
            UpdateTimer.Interval = 20;
            UpdateTimer.Tick += new EventHandler(UpdateTimer_Tick);
            UpdateTimer.Start();
            
            // Must run before any LUT is assigned, because UpdateColorMapFromLut dereferences both
            // colour-map items.
            InitColorModeMapMenu();
        }

        private void InitColorModeMapMenu()
        {
            colorMap_NoneItem = new ToolStripMenuItem(" ---- ", null, ColorMapSetNone);
            colorMap_WLLinearItem = new ToolStripMenuItem(Properties.Resources.String_WLLinearColorMap, null, ColorMapSetLinear);

            toolStripMenuItem_ColorMap.DropDownItems.Add(colorMap_NoneItem);
            toolStripMenuItem_ColorMap.DropDownItems.Add(colorMap_WLLinearItem);
        }

        private void ColorMapSetNone(object sender, EventArgs e)
        {
            SetColorMap(LutF.ColorMapMode.None);
        }

        /// <summary>
        /// With AutoTransformToSeries on and a window that has series, the mode goes to every LUT
        /// in the window's series; otherwise only the current LUT changes, and nothing happens when
        /// there is none.
        /// </summary>
        private void SetColorMap(LutF.ColorMapMode colorMapMode)
        {
            if (SerializableSettings<ControllersSettings>.Instance.AutoTransformToSeries 
                && LutWindow != null && LutWindow.Series != null)
            {
                foreach (var item in LutWindow.Series)
                {
                    item.Lut.ColorMap = colorMapMode;
                }
            }
            else
            {
                if (Lut != null)
                {
                    Lut.ColorMap = colorMapMode;
                }
            }            
        }

        private void ColorMapSetLinear(object sender, EventArgs e)
        {
            SetColorMap(LutF.ColorMapMode.WLLinear);
        }

        /// <summary>
        /// Keeps each context-menu item and its toolbar button in the same checked state in both
        /// directions. The pairs do not loop forever because setting Checked to its current value
        /// raises no CheckedChanged.
        /// </summary>
        private void InitBridges()
        {
            this.LinearMenu.CheckedChanged += (a, b) =>
                {
                    this.LinearBtn.Checked = this.LinearMenu.Checked;
                };

            this.ExpMenu.CheckedChanged += (a, b) =>
                {
                    this.ExpBtn.Checked = this.ExpMenu.Checked;
                };

            this.LogMenu.CheckedChanged += (a, b) =>
                {
                    this.LogBtn.Checked = this.LogMenu.Checked;
                };

            this.SMenu.CheckedChanged += (a, b) =>
                {
                    this.SinBtn.Checked = this.SMenu.Checked;
                };

            this.InversionMenu.CheckedChanged += (a, b) =>
                {
                    this.InversionBox.Checked = this.InversionMenu.Checked;
                };

            // Writes the setting in memory only; the AutoLut bridge below, fired by the same
            // change, is what calls Save.
            this.Auto2SeriesMenu.CheckedChanged += (a, b) =>
                {
                    AutoLut.Checked = this.Auto2SeriesMenu.Checked;
                    SerializableSettings<ControllersSettings>.Instance.AutoLut = AutoLut.Checked;
                };

            // The menu commands run through PerformClick so that they share the toolbar buttons'
            // Click handlers.
            this.Lut2SeriesMenu.Click += (a, b) =>
                {
                    this.Lut2Series.PerformClick();
                };

            this.ResetLutMenu.Click += (a, b) =>
                {
                    this.ResetLUT.PerformClick();
                };

            this.LinearBtn.CheckedChanged += (a, b) =>
                {
                    this.LinearMenu.Checked = this.LinearBtn.Checked;
                    
                }; 
            
            this.ExpBtn.CheckedChanged += (a, b) =>
                {
                    this.ExpMenu.Checked = this.ExpBtn.Checked;
                };
            
            this.LogBtn.CheckedChanged += (a, b) =>
                {
                    this.LogMenu.Checked = this.LogBtn.Checked;
                };
            
            this.SinBtn.CheckedChanged += (a, b) =>
                {
                    this.SMenu.Checked = this.SinBtn.Checked;
                };
            
            this.InversionBox.CheckedChanged += (a, b) =>
                {
                    this.InversionMenu.Checked = this.InversionBox.Checked;
                };
            
            this.AutoLut.CheckedChanged += (a, b) =>
                {
                    this.Auto2SeriesMenu.Checked = this.AutoLut.Checked;
                    var settings = SerializableSettings<ControllersSettings>.Instance;
                    settings.AutoLut = this.AutoLut.Checked;
                    settings.Save();
                };
        }

        #endregion

        #region Destruction
        /// <summary>
        /// Stopping the timer keeps ticks from touching controls after disposal; setting Lut to
        /// null goes through the setter, which unhooks the LUT's events.
        /// </summary>
        private void DisposeComponent()
        {
            this.UpdateTimer.Stop();

            this.Lut = null;
        }
        #endregion

        #region LUT dealing

        /// <summary>
        /// Moves the LutObjectChanged and LockFlagsChanged subscriptions to the new window and
        /// adopts its LUT; a null window clears Lut and disables the control.
        /// </summary>
        public ILutControlledWnd LutWindow
        {
            get
            {
                return lutWindow;
            }
            set
            {
                if (this.lutWindow != null)
                {
                    lutWindow.LutObjectChanged -= lutWindow_LutObjectChanged;
                    lutWindow.LockFlagsChanged -= this.lutWindow_LockFlagsChanged;
                }
                lutWindow = value;
                if (lutWindow != null)
                {
                    lutWindow.LutObjectChanged += lutWindow_LutObjectChanged;
                    lutWindow.LockFlagsChanged += this.lutWindow_LockFlagsChanged;
                    Lut = lutWindow.LUT;
                }
                else
                    Lut = null;
            }
        }

        /// <summary>
        /// Refreshes from the LUT only when the controller reports no Lut lock bit for the sending
        /// window.
        /// </summary>
        private void lutWindow_LockFlagsChanged(object sender, EventArgs e)
        {
            var wnd = (ILutControlledWnd)sender;
            if (0 == (this.Controller.ControllerLockFlags(wnd, true) & LockControl.LockFlags.Lut))
                this.UpdateFromLut();
        }

        /// <summary>
        /// Assigning the same LUT does nothing. For a new LUT, __proc_lock makes the
        /// UpdateLutCheckedState call return at once, so the buttons' old shape is not written into
        /// it. UpdateFromLut then loads the LUT's own state into the controls.
        /// </summary>
        public LutF Lut
        {
            get { return mLut; }
            private set
            {
                if (mLut != value)
                {
                    if (mLut != null)
                    {
                        mLut.ItemChanged -= mLut_ItemChanged;
                        mLut.ParamsChanged -= mLut_ParamsChanged;
                        mLut.ColorMapChanged -= mLut_ColorMapChanged;
                    }
                    if (value != null)
                    {
                        base.Enabled = true;
                        __proc_lock = true;
                        mLut = value;                        
                        mLut.ItemChanged += mLut_ItemChanged;
                        mLut.ParamsChanged += mLut_ParamsChanged;
                        mLut.ColorMapChanged += mLut_ColorMapChanged;
                        this.UpdateMinMaxValues();
                        this.UpdateLutCheckedState();
                        this.UpdateColorMapFromLut();
                        this.UpdateFromLut();
                        __proc_lock = false;
                    }
                    else
                    {
                        mLut = value;
                        base.Enabled = false;
                    }
                }
            }
        }

        private void mLut_ColorMapChanged(object sender, EventArgs e)
        {
            UpdateColorMapFromLut();
        }

        /// <summary>
        /// Derives the scrollbar ranges. Example: Left 0, Right 4095 and Params with Width 5000,
        /// Right 3000, Left -1000 give top = max(5000, 4095) = 5000, right = 4095 and bottom =
        /// min(-1000, 0) = -1000. Without Params, top is VOILut.Count. Casting to int truncates
        /// fractions.
        /// </summary>
        private void UpdateMinMaxValues()
        {
            if (mLut == null)
                return;

            decimal top = mLut.Right - mLut.Left;
            decimal bottom = mLut.Left;
            decimal right = mLut.Right;

            if (mLut.Params != null)
            {
                top = System.Math.Max((decimal)mLut.Params.Width, top);
                right = System.Math.Max((decimal)mLut.Params.Right, right);
                bottom = System.Math.Min((decimal)mLut.Params.Left, bottom);
            }
            else
                top = mLut.VOILut.Count;

            //we have to removed event handlers so the handling methods won't be called with every change Controls' Maximum and Minimum properties
            Contrast.Scroll -= Contrast_Scroll;
            BrightnessScroll.Scroll -= BrightnessScroll_Scroll;
            numericUpDown_Level.ValueChanged -= numericUpDown_Level_ValueChanged;
            numericUpDown_Width.ValueChanged -= numericUpDown_Width_ValueChanged;

            Contrast.Maximum = (int)top;
            BrightnessScroll.Minimum = (int)bottom;
            BrightnessScroll.Maximum = (int)right;

            // The numeric boxes get fixed wide ranges, independent of the LUT.
            numericUpDown_Width.Maximum = 100000;
            numericUpDown_Level.Minimum = -1000000;
            numericUpDown_Level.Maximum = 1000000;

            numericUpDown_Level.ValueChanged += numericUpDown_Level_ValueChanged;
            numericUpDown_Width.ValueChanged += numericUpDown_Width_ValueChanged;
            Contrast.Scroll += Contrast_Scroll;
            BrightnessScroll.Scroll += BrightnessScroll_Scroll;

            if (LevelWidthRangeChanged != null)
            {
                LevelWidthRangeChanged(bottom, right, top);
            }
        }

        /// <summary>
        /// Queued through MultiVoxInstance.MainContext, so the range update runs later on that
        /// context rather than inside the caller raising the event.
        /// </summary>
        void mLut_ParamsChanged(object sender, EventArgs e)
        {
            MultiVoxInstance.MainContext.Post(_ =>
                {
                    this.UpdateMinMaxValues();
                }, null);
        }

        /// <summary>
        /// The Tag reset comes after the refresh, so UpdateFromLut and its listeners still see the
        /// old Tag.
        /// </summary>
        private void mLut_ItemChanged(object sender, EventArgs e)
        {
            UpdateFromLut();
            mLut.Tag = null;
        }

        // set lut values for all images
        private void UpdateSeriesLut(LutF lut)
        {
            // Params are cloned into an image only when both it and the source have Params;
            // inversion is always copied. Each series is collected once, so the per-series pass
            // runs once per series even when several active images share it.
            var seriesList = new List<ImageSeries>();
            foreach (var img in Controller.ActiveImages)
            {
                if (img.Lut.Params != null && lut.Params != null)
                {
                    img.Lut.Params = (LutParams)lut.Params.Clone();
                }
                img.Lut.Inversion = lut.Inversion;

                if (!seriesList.Contains(img.Series))
                {
                    seriesList.Add(img.Series);
                }                   
            }

            foreach (var series in seriesList)
            {
                this.UpdateSeriesLut(series, lut);
            }
        }

        private void UpdateSeriesLut(ImageSeries series, LutF lut)
        {            
            // Runs only in auto mode. It copies to every image of the series except those whose
            // LUT is the source object itself.
            if (AutoLut.Checked)
            {
                foreach (var img in series)
                {
                    if (img.Lut != lut)
                    {
                        if (lut.Params != null)
                        {
                            img.Lut.Params = (LutParams)lut.Params.Clone();
                        }
                        img.Lut.Inversion = lut.Inversion;
                    }
                }
            }
        }
                
        #endregion

        private void lutWindow_LutObjectChanged(object sender, EventArgs e)
        {
            // The window replaced its LUT object; the Lut setter rehooks events and reloads the
            // controls.
            Lut = lutWindow.LUT;
        }
        void Controller_ActiveImagesCountChanged(object sender, EventArgs e)
        {
            // Copying to the series is allowed only when an active window with a frame is an
            // ISlicesWnd whose slice range is wider than one.
            bool allow = false;
            foreach (var wnd in Controller.ActiveWindows)
                if (wnd.Frame != null && wnd is ISlicesWnd)
                    if (((ISlicesWnd)wnd).SliceIndexRange.Width > 1)
                    {
                        allow = true;
                    }
            this.Lut2Series.Enabled = allow;
            this.Lut2SeriesMenu.Enabled = allow;
        }
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // The flag is cleared before the event is raised, so a scroll during the handlers
            // schedules another tick's work rather than being lost.
            if (needUpdate)
            {
                needUpdate = false;
                __proc_lock = true;

                bool inversion = false;
                if (Lut != null)
                {
                    inversion = Lut.Inversion;

                    if (BrightnessContrastSet != null)
                    {
                        // Sends the scrollbar values, not the numeric boxes, with null parameters.
                        BrightnessContrastSet(BrightnessScroll.Value, Contrast.Value, null, inversion);
                    }

                    //do not use ControllerLock checking here due to it leads to too bad behavior of apllying parameters between couple different outwards. Opposite action is prevented inside the method.
                    this.UpdateSeriesLut(mLut);
                }

                __proc_lock = false;
            }
        }

        /// <summary>
        /// SetupLevelWidth assigns the numeric boxes with their handlers attached, so a changed
        /// value also raises BrightnessContrastSet at once when the LUT has Params. The timer tick
        /// then raises it again from the scrollbars.
        /// </summary>
        public void PostLevelWidthValues(float level, float width)
        {
            this.SetupLevelWidth(level, width);
            needUpdate = true;
        }

        /// <summary>
        /// Only raises the event, and only while a LUT is set; no control is updated.
        /// </summary>
        public void SetLevelWidth(float level, float width, bool inversion)
        {
            if (mLut != null)
            {
                if (BrightnessContrastSet != null)
                {
                    BrightnessContrastSet(level, width, null, inversion);
                }
            }
        }

        private void SetupLevelWidth(float level, float width)
        {
            numericUpDown_Level.Value = ((decimal)level);
            numericUpDown_Width.Value = ((decimal)width);

            // ScrollBar.Value throws when outside Minimum..Maximum, so the ranges are widened
            // first. Example: a range of 0..4095 and width 5000.7 become Maximum 5000 and Value
            // 5000.
            if (Contrast.Minimum > (int)width)
            {
                Contrast.Minimum = (int)width;
            }
            if (Contrast.Maximum < (int)width)
            {
                Contrast.Maximum = (int)width;
            }
            if (BrightnessScroll.Minimum > (int)level)
            {
                BrightnessScroll.Minimum = (int)level;
            }
            if (BrightnessScroll.Maximum < (int)level)
            {
                BrightnessScroll.Maximum = (int)level;
            }
            Contrast.Value = (int)width;
            BrightnessScroll.Value = (int)level;
        }

        private void Contrast_Scroll(object sender, ScrollEventArgs e)
        {
            needUpdate = true;
            // A LUT without Params is first given Params built from its Left and Right, so the
            // timer's series copy has parameters to clone.
            if (mLut != null && mLut.Params == null)
            {
                mLut.InitLut();
                mLut.Params = LutParams.FromLeftRight(mLut.Left, mLut.Right);
            }
        }

        private void BrightnessScroll_Scroll(object sender, ScrollEventArgs e)
        {
            needUpdate = true;
            if (mLut != null && mLut.Params == null)
            {
                mLut.InitLut();
                mLut.Params = LutParams.FromLeftRight(mLut.Left, mLut.Right);
            }
        }

        private void UpdateFromLut()
        {
            // Skipped while the controller holds the Lut lock for this window, and when there is
            // no LUT.
            if (0 != (this.Controller.ControllerLockFlags(lutWindow, true) & LockControl.LockFlags.Lut))
                return;
            if (mLut == null)
                return;
            // The shape handlers are detached so that setting Checked here does not write a shape
            // back into the LUT. The bridge lambdas stay attached, so the menu items still follow.
            this.LinearBtn.CheckedChanged -= LinearBtn_CheckedChanged;
            this.ExpBtn.CheckedChanged -= ExpBtn_CheckedChanged;
            this.LogBtn.CheckedChanged -= LogBtn_CheckedChanged;
            this.SinBtn.CheckedChanged -= SinBtn_CheckedChanged;
            if (mLut.Params != null)
            {
                ToolStripButton[] buttons = new ToolStripButton[] { LinearBtn, ExpBtn, LogBtn, SinBtn };
                LutShape[] shapes = new LutShape[] { LutShape.Linear, LutShape.Exponential, LutShape.Logarithmic, LutShape.Sinusoidal };
                // Checks the button matching Params.Shape and clears the rest; a shape outside
                // these four leaves all buttons as they are.
                for (int i = 0; i < shapes.Length; ++i)
                    if (mLut.Params.Shape == shapes[i])
                    {
                        if (!buttons[i].Checked)
                            buttons[i].Checked = true;
                        foreach (var btn in buttons.Except(new ToolStripButton[] { buttons[i] }))
                            btn.Checked = false;
                    }
            }
            this.LinearBtn.CheckedChanged += LinearBtn_CheckedChanged;
            this.ExpBtn.CheckedChanged += ExpBtn_CheckedChanged;
            this.LogBtn.CheckedChanged += LogBtn_CheckedChanged;
            this.SinBtn.CheckedChanged += SinBtn_CheckedChanged;

            PowerBox.SelectedIndexChanged -= PowerBox_SelectedIndexChanged;
            if (mLut.Params != null)
            {
                PowerBox.SelectedItem = mLut.Params.Power;
            }
            PowerBox.SelectedIndexChanged += PowerBox_SelectedIndexChanged;

            InversionBox.CheckedChanged -= InversionBox_CheckedChanged;
            InversionBox.Checked = Lut.Inversion;
            InversionBox.CheckedChanged += InversionBox_CheckedChanged;

            this.numericUpDown_Level.ValueChanged -= numericUpDown_Level_ValueChanged;
            this.numericUpDown_Width.ValueChanged -= numericUpDown_Width_ValueChanged;
            Contrast.Scroll -= Contrast_Scroll;
            BrightnessScroll.Scroll -= BrightnessScroll_Scroll;

            if (mLut.Params != null)
            {
                SetupLevelWidth(mLut.Params.Level, mLut.Params.Width);
            }
            numericUpDown_Level.ValueChanged += numericUpDown_Level_ValueChanged;
            numericUpDown_Width.ValueChanged += numericUpDown_Width_ValueChanged;
            Contrast.Scroll += Contrast_Scroll;
            BrightnessScroll.Scroll += BrightnessScroll_Scroll;

            this.UpdateColorMapFromLut();

            if (UpdateUIFromLutNeeded != null)
            {
                UpdateUIFromLutNeeded(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both items are cleared first, so a colour-map mode other than None or WLLinear leaves
        /// neither checked.
        /// </summary>
        private void UpdateColorMapFromLut()
        {
            this.colorMap_WLLinearItem.Checked = false;
            this.colorMap_NoneItem.Checked = false;

            switch (mLut.ColorMap)
            {
                case LutF.ColorMapMode.None:
                    colorMap_NoneItem.Checked = true;
                    break;
                case LutF.ColorMapMode.WLLinear:
                    colorMap_WLLinearItem.Checked = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The checks run in order and the last match wins, so the priority is Linear, then
        /// Logarithmic, then Sinusoidal, then Exponential. Example: Exp and Log both checked gives
        /// Logarithmic. With no button checked, the shape is Linear.
        /// </summary>
        private void UpdateLutCheckedState()
        {
            if (__proc_lock)
            {
                return;
            }

            if (mLut != null)
            {
                LutShape shape = LutShape.Linear;
                if (ExpBtn.Checked)
                {
                    shape = LutShape.Exponential;
                }
                if (SinBtn.Checked)
                {
                    shape = LutShape.Sinusoidal;
                }
                if (LogBtn.Checked)
                {
                    shape = LutShape.Logarithmic;
                }
                if (LinearBtn.Checked)
                {
                    shape = LutShape.Linear;
                }

                if (mLut.Params == null)
                {
                    mLut.InitLut();
                    mLut.Params = LutParams.FromLeftRight(mLut.Left, mLut.Right);
                }

                mLut.Params.Shape = shape;
                this.UpdateSeriesLut(mLut);
            }

            // Power applies only to non-linear shapes. This line still runs with no LUT, but not
            // while __proc_lock is set.
            PowerBox.Enabled = !LinearBtn.Checked;
        }

        private void ExpBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing the other shape buttons raises their handlers; the lock makes their
            // UpdateLutCheckedState calls return early until it is released below.
            __proc_lock = true;

            if (ExpBtn.Checked)
            {
                LinearBtn.Checked = LogBtn.Checked = SinBtn.Checked = false;
            }
            __proc_lock = false;

            UpdateLutCheckedState();
        }

        /// <summary>
        /// Same pattern as ExpBtn_CheckedChanged; unchecking the only checked button leaves none
        /// checked, which UpdateLutCheckedState turns into Linear.
        /// </summary>
        private void LinearBtn_CheckedChanged(object sender, EventArgs e)
        {
            __proc_lock = true;

            if (LinearBtn.Checked)
            {
                LogBtn.Checked = SinBtn.Checked = ExpBtn.Checked = false;
            }
            __proc_lock = false;

            UpdateLutCheckedState();
        }

        private void LogBtn_CheckedChanged(object sender, EventArgs e)
        {
            __proc_lock = true;

            if (LogBtn.Checked)
            {
                LinearBtn.Checked = SinBtn.Checked = ExpBtn.Checked = false;
            }
            __proc_lock = false;

            UpdateLutCheckedState();
        }

        private void SinBtn_CheckedChanged(object sender, EventArgs e)
        {
            __proc_lock = true;

            if (SinBtn.Checked)
            {
                LinearBtn.Checked = LogBtn.Checked = ExpBtn.Checked = false;
            }
            __proc_lock = false;

            UpdateLutCheckedState();
        }

        private void InversionBox_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while UI state is being loaded, and when no LUT is set.
            if (!__proc_lock && mLut != null)
            {
                mLut.Inversion = InversionBox.Checked;
                //apply to other series
                this.UpdateSeriesLut(mLut);
            }
        }

        /// <summary>
        /// For each active image, its LUT is copied to every other distinct LUT in its series;
        /// Distinct keeps a LUT shared by several images from being written more than once. When
        /// the source has no Params, InitLut is called and Params is read again.
        /// </summary>
        internal void Lut2Series_Click(object sender, EventArgs e)
        {
            foreach (var img in Controller.ActiveImages)
            {
                foreach (var lut in img.Series.Select(w => w.Lut).Where(w => w != img.Lut).Distinct())
                {
                    var param = img.Lut.Params;
                    if (param == null)
                    {
                        img.Lut.InitLut();
                        param = img.Lut.Params;
                    }

                    lut.Params = (LutParams)param.Clone();
                    lut.Inversion = img.Lut.Inversion;
                }
            }
        }

        /// <summary>
        /// Auto mode restores the whole series of each active image; otherwise only the active
        /// images themselves are restored.
        /// </summary>
        internal void RestoreLUT_Click(object sender, EventArgs e)
        {
            foreach (var img in Controller.ActiveImages)
            {
                if (AutoLut.Checked)
                {
                    foreach (var imgInSeries in img.Series)
                    {
                        FrameDbInfoHelper.RestoreLutFromTemporary(imgInSeries);
                    }
                }
                else
                {
                    FrameDbInfoHelper.RestoreLutFromTemporary(img);
                }
            }
        }

        /// <summary>
        /// CheckOnClick has already toggled the button when Click fires, so switching auto on
        /// immediately copies the current LUT to the series.
        /// </summary>
        private void AutoLut_Click(object sender, EventArgs e)
        {
            if (AutoLut.Checked)
                Lut2Series.PerformClick();
        }

        void PowerBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mLut != null)
            {
                // Read before the LUT gets parameters, since that refreshes PowerBox from the LUT.
                int power = (int)PowerBox.SelectedItem;
                if (mLut.Params == null)
                {
                    mLut.InitLut();
                    mLut.Params = LutParams.FromLeftRight(mLut.Left, mLut.Right);
                }
                // After the power is stored, the change is pushed to other images through
                // UpdateSeriesLut.
                mLut.Params.Power = power;
                this.UpdateSeriesLut(mLut);
            }
        }

        public Direction MainScalingDirection
        {
            // Returns the enum's default value.
            get { return default(Direction); }
        }

        public IDictionary<Control, Direction> ScalingItems
        {
            get
            {
                // A new dictionary is built on every get, so callers may change it without
                // affecting this control.
                return new Dictionary<Control, Direction>()
                {
                    { panel_Level, Direction.Vertical },
                    { panel_Width, Direction.Vertical },
                    { numericUpDown_Level, Direction.Horizontal },
                    { numericUpDown_Width, Direction.Horizontal },
                    { flowLayoutPanel_Shapes, Direction.Vertical },
                    { PowerBox, Direction.Horizontal },
                };
            }
        }

        //NumericUpDown - Level
        private void numericUpDown_Level_ValueChanged(object sender, EventArgs e)
        {
            // Runs only when the LUT has Params. It sends the typed level with the LUT's current
            // width, and the LUT's Params object instead of null.
            if (mLut != null && mLut.Params != null)
            {
                if (BrightnessContrastSet != null)
                {
                    BrightnessContrastSet((float)numericUpDown_Level.Value, mLut.Params.Width, mLut.Params, mLut.Inversion);
                }
            }
        }

        //NumericUpDown - Width
        private void numericUpDown_Width_ValueChanged(object sender, EventArgs e)
        {
            // Mirror of the level handler: it sends the LUT's current level with the typed width.
            if (mLut != null && mLut.Params != null)
            {
                if (BrightnessContrastSet != null)
                {
                    BrightnessContrastSet(mLut.Params.Level, (float)numericUpDown_Width.Value, mLut.Params, mLut.Inversion);
                }
            }
        }
    }
}
