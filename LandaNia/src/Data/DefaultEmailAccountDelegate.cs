/*
 * Handler signature for events carrying DefaultEmailAccountChangedEventArgs, with the sender
 * passed first.
 */
namespace LandaNia.Data
{
	public delegate void DefaultEmailAccountDelegate(object sender, DefaultEmailAccountChangedEventArgs e);
}
