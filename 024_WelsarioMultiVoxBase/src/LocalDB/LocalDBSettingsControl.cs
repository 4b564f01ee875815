using System;
using System.Windows.Forms;
using Welsario.Framework;
using Welsario.Windows.Forms;
using Welsario.MultiVox.Base.Properties;

namespace Welsario.MultiVox.Base.LocalDB
{
    /// <summary>
    /// Settings page of the local storage: its folder and how many days added items are kept.
    /// </summary>
    public partial class LocalDBSettingsControl : UserControl, IParamsPageControl
    {
        /// <summary>
        /// Controls show the settings as read here.
        /// </summary>
        public LocalDBSettingsControl()
        {
            InitializeComponent();

            textBox_StoragePath.Text = SerializableSettings<LocalDBSettings>.Instance.StoragePath ?? string.Empty;
            numericUpDown_StoreDays.Value = System.Math.Max(numericUpDown_StoreDays.Minimum,
                System.Math.Min(numericUpDown_StoreDays.Maximum, SerializableSettings<LocalDBSettings>.Instance.StoreDays));
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = textBox_StoragePath.Text;
                if (fbd.ShowDialog(this) == DialogResult.OK)
                    textBox_StoragePath.Text = fbd.SelectedPath;
            }
        }

        #region IParamsPageControl

        public void CommitChanges()
        {
            // An empty folder box keeps the folder set before; SaveSeries then asks for one.
            if (textBox_StoragePath.Text.Trim().Length > 0)
                SerializableSettings<LocalDBSettings>.Instance.StoragePath = textBox_StoragePath.Text.Trim();
            SerializableSettings<LocalDBSettings>.Instance.StoreDays = (int)numericUpDown_StoreDays.Value;
            SerializableSettings<LocalDBSettings>.Instance.Save();
        }

        public string DisplayName
        {
            get { return Resources.String_LocalStorage; }
        }

        #endregion
    }
}
