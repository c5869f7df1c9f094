// Stand-in for Word's Application, ApplicationClass, its events (ApplicationEvents2_*), Window, Pane,
// View, Options, Dialogs, Dialog and WordBasic (IxsaRex.WORD9.Interop). It runs in this process and
// shows no window; documents are HTML files held in memory.
using System;
using System.Collections;

namespace IxsaRex.WORD9.Interop
{
	public delegate void ApplicationEvents2_DocumentChangeEventHandler();
	public delegate void ApplicationEvents2_QuitEventHandler();
	public delegate void ApplicationEvents2_DocumentOpenEventHandler(Document Doc);
	public delegate void ApplicationEvents2_NewDocumentEventHandler(Document Doc);
	public delegate void ApplicationEvents2_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
	public delegate void ApplicationEvents2_WindowBeforeRightClickEventHandler(Selection Sel, ref bool Cancel);

	/// <summary>The application's events; Quit is reached through this interface since the method has the same name.</summary>
	public interface ApplicationEvents2_Event
	{
		event ApplicationEvents2_DocumentChangeEventHandler DocumentChange;
		event ApplicationEvents2_QuitEventHandler Quit;
		event ApplicationEvents2_DocumentOpenEventHandler DocumentOpen;
		event ApplicationEvents2_NewDocumentEventHandler NewDocument;
		event ApplicationEvents2_DocumentBeforeCloseEventHandler DocumentBeforeClose;
		event ApplicationEvents2_WindowBeforeRightClickEventHandler WindowBeforeRightClick;
	}

	/// <summary>
	/// A Word instance. DocumentOpen, NewDocument and DocumentChange are raised when a document is
	/// opened or added, DocumentBeforeClose (which may cancel) when one is closed, Quit by Quit.
	/// WindowBeforeRightClick is never raised: without a window nobody can right-click.
	/// </summary>
	public class Application : ApplicationEvents2_Event
	{
		private Documents m_Documents;
		private Window m_Window;
		private Options m_Options = new Options();
		private Dialogs m_Dialogs = new Dialogs();
		private Office.CommandBars m_CommandBars = new Office.CommandBars("Menu Bar", "Text", "Table Text");
		private WordBasic m_WordBasic;
		private bool m_Visible = true;
		private WdWindowState m_WindowState = WdWindowState.wdWindowStateNormal;
		private WdAlertLevel m_DisplayAlerts = WdAlertLevel.wdAlertsAll;
		private string m_ActivePrinter = "";
		private string m_Caption = "Word";
		private ApplicationEvents2_QuitEventHandler m_Quit;

		public Application()
		{
			m_Documents = new Documents(this);
			m_Window = new Window(this);
			m_WordBasic = new WordBasic(this);
		}

		public event ApplicationEvents2_DocumentChangeEventHandler DocumentChange;
		public event ApplicationEvents2_DocumentOpenEventHandler DocumentOpen;
		public event ApplicationEvents2_NewDocumentEventHandler NewDocument;
		public event ApplicationEvents2_DocumentBeforeCloseEventHandler DocumentBeforeClose;
		public event ApplicationEvents2_WindowBeforeRightClickEventHandler WindowBeforeRightClick;

		event ApplicationEvents2_QuitEventHandler ApplicationEvents2_Event.Quit
		{
			add { m_Quit += value; }
			remove { m_Quit -= value; }
		}

		public Documents Documents
		{
			get { return m_Documents; }
		}

		/// <summary>The document opened or added last that is still open; null when none is.</summary>
		public Document ActiveDocument
		{
			get { return m_Documents.Count == 0 ? null : m_Documents[m_Documents.Count]; }
		}

		/// <summary>The selection in the active document.</summary>
		public Selection Selection
		{
			get
			{
				if (ActiveDocument == null)
					throw new InvalidOperationException("No document is open.");
				return ActiveDocument.Selection;
			}
		}

		public Window ActiveWindow
		{
			get { return m_Window; }
		}

		public Options Options
		{
			get { return m_Options; }
		}

		public Dialogs Dialogs
		{
			get { return m_Dialogs; }
		}

		public Office.CommandBars CommandBars
		{
			get { return m_CommandBars; }
		}

		/// <summary>The late-bound macro object (see WordBasic).</summary>
		public object WordBasic
		{
			get { return m_WordBasic; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		/// <summary>The title of the application's window.</summary>
		public string Caption
		{
			get { return m_Caption; }
			set { m_Caption = value; }
		}

		public WdWindowState WindowState
		{
			get { return m_WindowState; }
			set { m_WindowState = value; }
		}

		public WdAlertLevel DisplayAlerts
		{
			get { return m_DisplayAlerts; }
			set { m_DisplayAlerts = value; }
		}

		/// <summary>The printer documents print on (set through WordBasic's FilePrintSetup).</summary>
		public string ActivePrinter
		{
			get { return m_ActivePrinter; }
			set { m_ActivePrinter = value; }
		}

		/// <summary>Print jobs still spooling: none, a job is written out before PrintOutOld returns.</summary>
		public int BackgroundPrintingStatus
		{
			get { return 0; }
		}

		/// <summary>
		/// Closes every document with the given options, then raises Quit. If a handler cancels
		/// the close of a document, Word keeps running and Quit is not raised.
		/// </summary>
		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			foreach (Document doc in new ArrayList(m_Documents.List))
				doc.Close(ref SaveChanges, ref OriginalFormat, ref RouteDocument);
			if (m_Documents.Count > 0)
				return;
			if (m_Quit != null)
				m_Quit();
		}

		internal void OnDocumentOpened(Document doc, bool isNew)
		{
			if (isNew)
			{
				if (NewDocument != null)
					NewDocument(doc);
			}
			else if (DocumentOpen != null)
				DocumentOpen(doc);
			if (DocumentChange != null)
				DocumentChange();
		}

		internal bool OnDocumentBeforeClose(Document doc)
		{
			bool cancel = false;
			if (DocumentBeforeClose != null)
				DocumentBeforeClose(doc, ref cancel);
			return cancel;
		}

		internal void OnDocumentClosed()
		{
			if (DocumentChange != null)
				DocumentChange();
		}
	}

	/// <summary>A Word instance, created with new.</summary>
	public class ApplicationClass : Application
	{
	}

	/// <summary>The application's document window.</summary>
	public class Window
	{
		private Application m_Application;
		private Pane m_ActivePane = new Pane();

		internal Window(Application application)
		{
			m_Application = application;
		}

		public Application Application
		{
			get { return m_Application; }
		}

		public Pane ActivePane
		{
			get { return m_ActivePane; }
		}
	}

	public class Pane
	{
		private View m_View = new View();

		public View View
		{
			get { return m_View; }
		}
	}

	public class View
	{
		private WdViewType m_Type = WdViewType.wdPrintView;

		public WdViewType Type
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
	}

	/// <summary>Editing options; Selection.TypeText follows ReplaceSelection and Overtype.</summary>
	public class Options
	{
		private bool m_Overtype = false;
		private bool m_ReplaceSelection = true;

		public bool Overtype
		{
			get { return m_Overtype; }
			set { m_Overtype = value; }
		}

		public bool ReplaceSelection
		{
			get { return m_ReplaceSelection; }
			set { m_ReplaceSelection = value; }
		}
	}

	/// <summary>The built-in dialogs.</summary>
	public class Dialogs
	{
		public Dialog Item(WdWordDialog Index)
		{
			return new Dialog();
		}
	}

	/// <summary>
	/// A built-in dialog. Without a window nobody can fill it in or press OK, so Show and Display
	/// come back at once as cancelled (0), and Execute, which applies the dialog's settings, finds
	/// none to apply.
	/// </summary>
	public class Dialog
	{
		public int Show(ref object TimeOut)
		{
			return 0;
		}

		public int Display(ref object TimeOut)
		{
			return 0;
		}

		public void Execute()
		{
		}
	}

	/// <summary>The old macro commands, which the program calls late-bound with named arguments.</summary>
	public class WordBasic
	{
		private Application m_Application;

		internal WordBasic(Application application)
		{
			m_Application = application;
		}

		/// <summary>Chooses the printer Word prints on; Word keeps no system default to change.</summary>
		public void FilePrintSetup(object Printer, object DoNotSetAsSysDefault)
		{
			m_Application.ActivePrinter = Convert.ToString(Printer);
		}
	}
}
