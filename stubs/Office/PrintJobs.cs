// Stand-in support: the printer of the stand-in Office hosts (Word, Publisher). A print job is a
// file in Stubs.StubSettings.PrintOutFolder (LANDANIA_PRINTOUT) holding what was printed.
using System;
using System.IO;
using System.Text;

namespace Stubs
{
	public static class PrintJobs
	{
		private static int m_Counter = 0;
		private static object m_Lock = new object();

		/// <summary>
		/// Writes one print job and returns its file: "&lt;time&gt;-&lt;host&gt;-&lt;number&gt;.html" (named as the
		/// print jobs of the HTML stand-ins are), starting with a comment that names the printer, the
		/// document and the copies, then the printed HTML.
		/// </summary>
		public static string Print(string host, string printer, string document, int copies, string html)
		{
			string file;
			lock (m_Lock)
			{
				do
				{
					m_Counter++;
					file = Path.Combine(StubSettings.PrintOutFolder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + host + "-" + m_Counter + ".html");
				} while (File.Exists(file));
				string header = "<!-- printer: " + printer + "; document: " + document + "; copies: " + copies + " -->\r\n";
				File.WriteAllText(file, header + html, new UTF8Encoding(false));
			}
			return file;
		}
	}
}
