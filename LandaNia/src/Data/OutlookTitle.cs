/*
 * Fetches localized text for Outlook field titles, using English resources when Outlook's language
 * is English.
 */
using LandaNia.Logic;

namespace LandaNia.Data
{
	public class OutlookTitle : Title
	{
		public OutlookTitle(string titleOfField) : base(titleOfField)
		{
		}

		public OutlookTitle(string resManagerRootName, string name) : base(resManagerRootName, name)
		{
		}

		protected override string GetString(string name)
		{
			System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
			if (OutlookFunctions.IsLanguageEnglish)
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en");
			}
			// The saved culture is restored right after the lookup so other code on this thread
			// keeps its own language.
			string s = m_ResoursManager.GetString(name);
			System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
			return s;
		}
	}
}
