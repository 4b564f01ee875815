/*
 * NumericUpDown adapted to serve as a DataGridView editing control. The grid assigns the owning
 * grid and row index. Any value change flags the control as changed and marks the grid's current
 * cell dirty, so the grid knows to commit it. The formatted value passes between grid and control
 * as the decimal's text.
 */
using System;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	internal class DataGridViewNumericEditingControl : NumericUpDown, IDataGridViewEditingControl
	{
		//Implements the IDataGridViewEditingControl interface.

		private DataGridView m_DataGridView;
		private int m_RowIndex;
		private bool m_ValueChanged;

		protected override void OnValueChanged(EventArgs e)
		{
			// Notify the DataGridView that the contents of the cell have changed.
			m_ValueChanged = true;
			// EditingControlDataGridView must already be set when the value changes; while it is
			// null this call throws NullReferenceException.
			this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
			base.OnValueChanged(e);
		}

		public DataGridView EditingControlDataGridView
		{
			get
			{
				return m_DataGridView;
			}
			set
			{
				m_DataGridView = value;
			}
		}

		public int EditingControlRowIndex
		{
			get
			{
				return m_RowIndex;
			}
			set
			{
				m_RowIndex = value;
			}
		}

		public bool EditingControlValueChanged
		{
			get
			{
				return m_ValueChanged;
			}
			set
			{
				m_ValueChanged = value;
			}
		}

		public Object EditingControlFormattedValue
		{
			get
			{
				// The decimal is turned into its text with the current culture, e.g. 12.5 gives
				// "12.5".
				return Value + "";
			}
			set
			{
				string newValue = value as string;
				if (newValue != null)
				{
					// decimal.Parse throws FormatException for text that is not a number, and the
					// Value setter throws when the result lies outside Minimum to Maximum. Values
					// that are not strings are ignored.
					Value = decimal.Parse(newValue);
				}
			}
		}

		public Object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
		{
			return EditingControlFormattedValue;
		}

		public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
		{
			Font = dataGridViewCellStyle.Font;
			ForeColor = dataGridViewCellStyle.ForeColor;
			BackColor = dataGridViewCellStyle.BackColor;
		}

		public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
		{
			// The grid's own preference is ignored; caret and stepping keys stay with the control,
			// and other keys rest on NumericUpDown's key handling.
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.Home:
				case Keys.End:
					return true;
			}
			return IsInputKey(keyData);
		}

		public void PrepareEditingControlForEdit(bool selectAll)
		{
		}

		public bool RepositionEditingControlOnValueChange
		{
			get
			{
				// The grid keeps the control where it is when the value changes.
				return false;
			}
		}

		public Cursor EditingPanelCursor
		{
			get
			{
				return Cursor;
			}
		}
	}
}
