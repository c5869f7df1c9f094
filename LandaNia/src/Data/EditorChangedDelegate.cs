/*
 * Handler signature for events carrying EditorChangedEventArgs, with the sender passed first.
 */
namespace LandaNia.Data
{
	public delegate void EditorChangedDelegate(object sender, EditorChangedEventArgs e);
}
