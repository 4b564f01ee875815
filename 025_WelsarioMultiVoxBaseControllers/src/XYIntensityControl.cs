using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Status strip part of the pixel readout: the cursor position and the intensity under it.
    /// </summary>
    public class XYIntensityControl : UserControl
    {
        private readonly Label xyLabel;
        private readonly Label intensLabel;

        public XYIntensityControl()
        {
            xyLabel = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            intensLabel = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
            // Docked left in reverse order, so the position stands before the intensity.
            Controls.Add(intensLabel);
            Controls.Add(xyLabel);
            Height = 20;
        }

        public Label XYLabel
        {
            get { return xyLabel; }
        }

        public Label IntensLabel
        {
            get { return intensLabel; }
        }
    }
}
