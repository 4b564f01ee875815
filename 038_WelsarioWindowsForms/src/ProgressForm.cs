/*
 * Small tool window showing a progress bar and an optional caption line. It implements IProgress
 * by forwarding the range, value, increment and cancel state to an embedded ProgressControl.
 * Description also serves as the status text and hides its label when empty. Code that reports
 * progress can take this form wherever an IProgress is expected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welsario.Framework;

namespace Welsario.Windows.Forms
{
    public class ProgressForm : Form, IProgress
    {
        private Welsario.Windows.Controls.ProgressControl progressControl;
        private Label label_Description;

        private System.ComponentModel.Container components = null;


        public ProgressForm()
        {
            this.InitializeComponent();            
        }

        #region - IProgress items -

        public float Minimum
        {
            get
            {
                return this.progressControl.Minimum;
            }
            set
            {
                this.progressControl.Minimum = value;
            }
        }

        public float Maximum
        {
            get
            {
                return this.progressControl.Maximum;
            }
            set
            {
                this.progressControl.Maximum = value;
            }
        }

        public float Value
        {
            get
            {
                return this.progressControl.Value;
            }
            set
            {
                this.progressControl.Value = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return this.progressControl.Cancel;
            }
            set
            {
                this.progressControl.Cancel = value;
            }
        }

        public bool CanCancel
        {
            get
            {
                return this.progressControl.CanCancel;
            }
            set
            {
                this.progressControl.CanCancel = value;
            }
        }        

        public bool IsPercentVisible
        {
            get
            {
                return this.progressControl.IsPercentVisible;
            }
            set
            {
                this.progressControl.IsPercentVisible = value;
            }
        }

        public string Description
        {
            get
            {
                // An empty caption reads as null, so callers can tell no caption from text.
                return (this.label_Description.Text.Length > 0) ? this.label_Description.Text : null;
            }
            set
            {
                // An empty string hides the label. A null value throws at value.Length, so clear
                // the caption with an empty string.
                this.label_Description.Visible = (value.Length > 0) ? true : false;
                this.label_Description.Text = value;
            }
        }

        public void Increment(float d)
        {
            this.progressControl.Increment(d);
        }

        /// <summary>
        /// Write-only IProgress member that routes to Description, with the same empty and null
        /// rules.
        /// </summary>
        public string StatusText
        {
            set
            {
                this.Description = value;
            }
        }

        #endregion

        /// <summary>
        /// Subscriptions are passed on to the ProgressControl, which is what raises the event.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                this.progressControl.ValueChanged += value;
            }
            remove
            {
                this.progressControl.ValueChanged -= value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both children dock to the top inside the 10-pixel padding, and the range starts at 0 to
        /// 100 with a value of 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressControl = new Welsario.Windows.Controls.ProgressControl();
            this.label_Description = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressControl
            // 
            this.progressControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressControl.Location = new System.Drawing.Point(10, 30);
            this.progressControl.Maximum = 100;
            this.progressControl.Minimum = 0;
            this.progressControl.Name = "progressControl";
            this.progressControl.Size = new System.Drawing.Size(388, 20);
            this.progressControl.TabIndex = 0;
            this.progressControl.Value = 0;
            // 
            // label_Description
            // 
            this.label_Description.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_Description.Location = new System.Drawing.Point(10, 10);
            this.label_Description.Name = "label_Description";
            this.label_Description.Size = new System.Drawing.Size(388, 20);
            this.label_Description.TabIndex = 1;
            this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ProgressForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 62);
            this.Controls.Add(this.progressControl);
            this.Controls.Add(this.label_Description);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }
    }
}
