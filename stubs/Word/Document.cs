// Stand-in for Word's Documents, Document, Selection, Range and PageSetup (IxsaRex.WORD9.Interop).
// A document is the HTML of the file it was opened from, changed in memory by typing and pasting
// into the selection; SaveAs writes that HTML, PrintOutOld prints it into the print-out folder.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace IxsaRex.WORD9.Interop
{
	/// <summary>The open documents of an application, numbered from 1.</summary>
	public class Documents : IEnumerable
	{
		private Application m_Application;
		private ArrayList m_List = new ArrayList();

		internal Documents(Application application)
		{
			m_Application = application;
		}

		internal ArrayList List
		{
			get { return m_List; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		public Document this[int index]
		{
			get { return (Document)m_List[index - 1]; }
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>Adds a new empty document and raises NewDocument.</summary>
		public Document Add(ref object Template, ref object NewTemplate)
		{
			Document doc = new Document(m_Application, "", "<html><head></head><body></body></html>", false);
			m_List.Add(doc);
			m_Application.OnDocumentOpened(doc, true);
			return doc;
		}

		/// <summary>
		/// Opens an HTML file and raises DocumentOpen. A file that is already open is not read
		/// again unless Revert is true; it becomes the active document.
		/// </summary>
		public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format)
		{
			string path = Path.GetFullPath(FileName.ToString());
			foreach (Document open in m_List)
			{
				if (string.Compare(open.FullName, path, true) == 0)
				{
					m_List.Remove(open);
					if (Flag(Revert))
						break;
					m_List.Add(open);
					return open;
				}
			}
			string html;
			using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
				html = reader.ReadToEnd();
			Document doc = new Document(m_Application, path, html, Flag(ReadOnly));
			m_List.Add(doc);
			m_Application.OnDocumentOpened(doc, false);
			return doc;
		}

		internal static bool Flag(object value)
		{
			return value is bool && (bool)value;
		}
	}

	/// <summary>An open document: its HTML, the selection in it and the undo history.</summary>
	public class Document
	{
		private Application m_Application;
		private string m_FullName;
		private string m_Html;
		private bool m_ReadOnly;
		private bool m_Saved = true;
		private Office.MsoEncoding m_SaveEncoding = Office.MsoEncoding.msoEncodingUTF8;
		private Selection m_Selection;
		private PageSetup m_PageSetup = new PageSetup();
		private Stack m_Undo = new Stack();
		private Stack m_Redo = new Stack();

		internal Document(Application application, string fullName, string html, bool readOnly)
		{
			m_Application = application;
			m_FullName = fullName;
			m_Html = html;
			m_ReadOnly = readOnly;
			m_Selection = new Selection(this, BodyStart);
		}

		internal Application Application
		{
			get { return m_Application; }
		}

		internal string Html
		{
			get { return m_Html; }
		}

		/// <summary>The path of the file the document was opened from or last saved to.</summary>
		public string FullName
		{
			get { return m_FullName; }
		}

		/// <summary>False once the document changed after it was opened or saved.</summary>
		public bool Saved
		{
			get { return m_Saved; }
			set { m_Saved = value; }
		}

		public Office.MsoEncoding SaveEncoding
		{
			get { return m_SaveEncoding; }
			set { m_SaveEncoding = value; }
		}

		public Selection Selection
		{
			get { return m_Selection; }
		}

		public PageSetup PageSetup
		{
			get { return m_PageSetup; }
		}

		/// <summary>The whole text; like Word's it ends with one paragraph mark, so an empty document's End is 1.</summary>
		public Range Content
		{
			get { return new Range(PlainText(m_Html.Substring(BodyStart, BodyEnd - BodyStart)) + "\r"); }
		}

		/// <summary>Where the body's content starts in the HTML.</summary>
		internal int BodyStart
		{
			get
			{
				Match body = Regex.Match(m_Html, "<body[^>]*>", RegexOptions.IgnoreCase);
				return body.Success ? body.Index + body.Length : 0;
			}
		}

		/// <summary>Where the body's content ends in the HTML.</summary>
		internal int BodyEnd
		{
			get
			{
				int end = m_Html.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
				return end >= BodyStart ? end : m_Html.Length;
			}
		}

		/// <summary>Puts markup in place of the HTML from start to end, as one step that can be undone; returns where it ends.</summary>
		internal int Replace(int start, int end, string markup)
		{
			m_Undo.Push(new object[] { m_Html, m_Selection.Start, m_Selection.End });
			m_Redo.Clear();
			m_Html = m_Html.Substring(0, start) + markup + m_Html.Substring(end);
			m_Saved = false;
			return start + markup.Length;
		}

		/// <summary>
		/// Undoes Times steps (1 when missing) and tells whether it could undo them all; with
		/// Times 0 it undoes nothing and tells whether a step could be undone.
		/// </summary>
		public bool Undo(ref object Times)
		{
			return Step(Times, m_Undo, m_Redo);
		}

		/// <summary>Redoes undone steps, counted as Undo counts them.</summary>
		public bool Redo(ref object Times)
		{
			return Step(Times, m_Redo, m_Undo);
		}

		private bool Step(object times, Stack from, Stack to)
		{
			int count = (times == null || times == Missing.Value) ? 1 : Convert.ToInt32(times);
			if (count == 0)
				return from.Count > 0;
			int done = 0;
			while (done < count && from.Count > 0)
			{
				to.Push(new object[] { m_Html, m_Selection.Start, m_Selection.End });
				object[] state = (object[])from.Pop();
				m_Html = (string)state[0];
				m_Selection.Set((int)state[1], (int)state[2]);
				m_Saved = false;
				done++;
			}
			return done == count;
		}

		/// <summary>
		/// Writes the document as HTML in SaveEncoding to FileName, which becomes its name. A page
		/// setup the program made is written as the page rule of the HTML.
		/// </summary>
		public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
		{
			string path = Path.GetFullPath(FileName.ToString());
			if (m_ReadOnly && string.Compare(path, m_FullName, true) == 0)
				throw new IOException("The document is read-only: " + path);
			File.WriteAllText(path, OutputHtml(), Encoding.GetEncoding((int)m_SaveEncoding));
			m_FullName = path;
			m_ReadOnly = false;
			m_Saved = true;
		}

		/// <summary>The HTML as it is saved and printed.</summary>
		private string OutputHtml()
		{
			if (!m_PageSetup.Changed)
				return m_Html;
			string rule = "<style>\r\n@page { size: " + Pt(m_PageSetup.PageWidth) + " " + Pt(m_PageSetup.PageHeight) + "; margin: "
				+ Pt(m_PageSetup.TopMargin) + " " + Pt(m_PageSetup.RightMargin) + " " + Pt(m_PageSetup.BottomMargin) + " " + Pt(m_PageSetup.LeftMargin) + "; }\r\n</style>\r\n";
			int head = m_Html.IndexOf("</head", StringComparison.OrdinalIgnoreCase);
			return head < 0 ? rule + m_Html : m_Html.Substring(0, head) + rule + m_Html.Substring(head);
		}

		private static string Pt(float value)
		{
			return value.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt";
		}

		/// <summary>
		/// Closes the document after DocumentBeforeClose, unless a handler cancels. SaveChanges true
		/// saves it to its file first.
		/// </summary>
		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			if (m_Application.OnDocumentBeforeClose(this))
				return;
			if (Documents.Flag(SaveChanges) && !m_Saved)
			{
				object name = m_FullName;
				object missing = Missing.Value;
				SaveAs(ref name, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
			}
			m_Application.Documents.List.Remove(this);
			m_Application.OnDocumentClosed();
		}

		/// <summary>
		/// Prints the document on the application's ActivePrinter: one job in the print-out folder,
		/// holding its HTML, Copies times (1 when missing).
		/// </summary>
		public void PrintOutOld(ref object Background, ref object Append, ref object Range, ref object OutputFileName, ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType, ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint)
		{
			int copies = (Copies == null || Copies == Missing.Value) ? 1 : Convert.ToInt32(Copies);
			Stubs.PrintJobs.Print("Word", m_Application.ActivePrinter, m_FullName, copies, OutputHtml());
		}

		/// <summary>The text of HTML markup as it reads: tags dropped, breaks and paragraph ends as "\r", spaces collapsed.</summary>
		internal static string PlainText(string markup)
		{
			string text = Regex.Replace(markup, "<!--.*?-->|<(script|style|head)[^>]*>.*?</\\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			text = Regex.Replace(text, "<br[^>]*>|</p>", "\r", RegexOptions.IgnoreCase);
			text = Regex.Replace(text, "<[^>]*>", "");
			text = Regex.Replace(text, "[ \t\n]+", " ");
			text = WebUtility.HtmlDecode(text);
			return Regex.Replace(text, " ?\r ?", "\r").Trim(' ', '\r');
		}
	}

	/// <summary>A stretch of a document's text.</summary>
	public class Range
	{
		private string m_Text;

		internal Range(string text)
		{
			m_Text = text;
		}

		public int Start
		{
			get { return 0; }
		}

		public int End
		{
			get { return m_Text.Length; }
		}

		public string Text
		{
			get { return m_Text; }
		}
	}

	/// <summary>
	/// The selection in a document: a stretch of its body's HTML, empty for an insertion point.
	/// It starts at the beginning of the body.
	/// </summary>
	public class Selection
	{
		private Document m_Document;
		private int m_Start;
		private int m_End;

		internal Selection(Document document, int position)
		{
			m_Document = document;
			m_Start = m_End = position;
		}

		internal int Start
		{
			get { return m_Start; }
		}

		internal int End
		{
			get { return m_End; }
		}

		internal void Set(int start, int end)
		{
			m_Start = start;
			m_End = end;
		}

		/// <summary>True while the selection's document is the active one.</summary>
		public bool Active
		{
			get { return m_Document.Application.ActiveDocument == m_Document; }
		}

		public WdSelectionType Type
		{
			get { return m_Start == m_End ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal; }
		}

		/// <summary>The selected text; setting it puts the text in place of the selection and selects it.</summary>
		public string Text
		{
			get { return Document.PlainText(m_Document.Html.Substring(m_Start, m_End - m_Start)); }
			set
			{
				int end = m_Document.Replace(m_Start, m_End, Stubs.OfficeClipboard.Markup(value));
				m_End = end;
			}
		}

		/// <summary>Collapses the selection to an insertion point at its start.</summary>
		public void Collapse(ref object Direction)
		{
			m_End = m_Start;
		}

		/// <summary>
		/// Types text: a selection is replaced when Options.ReplaceSelection is on, otherwise the
		/// text goes in front of it; in overtype mode as many characters as typed are typed over.
		/// The insertion point ends after the text.
		/// </summary>
		public void TypeText(string Text)
		{
			Options options = m_Document.Application.Options;
			int end = options.ReplaceSelection ? m_End : m_Start;
			if (m_Start == end && options.Overtype)
				end = OvertypeEnd(m_Start, Text.Length);
			m_Start = m_End = m_Document.Replace(m_Start, end, Stubs.OfficeClipboard.Markup(Text));
		}

		/// <summary>The end of the next count characters of text after position, stopping at a tag or the body's end.</summary>
		private int OvertypeEnd(int position, int count)
		{
			string html = m_Document.Html;
			int limit = m_Document.BodyEnd;
			while (count > 0 && position < limit && html[position] != '<')
			{
				Match entity = Regex.Match(html.Substring(position), "^&#?\\w+;");
				position += entity.Success ? entity.Length : 1;
				count--;
			}
			return position;
		}

		/// <summary>
		/// Pastes the clipboard in place of the selection: its HTML fragment for wdPasteHTML, its
		/// text otherwise. The insertion point ends after what was pasted.
		/// </summary>
		public void PasteSpecial(ref object IconIndex, ref object Link, ref object Placement, ref object DisplayAsIcon, ref object DataType, ref object IconFileName, ref object IconLabel)
		{
			string markup;
			if (DataType is WdPasteDataType && (WdPasteDataType)DataType == WdPasteDataType.wdPasteHTML)
				markup = Stubs.OfficeClipboard.GetHtmlFragment();
			else
				markup = Stubs.OfficeClipboard.GetTextAsHtml();
			if (markup == null)
				throw new InvalidOperationException("The clipboard holds no data of the kind asked for.");
			m_Start = m_End = m_Document.Replace(m_Start, m_End, markup);
		}
	}

	/// <summary>
	/// Page size and margins in points. Setting the size makes the paper custom; choosing A4
	/// sets the size of A4.
	/// </summary>
	public class PageSetup
	{
		private float m_PageWidth = MmToPt(210);
		private float m_PageHeight = MmToPt(297);
		private float m_LeftMargin = 72;
		private float m_RightMargin = 72;
		private float m_TopMargin = 72;
		private float m_BottomMargin = 72;
		private WdPaperSize m_PaperSize = WdPaperSize.wdPaperA4;
		private bool m_Changed = false;

		private static float MmToPt(float mm)
		{
			return mm * 72f / 25.4f;
		}

		/// <summary>True once the program set any of the values.</summary>
		internal bool Changed
		{
			get { return m_Changed; }
		}

		public float PageWidth
		{
			get { return m_PageWidth; }
			set { m_PageWidth = value; m_PaperSize = WdPaperSize.wdPaperCustom; m_Changed = true; }
		}

		public float PageHeight
		{
			get { return m_PageHeight; }
			set { m_PageHeight = value; m_PaperSize = WdPaperSize.wdPaperCustom; m_Changed = true; }
		}

		public float LeftMargin
		{
			get { return m_LeftMargin; }
			set { m_LeftMargin = value; m_Changed = true; }
		}

		public float RightMargin
		{
			get { return m_RightMargin; }
			set { m_RightMargin = value; m_Changed = true; }
		}

		public float TopMargin
		{
			get { return m_TopMargin; }
			set { m_TopMargin = value; m_Changed = true; }
		}

		public float BottomMargin
		{
			get { return m_BottomMargin; }
			set { m_BottomMargin = value; m_Changed = true; }
		}

		public WdPaperSize PaperSize
		{
			get { return m_PaperSize; }
			set
			{
				if (value == WdPaperSize.wdPaperA4)
				{
					m_PageWidth = MmToPt(210);
					m_PageHeight = MmToPt(297);
				}
				m_PaperSize = value;
				m_Changed = true;
			}
		}
	}
}
