/*
 * Handler signature for events carrying DefaultCompanyAccountChangedEventArgs, with the sender
 * passed first.
 */
namespace LandaNia.Data
{
	public delegate void DefaultCompanyAccountDelegate(object sender, DefaultCompanyAccountChangedEventArgs e);
}
