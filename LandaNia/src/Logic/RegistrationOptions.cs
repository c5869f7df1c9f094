/*
 * Registration option bit flags; setting both together gives the value 3.
 */
using System;

namespace LandaNia.Logic
{
	[Flags]
	public enum RegistrationOptions
	{
		PromotionMsg = 1,
		TemporaryActiveRegistration = 2
	}
}
