/*
 * Lays out the collection's items as Telerik radio buttons in a grid that fills row by row,
 * turning on only the button whose item equals the current item.
 */
using System;
using System.Linq;
using Telerik.WinControls.UI;
using ToggleState = Telerik.WinControls.Enumerations.ToggleState;

namespace Welsario.MultiVox.Base.Views
{
    public partial class RadGroupBoxRadioCollectionArrange<T>
    {
        /// <summary>
        /// Rebuilds one radio button per item, columnsCount to a row, the current item on.
        /// </summary>
        private void Arrange()
        {
            ClearPanel();
            var items = collectionWidthCurrentItem.Items.ToArray();
            // A columnsCount of zero or less is treated as one, so the divisions below never
            // divide by zero.
            int columns = System.Math.Max(1, columnsCount);
            tableLayoutPanel.ColumnCount = columns;
            // This is the ceiling of items over columns: 5 items in 2 columns give (5+1)/2 = 3
            // rows.
            tableLayoutPanel.RowCount = (items.Length + columns - 1) / columns;
            for (int i = 0; i < items.Length; i++)
            {
                var radioButton = new RadRadioButton
                {
                    Text = stateProvider.GetDisplayNameForValue(items[i]),
                    Tag = items[i],
                    AutoSize = true,
                    ToggleState = items[i] != null && items[i].Equals(collectionWidthCurrentItem.Item) ? ToggleState.On : ToggleState.Off
                };
                // The handler is attached after ToggleState is set, so the initial state does not
                // run it.
                radioButton.ToggleStateChanged += radButton_ToggleStateChanged;
                // Item 3 with 2 columns goes to column 1, row 1.
                tableLayoutPanel.Controls.Add(radioButton, i % columns, i / columns);
            }
        }
    }
}
