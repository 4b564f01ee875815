using System;
using System.Windows.Forms;

namespace Welsario.Imaging.Windows
{
    /// <summary>
    /// Progress shown on a tool strip progress bar with its status label
    /// </summary>
    public class TSProgressB2IProgress : Welsario.Framework.IProgress
    {
        readonly ToolStripProgressBar progressBar;
        readonly ToolStripStatusLabel statusLabel;
        float minimum, maximum = 100, value;

        public TSProgressB2IProgress(ToolStripProgressBar progressBar, ToolStripStatusLabel statusLabel)
        {
            this.progressBar = progressBar;
            this.statusLabel = statusLabel;
        }

        /// <summary>
        /// Control repainted after each change so that progress shows during long work on the UI thread
        /// </summary>
        public Control ControlForUpdate { get; set; }

        public bool Cancel { get; set; }

        public float Minimum
        {
            get { return minimum; }
            set { minimum = value; Show(); }
        }

        public float Maximum
        {
            get { return maximum; }
            set { maximum = value; Show(); }
        }

        public float Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Show();
                if (ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        public string StatusText
        {
            set
            {
                statusLabel.Text = value;
                Refresh();
            }
        }

        public void Increment(float d)
        {
            Value = value + d;
        }

        public event EventHandler ValueChanged;

        void Show()
        {
            // The bar works in whole percent of the range
            float range = maximum - minimum;
            int percent = range <= 0 ? 0 : (int)(100 * (value - minimum) / range);
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
            progressBar.Value = System.Math.Max(0, System.Math.Min(100, percent));
            Refresh();
        }

        void Refresh()
        {
            if (ControlForUpdate != null)
                ControlForUpdate.Update();
        }
    }
}
