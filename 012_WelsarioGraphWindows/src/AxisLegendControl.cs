/*
 * Builds a small editor panel for an axis legend: a text box for the name, two AlignmentComboBox
 * lists for side and alignment, and a button that opens a font dialog. Set copies an axis's legend
 * settings into the controls and Get writes them back, so a caller runs Set before showing the
 * panel and Get once the user is done. SetAxisOrientation relabels both lists for a horizontal or
 * vertical axis while keeping the chosen values. A font picked in the dialog stays in m_Font and
 * reaches the axis only through Get.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Edits the legend (name) of an axis, its side, alignment and font.
    /// </summary>
    public class AxisLegendControl : UserControl
    {
        private Label label_Name = new Label();
        private TextBox textBox_Name = new TextBox();
        private AlignmentComboBox comboBox_Location = new AlignmentComboBox();
        private AlignmentComboBox comboBox_Alignment = new AlignmentComboBox();
        private Button button_Font = new Button();
        /// <summary>
        /// Font taken from the axis by Set or picked in the dialog; null until Set runs, and while
        /// null Get leaves the axis font as it is.
        /// </summary>
        private Font m_Font;

        public AxisLegendControl()
        {
            label_Name.Text = "Name";
            label_Name.Location = new Point(3, 6);
            label_Name.AutoSize = true;
            // Only the name label is kept in a field, since ShowName hides it together with the
            // text box.
            Label label2 = new Label { Text = "Location", Location = new Point(3, 35), AutoSize = true };
            Label label3 = new Label { Text = "Alignment", Location = new Point(3, 64), AutoSize = true };
            textBox_Name.Location = new Point(70, 3);
            textBox_Name.Size = new Size(150, 20);
            comboBox_Location.Location = new Point(70, 32);
            comboBox_Alignment.Location = new Point(70, 61);
            button_Font.Text = "Font...";
            button_Font.Location = new Point(70, 90);
            button_Font.Click += new EventHandler(button_Font_Click);
            Controls.AddRange(new Control[] { label_Name, label2, label3, textBox_Name, comboBox_Location, comboBox_Alignment, button_Font });
            Size = new Size(230, 120);
            // Fills both lists at once so they are never empty; later calls only swap the texts.
            SetAxisOrientation(Orientation.Horizontal);
        }

        /// <summary>
        /// Whether the legend text itself can be edited.
        /// </summary>
        public bool ShowName
        {
            get { return textBox_Name.Visible; }
            set
            {
                textBox_Name.Visible = value;
                label_Name.Visible = value;
            }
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
            // Both orientations use the same Alignment values, so SetChoices keeps the selection:
            // Alignment.Left shows as Below on a horizontal axis and as Left on a vertical one.
            comboBox_Location.SetChoices(
                Alignment.None, "None",
                Alignment.Left, horizontal ? "Below" : "Left",
                Alignment.Top, horizontal ? "Above" : "Right");
            comboBox_Alignment.SetChoices(
                Alignment.Left, horizontal ? "Right of end" : "Above end",
                Alignment.Center, "Centered on end",
                Alignment.Top, horizontal ? "Left of end" : "Below end");
        }

        public void Set(Axis axis)
        {
            textBox_Name.Text = axis.Legend;
            comboBox_Location.Value = axis.LegendLocation;
            comboBox_Alignment.Value = axis.LegendAlignment;
            m_Font = axis.LegendFont;
        }

        public void Get(Axis axis)
        {
            // A hidden name box could not be edited, so the axis keeps its own legend.
            if (ShowName)
                axis.Legend = textBox_Name.Text;
            // An empty selection reads as Alignment.None, so the location is always written;
            // alignment has no None choice and is written only when an item is selected.
            axis.LegendLocation = comboBox_Location.Value;
            if (comboBox_Alignment.SelectedIndex >= 0)
                axis.LegendAlignment = comboBox_Alignment.Value;
            if (m_Font != null)
                axis.LegendFont = m_Font;
        }
    }
}
