/*
 * Column whose cell template is a DataGridViewNumericCell and which holds a minimum, maximum and
 * increment for its cells, defaulting to 0, 100 and 1.
 */
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// A column of decimal cells edited with a NumericUpDown limited to
	/// [CellValueMinimum, CellValueMaximum].
	/// </summary>
	public class DataGridViewNumericColumn : DataGridViewColumn
	{
		private decimal m_CellValueMinimum = 0;
		private decimal m_CellValueMaximum = 100;
		private decimal m_CellValueIncrement = 1;

		public DataGridViewNumericColumn()
			: base(new DataGridViewNumericCell())
		{
		}

		public decimal CellValueMinimum
		{
			get { return m_CellValueMinimum; }
			set { m_CellValueMinimum = value; }
		}

		public decimal CellValueMaximum
		{
			get { return m_CellValueMaximum; }
			set { m_CellValueMaximum = value; }
		}

		public decimal CellValueIncrement
		{
			get { return m_CellValueIncrement; }
			set { m_CellValueIncrement = value; }
		}

		/// <summary>
		/// DataGridView copies columns through Clone. Without copying these three fields, a copy
		/// would fall back to 0, 100 and 1.
		/// </summary>
		public override object Clone()
		{
			DataGridViewNumericColumn column = (DataGridViewNumericColumn)base.Clone();
			column.m_CellValueMinimum = m_CellValueMinimum;
			column.m_CellValueMaximum = m_CellValueMaximum;
			column.m_CellValueIncrement = m_CellValueIncrement;
			return column;
		}
	}
}
