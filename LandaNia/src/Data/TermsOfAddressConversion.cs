using System;

namespace LandaNia.Data
{
	/// <summary>
	/// Turns any of a ';'-separated list of terms of address (for example "Mr;Mister;Sir") into
	/// one term. Stored with the preferences.
	/// </summary>
	[Serializable]
	public class TermsOfAddressConversion
	{
		private string m_OriginalTermsOffAddresses = "";
		private string m_ParsedTermsOffAddress = "";

		public TermsOfAddressConversion()
		{
		}

		public string OriginalTermsOffAddresses
		{
			get { return m_OriginalTermsOffAddresses; }
			set { m_OriginalTermsOffAddresses = value; }
		}

		public string ParsedTermsOffAddress
		{
			get { return m_ParsedTermsOffAddress; }
			set { m_ParsedTermsOffAddress = value; }
		}
	}
}
