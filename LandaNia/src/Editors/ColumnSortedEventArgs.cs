namespace LandaNia.Editors
{
	using System.Windows.Forms;

	/// <summary>
	/// Carries the column a list was sorted on and the order it was sorted in.
	/// </summary>
	public class ColumnSortedEventArgs : System.EventArgs
	{
		private ColumnHeader m_Column = null;
		private SortOrder m_SortOrder = SortOrder.None;

		public ColumnSortedEventArgs(ColumnHeader column, SortOrder sortOrder)
		{
			m_Column = column;
			m_SortOrder = sortOrder;
		}

		/// <summary>
		/// Gets the column the list was sorted on
		/// </summary>
		public ColumnHeader Column
		{
			get{return m_Column;}
		}

		/// <summary>
		/// Gets the order in which the list was sorted
		/// </summary>
		public SortOrder SortOrder
		{
			get{return m_SortOrder;}
		}
	}
}
