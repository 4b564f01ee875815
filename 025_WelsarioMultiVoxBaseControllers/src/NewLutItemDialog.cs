/*
 * A fixed-size modal dialog that collects a name and a DB flag, which callers read through LutName
 * and StoreInDb after it closes with OK. Enter and Esc map to OK and Cancel through AcceptButton
 * and CancelButton. OK stays disabled until the trimmed text is non-empty.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Asks the name of a new LUT item and whether it goes to the database store. OK is enabled
    /// only for a non-empty name.
    /// </summary>
    public class NewLutItemDialog : Form
    {
        private readonly TextBox textBox_Name = new TextBox { Location = new Point(12, 30), Width = 260 };
        private readonly CheckBox checkBox_StoreInDb = new CheckBox { Location = new Point(12, 58), Width = 260, Text = "DB" };
        /// <summary>
        /// OK starts disabled, so an empty name can't be confirmed until the TextChanged handler
        /// enables it. Its DialogResult closes the form when it is clicked.
        /// </summary>
        private readonly Button button_OK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(116, 88), Enabled = false };
        private readonly Button button_Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(197, 88) };

        public NewLutItemDialog()
        {
            Text = Properties.Resources.String_LutItems;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(284, 120);

            // Tests the trimmed LutName, so a name of only spaces keeps OK disabled. Setting
            // LutName from code to a different text also raises TextChanged and updates the
            // button.
            textBox_Name.TextChanged += (s, e) => button_OK.Enabled = LutName.Length > 0;
            Controls.AddRange(new Control[] { new Label { Text = Properties.Resources.String_Name, Location = new Point(12, 10), AutoSize = true }, textBox_Name, checkBox_StoreInDb, button_OK, button_Cancel });
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        public string LutName
        {
            // Trimmed on read: "  a " comes back as "a", while the box itself keeps the spaces.
            get { return textBox_Name.Text.Trim(); }
            set { textBox_Name.Text = value; }
        }

        public bool StoreInDb
        {
            get { return checkBox_StoreInDb.Checked; }
            set { checkBox_StoreInDb.Checked = value; }
        }

        /// <summary>
        /// With this set to false, the user can't change the DB choice, but StoreInDb can still set
        /// it from code.
        /// </summary>
        public bool StoreInDbChangeEnable
        {
            get { return checkBox_StoreInDb.Enabled; }
            set { checkBox_StoreInDb.Enabled = value; }
        }
    }
}
