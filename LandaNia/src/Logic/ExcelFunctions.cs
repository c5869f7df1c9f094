/*
 * Checks once, when the class is first used, whether the App Paths registry entry points to an
 * existing executable of major file version 9 or higher. The result is cached and returned by
 * IsExcelInstalled.
 */
using Microsoft.Win32;
using System.IO;
using System.Diagnostics;

namespace LandaNia.Logic
{
	public class ExcelFunctions
	{
		#region private members
		private static bool m_IsExcelInstalled = false;
		#endregion

		#region static constructor
		static ExcelFunctions()
		{
			m_IsExcelInstalled = TestIfExcelIsInstalled();
		}
		#endregion

		#region public properties
		public static bool IsExcelInstalled
		{
			get{return m_IsExcelInstalled;}
		}
		#endregion

		#region private static functions
		private static bool TestIfExcelIsInstalled()
		{
			bool excelIsInstalled = false;
			// Any failure leaves the result false, for example a denied registry read, or a
			// missing default value that makes ToString throw.
			try
			{
				string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\excel.EXE";
				RegistryKey localMachine = Registry.LocalMachine;
				RegistryKey serverConfig = localMachine.OpenSubKey(key);
				if(serverConfig != null)
				{
					string pathOfCurrentExcelExe = serverConfig.GetValue("", true).ToString();
					if(File.Exists(pathOfCurrentExcelExe))
					{
						FileVersionInfo info = FileVersionInfo.GetVersionInfo(pathOfCurrentExcelExe);
						excelIsInstalled = info.FileMajorPart >= 9;
					}
				}
			}
			catch{}
			return excelIsInstalled;
		}
		#endregion
	}
}
