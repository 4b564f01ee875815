/*
 * Numeric grid cell that stores decimal values and edits them with the NumericUpDown-based editing
 * control named by EditType. When editing starts, the owning numeric column's minimum, maximum and
 * increment are copied onto the grid's editing control. The cell value is then loaded into that
 * control, limited to that range.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	internal class DataGridViewNumericCell : DataGridViewTextBoxCell
	{
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue,
			DataGridViewCellStyle dataGridViewCellStyle)
		{
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

			// Both casts assume the cell sits in a DataGridViewNumericColumn and that the grid
			// built the editing control from EditType; otherwise they throw InvalidCastException.
			DataGridViewNumericColumn numericColumn = (DataGridViewNumericColumn) OwningColumn;
			DataGridViewNumericEditingControl edit =
				(DataGridViewNumericEditingControl) DataGridView.EditingControl;

			edit.Minimum = numericColumn.CellValueMinimum;
			edit.Maximum = numericColumn.CellValueMaximum;
			edit.Increment = numericColumn.CellValueIncrement;
			// A value that is not a number, including null or DBNull, starts at 0, and is then
			// clamped so the Value setter does not throw.
			decimal value = 0;
			object cellValue = Value;
			// Only these boxed number types are converted, so a numeric string also starts at 0. A
			// double or float beyond decimal's range makes Convert.ToDecimal throw
			// OverflowException, which is swallowed, leaving 0.
			if (cellValue is decimal || cellValue is int || cellValue is long || cellValue is short ||
				cellValue is byte || cellValue is double || cellValue is float)
			{
				try
				{
					value = Convert.ToDecimal(cellValue);
				}
				catch (OverflowException)
				{
				}
			}
			// With Minimum 1 and Maximum 10, a null value becomes 0 and is raised to 1, and 25 is
			// lowered to 10.
			if (value < edit.Minimum)
			{
				value = edit.Minimum;
			}
			if (value > edit.Maximum)
			{
				value = edit.Maximum;
			}
			edit.Value = value;
		}

		public override Type EditType
		{
			get { return typeof (DataGridViewNumericEditingControl); }
		}

		public override Type ValueType
		{
			get { return typeof (decimal); }
		}

		public override object DefaultNewRowValue
		{
			get { return 0m; }
		}
	}
}
