/*
 * Registration versions numbered explicitly from 1 to 7, with None as 1.
 */
namespace LandaNia.Logic
{
	public enum RegistrationVersion
	{
		None = 1,
		Lite = 2,
		Personal = 3,
		Professional = 4,
		Corporate = 5,
		Enterprise = 6,
		Mail = 7
	} 
}
