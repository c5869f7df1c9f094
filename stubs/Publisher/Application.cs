// Stand-in for Publisher's Application, ApplicationClass, its events (ApplicationEvents_Event),
// Documents, Window and the program settings object (the older import's Options) (Microsoft.Office.Interop.Publisher).
// It runs in this process; its window is a hidden control that takes paste and undo messages.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Publisher
{
	/// <summary>The application's events that the program handles; Quit is reached through this interface since the method has the same name.</summary>
	public interface ApplicationEvents_Event
	{
		event ApplicationEvents_NewDocumentEventHandler NewDocument;
		event ApplicationEvents_DocumentOpenEventHandler DocumentOpen;
		event ApplicationEvents_DocumentBeforeCloseEventHandler DocumentBeforeClose;
		event ApplicationEvents_QuitEventHandler Quit;
	}

	/// <summary>
	/// A Publisher instance. DocumentOpen is raised by Open, DocumentBeforeClose (which may cancel)
	/// by a close, Quit by Quit. NewDocument is never raised: nothing the program calls makes a new
	/// publication.
	/// </summary>
	public class Application : ApplicationEvents_Event
	{
		private Window m_ActiveWindow;
		private Documents m_Documents = new Documents();
		private ApplicationOptions m_Options;
		private global::Office.CommandBars m_CommandBars = new global::Office.CommandBars("Menu Bar", "Workspace Popup", "Text", "Tables");
		private ApplicationEvents_QuitEventHandler m_Quit;

		public Application()
		{
			m_ActiveWindow = new Window(this);
			m_Options = new ApplicationOptions(this);
		}

		public event ApplicationEvents_NewDocumentEventHandler NewDocument;
		public event ApplicationEvents_DocumentOpenEventHandler DocumentOpen;
		public event ApplicationEvents_DocumentBeforeCloseEventHandler DocumentBeforeClose;

		event ApplicationEvents_QuitEventHandler ApplicationEvents_Event.Quit
		{
			add { m_Quit += value; }
			remove { m_Quit -= value; }
		}

		/// <summary>The one window, showing the active publication.</summary>
		public Window ActiveWindow
		{
			get { return m_ActiveWindow; }
		}

		public Documents Documents
		{
			get { return m_Documents; }
		}

		/// <summary>The publication opened last that is still open; null when none is.</summary>
		public Document ActiveDocument
		{
			get { return m_Documents.Count == 0 ? null : m_Documents[m_Documents.Count]; }
		}

		public Options Options
		{
			get { return m_Options; }
		}

		public global::Office.CommandBars CommandBars
		{
			get { return m_CommandBars; }
		}

		/// <summary>
		/// Opens an HTML file as the active publication and raises DocumentOpen. The publication
		/// that was active is closed first, unsaved: with pbPromptToSaveChanges nobody is there to
		/// answer. If a handler cancels that close, it stays open as well.
		/// </summary>
		public Document Open(string Filename, bool ReadOnly, bool AddToRecentFiles, PbSaveOptions SaveChanges)
		{
			if (ActiveDocument != null)
				ActiveDocument.Close();
			string path = Path.GetFullPath(Filename);
			string html;
			using (StreamReader reader = new StreamReader(path, Encoding.UTF8, true))
				html = reader.ReadToEnd();
			Document doc = new Document(this, path, html, ReadOnly);
			m_Documents.List.Add(doc);
			if (DocumentOpen != null)
				DocumentOpen(doc);
			return doc;
		}

		/// <summary>Closes the open publications, then raises Quit; a cancelled close keeps Publisher running.</summary>
		public void Quit()
		{
			foreach (Document doc in new ArrayList(m_Documents.List))
				doc.Close();
			if (m_Documents.Count > 0)
				return;
			if (m_Quit != null)
				m_Quit();
			m_ActiveWindow.DestroyHandle();
		}

		internal bool OnDocumentBeforeClose(Document doc)
		{
			bool cancel = false;
			if (DocumentBeforeClose != null)
				DocumentBeforeClose(doc, ref cancel);
			return cancel;
		}
	}

	/// <summary>A Publisher instance, created with new.</summary>
	public class ApplicationClass : Application
	{
	}

	/// <summary>The open publications, numbered from 1.</summary>
	public class Documents : IEnumerable
	{
		private ArrayList m_List = new ArrayList();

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
	}

	/// <summary>
	/// The application window. Its handle (Hwnd) belongs to a hidden control, made when
	/// first asked for, which pastes the clipboard into the active publication on WM_PASTE and
	/// undoes its last step on WM_UNDO.
	/// </summary>
	public class Window
	{
		private const int WM_PASTE = 0x0302;
		private const int WM_UNDO = 0x0304;

		private Application m_Application;
		private bool m_Visible = true;
		private PbWindowState m_WindowState = PbWindowState.pbWindowStateNormal;
		private MessageWindow m_Control;

		internal Window(Application application)
		{
			m_Application = application;
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		public PbWindowState WindowState
		{
			get { return m_WindowState; }
			set { m_WindowState = value; }
		}

		public int Hwnd
		{
			get
			{
				if (m_Control == null)
				{
					m_Control = new MessageWindow(this);
					m_Control.Visible = false;
					m_Control.Text = "Publisher";
				}
				return m_Control.Handle.ToInt32();
			}
		}

		/// <summary>Brings the window to the front and shows it.</summary>
		public void Activate()
		{
			m_Visible = true;
		}

		internal void DestroyHandle()
		{
			if (m_Control != null)
				m_Control.Dispose();
			m_Control = null;
		}

		private class MessageWindow : Control
		{
			private Window m_Owner;

			public MessageWindow(Window owner)
			{
				m_Owner = owner;
			}

			protected override void WndProc(ref Message m)
			{
				Document doc = m_Owner.m_Application.ActiveDocument;
				if (m.Msg == WM_PASTE && doc != null)
					doc.Paste();
				else if (m.Msg == WM_UNDO && doc != null)
					doc.Undo(1);
				else
					base.WndProc(ref m);
			}
		}
	}

	/// <summary>The program settings (the older import's Options), kept for the life of the instance.</summary>
	internal class ApplicationOptions : Options
	{
		private Application m_Application;

		public ApplicationOptions(Application application)
		{
			m_Application = application;
			AllowBackgroundSave = true;
			DisplayStatusBar = true;
		}

		public Application Application { get { return m_Application; } }
		public object Parent { get { return m_Application; } }
		public bool AllowBackgroundSave { get; set; }
		public bool AutoFormatWord { get; set; }
		public bool AutoHyphenate { get; set; }
		public bool AutoSelectWord { get; set; }
		public bool DisplayPrintTroubleshooter { get; set; }
		public bool DisplayStatusBar { get; set; }
		public bool DragAndDropText { get; set; }
		public PbPlacementType EnvelopePrintPlacement { get; set; }
		public PbOrientationType EnvelopePrintOrientation { get; set; }
		public object HyphenationZone { get; set; }
		public PbUnitType MeasurementUnit { get; set; }
		public string PathForPictures { get; set; }
		public string PathForPublications { get; set; }
		public bool PrintLineByLine { get; set; }
		public bool SaveAutoRecoverInfo { get; set; }
		public int SaveAutoRecoverInfoInterval { get; set; }
		public bool ShowBasicColors { get; set; }
		public bool ShowScreenTipsOnObjects { get; set; }
		public bool ShowTipPages { get; set; }
		public bool UpdatePersonalInfoOnSave { get; set; }
		public bool UseCatalogAtStartup { get; set; }
		public bool UseEnvelopePaperSizes { get; set; }
		public bool UseEnvelopePrintOptions { get; set; }
		public bool UseHelpfulMousePointers { get; set; }
		public PbDirectionType DefaultPubDirection { get; set; }
		public bool SequenceCheck { get; set; }
		public bool TypeNReplace { get; set; }
		public bool AutoKeyboardSwitching { get; set; }
		public PbDirectionType DefaultTextFlowDirection { get; set; }
		public bool AddHebDoubleQuote { get; set; }

		/// <summary>Shows the tips again: the stand-in shows none, so there is nothing to reset.</summary>
		public void ResetTips()
		{
		}

		/// <summary>The stand-in keeps no wizard synchronising to reset.</summary>
		public void ResetWizardSynchronizing()
		{
		}
	}
}
