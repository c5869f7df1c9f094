/*
 * Handler signature for events carrying RecipientProcessedEventArgs, with the sender passed first.
 */
namespace LandaNia.Logic
{
	public delegate void RecipientProcessedDelegate(object sender, RecipientProcessedEventArgs e);
}
