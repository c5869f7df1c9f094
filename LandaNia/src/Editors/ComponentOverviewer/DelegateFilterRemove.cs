using System.Windows.Forms;

namespace LandaNia.Editors.ComponentOverviewer
{
	/// <summary>
	/// This event is called when a child process is Filter-press'ed.
	/// </summary>
	public delegate void DelegateFilterRemove(FilterLeaf leaf, FilterRemoveEventArgs e);
}
