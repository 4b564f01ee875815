/*
 * Connects the transform toolbar and its context menu to a TransformController: zoom, rotate,
 * flip, fit, restore and apply-to-series clicks forward directly to it. The three mouse-drag
 * buttons together hold the current DragMode, with at most one checked. The auto-apply flag is
 * kept in the auto-apply button's Checked state, mirrored on the menu item, and every change after
 * construction is written to the shared controller settings and saved.
 */
using System;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Framework.ViewService;
using Welsario.MultiVox.Base;
using Welsario.Controls.ThumbnailSeries;
using Welsario.Imaging;
using Welsario.Math.Geometry;
using Welsario.Imaging.Cpp;
using Welsario.Dicom.Imaging;

using System.Drawing;


namespace Welsario.MultiVox.BaseControllers
{
    public partial class TransformControl : UserControl
    {
        TransformController m_Controller;

        #region Interface

        public TransformControl(TransformController controller)
        {
            InitializeComponent();

            // This menu item gets its Click handler here; its designer setup wires none.
            toolStripMenuItem_1x1.Click += new EventHandler(toolStripMenuItem_1x1_Click);

            new ControlAutoResizer(this, toolStrip);


            m_Controller = controller;


            // The initial value is loaded before the CheckedChanged handler is attached, so
            // startup does not write the setting back or save it.
            ApplyToSeriesAuto = SerializableSettings<ControllersSettings>.Instance.AutoTransformToSeries;
            // Later checked-state changes route through IsAuto, which persists them. Its setter
            // assigns the same value again, and the button raises CheckedChanged only on a real
            // change, so this does not loop.
            toolStripButton_ApplyToSeriesAuto.CheckedChanged += (a, b) => { this.IsAuto = ApplyToSeriesAuto; };
        }
        #endregion

        private void toolStripMenuItem_1x1_Click(object sender, EventArgs e)
        {
            m_Controller.Zoom1X1();
        }

        private void toolStripMenuItem_ScaleDisplay1x1_Click(object sender, EventArgs e)
        {
            m_Controller.ZoomDisplay_1x1();
        }

        internal void toolStripButton_ZoomArea_Click(object sender, EventArgs e)
        {
            m_Controller.ZoomArea();
        }


        internal void toolStripButton_ZoomIn_Click(object sender, EventArgs e)
        {
            m_Controller.ZoomIn();
        }

        internal void toolStripButton_ZoomOut_Click(object sender, EventArgs e)
        {
            m_Controller.ZoomOut();
        }

        internal void toolStripButton_RotateLeft_Click(object sender, EventArgs e)
        {
            m_Controller.RotateLeft();
        }


        internal void toolStripButton_RotateRight_Click(object sender, EventArgs e)
        {
            m_Controller.RotateRight();
        }

        internal void toolStripButton_FlipLeftRight_Click(object sender, EventArgs e)
        {
            m_Controller.FlipLeftRight();
        }

        internal void toolStripButton_FlipTopBottom_Click(object sender, EventArgs e)
        {
            m_Controller.FlipTopBottom();
        }

        private void toolStripButton_ZoomByMouse_Click(object sender, EventArgs e)
        {
            // With CheckOnClick the button has already toggled when Click fires. Setting DragMode
            // clears the other two buttons, and unchecking this one yields None.
            DragMode = toolStripButton_ZoomByMouse.Checked ? DragMode.Zoom : DragMode.None;
        }

        private void toolStripButton_ShiftByMouse_Click(object sender, EventArgs e)
        {
            DragMode = toolStripButton_ShiftByMouse.Checked ? DragMode.Shift : DragMode.None;
        }

        private void toolStripButton_RotateByMouse_Click(object sender, EventArgs e)
        {
            DragMode = toolStripButton_RotateByMouse.Checked ? DragMode.Rotate : DragMode.None;
        }


        public DragMode DragMode
        {
            // If several buttons were checked, Zoom wins over Shift and Shift over Rotate; the
            // setter keeps at most one checked.
            get
            {
                if (toolStripButton_ZoomByMouse.Checked)
                    return DragMode.Zoom;

                if (toolStripButton_ShiftByMouse.Checked)
                    return DragMode.Shift;


                if (toolStripButton_RotateByMouse.Checked)
                    return DragMode.Rotate;

                return DragMode.None;
            }

            set
            {
                toolStripButton_ZoomByMouse.Checked = value == DragMode.Zoom;
                toolStripButton_ShiftByMouse.Checked = value == DragMode.Shift;
                toolStripButton_RotateByMouse.Checked = value == DragMode.Rotate;
            }
        }

        internal void toolStripButton_FitWindow_Click(object sender, EventArgs e)
        {
            // With no active windows, the fit target falls back to a 1 by 1 size. Otherwise the
            // size of the first active window is used.
            SizeF size = new SizeF(1f, 1f);
            if (m_Controller.ActiveWindows.Length != 0)
            {
                size = (SizeF)((ISizeContainer)m_Controller.ActiveWindows[0]).Size;
            }

            m_Controller.FitWindow(size);
        }

        internal void toolStripButton_Restore_Click(object sender, EventArgs e)
        {
            m_Controller.RestoreTransform();
        }

        internal void toolStripButton_ApplyToSeries_Click(object sender, EventArgs e)
        {
            m_Controller.ApplyToSeries();
        }

        
        
        public bool ApplyToSeriesAuto
        {
            get
            {
                return toolStripButton_ApplyToSeriesAuto.Checked;
            }
            set
            {
                toolStripButton_ApplyToSeriesAuto.Checked = value;
                // The menu item has no CheckOnClick, so its check mark is kept in step only
                // through this setter.
                toolStripMenuItem_ApplyToSeriesAuto.Checked = value;
            }
        }

        /// <summary>
        /// Raised when the apply-to-series button is switched on or off.
        /// </summary>
        internal event EventHandler IsAutoChanged
        {
            // Subscribers are attached to the button's CheckedChanged, so the sender they receive
            // is the button.
            add { toolStripButton_ApplyToSeriesAuto.CheckedChanged += value; }
            remove { toolStripButton_ApplyToSeriesAuto.CheckedChanged -= value; }
        }

        public bool IsAuto
        {
            get
            {
                return this.ApplyToSeriesAuto;
            }
            set
            {
                this.ApplyToSeriesAuto = value;

                SerializableSettings<ControllersSettings>.Instance.AutoTransformToSeries = value;
                SerializableSettings<ControllersSettings>.Instance.Save();
            }
        }

        private void toolStripButton_ApplyToSeriesAuto_Click(object sender, EventArgs e)
        {
            // Because Click fires after the toggle, the transform is applied at once only when
            // auto mode is switched on.
            if (ApplyToSeriesAuto)
                m_Controller.ApplyToSeries();
        }

        private void toolStripMenuItem_ApplyToSeriesAuto_Click(object sender, EventArgs e)
        {
            // Toggling here changes the button's Checked state, which saves the setting through
            // IsAuto. Unlike the button, this path does not call ApplyToSeries.
            ApplyToSeriesAuto = !ApplyToSeriesAuto;
        }
    }
}
