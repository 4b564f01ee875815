/*
 * Lays out the collection's items as WinForms radio buttons in a grid that fills row by row.
 */
namespace Welsario.MultiVox.Base.Views {
    using System;
    using System.Linq;
    using System.Windows.Forms;

    public partial class GroupBoxRadioCollectionArrange<T> {
        /// <summary>
        /// Rebuilds one radio button per item, columnsCount to a row, the current item checked.
        /// </summary>
        private void Arrange() {
            ClearPanel();
            var items = collectionWidthCurrentItem.Items.ToArray();
            // A columnsCount of zero or less is treated as one, which keeps the divisions below
            // from dividing by zero.
            int columns = System.Math.Max(1, columnsCount);
            tableLayoutPanel.ColumnCount = columns;
            // This is the ceiling of items over columns: 7 items in 3 columns give (7+2)/3 = 3
            // rows.
            tableLayoutPanel.RowCount = (items.Length + columns - 1) / columns;
            for (int i = 0; i < items.Length; i++) {
                var radioButton = new RadioButton {
                    Text = stateProvider.GetDisplayNameForValue(items[i]),
                    Tag = items[i],
                    AutoSize = true,
                    Checked = items[i] != null && items[i].Equals(collectionWidthCurrentItem.Item)
                };
                // The handler is attached after Checked is set, so the initial check does not run
                // it.
                radioButton.CheckedChanged += radioButton_CheckedChanged;
                // Item 4 with 3 columns goes to column 1, row 1.
                tableLayoutPanel.Controls.Add(radioButton, i % columns, i / columns);
            }
        }
    }
}
