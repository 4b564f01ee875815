using System;
using System.Globalization;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Calibration: a distance of PixelLength pixels is given its real length in millimetres, which
    /// sets MetricScale (millimetres per pixel). OK is accepted only for a positive length.
    /// </summary>
    public class MetricScaleDialog : Form
    {
        private readonly Label label_Pixels = new Label { AutoSize = true, Left = 12, Top = 12 };
        private readonly Label label_Length = new Label { AutoSize = true, Left = 12, Top = 42, Text = "mm:" };
        private readonly TextBox textBox_Length = new TextBox { Left = 120, Top = 39, Width = 100 };
        private readonly CheckBox checkBox_ApplyToSeries = new CheckBox { AutoSize = true, Left = 12, Top = 70 };
        private readonly Button button_OK = new Button { Text = "OK", Left = 64, Top = 100, DialogResult = DialogResult.None };
        private readonly Button button_Cancel = new Button { Text = "Cancel", Left = 148, Top = 100, DialogResult = DialogResult.Cancel };

        private float pixelLength = 1;
        private float metricScale = 1;

        public MetricScaleDialog()
        {
            Text = "Metric scale";
            checkBox_ApplyToSeries.Text = "Apply to series";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(240, 135);
            Controls.AddRange(new Control[] { label_Pixels, label_Length, textBox_Length, checkBox_ApplyToSeries, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            button_OK.Click += button_OK_Click;
            UpdateTexts();
        }

        /// <summary>
        /// Length in pixels of the measured distance.
        /// </summary>
        public float PixelLength
        {
            get { return pixelLength; }
            set { pixelLength = value; UpdateTexts(); }
        }

        /// <summary>
        /// Millimetres per pixel; the length shown is PixelLength * MetricScale.
        /// </summary>
        public float MetricScale
        {
            get { return metricScale; }
            set { metricScale = value; UpdateTexts(); }
        }

        public bool ShowApplyToSeries
        {
            get { return checkBox_ApplyToSeries.Visible; }
            set { checkBox_ApplyToSeries.Visible = value; }
        }

        public bool ApplyToSeries
        {
            get { return checkBox_ApplyToSeries.Checked; }
            set { checkBox_ApplyToSeries.Checked = value; }
        }

        /// <summary>
        /// Sets MetricScale from a length in millimetres of the measured distance; false (nothing
        /// changed) for a length that is not a positive number or an empty distance.
        /// </summary>
        public bool SetLength(string text)
        {
            float length;
            if (!float.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out length) || length <= 0 || pixelLength <= 0)
                return false;
            metricScale = length / pixelLength;
            return true;
        }

        private void UpdateTexts()
        {
            label_Pixels.Text = string.Format(CultureInfo.InvariantCulture, "px: {0:0.##}", pixelLength);
            textBox_Length.Text = (pixelLength * metricScale).ToString("0.###", CultureInfo.InvariantCulture);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (!SetLength(textBox_Length.Text))
            {
                textBox_Length.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
