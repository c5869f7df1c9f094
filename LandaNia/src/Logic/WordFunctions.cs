using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

namespace LandaNia.Logic
{
	public class WordFunctions
	{
		#region private members
		private static bool m_IsWordInstalled = false;
		private static int m_Version = -1;
		#endregion

		#region static constructor
		/// <summary>
		/// The check runs once per process; a Word installed later is not seen until restart.
		/// </summary>
		static WordFunctions()
		{
			m_Version = ReadWordVersion();
			m_IsWordInstalled = m_Version >= 9;
		}
		#endregion

		#region public properties
		public static bool IsWordInstalled
		{
			get{return m_IsWordInstalled;}
		}

		/// <summary>
		/// The major file version of winword.exe, e.g. 12 for Word 2007; -1 when it is not found.
		/// </summary>
		public static int Version
		{
			get{return m_Version;}
		}
		#endregion

		#region private static functions
		/// <summary>
		/// Reads the App Paths registry entry for winword.exe; any error counts as not installed.
		/// </summary>
		private static int ReadWordVersion()
		{
			int version = -1;
			try
			{
				string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Winword.exe";
				RegistryKey wordKey = Registry.LocalMachine.OpenSubKey(key);
				if(wordKey != null)
				{
					// The default value of the key holds the executable path.
					string pathOfCurrentWordExe = wordKey.GetValue("", true).ToString();
					wordKey.Close();
					if(File.Exists(pathOfCurrentWordExe))
					{
						FileVersionInfo info = FileVersionInfo.GetVersionInfo(pathOfCurrentWordExe);
						version = info.FileMajorPart;
					}
				}
			}
			catch{}
			return version;
		}
		#endregion
	}
}
