/*
 * Prints a letter for each recipient through a hidden Publisher instance. StartSending reserves
 * temporary HTML file names and resource folders, keeps the letter's HTML as a template and starts
 * Publisher. Send fills that template for one recipient, writes it to the first temp file and
 * prints it. EndSending quits Publisher and deletes the temp folders and files. Send depends on
 * state set up by StartSending, so the calls must come in that order. In demo mode nothing reaches
 * the printer, yet Send still reports success.
 */
using System;
using System.IO;
using Publisher = Microsoft.Office.Interop.Publisher;
using System.Reflection;
using LandaNia.Logic;

namespace LandaNia.Data.SingleDocumentSenders
{
	public class PublisherHTMLPrinter : HTMLPrinter
	{
		protected static object noValue = Missing.Value;
		private object m_PubApp = null;
		private string m_AdjustedHTML;
		private string[] m_TempWorkFile;
		private string[] m_TempPathName;

		public PublisherHTMLPrinter(Letter letter) : base(letter)
		{

		}

		private Microsoft.Office.Interop.Publisher.ApplicationClass PubApp
		{
			get
			{
				return (Microsoft.Office.Interop.Publisher.ApplicationClass) m_PubApp;
			}
			set
			{
				m_PubApp = value;
			}
		}
		
		#region ActiveDocumentSender Implementation
		public override void StartSending()
		{
			if(!this.CanSendDocument())
				return;
			m_TempWorkFile = new string[] {Logic.PathEx.GetTempFileName(".html"), Logic.PathEx.GetTempFileName(".html")};
			FileInfo temp = new FileInfo(m_TempWorkFile[0]);
			FileInfo temp1 = new FileInfo(m_TempWorkFile[1]);
			// Substring drops the five-character ".html" extension, so a temp file named abc.html
			// gets a folder named abc_files.
			m_TempPathName = new string[] {PathEx.CreateTempFolderName(temp.Name.Substring(0, temp.Name.Length - 5) + "_files"), PathEx.CreateTempFolderName(temp1.Name.Substring(0, temp1.Name.Length - 5) + "_files")};
			// Taken once here; each Send parses this same template, so recipients do not affect
			// one another.
			m_AdjustedHTML = Document.FullHTML;

			PubApp = new Publisher.ApplicationClass();
			PubApp.ActiveWindow.Visible = false;
			base.StartSending();
		}
		
		public override bool Send(Data.Customer recipiant, ref string err)
		{
			if(!this.ReadyToSend)
				return false;
			bool ok = false;

			// When CanSendToRecipiant fails, its own message stays in err. When Publisher is
			// missing, err is set to the not-ready message.
			if(Document.CanSendToRecipiant(recipiant, ref err) && PubApp != null)
			{
				try
				{
					//parse letter and print
					string parsedDocument = Logic.DocumentParser.ParseDocument(Document, recipiant, m_AdjustedHTML);
					parsedDocument = Logic.DocumentParser.AddAditionalHTML(Document, recipiant, parsedDocument);

					// The resource folder is passed together with a relative form built from "."
					// plus the folder's last path segment, including its leading separator.
					Logic.Conversion.MoveHTMLResources(ref parsedDocument, m_TempPathName[0], "." + "\\" + m_TempPathName[0].Substring(m_TempPathName[0].LastIndexOf(Path.DirectorySeparatorChar)));

					// The false argument overwrites the file, so each recipient replaces the
					// previous recipient's content.
					StreamWriter writer = new StreamWriter(m_TempWorkFile[0], false);
					writer.Write(parsedDocument);
					writer.Close();
					
					PrintHTMLPage(m_TempWorkFile[0]);
					ok = true;
				}
				catch(Exception ex)
				{
					err = ex.Message;
				}
			}
			else
			{
				if (PubApp == null)
					err = Logic.ResLocator.GetResStr(Logic.ResLocator.UIResManager, "RES_ERR_LetterNotReady");
			}
			return ok;
		}

		public override bool CanSendDocument(ref string err)
		{
			// The base result is discarded and only err is kept from it. Whether a standard
			// printer is configured decides the outcome, except in demo mode, which always returns
			// true.
			base.CanSendDocument (ref err);

			if(LandaniaPreferences.Instance.RunInDemoMode)
				return true; 

			bool ret = true;
			string printer = LandaniaPreferences.Instance.STDPrinter;
			
			if (printer == null || printer == "")
			{
				err = Logic.ResLocator.GetResStr(Logic.ResLocator.DataResManager, "RES_ERR_NoPrintersInstalled");			
				ret = false;
			}
			
			return ret;
		}

		public override void EndSending()
		{
			if (this.PubApp != null)
			{
				PubApp.Quit();
				// Quitting alone does not free the COM wrapper, so the object is released
				// explicitly after Quit.
				Logic.Helpers.ReleaseComObject(m_PubApp);
			}
			for(int i = 0; i < m_TempPathName.Length; i++)
			{
				if(Directory.Exists(m_TempPathName[i]))
					Directory.Delete(m_TempPathName[i], true);				
			}
			for(int i = 0; i < m_TempWorkFile.Length; i++)
			{
				if(File.Exists(m_TempWorkFile[i]))
					File.Delete(m_TempWorkFile[i]);
			}
			base.EndSending();
		}
		#endregion

		/// <summary>
		/// Printing is invoked by late binding with no arguments, so it uses the document's
		/// ActivePrinter set just before. Any print error is held until the document has been
		/// closed and is then rethrown, so a failed print still closes the document.
		/// </summary>
		public override void PrintHTMLPage(string htmlFile)
		{
			//demo mode
			if(LandaniaPreferences.Instance.RunInDemoMode)
				return; 

			Exception err = null;
			Publisher.Document pubPub = PubApp.Open(htmlFile, false, false, Microsoft.Office.Interop.Publisher.PbSaveOptions.pbDoNotSaveChanges);
			
			try
			{
				pubPub.ActivePrinter = LandaniaPreferences.Instance.STDPrinter;
				object objPub = (object) pubPub;
				objPub.GetType().InvokeMember("PrintOut", BindingFlags.InvokeMethod,null,objPub,null);
			}
			catch(Exception ex)
			{
				err = ex;
			}
			finally
			{
				pubPub.Close();
				if(err != null)
					throw err;
			}
		}

	}
}
