/*
 * Mirrors an IProgress into a WinForms progress bar and status label by polling every 100 ms on a
 * Forms timer, instead of subscribing to events. Bounds and value are scaled by 100 into integers.
 * The status text is copied only when the progress also implements IProgressEx. Dispose stops the
 * polling but leaves the bar and label alone.
 */
using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.Base.Progress
{
    public class WFProgressBinder:IDisposable
    {
        private readonly Framework.IProgress progress;
        private readonly IProgressEx progressEx;
        private readonly ProgressBar progressBar;
        private readonly Label statusLabel;
        private readonly Timer updateTimer = new Timer{Interval=100};

        public WFProgressBinder(Framework.IProgress progress,ProgressBar progressBar, Label statusLabel)
        {
            this.progress = progress;
            this.progressBar = progressBar;
            this.statusLabel = statusLabel;
            // A null result here means the progress has no status text, and the label is then
            // never updated.
            this.progressEx = progress as IProgressEx;
            updateTimer.Tick += updateTimer_Tick;
            updateTimer.Start();
        }

        void updateTimer_Tick(object sender, EventArgs e)
        {
            if (progressBar!=null)
            {
                // Minimum and Maximum are set before Value, so the new value is checked against
                // the new range. Example: Value 0.37 in the range 0 to 1 becomes 37 in 0 to 100. A
                // scaled value outside the bar's range makes the ProgressBar setter throw.
                progressBar.Minimum = (int)( progress.Minimum * 100 );
                progressBar.Maximum = (int)( progress.Maximum * 100 );
                progressBar.Value = (int)( progress.Value * 100 );
            }
            if (progressEx!=null && statusLabel!=null)
            {
                statusLabel.Text = progressEx.StatusText;
            }
        }

        public void Dispose()
        {
            // The timer is stopped first, so no further Tick arrives while it is being disposed.
            updateTimer.Stop();
            updateTimer.Dispose();
        }
    }
}
