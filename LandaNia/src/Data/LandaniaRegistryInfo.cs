/*
 * Keeps per-user settings in the current user's registry hive. The first-run flag and the UI
 * language are string values under one key, and typed internet data-source URLs sit under a
 * UserData subkey. GetValue and SetValue open, or create, the settings key on each call and close
 * it afterwards, so no key handle is shared between calls. A missing value reads as an empty
 * string, which each property maps to its own default.
 */
using System;
using System.Collections;
using System.Threading;
using LandaNia.Logic;
using Microsoft.Win32;

namespace LandaNia.Data
{
	/// <summary>
	/// Summary description for LandaniaRegistryInfo.
	/// </summary>
	public class LandaniaRegistryInfo
	{
		#region public members
		public static bool IsFirstRun
		{
			get
			{
				// A missing value counts as a first run, and non-boolean text makes
				// Convert.ToBoolean throw a FormatException.
				string value = GetValue("Firstrun");
				return (value != "" ? Convert.ToBoolean(value) : true); 
			}
			set
			{
				SetValue("Firstrun", value.ToString());
			}
		}

		public static string Language
		{
			get
			{
				string value = GetValue("Language");
				if(value == "")
				{
					// The derived language is stored on the first read, so later reads return it
					// even if the UI culture changes afterwards.
					value = GetDefaultLanguage();
					SetValue("Language", value);
				}
				SupportedCultures cultures = new SupportedCultures();
				// An unsupported code falls back to "en" without overwriting the stored value.
				return (cultures.IsLanguageSupported(value) ? value : "en");
			}
			set
			{
				SetValue("Language", value.ToString());
			}
		}

		#region Typed datasources URLs
		public static string[] TypedInternetDatasourceURLs
		{
			get
			{
				string subkey = REGKEY_PATH_USER_DATA + @"\TypedInternetDatasourceURLs";
				RegistryKey key = Registry.CurrentUser.OpenSubKey(subkey, true);
				if(key == null) key = Registry.CurrentUser.CreateSubKey(subkey);
				
				string[] urlNames = key.GetValueNames();
				Array.Sort(urlNames);
				ArrayList temp = new ArrayList();
				object val = null;
				foreach(string url in urlNames)
				{
					val = key.GetValue(url);
					if(val != null) temp.Add(val.ToString());
				}
				key.Close();
				return (string[])temp.ToArray(typeof(string));
			}
			set
			{
				string subkey = REGKEY_PATH_USER_DATA + @"\TypedInternetDatasourceURLs";
				RegistryKey key = Registry.CurrentUser.OpenSubKey(subkey, true);
				if(key == null) key = Registry.CurrentUser.CreateSubKey(subkey);

				// Only the first 20 entries are written, named url0 to url19, and the getter reads
				// the values back in sorted name order.
				for(int i = 0; i < value.Length && i < 20; ++i)
				{
					key.SetValue("url" + i,value[i]);
				}
				key.Close();
			}
		}
		#endregion

		#region Functions
		public static string GetDefaultLanguage()
		{
			// Keeps the part before the first hyphen, so a culture named "de-DE" gives "de".
			return	Thread.CurrentThread.CurrentUICulture.Name.Split('-')[0];
		}
		#endregion
		#endregion

		#region private members
		static string REGKEY_PATH = "Software\\IxsaRex";
		static string REGKEY_PATH_USER_DATA = @"Software\IxsaRex\UserData";

		private static string GetValue(string subKey)
		{
			RegistryKey key;
			key = Registry.CurrentUser.OpenSubKey(REGKEY_PATH);
			if (key==null)
				key = Registry.CurrentUser.CreateSubKey(REGKEY_PATH);
			object val = key.GetValue(subKey);
			key.Close();
			return val!=null ? val.ToString() : "";
		}

		private static void SetValue(string subKey, string value)
		{
			RegistryKey key;
			key = Registry.CurrentUser.OpenSubKey(REGKEY_PATH, true);
			if (key==null)
				key = Registry.CurrentUser.CreateSubKey(REGKEY_PATH);
			key.SetValue(subKey, value);
			key.Close();
		}


		#endregion

	}
}
