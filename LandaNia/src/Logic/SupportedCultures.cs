using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace LandaNia.Logic
{
	/// <summary>
	/// The languages the program has string tables for: English, built into the program, and
	/// every culture with a satellite resource assembly beside it.
	/// </summary>
	public class SupportedCultures
	{
		private ArrayList m_Cultures = new ArrayList();

		public SupportedCultures()
		{
			m_Cultures.Add(CultureInfo.GetCultureInfo("en"));
			Assembly program = Assembly.GetExecutingAssembly();
			string folder = Path.GetDirectoryName(program.Location);
			string satelliteName = program.GetName().Name + ".resources.dll";
			foreach (string cultureFolder in Directory.GetDirectories(folder))
			{
				if (File.Exists(Path.Combine(cultureFolder, satelliteName)))
				{
					try
					{
						CultureInfo culture = CultureInfo.GetCultureInfo(Path.GetFileName(cultureFolder));
						if (!m_Cultures.Contains(culture))
						{
							m_Cultures.Add(culture);
						}
					}
					catch (ArgumentException)
					{
					}
				}
			}
		}

		/// <summary>
		/// True for a supported culture name, e.g. "en"; a specific name like "en-GB" counts by its
		/// language.
		/// </summary>
		public bool IsLanguageSupported(string name)
		{
			foreach (CultureInfo culture in m_Cultures)
			{
				if (string.Compare(culture.Name, name, true) == 0 || string.Compare(culture.Name, name.Split('-')[0], true) == 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The native names of the supported languages, e.g. "English".
		/// </summary>
		public string[] GetAllSupportedLanguageNativeNames()
		{
			string[] names = new string[m_Cultures.Count];
			for (int i = 0; i < m_Cultures.Count; i++)
			{
				names[i] = ((CultureInfo)m_Cultures[i]).NativeName;
			}
			return names;
		}

		/// <summary>
		/// The supported culture with this native name; null when there is none.
		/// </summary>
		public CultureInfo ConvertNativeName2CultureInfo(string nativeName)
		{
			foreach (CultureInfo culture in m_Cultures)
			{
				if (culture.NativeName == nativeName)
				{
					return culture;
				}
			}
			return null;
		}
	}
}
