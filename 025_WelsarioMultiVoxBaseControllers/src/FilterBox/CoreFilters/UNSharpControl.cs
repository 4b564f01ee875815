/*
 * Shows an UNSharpFilter's kernel and K in a combo box and a numeric box, then writes every later
 * change of either editor straight back to the filter through its change handler.
 */
using System;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers.FilterBox.CoreFilters
{
    /// <summary>
    /// Edits the kernel and the sharpening weight K of an UNSharpFilter.
    /// </summary>
    public class UNSharpControl : UserControl
    {
        private readonly ComboBox comboBox_Kernel = new ComboBox();
        private readonly NumericUpDown numericUpDown_K = new NumericUpDown();

        public UNSharpControl(UNSharpFilter filter)
        {
            comboBox_Kernel.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Kernel.Items.AddRange(new object[] { "3x3", "5x5" });
            comboBox_Kernel.SetBounds(60, 3, 80, 21);
            // Index 0 stands for K3_3, and any other kernel shows as 5x5 (index 1), the same
            // mapping the handler below uses in reverse.
            comboBox_Kernel.SelectedIndex = filter.Kernel == Kernel.K3_3 ? 0 : 1;

            numericUpDown_K.DecimalPlaces = 2;
            numericUpDown_K.Increment = 0.05m;
            numericUpDown_K.Minimum = 0;
            numericUpDown_K.Maximum = 10;
            numericUpDown_K.SetBounds(60, 30, 80, 20);
            // K is clamped into 0..10 first, because setting Value outside Minimum and Maximum
            // throws; a K of 12 shows as 10, and the filter keeps 12 until the user edits the box.
            numericUpDown_K.Value = System.Math.Min(numericUpDown_K.Maximum, System.Math.Max(numericUpDown_K.Minimum, (decimal)filter.K));

            // Attached after the filter's values are shown, so showing them does not write them back.
            comboBox_Kernel.SelectedIndexChanged += (s, e) => filter.Kernel = comboBox_Kernel.SelectedIndex == 0 ? Kernel.K3_3 : Kernel.K5_5;
            numericUpDown_K.ValueChanged += (s, e) => filter.K = (float)numericUpDown_K.Value;

            Controls.Add(new Label { Text = "Kernel", Left = 3, Top = 6, AutoSize = true });
            Controls.Add(comboBox_Kernel);
            Controls.Add(new Label { Text = "K", Left = 3, Top = 32, AutoSize = true });
            Controls.Add(numericUpDown_K);
            Height = 56;
        }
    }
}
