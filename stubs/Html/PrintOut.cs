// Stand-in support for printing by the MSHTML-based stand-ins (InternetExplorer.ExecWB, HtmlEditor.Print):
// each print job becomes one file "<yyyyMMdd-HHmmss-fff>-<source>-<n>.html" in StubSettings.PrintOutFolder,
// holding the printed HTML after a first comment line with the page setup that was in force.
using System;
using System.IO;
using Microsoft.Win32;

namespace Stubs
{
	internal static class PrintOut
	{
		/// <summary>Writes one print job and returns its file.</summary>
		public static string WriteHtmlJob(string source, string html)
		{
			string folder = StubSettings.PrintOutFolder;
			string stamp = DateTime.Now.ToString("yyyyMMdd-HHmmss-fff");
			string file;
			int n = 0;
			do
			{
				n++;
				file = Path.Combine(folder, stamp + "-" + source + "-" + n + ".html");
			}
			while (File.Exists(file));
			File.WriteAllText(file, "<!-- " + PageSetup() + " -->" + Environment.NewLine + html);
			return file;
		}

		/// <summary>The browser's page setup of the current user (header, footer, margins in inches).</summary>
		private static string PageSetup()
		{
			string setup = "";
			RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup");
			foreach (string name in new string[] { "header", "footer", "margin_left", "margin_right", "margin_top", "margin_bottom" })
			{
				object value = key == null ? null : key.GetValue(name);
				setup += name + "=" + (value == null ? "" : value.ToString().Replace("--", "- -")) + "; ";
			}
			if (key != null)
				key.Close();
			return setup.Trim();
		}
	}
}
