using System;

namespace LandaNia.Data
{
	[Flags]
	public enum AdditionEmailParams
	{
		/// <summary>
		/// Only 1, 2 and 4 are single bits; 3 equals SendMailAsPicture | SendMailAsHTML.
		/// </summary>
		SendMailAsPicture = 1,
		SendMailAsHTML = 2,
		SkipCommunicationToCustomer = 3,
		IgnoreEmail = 4
	}
}
