// Stand-in for SHDocVw (the Internet Explorer automation library): InternetExplorer, the hidden
// browser that loads a file's HTML into the mshtml stand-in and prints it into the print-out folder
// and, as the browser prints, on the default printer (CUPS's, through lp).
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using mshtml;
using Stubs;

namespace SHDocVw
{
	public enum OLECMDID
	{
		OLECMDID_PRINT = 6
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_DONTPROMPTUSER = 2
	}

	public enum tagREADYSTATE
	{
		READYSTATE_UNINITIALIZED = 0,
		READYSTATE_COMPLETE = 4
	}

	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object pDisp, ref object URL);
	public delegate void DWebBrowserEvents2_PrintTemplateTeardownEventHandler(object pDisp);

	public interface IWebBrowser2
	{
		object Document { get; }
	}

	public interface InternetExplorer : IWebBrowser2
	{
		bool Visible { get; set; }
		void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
		void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut);
		void Quit();
		event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		event DWebBrowserEvents2_PrintTemplateTeardownEventHandler PrintTemplateTeardown;
	}

	/// <summary>
	/// The browser: Navigate reads the HTML (a file path, a file: URL or a web address) into its one
	/// document object and raises NavigateComplete2; printing writes the document into
	/// StubSettings.PrintOutFolder, hands its text to the default printer and raises PrintTemplateTeardown.
	/// </summary>
	public class InternetExplorerClass : InternetExplorer
	{
		private HTMLDocumentClass m_Document = new HTMLDocumentClass();
		private bool m_Visible = false;
		private bool m_Quit = false;

		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_PrintTemplateTeardownEventHandler PrintTemplateTeardown;

		public object Document { get { return m_Document; } }

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			CheckRunning();
			string html;
			try
			{
				html = HtmlSource.Read(URL);
			}
			catch (Exception ex)
			{
				// As the browser does, a page that cannot be read gives an error page.
				html = "<html><head><title>Navigation canceled</title></head><body>The page cannot be displayed: " + WebUtility.HtmlEncode(URL) + "<br>" + WebUtility.HtmlEncode(ex.Message) + "</body></html>";
			}
			m_Document.Load(html);
			object url = URL;
			if (NavigateComplete2 != null)
				NavigateComplete2(this, ref url);
		}

		/// <summary>OLECMDID_PRINT prints the document (no dialog here, whatever the option); other commands do nothing.</summary>
		public void ExecWB(OLECMDID cmdID, OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			CheckRunning();
			if (cmdID != OLECMDID.OLECMDID_PRINT)
				return;
			string file = PrintOut.WriteHtmlJob("ie", m_Document.Html);
			// The job, titled as the print-out file, goes to CUPS's default destination.
			ProcessStartInfo start = new ProcessStartInfo("lp", "-t \"" + Path.GetFileName(file) + "\"");
			start.UseShellExecute = false;
			start.RedirectStandardInput = start.RedirectStandardOutput = start.RedirectStandardError = true;
			using (Process lp = Process.Start(start))
			{
				lp.StandardInput.Write(((HTMLElementClass)m_Document.body).InnerText);
				lp.StandardInput.Close();
				string error = lp.StandardError.ReadToEnd();
				lp.WaitForExit();
				if (lp.ExitCode != 0)
					throw new InvalidOperationException("The printer did not take the job: " + error);
			}
			if (PrintTemplateTeardown != null)
				PrintTemplateTeardown(this);
		}

		public void Quit()
		{
			m_Quit = true;
		}

		internal HTMLDocumentClass HtmlDocument { get { return m_Document; } }

		private void CheckRunning()
		{
			if (m_Quit)
				throw new InvalidOperationException("The browser has been closed.");
		}
	}
}
