namespace LandaNia.Editors
{
	using System.Windows.Forms;
	
	public class ColumnSortingEventArgs:System.EventArgs
	{
		/// <summary>
		/// The event only carries the two columns and the order; nothing here checks that they
		/// differ or that the order is not None.
		/// </summary>
		private ColumnHeader m_curColumn = null;
		private ColumnHeader m_column2Sort = null;
		private SortOrder m_SortOrder= SortOrder.None;
		/// <summary>
		/// Creates a new object of type ColumnSortingEventArgs
		/// </summary>
		/// <param name="curColumn">
		/// The column which was clicked
		/// </param>
		/// <param name="column2Sort">
		/// The column with wich to sort.
		/// in a tree with two columns: 
		/// one column is the column with texts of nodes and
		/// other column contains information about a related object.
		/// this information should be used to sort
		/// and not the column the user clicked on
		/// </param>
		/// <param name="sortOrder">
		/// The order in wich to sort (ascending, descending or no order)
		/// </param>
		public ColumnSortingEventArgs(ColumnHeader curColumn,ColumnHeader column2Sort,SortOrder sortOrder)
		{
			// Both columns may be the same header when the clicked column is itself the sort key.
			m_curColumn = curColumn;
			m_column2Sort = column2Sort;
			m_SortOrder = sortOrder;
		}
		/// <summary>
		/// The column with wich to sort.
		/// in a tree with two columns: 
		/// one column is the column with texts of nodes and
		/// other column contains information about a related object.
		/// this information should be used to sort
		/// and not the column the user clicked on
		/// </summary>
		public ColumnHeader Column2Sort
		{
			get{return m_column2Sort;}
		}
		/// <summary>
		/// Gets the column which was clicked
		/// </summary>
		public  ColumnHeader CurrentColumn
		{
			get{return m_curColumn;}
		}
		/// <summary>
		/// Gets the order in wich to sort (ascending, descending or no order)
		/// </summary>
		public SortOrder SortOrder
		{
			get{return m_SortOrder;}
		}
	}
}
