using System;

namespace LandaNia.Data
{
	[Flags]
	public enum AdditionEmailParams
	{
		/// <summary>
		/// Each value is a single bit, so flags combine without standing for another.
		/// </summary>
		SendMailAsPicture = 1,
		SendMailAsHTML = 2,
		SkipCommunicationToCustomer = 8,
		IgnoreEmail = 4
	}
}
