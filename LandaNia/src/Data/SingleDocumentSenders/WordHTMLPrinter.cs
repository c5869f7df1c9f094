/*
 * Prints a letter for each recipient through a hidden Word instance, in the order StartSending,
 * then Send for each recipient, then EndSending. StartSending keeps the letter's HTML as a
 * template and chooses the HTML file name. If the HTML links a Word file list, the name is derived
 * from that link; otherwise a new temp name is used. Send fills the template for one recipient,
 * overwrites that file and prints it. EndSending waits for Word's background printing to finish,
 * quits Word and deletes the file.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Reflection;
using Word = IxsaRex.WORD9.Interop;

using LandaNia.Logic;

namespace LandaNia.Data.SingleDocumentSenders
{

	public class WordHTMLPrinter : HTMLPrinter
	{
		protected static object noValue = Missing.Value;
		private object m_wordApp = null;
		private string m_AdjustedHTML;
		
		private string m_TmpFileName = "";
		

		public WordHTMLPrinter(Letter letter) : base(letter)
		{
		}
		private Word.ApplicationClass WordApp
		{
			get
			{
				return (Word.ApplicationClass) m_wordApp;
			}
			set
			{
				m_wordApp = value;
			}
		}

		#region ActiveDocumentSender Implementation
		public override void StartSending()
		{
			if(!this.CanSendDocument())
				return;

			m_AdjustedHTML = Document.FullHTML;

			// A derived name places the file beside the folder the letter's file-list link points
			// into; see FindFileName.
			m_TmpFileName = FindFileName(m_AdjustedHTML);
			if (m_TmpFileName==null)
				m_TmpFileName = Logic.PathEx.GetTempFileName(".html");

			WordApp = new Word.ApplicationClass();
			WordApp.Visible=false;
			base.StartSending();
		}

		public override bool Send(Data.Customer recipiant, ref string err)
		{
			if(!this.ReadyToSend)
				return false;
			bool ok = false;
			// When CanSendToRecipiant fails, its message stays in err. When Word is missing, err
			// is replaced by the not-ready message.
			if(Document.CanSendToRecipiant(recipiant, ref err) && WordApp != null)
			{
				try
				{
					//parse letter and print
					string parsedDocument = Logic.DocumentParser.ParseDocument(Document, recipiant, m_AdjustedHTML);
					parsedDocument = Logic.DocumentParser.AddAditionalHTML(Document, recipiant, parsedDocument);
					

					// The false argument overwrites the file, so each recipient replaces the last
					// recipient's content at the same path.
					StreamWriter writer = new StreamWriter(m_TmpFileName,false);
					writer.Write(parsedDocument);
					writer.Close();
					
					PrintHTMLPage(m_TmpFileName);
					ok = true;
				}
				catch(Exception ex)
				{
					err = ex.Message;			
				}

			}
			else
			{
				if (WordApp == null)
					err = Logic.ResLocator.GetResStr(Logic.ResLocator.UIResManager, "RES_ERR_LetterNotReady");
			}
			return ok;
		}
		
		private string FindFileName(string wordHTML)
		{
			string filePath = null;
			// Matches a link tag with rel=File-List whose href contains an underscore and ends in
			// \filelist.xml, without regard to case.
			string pattern = @"<link\s*rel=File-List\s*href=.*?_.*?\\filelist.xml.*?>";
			Regex re = new Regex(pattern, RegexOptions.Multiline | RegexOptions.IgnoreCase);
			Match m = re.Match(wordHTML);
			// Regex.Match never returns null, so this branch always runs. Without a match, m.Value
			// is an empty string.
			if (m!=null)
			{
				IList links= Helpers.GetAllLinksFromHTML(m.Value);
				if (links.Count>0)
				{
					// Example: a link to C:\Temp\doc_files\filelist.xml gives the directory
					// C:\Temp\doc_files. Cutting it at the last underscore yields
					// C:\Temp\doc.html.
					string name=links[0].ToString();
					string dir = Path.GetDirectoryName(name);
					int pos = dir.LastIndexOf("_");
					filePath = dir.Substring(0, pos) + ".html";
				}
			}
			return filePath;
		}

		public override bool CanSendDocument(ref string err)
		{
			// The base result is discarded and only err is kept from it. Demo mode always returns
			// true; otherwise the result depends on whether a standard printer is configured.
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
			if (WordApp!=null)
			{
				// Polls every 20 ms until Word reports no pending background print jobs, so
				// quitting does not cut short the last documents.
				while (WordApp.BackgroundPrintingStatus > 0) 
					System.Threading.Thread.Sleep(20);
				object saveChanges = false;
				WordApp.Quit(ref saveChanges, ref noValue, ref noValue);
				if(m_TmpFileName != "")
				{
					// Failures deleting the temp file are ignored, so EndSending still reaches
					// base.EndSending.
					try
					{
						File.Delete(m_TmpFileName);
					}
					catch{}
				}
			}
			
			base.EndSending();
		}
		#endregion 

		public override void PrintHTMLPage(string htmlFile)
		{
			//demo mode

			if(LandaniaPreferences.Instance.RunInDemoMode) 
				return; 
			
			object fileName = htmlFile;
			object trueVal=true;
			object falseVal=false;
			object format = Word.WdOpenFormat.wdOpenFormatWebPages; 
			

			// The file is opened as a web page. The arguments ask to confirm conversions, open
			// read-only and leave the file out of the recent-files list.
			Word.Document doc =  WordApp.Documents.OpenOld(ref fileName, 
				ref trueVal, ref trueVal, 
				ref falseVal, ref noValue, 
				ref noValue, ref noValue, 
				ref noValue, ref noValue, ref format);

			object range = Word.WdPrintOutItem.wdPrintDocumentContent;
			object pages = Word.WdPrintOutRange.wdPrintAllDocument;
			object oNumCopies = Word.WdPrintOutPages.wdPrintAllPages;
			// Suppresses Word's dialogs so printing never waits on an alert nobody can see.
			WordApp.DisplayAlerts=Word.WdAlertLevel.wdAlertsNone;
			object arg2;
			object[] args1 = 
				{
					LandaniaPreferences.Instance.STDPrinter,
					 1};
			string[] strName = new string[2];
			strName[0]="Printer";
			strName[1]="DoNotSetAsSysDefault";
			
			arg2 = WordApp.WordBasic;
			// WordBasic FilePrintSetup with named arguments selects the configured standard
			// printer for Word, with DoNotSetAsSysDefault set to 1, leaving the system default
			// printer unchanged.
			arg2.GetType().InvokeMember(
				"FilePrintSetup", 
				BindingFlags.InvokeMethod,null,arg2,args1,null,null,strName);
			// Prints in the background without appending, covering the whole document's content.
			// The value held in oNumCopies is an all-pages setting and sits in the tenth slot, the
			// page-type argument.
			doc.PrintOutOld(ref trueVal, ref falseVal,
				ref pages, ref noValue,
				ref noValue, ref noValue,
				ref range,
				ref noValue, ref noValue,
				ref oNumCopies, ref noValue,
				ref noValue, ref noValue,
				ref noValue);
			
			// Waits for about one to two seconds so the background print can pick up the
			// document before it is closed.
			long time = DateTime.Now.Ticks;
			while((DateTime.Now.Ticks - time) / System.TimeSpan.TicksPerSecond <= 1) System.Threading.Thread.Sleep(20);
			
			Object saveChanges = Word.WdSaveOptions.wdDoNotSaveChanges;
			Object doNotRestoreDoCAsTemplate = Word.WdOriginalFormat.wdOriginalDocumentFormat;

			// Closes the document without saving and in its original format, once the background
			// print has had time to take it.
			doc.Close(ref saveChanges, ref noValue, ref doNotRestoreDoCAsTemplate);
		}

		/// <summary>
		/// Sets page size and margins from the preferences by document type: Letter uses the print
		/// paper settings and Fax the fax page settings. Any other type only has its paper size set
		/// to A4. A null document is ignored.
		/// </summary>
		private void AdjustEditorLayout(Word.Document WordDocument)
		{
			if(WordDocument == null)
				return;

			if(Document.SendableType == SendableType.Letter)
			{
				WordDocument.PageSetup.PageHeight = LandaniaPreferences.Instance.PrintPaperSize.Height;
				WordDocument.PageSetup.PageWidth = LandaniaPreferences.Instance.PrintPaperSize.Width;
				WordDocument.PageSetup.LeftMargin = LandaniaPreferences.Instance.PaperMargin.Left;
				WordDocument.PageSetup.RightMargin = LandaniaPreferences.Instance.PaperMargin.Right;
				WordDocument.PageSetup.TopMargin = LandaniaPreferences.Instance.PaperMargin.Top;
				WordDocument.PageSetup.BottomMargin = LandaniaPreferences.Instance.PaperMargin.Bottom;
				return;
			}
			if(Document.SendableType == SendableType.Fax)
			{
				WordDocument.PageSetup.PageHeight = LandaniaPreferences.Instance.FaxPageSize.Height;
				WordDocument.PageSetup.PageWidth = LandaniaPreferences.Instance.FaxPageSize.Width;
				WordDocument.PageSetup.LeftMargin = LandaniaPreferences.Instance.FaxPageMargins.Left;
				WordDocument.PageSetup.RightMargin = LandaniaPreferences.Instance.FaxPageMargins.Right;
				WordDocument.PageSetup.TopMargin = LandaniaPreferences.Instance.FaxPageMargins.Top;
				WordDocument.PageSetup.BottomMargin = LandaniaPreferences.Instance.FaxPageMargins.Bottom;
				return;
			}
			WordDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4;
		}
	}
}
