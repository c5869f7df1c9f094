namespace LandaNia.Editors
{
	using System;
	using System.Collections;
	using System.Windows.Forms;

	/// <summary>
	/// Sorts a list view by the column the user clicks, with one <see cref="ListViewComparer"/>
	/// per column. A second click on the same column reverses the order.
	/// </summary>
	public class ListViewSorter
	{
		/// <summary>
		/// Compares two items by the text of one column, with the comparer of that column.
		/// </summary>
		private class ItemComparer : IComparer
		{
			private int m_ColumnIndex;
			private IComparer m_Comparer;
			private bool m_Ascending;

			public ItemComparer(int columnIndex, IComparer comparer, bool ascending)
			{
				m_ColumnIndex = columnIndex;
				m_Comparer = comparer;
				m_Ascending = ascending;
			}

			public int Compare(object x, object y)
			{
				int result = m_Comparer.Compare(GetText((ListViewItem)x), GetText((ListViewItem)y));
				return m_Ascending ? result : -result;
			}

			/// <summary>
			/// An item with fewer subitems than the column index counts as empty.
			/// </summary>
			private string GetText(ListViewItem item)
			{
				if (m_ColumnIndex < item.SubItems.Count)
					return item.SubItems[m_ColumnIndex].Text;
				return string.Empty;
			}
		}

		private ListView m_List = null;
		private ListViewComparer[] m_Comparers = null;
		private ColumnHeader m_SortedOn = null;

		/// <summary>
		/// Raised before the list is sorted on a column.
		/// </summary>
		public event ColumnSortingDelegate ColumnSorting;
		/// <summary>
		/// Raised after the list was sorted on a column.
		/// </summary>
		public event ColumnSortedDelegate ColumnSorted;

		public ListViewSorter()
		{
		}

		/// <summary>
		/// The list to sort. Setting another list, or null, detaches the former one: its sorting
		/// is switched off and the column sorted on is forgotten.
		/// </summary>
		public ListView List
		{
			get{return m_List;}
			set
			{
				if (m_List != null)
				{
					m_List.ColumnClick -= new ColumnClickEventHandler(List_ColumnClick);
					m_List.ListViewItemSorter = null;
					m_List.Sorting = SortOrder.None;
				}
				m_List = value;
				m_SortedOn = null;
				if (m_List != null)
				{
					m_List.ColumnClick += new ColumnClickEventHandler(List_ColumnClick);
				}
			}
		}

		/// <summary>
		/// The comparer of each column, by column index. A column without one compares as text.
		/// </summary>
		public ListViewComparer[] Comparers
		{
			get{return m_Comparers;}
			set{m_Comparers = value;}
		}

		/// <summary>
		/// Returns the column the list was last sorted on, or null.
		/// </summary>
		public ColumnHeader GetColumnSortedOn()
		{
			return m_SortedOn;
		}

		/// <summary>
		/// Sorts the list on the given column. The list's Sorting tells the order afterwards.
		/// </summary>
		public void SortBy(ColumnHeader column, bool ascending)
		{
			if (m_List == null || column == null)
				return;
			int index = m_List.Columns.IndexOf(column);
			if (index < 0)
				return;
			SortOrder order = ascending ? SortOrder.Ascending : SortOrder.Descending;
			OnColumnSorting(new ColumnSortingEventArgs(column, column, order));
			IComparer comparer = (m_Comparers != null && index < m_Comparers.Length && m_Comparers[index] != null)
				? (IComparer)m_Comparers[index] : new ListViewComparer(LVComparerType.String);
			m_SortedOn = column;
			m_List.BeginUpdate();
			m_List.ListViewItemSorter = null;
			m_List.Sorting = order;
			m_List.ListViewItemSorter = new ItemComparer(index, comparer, ascending);
			m_List.Sort();
			m_List.EndUpdate();
			OnColumnSorted(new ColumnSortedEventArgs(column, order));
		}

		/// <summary>
		/// The first click on a column sorts ascending, a click on the column already sorted on
		/// reverses its order.
		/// </summary>
		private void List_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			ColumnHeader column = m_List.Columns[e.Column];
			bool ascending = true;
			if (column == m_SortedOn)
				ascending = m_List.Sorting != SortOrder.Ascending;
			SortBy(column, ascending);
		}

		private void OnColumnSorting(ColumnSortingEventArgs e)
		{
			if (ColumnSorting != null)
				ColumnSorting(this, e);
		}

		private void OnColumnSorted(ColumnSortedEventArgs e)
		{
			if (ColumnSorted != null)
				ColumnSorted(this, e);
		}
	}
}
