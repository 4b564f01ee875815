/*
 * Fixed-size modal dialog that asks for a column count and a row count, each from 1 to 10. The
 * caller can preset Columns and Rows, shows the form, then reads both properties back when the
 * result is OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Asks the number of columns and rows of a regular sheet layout (1 to 10 each).
    /// </summary>
    public class SheetLayoutDialog : Form
    {
        private readonly NumericUpDown numericUpDown_Columns = new NumericUpDown { Location = new Point(80, 10), Width = 60, Minimum = 1, Maximum = 10, Value = 1 };
        private readonly NumericUpDown numericUpDown_Rows = new NumericUpDown { Location = new Point(80, 38), Width = 60, Minimum = 1, Maximum = 10, Value = 1 };

        public SheetLayoutDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(236, 100);

            // DialogResult on each button closes the modal form with that result, without a click
            // handler.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(68, 68) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(149, 68) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Columns", Location = new Point(10, 12), AutoSize = true }, numericUpDown_Columns,
                new Label { Text = "Rows", Location = new Point(10, 40), AutoSize = true }, numericUpDown_Rows,
                ok, cancel
            });
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public int Columns
        {
            get { return (int)numericUpDown_Columns.Value; }
            // Clamps to the spinner's range, because setting Value outside it throws: 15 becomes
            // 10 and 0 becomes 1.
            set { numericUpDown_Columns.Value = System.Math.Max(numericUpDown_Columns.Minimum, System.Math.Min(numericUpDown_Columns.Maximum, value)); }
        }

        public int Rows
        {
            get { return (int)numericUpDown_Rows.Value; }
            set { numericUpDown_Rows.Value = System.Math.Max(numericUpDown_Rows.Minimum, System.Math.Min(numericUpDown_Rows.Maximum, value)); }
        }
    }
}
