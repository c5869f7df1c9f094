using System.Windows.Forms;

namespace LandaNia.Editors
{
	/// <summary>
	/// This delegate is raised when a column has been sorted.
	/// </summary>
	public delegate void ColumnSortedDelegate(object sender, ColumnSortedEventArgs e);
}
