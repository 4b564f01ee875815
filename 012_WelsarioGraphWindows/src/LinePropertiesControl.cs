/*
 * Builds an editor panel for a LineProperties: a button whose background shows and holds the
 * chosen colour, an up-down box for the width and a drop-down of every LineStyle. Set copies a
 * line's settings into these controls, and Get writes them into the given LineProperties in place,
 * so the object the caller holds is the one changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Edits the colour, width and style of a line.
    /// </summary>
    public class LinePropertiesControl : UserControl
    {
        private Button button_Color = new Button();
        private NumericUpDown numericUpDown_Width = new NumericUpDown();
        private ComboBox comboBox_Style = new ComboBox();

        public LinePropertiesControl()
        {
            Label label1 = new Label { Text = "Color", Location = new Point(3, 6), AutoSize = true };
            Label label2 = new Label { Text = "Width", Location = new Point(3, 35), AutoSize = true };
            Label label3 = new Label { Text = "Style", Location = new Point(3, 64), AutoSize = true };
            button_Color.Location = new Point(60, 3);
            button_Color.Size = new Size(60, 23);
            button_Color.Click += new EventHandler(button_Color_Click);
            numericUpDown_Width.Location = new Point(60, 32);
            numericUpDown_Width.Size = new Size(60, 20);
            numericUpDown_Width.DecimalPlaces = 1;
            numericUpDown_Width.Minimum = 0;
            numericUpDown_Width.Maximum = 20;
            comboBox_Style.Location = new Point(60, 61);
            comboBox_Style.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Style.DataSource = Enum.GetValues(typeof(LineStyle));
            Controls.AddRange(new Control[] { label1, label2, label3, button_Color, numericUpDown_Width, comboBox_Style });
            Size = new Size(190, 90);
        }

        private void button_Color_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                // The button's BackColor is the only place the colour is kept, so the dialog
                // starts from it and Get reads it back.
                dialog.Color = button_Color.BackColor;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    button_Color.BackColor = dialog.Color;
            }
        }

        public void Set(LineProperties lineProperties)
        {
            button_Color.BackColor = lineProperties.Color;
            // NumericUpDown throws on a value past its maximum, so wider lines are cut: a width of
            // 35 shows as 20, and Get then writes 20.
            numericUpDown_Width.Value = Math.Min(numericUpDown_Width.Maximum, (decimal)lineProperties.Width);
            comboBox_Style.SelectedItem = lineProperties.Style;
        }

        public void Get(LineProperties lineProperties)
        {
            lineProperties.Color = button_Color.BackColor;
            lineProperties.Width = (float)numericUpDown_Width.Value;
            // Null means no style is selected; the line then keeps its style.
            if (comboBox_Style.SelectedItem != null)
                lineProperties.Style = (LineStyle)comboBox_Style.SelectedItem;
        }
    }
}
