/*
 * Builds an editor panel for the label part of a TickProperties: two AlignmentComboBox lists for
 * the side and alignment of tick labels, an up-down box for the label frequency and a font button.
 * Set loads the panel and Get writes it back; tick length and tick side are neither shown nor
 * changed. SetAxisOrientation relabels the lists for a horizontal or vertical axis, keeping the
 * chosen values, and a dialog font reaches the properties only through Get.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Edits where tick labels go, how often and in which font.
    /// </summary>
    public class LabelTickPropertiesControl : UserControl
    {
        private AlignmentComboBox comboBox_Location = new AlignmentComboBox();
        private AlignmentComboBox comboBox_Alignment = new AlignmentComboBox();
        private NumericUpDown numericUpDown_Frequency = new NumericUpDown();
        private Button button_Font = new Button();
        private Font m_Font;

        public LabelTickPropertiesControl()
        {
            Label label1 = new Label { Text = "Labels", Location = new Point(3, 6), AutoSize = true };
            Label label2 = new Label { Text = "Alignment", Location = new Point(3, 35), AutoSize = true };
            Label label3 = new Label { Text = "Every", Location = new Point(3, 64), AutoSize = true };
            comboBox_Location.Location = new Point(70, 3);
            comboBox_Alignment.Location = new Point(70, 32);
            numericUpDown_Frequency.Location = new Point(70, 61);
            numericUpDown_Frequency.Size = new Size(60, 20);
            // Minimum 1 matches TickProperties.LabelFrequency, whose setter throws below 1, so Get
            // cannot fail on this value.
            numericUpDown_Frequency.Minimum = 1;
            numericUpDown_Frequency.Maximum = 100;
            button_Font.Text = "Font...";
            button_Font.Location = new Point(70, 90);
            button_Font.Click += new EventHandler(button_Font_Click);
            Controls.AddRange(new Control[] { label1, label2, label3, comboBox_Location, comboBox_Alignment, numericUpDown_Frequency, button_Font });
            Size = new Size(200, 120);
            SetAxisOrientation(Orientation.Horizontal);
        }

        private void button_Font_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = m_Font;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    m_Font = dialog.Font;
            }
        }

        public void SetAxisOrientation(Orientation orientation)
        {
            bool horizontal = orientation == Orientation.Horizontal;
            comboBox_Location.SetChoices(
                Alignment.None, "None",
                Alignment.Left, horizontal ? "Below" : "Left",
                Alignment.Top, horizontal ? "Above" : "Right");
            comboBox_Alignment.SetChoices(
                Alignment.Left, horizontal ? "Right of tick" : "Above tick",
                Alignment.Center, "Centered",
                Alignment.Top, horizontal ? "Left of tick" : "Below tick");
        }

        public void Set(TickProperties tickProperties)
        {
            comboBox_Location.Value = tickProperties.LabelLocation;
            comboBox_Alignment.Value = tickProperties.LabelAlignment;
            // NumericUpDown throws on a value past its maximum, so larger frequencies are cut: 250
            // shows as 100 and Get then writes 100 back. No lower bound is needed, since
            // LabelFrequency is at least 1.
            numericUpDown_Frequency.Value = Math.Min(numericUpDown_Frequency.Maximum, tickProperties.LabelFrequency);
            m_Font = tickProperties.LabelFont;
        }

        public void Get(TickProperties tickProperties)
        {
            // No selection reads as Alignment.None, a valid label location; alignment has no None
            // choice, so it is written only when selected.
            tickProperties.LabelLocation = comboBox_Location.Value;
            if (comboBox_Alignment.SelectedIndex >= 0)
                tickProperties.LabelAlignment = comboBox_Alignment.Value;
            tickProperties.LabelFrequency = (int)numericUpDown_Frequency.Value;
            if (m_Font != null)
                tickProperties.LabelFont = m_Font;
        }
    }
}
