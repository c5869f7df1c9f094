/*
 * Handler signature for events carrying ColumnSortingEventArgs, with the sender passed first.
 */
namespace LandaNia.Editors
{
	public delegate void ColumnSortingDelegate(object sender, ColumnSortingEventArgs e);
}
