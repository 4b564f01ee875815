/*
 * A small editor for tick mark settings. The constructor lays out a side chooser and a length box
 * that goes up to 100. Set fills both from a TickProperties, and Get writes them back into one.
 * SetAxisOrientation relabels the same Alignment values: below and above on a horizontal axis,
 * left and right on a vertical one.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Edits the side and length of tick marks.
    /// </summary>
    public class TickPropertiesControl : UserControl
    {
        private AlignmentComboBox comboBox_Location = new AlignmentComboBox();
        private NumericUpDown numericUpDown_Length = new NumericUpDown();

        public TickPropertiesControl()
        {
            Label label1 = new Label { Text = "Ticks", Location = new Point(3, 6), AutoSize = true };
            Label label2 = new Label { Text = "Length", Location = new Point(3, 35), AutoSize = true };
            comboBox_Location.Location = new Point(60, 3);
            numericUpDown_Length.Location = new Point(60, 32);
            numericUpDown_Length.Size = new Size(60, 20);
            numericUpDown_Length.Maximum = 100;
            Controls.AddRange(new Control[] { label1, label2, comboBox_Location, numericUpDown_Length });
            Size = new Size(190, 60);
            // The chooser starts with the horizontal labels; a vertical axis needs another call to
            // SetAxisOrientation.
            SetAxisOrientation(Orientation.Horizontal);
        }

        public void SetAxisOrientation(Orientation orientation)
        {
            bool horizontal = orientation == Orientation.Horizontal;
            comboBox_Location.SetChoices(
                Alignment.None, "None",
                Alignment.Left, horizontal ? "Below" : "Left",
                Alignment.Top, horizontal ? "Above" : "Right",
                Alignment.Center, "Both sides");
        }

        public void Set(TickProperties tickProperties)
        {
            comboBox_Location.Value = tickProperties.Location;
            // Lengths above the box's Maximum are clipped, so a length of 150 shows as 100 and a
            // later Get stores 100.
            numericUpDown_Length.Value = System.Math.Min(numericUpDown_Length.Maximum, (decimal)tickProperties.Length);
        }

        public void Get(TickProperties tickProperties)
        {
            tickProperties.Location = comboBox_Location.Value;
            tickProperties.Length = (float)numericUpDown_Length.Value;
        }
    }
}
