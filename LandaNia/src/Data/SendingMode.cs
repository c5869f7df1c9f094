/*
 * Two sending modes; SMTP follows Exchange implicitly, so it equals 2.
 */
namespace LandaNia.Data
{
	public enum SendingMode
	{
		Exchange = 1,
		SMTP
	}
}
