// Stand-in for Publisher's Document and Selection (Microsoft.Office.Interop.Publisher): a publication
// is the HTML of the file it was opened from; pastes change it as steps that can be undone and
// redone; SaveAs writes the HTML; PrintOut prints it into the print-out folder.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Publisher
{
	public class Document
	{
		private Application m_Application;
		private string m_FullName;
		private string m_Html;
		private bool m_ReadOnly;
		private string m_ActivePrinter = "";
		private Selection m_Selection = new Selection();
		private Stack m_Undo = new Stack();
		private Stack m_Redo = new Stack();

		internal Document(Application application, string fullName, string html, bool readOnly)
		{
			m_Application = application;
			m_FullName = fullName;
			m_Html = html;
			m_ReadOnly = readOnly;
		}

		/// <summary>The path of the file the publication was opened from or last saved to.</summary>
		public string FullName
		{
			get { return m_FullName; }
		}

		public Window ActiveWindow
		{
			get { return m_Application.ActiveWindow; }
		}

		public Selection Selection
		{
			get { return m_Selection; }
		}

		/// <summary>The printer PrintOut prints on.</summary>
		public string ActivePrinter
		{
			get { return m_ActivePrinter; }
			set { m_ActivePrinter = value; }
		}

		public int UndoActionsAvailable
		{
			get { return m_Undo.Count; }
		}

		public int RedoActionsAvailable
		{
			get { return m_Redo.Count; }
		}

		/// <summary>Undoes up to Count steps.</summary>
		public void Undo(int Count)
		{
			for (int i = 0; i < Count && m_Undo.Count > 0; i++)
			{
				m_Redo.Push(m_Html);
				m_Html = (string)m_Undo.Pop();
			}
		}

		/// <summary>Redoes up to Count undone steps.</summary>
		public void Redo(int Count)
		{
			for (int i = 0; i < Count && m_Redo.Count > 0; i++)
			{
				m_Undo.Push(m_Html);
				m_Html = (string)m_Redo.Pop();
			}
		}

		/// <summary>
		/// Pastes the clipboard (its HTML fragment, else its text) at the end of the page, as one
		/// step that can be undone: nothing is selected to paste into.
		/// </summary>
		internal void Paste()
		{
			string markup = Stubs.OfficeClipboard.GetHtmlFragment();
			if (markup == null)
				markup = Stubs.OfficeClipboard.GetTextAsHtml();
			if (markup == null)
				return;
			int end = m_Html.LastIndexOf("</body", StringComparison.OrdinalIgnoreCase);
			if (end < 0)
				end = m_Html.Length;
			m_Undo.Push(m_Html);
			m_Redo.Clear();
			m_Html = m_Html.Substring(0, end) + markup + m_Html.Substring(end);
		}

		/// <summary>
		/// Writes the publication's HTML (UTF-8) to Filename, which becomes its name. Both HTML
		/// formats give the same file: the publication is plain HTML already.
		/// </summary>
		public void SaveAs(object Filename, PbFileFormat Format, bool AddToRecentFiles)
		{
			string path = Path.GetFullPath(Filename.ToString());
			if (m_ReadOnly && string.Compare(path, m_FullName, true) == 0)
				throw new IOException("The publication is read-only: " + path);
			File.WriteAllText(path, m_Html, Encoding.UTF8);
			m_FullName = path;
			m_ReadOnly = false;
		}

		/// <summary>Prints the publication on ActivePrinter: one job in the print-out folder, holding its HTML.</summary>
		public void PrintOut()
		{
			Stubs.PrintJobs.Print("Publisher", m_ActivePrinter, m_FullName, 1, m_Html);
		}

		/// <summary>Closes the publication after DocumentBeforeClose, unless a handler cancels.</summary>
		public void Close()
		{
			if (m_Application.OnDocumentBeforeClose(this))
				return;
			m_Application.Documents.List.Remove(this);
		}
	}

	/// <summary>What is selected in the window: nothing can be, there is no one to select it.</summary>
	public class Selection
	{
		public PbSelectionType Type
		{
			get { return PbSelectionType.pbSelectionNone; }
		}
	}
}
