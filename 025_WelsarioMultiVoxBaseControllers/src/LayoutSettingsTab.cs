using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welsario.Windows.Forms;
using Welsario.MultiVox.BaseControllers.Properties;

namespace Welsario.MultiVox.BaseControllers
{
    /// <summary>
    /// Settings page of the auto display: the sheet layout (rows x columns) chosen for each
    /// modality, and whether all sheets of a group share one layout.
    /// </summary>
    public class LayoutSettingsTab : UserControl, IParamsPageControl
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly CheckBox checkBox_SameLayout = new CheckBox();

        /// <summary>
        /// Loads the stored values; nothing is written back until CommitChanges.
        /// </summary>
        public LayoutSettingsTab()
        {
            checkBox_SameLayout.Text = Resources.String_UseSameLayout;
            checkBox_SameLayout.Dock = DockStyle.Bottom;
            checkBox_SameLayout.Checked = AutoDisplaySettings.Instance.SameLayout;

            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
            grid.Columns.Add("modality", "Modality");
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "rows", HeaderText = "Rows", ValueType = typeof(int) });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "columns", HeaderText = "Columns", ValueType = typeof(int) });
            foreach (var item in AutoDisplaySettings.Instance.LayoutModalities)
                grid.Rows.Add(item.modality, item.rows, item.columns);

            Controls.Add(grid);
            Controls.Add(checkBox_SameLayout);
        }

        /// <summary>
        /// Rows without a modality are dropped; a grid size below 1 becomes 1.
        /// </summary>
        public void CommitChanges()
        {
            var items = new List<AutoDisplaySettings.LayoutModality>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string modality = Convert.ToString(row.Cells[0].Value);
                if (String.IsNullOrEmpty(modality))
                    continue;
                items.Add(new AutoDisplaySettings.LayoutModality(
                    System.Math.Max(1, Convert.ToInt32(row.Cells[1].Value)),
                    System.Math.Max(1, Convert.ToInt32(row.Cells[2].Value)),
                    modality.Trim().ToUpperInvariant()));
            }
            AutoDisplaySettings.Instance.LayoutModalities = items.ToArray();
            AutoDisplaySettings.Instance.SameLayout = checkBox_SameLayout.Checked;
            AutoDisplaySettings.Instance.Save();
        }

        public string DisplayName
        {
            get { return Resources.String_ModalityLayout; }
        }
    }
}
