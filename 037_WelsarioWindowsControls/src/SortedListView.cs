using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Welsario.Windows.Controls
{
	/// <summary>
	/// Plus <c>ListView<c> with sort items that is able to keep columns width saggregate.
	/// </summary>
	[ToolboxBitmap(typeof(SortedListView), "ToolboxBitmaps.SortedListView.bmp")]
	public class SortedListView : ListView
	{
		#region Internal Types

		/// <summary>
		/// Comparer over SortedListViewItem keys for one column; items without a key at that column
		/// sort after those with one, in ascending order.
		/// </summary>
		class ItemSorter : System.Collections.IComparer
		{
			/// <summary>
			/// Defines the sorted column
			/// </summary>
			public int Column = 0;

			/// <summary>
			/// Defines the sort order
			/// </summary>
			public SortOrder Order = SortOrder.Ascending;

			#region IComparer Members


			/// <summary>
			/// Returns 1 if the first argument is greater than the second, -1 if the first argument is less than the second, and zero when they are equal.
			/// </summary>
			public int Compare(object op1, object op2)
			{
				// SortOrder.None makes every pair equal, so Sort leaves the order to the sort
				// algorithm, which is not guaranteed stable.
				if (Order == SortOrder.None)
					return 0;

				IComparable key1 = GetKey(op1 as SortedListViewItem);
				IComparable key2 = GetKey(op2 as SortedListViewItem);

				// A null key compares as greater than any key, so in ascending order empty keys go
				// last; negating for Descending moves them first.
				int cmpRes = CompareKeys(key1, key2);

				if (Order == SortOrder.Descending)
					cmpRes = -(cmpRes);

				return cmpRes;
			}

			private IComparable GetKey(SortedListViewItem item)
			{
				// Items with fewer keys than the sorted column index, or that are not
				// SortedListViewItem, get a null key instead of throwing.
				if (item == null || item.Keys == null || Column >= item.Keys.Length)
					return null;

				return item.Keys[Column];
			}

			private static int CompareKeys(IComparable key1, IComparable key2)
			{
				if (key1 == null && key2 == null)
					return 0;

				if (key1 != null && key2 == null)
					return -1;

				if (key1 == null && key2 != null)
					return 1;

				return key1.CompareTo(key2);
			}

			#endregion
		}

		#endregion

		#region Fields

		/// <summary>
		/// Sorts items to draw
		/// </summary>
		private ItemSorter m_ItemSorter = null;

		/// <summary>
		/// <c>ClientSize.Width</c> value in this instance just after columns width updating.
		/// </summary>
		private int m_InitClientWidth = 0;

		/// <summary>
		/// <c>ClientSize.Width</c> value in this instance now.
		/// </summary>
		private int m_ClientWidth = 0;

		/// <summary>
		/// <br><c>True</c>: if we should keep (column width) / (list-view width) constant.
		/// <br><c>False</c>: if we should treat any column width independently from the list-view width.
		/// <br>Default value is <c>true</c>.
		/// </summary>
		private bool m_ColumnAutoWidth = true;

		/// <summary>
		/// Contains columns widths just after columns width updating.
		/// </summary>
		private List<int> m_InitColumnWidths = new List<int>();

		#endregion

		public SortedListView()
			: base()
		{
			base.View = View.Details;
			m_ItemSorter = new ItemSorter();

			// The sorter instance is kept in a field so Sorting and SortedColumn change it in
			// place and the next Sort picks that up.
			ListViewItemSorter = m_ItemSorter;
			ColumnWidthChanged += new ColumnWidthChangedEventHandler(SortedListView_ColumnWidthChanged);
		}

		#region Properties

		/// <summary>
		/// This property can not be changed.
		/// </summary>
		/// <value>This property is set to <c>View.Details</c> value.</value>
		[DefaultValue(View.Details)]
		[Browsable(false)]
		public new View View
		{
			get { return base.View; }
		}


		[DefaultValue(SortOrder.Ascending)]
		[Category("Behavior"), Description("Indicates the manner in which items are to be sorted.")]
		public SortOrder Sorting
		{
			get { return m_ItemSorter.Order; }
			set
			{
				if (!Enum.IsDefined(typeof(SortOrder), value))
					throw new InvalidEnumArgumentException("The value is out of enum SortOrder");

				m_ItemSorter.Order = value;
			}
		}

		[DefaultValue(0)]
		[Description("The index of the column used to sort items.")]
		[Category("Behavior")]
		public int SortedColumn
		{
			get { return m_ItemSorter.Column; }
			set
			{
				// Columns.Count is checked at set time, so setting this from the designer before
				// columns are added throws.
				if (value < 0 || value >= Columns.Count)
					throw new ArgumentOutOfRangeException("value", "value < 0 || value >= Columns.Count");

				m_ItemSorter.Column = value;
			}
		}

		[Description("True if (column width) / (list-view width) should be constant.")]
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool ColumnAutoWidth
		{
			get { return m_ColumnAutoWidth; }
			set { m_ColumnAutoWidth = value; }
		}

		#endregion

		#region Protected Methods

		void SortedListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
		{
			// Any manual width change takes a new snapshot, so proportions are kept from the
			// layout the user last set.
			m_InitClientWidth = ClientSize.Width;
			m_ClientWidth = m_InitClientWidth;

			m_InitColumnWidths.Clear();
			foreach (ColumnHeader columnHeader in Columns)
				m_InitColumnWidths.Add(columnHeader.Width);
		}

		protected override void OnResize(EventArgs e)
		{
			// Only a width change triggers rescaling; height-only resizes keep the current widths.
			if (m_ClientWidth != ClientSize.Width)
			{
				m_ClientWidth = this.ClientSize.Width;

				if (!DesignMode)
				{
					// Update internal column widths
					if (m_ColumnAutoWidth)
					{
						// Don't catch ColumnWidthChanged...
						ColumnWidthChanged -= new ColumnWidthChangedEventHandler(SortedListView_ColumnWidthChanged);

						this.BeginUpdate();
						try
						{
							// Integer arithmetic, multiplied before dividing: 100 * 300 / 400 = 75. If
							// no column change has happened yet, m_InitColumnWidths is empty and the
							// loop does not run.
							for (int i = 0, count = m_InitClientWidth > 0 ? Math.Min(m_InitColumnWidths.Count, Columns.Count) : 0; i < count; i++)
								Columns[i].Width = m_InitColumnWidths[i] * m_ClientWidth / m_InitClientWidth;
						}
						finally
						{
							EndUpdate();

							// Catch ColumnWidthChanged...
							ColumnWidthChanged += new ColumnWidthChangedEventHandler(SortedListView_ColumnWidthChanged);
						}
					}
				}
			}

			base.OnResize(e);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			// Sorted column changed
			if (m_ItemSorter.Column != e.Column)
			{
				m_ItemSorter.Column = e.Column;
				m_ItemSorter.Order = SortOrder.Ascending;
			}
			else
			{
				m_ItemSorter.Order = (m_ItemSorter.Order == SortOrder.Ascending
					? SortOrder.Descending
					: SortOrder.Ascending);
			}

			Sort();

			base.OnColumnClick(e);
		}

		#endregion

	}
}
