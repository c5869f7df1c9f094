/*
 * Recipient sources numbered from 1, None first; the rest count upward implicitly.
 */
namespace LandaNia
{
	public enum RecipientsSource
	{
		None = 1,
		Outlook,
		FileFromLocal,
		Lorlelio,
		MySQL,
		SQL,
		FileFromWeb,
		Omnis,
		DLAMProfile
	}
}
