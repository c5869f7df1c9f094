/*
 * Handler signature for events carrying CollectionChangedEventArgs, with the sender passed first.
 */
namespace LandaNia.Editors.ComponentOverviewer
{
	public delegate void CollectionChangedDelegate(object sender, CollectionChangedEventArgs e);
}
