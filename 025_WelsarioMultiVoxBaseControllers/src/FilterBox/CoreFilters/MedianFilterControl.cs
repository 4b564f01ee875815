/*
 * Binds one track bar to a MedianFilter's Level: the constructor loads the current Level, and each
 * later slider move writes the new value back at once.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    public class MedianFilterControl : UserControl
    {
        private readonly MedianFilter filter;
        private IContainer components;
        private Label label1;
        private TrackBar trackBar_Level;

        public MedianFilterControl(MedianFilter filter)
        {
            this.filter = filter;
            InitializeComponent();
            // The slider only allows 1 to 7, so a Level outside that range makes this assignment
            // throw ArgumentOutOfRangeException.
            trackBar_Level.Value = filter.Level;
        }

        private void trackBar_Level_ValueChanged(object sender, EventArgs e)
        {
            filter.Level = trackBar_Level.Value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MedianFilterControl));
            label1 = new Label();
            trackBar_Level = new TrackBar();
            ((ISupportInitialize)trackBar_Level).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AccessibleDescription = null;
            label1.AccessibleName = null;
            resources.ApplyResources(label1, "label1");
            label1.Font = null;
            label1.Name = "label1";
            // 
            // trackBar_Level
            // 
            trackBar_Level.AccessibleDescription = null;
            trackBar_Level.AccessibleName = null;
            resources.ApplyResources(trackBar_Level, "trackBar_Level");
            trackBar_Level.BackgroundImage = null;
            trackBar_Level.Font = null;
            trackBar_Level.Maximum = 7;
            trackBar_Level.Minimum = 1;
            trackBar_Level.Name = "trackBar_Level";
            trackBar_Level.Value = 3;
            trackBar_Level.ValueChanged += new EventHandler(trackBar_Level_ValueChanged);
            // 
            // MedianFilterControl
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = null;
            Controls.Add(trackBar_Level);
            Controls.Add(label1);
            Font = null;
            Name = "MedianFilterControl";
            ((ISupportInitialize)trackBar_Level).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
