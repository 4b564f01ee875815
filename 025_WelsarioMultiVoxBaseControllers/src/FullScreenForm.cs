/*
 * Shows a sheet in full screen. Its control is moved into a borderless form sized to the outermost
 * window's width and the screen's height, and the control panel is moved into a separate topmost
 * PanelForm. Depending on settings, the panel is either toggled with F11 or shown by a one-second
 * timer that follows the mouse. Escape closes the form unless a controller holds a Length lock on
 * a sheet window. Closing either form runs one handler that returns both controls to their
 * original parents and disposes both forms.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Configuration;
using Welsario.Framework;
using Welsario.Imaging.Base;
using System.Linq;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.Base.KeyboardProcess;
using System.Runtime.InteropServices;

#endregion

namespace Welsario.MultiVox.BaseControllers
{
    internal class FullScreenForm : Form
    {
        #region Static Methods

        /// <summary>
        /// Returns the handle of the focused window for the calling thread, or zero. It is read
        /// when closing.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetFocus();

        #endregion

        #region Private Fields

        private readonly ModeBase mode;
        private readonly Control panelControl;
        private readonly PanelForm panelForm;
        /// <summary>
        /// These parents are captured in the constructor and used on close to put the controls
        /// back.
        /// </summary>
        private readonly Control panelParentControl;
        private readonly Control sheetControl;
        private readonly Control sheetParentControl;
        private readonly IMainSplitLayout splitLayout;
        private ISheetView sheet;

        #endregion

        #region Ctor

        public FullScreenForm(ISheetView sheet, Control sheetControl, Control controlPanel, IMainSplitLayout splitLayout, ModeBase mode)
        {
            this.mode = mode;
            if(SerializableSettings<UISettings>.Instance.UseDarkScheme) new BackColorOperator(this);
            new ScaleOperator(this);

            this.sheet = sheet;
            if (sheet == null) throw new ArgumentException("sheet can't be null");
            panelControl = controlPanel;

            this.splitLayout = splitLayout;

            this.sheetControl = sheetControl;
            // Both parents are read before the Controls.Add calls below, which change Parent. Read
            // afterwards, they would point at the new forms and the layout could not be restored.
            sheetParentControl = sheetControl.Parent;
            panelParentControl = panelControl.Parent;

            // Width and position come from the outermost parent of the sheet control, and height
            // from its whole screen.
            Rectangle bounds = GetParentsBounds(sheetControl);
            bounds.Height = Screen.FromControl(sheetControl).Bounds.Height;

            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.None;
            TopMost = false;
            ShowInTaskbar = false;

            Controls.Add(sheetControl);

            FormClosing += FullScreenForm_FormClosing;

            timer.Interval = 1000;
            timer.Start();

            panelForm = new PanelForm(this)
                            {
                                ShowInTaskbar = false,
                                TopMost = true,
                                Location = new Point(0, 0),
                            };
            // Replaces the initializer's Location, aligning the panel's left edge with this form's
            // left edge.
            panelForm.Location = bounds.Location;

            Bounds = bounds;

            // The 300-pixel panel width scales with the display factor. The mouse auto-hide in
            // timer_Tick tests the panel's actual width.
            panelForm.Width = (int)(300 * SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor);
            panelForm.Height = Screen.FromControl(panelControl).Bounds.Height;

            panelForm.FormBorderStyle = FormBorderStyle.None;

            panelForm.Controls.Add(panelControl);

            panelControl.Dock = DockStyle.Fill;

            panelForm.StartPosition = FormStartPosition.Manual;
            // Both forms share one closing handler, so closing either one restores the layout.
            panelForm.FormClosing += FullScreenForm_FormClosing;

            timer.Tick += timer_Tick;

            // Custom panels are added only when the mode type carries ModeAttribute, whose
            // ModeName selects matching entries.
            ModeAttribute mattr = ((MemberInfo)mode.GetType()).GetCustomAttributes(typeof(ModeAttribute), true).OfType<ModeAttribute>().FirstOrDefault();

            if (mattr != null)
            {
                if (SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Top)
                {
                    foreach (var item in SerializableSettings<UISettings>.Instance.CustomPanels)
                    {
                        if (item.CustomPosition == UISettings.ModeCustomPanel.Position.FullScreenModeTopPanel && item.ModeName == mattr.ModeName)
                        {
                            // Each matching entry creates a new instance by reflection, which must
                            // implement ICustomControlPanel and derive from Control. With both
                            // settings on, a matching entry yields two instances, one docked top
                            // and one docked bottom.
                            var custom_panel = (ICustomControlPanel)Activator.CreateInstance(Assembly.Load(item.CustomPanelAssembly).GetType(item.CustomPanelType));
                            custom_panel.InitControllersBridges(mode, false);
                            ((Control)custom_panel).Dock = DockStyle.Top;
                            Controls.Add((Control)custom_panel);
                        }
                    }
                }
                if (SerializableSettings<ControllersSettings>.Instance.ShowCustomTopPanelInFullScreen_Bottom)
                {
                    foreach (var item in SerializableSettings<UISettings>.Instance.CustomPanels)
                    {
                        if (item.CustomPosition == UISettings.ModeCustomPanel.Position.FullScreenModeTopPanel && item.ModeName == mattr.ModeName)
                        {
                            var custom_panel = (ICustomControlPanel)Activator.CreateInstance(Assembly.Load(item.CustomPanelAssembly).GetType(item.CustomPanelType));
                            custom_panel.InitControllersBridges(mode, false);
                            ((Control)custom_panel).Dock = DockStyle.Bottom;
                            Controls.Add((Control)custom_panel);
                        }
                    }
                }
            }
        }

        #endregion


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // The message FastKeyProcess returns replaces msg, so any changes splitLayout makes
            // reach the base handling.
            msg = FastKeyProcess(msg, keyData);

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Key handling shared by this form and PanelForm. F11 toggles the panel only in FastKey
        /// mode with the panel enabled. Every key is then offered to splitLayout, which must
        /// implement IProcessCommandKey. The result flag is not read.
        /// </summary>
        internal Message FastKeyProcess(Message msg, Keys keyData)
        {
            if (keyData == Keys.F11 && SerializableSettings<ControllersSettings>.Instance.ShowControlPanelInFullScreenMode && SerializableSettings<ControllersSettings>.Instance.FullScreenPanelDisplayType == FSPanelDisplayType.FastKey)
            {
                SwitchPanelVisiliblity();
            }

            if (keyData == Keys.Escape)
            {
                // Set when any controller reports ControllerLockFlag.Length for its window. The
                // scan covers every window.
                bool profiling = false;

                foreach (var item in sheet.Windows)
                {
                    foreach (IController controller in item.ControllerList)
                    {
                        if ((controller.GetLockFlags(item) & ControllerLockFlag.Length) != 0)
                        {
                            profiling = true;
                        }
                    }
                }

                if (!profiling)
                    Close();
            }

            bool result = false;
            if (splitLayout != null)
            {
                ((IProcessCommandKey)splitLayout).PerformCommandKeyProcess(ref msg, keyData, ref result);
            }

            return msg;
        }

        #region Private Methods

        /// <summary>
        /// Walks up Parent links and returns the outermost control's bounds. Throws if sheetControl
        /// has no parent.
        /// </summary>
        private Rectangle GetParentsBounds(Control sheetControl)
        {
            Control parent = sheetControl.Parent;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }

            return parent.Bounds;
        }

        #endregion

        private class PanelForm : Form
        {
            private readonly FullScreenForm fsf;

            public PanelForm(FullScreenForm fsf)
            {
                this.fsf = fsf;
                // Scaling runs only when the factor is not 1.
                if (SerializableSettings<LocalSettings>.Instance.DisplayScaleFactor != 1)
                    new ScaleOperator(this);
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                // The returned message is discarded here, so splitLayout's changes do not reach
                // this form's base handling.
                fsf.FastKeyProcess(msg, keyData);

                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void FullScreenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null check makes this run once. Both subscriptions are also removed before the
            // Close calls below.
            if (timer != null)
            {
                LayoutWnd focused = null;
                try
                {
                    // Focus is read before the controls are hidden and moved, because moving them
                    // changes focus. Errors leave focused as null.
                    IntPtr handle = GetFocus();
                    if (handle != IntPtr.Zero)
                    {
                        focused = Control.FromHandle(handle) as LayoutWnd;
                    }
                }
                catch { }

                FormClosing -= FullScreenForm_FormClosing;
                panelForm.FormClosing -= FullScreenForm_FormClosing;

                timer.Tick -= timer_Tick;
                timer.Dispose();
                timer = null;
                sheetControl.Hide();
                panelControl.Hide();

                Controls.Remove(sheetControl);
                panelForm.Controls.Remove(panelControl);

                sheetParentControl.Controls.Add(sheetControl);
                panelParentControl.Controls.Add(panelControl);

                // In the restored parents, the sheet is brought in front of the panel.
                panelControl.SendToBack();

                sheetControl.BringToFront();
                sheetControl.Show();
                panelControl.Show();

                panelControl.Dock = DockStyle.Fill;

                panelForm.Close();

                Close();

                panelForm.Dispose();

                Dispose();

                // Focus returns only to a window that belongs to the sheet.
                if (focused != null && sheetControl is ISheetView)
                {
                    foreach (var item in ((ISheetView)sheetControl).Windows)
                    {
                        if (item == focused)
                        {
                            item.Focus();
                        }
                    }
                }

                e.Cancel = true;
            }
        }

        #region Timer

        private Timer timer = new Timer();

        private void timer_Tick(object sender, EventArgs e)
        {
            // In FastKey mode, visibility is left to F11.
            if (!SerializableSettings<ControllersSettings>.Instance.ShowControlPanelInFullScreenMode)
                return;
            if (SerializableSettings<ControllersSettings>.Instance.FullScreenPanelDisplayType != FSPanelDisplayType.MouseHover)
                return;

            // The panel is shown only while the cursor is within the panel's width to the right of the
            // panel's left edge. The check runs once per one-second tick, so showing and hiding
            // can lag the mouse by up to a second.
            bool autohideVisible = Cursor.Position.X < panelForm.Location.X + panelForm.Width && Cursor.Position.X >= panelForm.Location.X;
            // Only a change of state touches Visible, so the panel is not raised again on every
            // tick.
            if (panelForm.Visible != autohideVisible)
            {
                panelForm.Visible = autohideVisible;

                if (autohideVisible)
                    panelForm.BringToFront();
            }
        }

        private void SwitchPanelVisiliblity()
        {
            panelForm.Visible = !panelForm.Visible;
            if (panelForm.Visible)
            {
                panelForm.BringToFront();

                // When the panel is shown, this form then takes the focus back.
                Focus();
            }
        }
        #endregion
    }
}
