/*
 * Builds an editor panel for a GridProperties: a drop-down of every GridStyle and an embedded
 * LinePropertiesControl for the line look. Set loads the panel from a grid's settings and Get
 * writes them back, handing the line part to the inner control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Welsario.Graph.Windows
{
    /// <summary>
    /// Edits which ticks get grid lines and how the lines look.
    /// </summary>
    public class GridPropertiesControl : UserControl
    {
        private ComboBox comboBox_Style = new ComboBox();
        private LinePropertiesControl linePropertiesControl = new LinePropertiesControl();

        public GridPropertiesControl()
        {
            Label label1 = new Label { Text = "Grid lines", Location = new Point(3, 6), AutoSize = true };
            comboBox_Style.Location = new Point(60, 3);
            comboBox_Style.DropDownStyle = ComboBoxStyle.DropDownList;
            // Binding to Enum.GetValues lists each GridStyle member, so SelectedItem holds the
            // enum value itself and Set can select it directly.
            comboBox_Style.DataSource = Enum.GetValues(typeof(GridStyle));
            linePropertiesControl.Location = new Point(0, 30);
            Controls.AddRange(new Control[] { label1, comboBox_Style, linePropertiesControl });
            Size = new Size(190, 120);
        }

        public void Set(GridProperties gridProperties)
        {
            comboBox_Style.SelectedItem = gridProperties.Style;
            linePropertiesControl.Set(gridProperties.LineProperties);
        }

        public void Get(GridProperties gridProperties)
        {
            // SelectedItem is null when nothing is chosen; the grid then keeps its style.
            if (comboBox_Style.SelectedItem != null)
                gridProperties.Style = (GridStyle)comboBox_Style.SelectedItem;
            linePropertiesControl.Get(gridProperties.LineProperties);
        }
    }
}
