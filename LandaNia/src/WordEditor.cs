/*
 * Hosts a Word automation instance as an editor inside a WinForms user control. The
 * WordApplication and WordDocument properties hold the COM objects, and a static list records the
 * Word instances this process owns. Word starts only once both the control and its form are
 * visible; at that point a queued file name, or empty text, is loaded, and a failed load is
 * retried once. Word's "text" and "table text" context bars are rebuilt on the next right click
 * after a change is flagged, adding field popups whose buttons map back to WinForms menu items
 * through m_HTableFields. Page setup follows SendableType and the shared preferences' paper size
 * and margin events.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using Word = IxsaRex.WORD9.Interop;

using LandaNia.Logic;
using LandaNia.Data;
using LogFiles = LandaNia.Data.LogFiles;

namespace LandaNia
{
	public partial class WordEditor : System.Windows.Forms.UserControl, IEditor
	{
		private System.ComponentModel.Container components;
		private static ArrayList m_AllCommandButtonNames = new ArrayList();
		/// <summary>
		/// Shared by every instance: the WordApplication setter keeps it in step, and ObserveWord
		/// compares the running Word instance against it.
		/// </summary>
		private static ArrayList m_AllOpenWordApps = new ArrayList();
		private System.Windows.Forms.ContextMenu contextMnuEditor;
		private System.Windows.Forms.MenuItem mnuCut;
		private System.Windows.Forms.MenuItem mnuCopy;
		private System.Windows.Forms.MenuItem mnuPaste;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mnuFont;
		private System.Windows.Forms.MenuItem mnuOrderedList;
		private System.Windows.Forms.MenuItem mnuUnorderedList;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem mnuObjectProperties;
		private string m_State;
    private System.Windows.Forms.MenuItem mnuCompanyFields;
    private System.Windows.Forms.MenuItem mnuRecipientFields;
    private System.Windows.Forms.MenuItem mnuDocumentFields;
    private System.Windows.Forms.MenuItem mnuCurrent;
    private System.Windows.Forms.TextBox focusControl;
    private object m_WordApp = null;
    private object m_WordDoc = null;
    /// <summary>
    /// Native handle of the Word window, where 0 means none; sizing returns early on 0, and the
    /// focus timer compares the foreground window against it.
    /// </summary>
    public int wordWnd = 0;
    /// <summary>
    /// Set while this control closes Word itself, so that OnClose lets the close through and
    /// OnNewWordApplication does not intercept it; it also stops CloseControl from re-entering.
    /// </summary>
    private bool deactivateevents = false;
    private string m_FileLoaded;
    /// <summary>
    /// Holds a URL queued by InternalLoadURL while the control is hidden; "" means nothing is
    /// queued, and IsEmpty relies on that.
    /// </summary>
    private string m_FileNameToLoad = "";
    private bool m_WordAlreadyInitiated = false;
    /// <summary>
    /// Maps button tags of the form "prefix:item text" to their MenuItem; it both prevents
    /// duplicate registration and resolves clicks.
    /// </summary>
    private System.Collections.Hashtable m_HTableFields;
    private Office._CommandBarButtonEvents_ClickEventHandler m_ContextMenuClick;
    private ArrayList m_AllCommandButtons;
    private ArrayList m_AllBarsToAdjust;
    /// <summary>
    /// Set by visibility changes and UpdateContextMenu, then consumed by the next right click in
    /// Word.
    /// </summary>
    private bool m_ContextMenuMustBeUpdated;
    private Thread callMenuThread = null;
    /// <summary>
    /// Cached HTML of the document, where null means stale; every editing operation resets it to
    /// null.
    /// </summary>
    private string m_EditValue;
    private bool m_WordSizeSet = false;
    /// <summary>
    /// Path that GetEditValue saves HTML to, created on first use; DeleteAllTMPFiles removes it.
    /// </summary>
    private string m_TempSaveName = "";
    /// <summary>
    /// Parallel to m_TempPathName: index i holds a work file and its resource folder, and both
    /// lists are filled together by AddTempWorkFile.
    /// </summary>
    private System.Collections.Specialized.StringCollection m_TempWorkFile;
    private System.Collections.Specialized.StringCollection m_TempPathName;
    private LandaNia.Data.SendableType m_SendableType = LandaNia.Data.SendableType.Unknown;
    private EventHandler m_PrintPaperChanged;
    private EventHandler m_PaperMarginChanged;
    private System.Windows.Forms.Timer tmrCheckFocusWord;

    public WordEditor()
    {
			m_TempWorkFile = new System.Collections.Specialized.StringCollection();
			m_TempPathName = new System.Collections.Specialized.StringCollection();
			InitializeComponent();
			m_HTableFields = new System.Collections.Hashtable();
			this.m_ContextMenuClick = new Office._CommandBarButtonEvents_ClickEventHandler(this.ContextMNUField_Click);
			m_AllBarsToAdjust = new ArrayList();
			m_AllCommandButtons = new ArrayList();
			m_PrintPaperChanged = new EventHandler(Instance_PrintPaperSizeChanged);
			// The preferences object is a shared instance, so these subscriptions keep the control
			// reachable until Dispose removes them.
			LandaniaPreferences.Instance.PrintPaperSizeChanged += m_PrintPaperChanged;
			m_PaperMarginChanged = new EventHandler(Instance_PaperMarginChanged);
			LandaniaPreferences.Instance.PaperMarginChanged += m_PaperMarginChanged;
		}

    private Word.Application WordApplication
    {
      set
      {
        // Swaps the registry entry, so the static list contains only the currently held
        // application for this control.
        if (m_WordApp != null)
        {
          m_AllOpenWordApps.Remove(m_WordApp);
        }
        m_WordApp = value;
        if (m_WordApp != null)
        {
          m_AllOpenWordApps.Add(m_WordApp);
        }
      }
      get
      {
        if (m_WordApp == null)
        {
          return (null);
        }
        return ((Word.Application)m_WordApp);
      }
    }

    private Word.Document WordDocument
    {
      set
      {
        m_WordDoc = value;
      }
      get
      {
        if (m_WordDoc == null)
        {
          return (null);
        }
        return ((Word.Document)m_WordDoc);
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
				LandaniaPreferences.Instance.PaperMarginChanged -= m_PaperMarginChanged;
				LandaniaPreferences.Instance.PrintPaperSizeChanged -= m_PrintPaperChanged;

				// The temporary HTML file is deleted before Word is quit; the resource folders are
				// deleted after that.
				DeleteAllTMPFiles();
        CloseControl();

				tmrCheckFocusWord.Stop();

				for(int i = 0; i < m_TempPathName.Count; i++)
				{
					if(System.IO.Directory.Exists(m_TempPathName[i]))
					{
						try
						{
							// Each folder is deleted recursively, and a failure on one folder does
							// not stop the others.
							System.IO.Directory.Delete(m_TempPathName[i],true);
						}
						catch
						{
						}
					}
				}

				if(components != null)
					components.Dispose();
      }
      base.Dispose(disposing);
    }

		#region Event Handlers for forwarding events raised by the internal editor
		public event EventHandler SaveDocument;
    public event EventHandler ContextMenusUpdated;
		#endregion

    public void CloseControl()
    {
      try
      {
        if (deactivateevents)
          return;
        Office.CommandBars com = WordApplication.CommandBars;
        bool menubarIsAbleToEnable = false;
        // Stops at the first bar named "Menu Bar" and enables it before Word is closed.
        for (int i = 0; i < com.Count && !menubarIsAbleToEnable; i++)
        {
          try
          {
            if (WordApplication.CommandBars[i] != null)
            {
              if (WordApplication.CommandBars[i].Name == "Menu Bar")
              {
                WordApplication.CommandBars[i].Enabled = true;
                menubarIsAbleToEnable = true;
              }
            }
          }
          catch
          {
          }
        }

        deactivateevents = true;
        object oMissing = null;
        // Word is told not to save: the document is closed first, then the application is quit,
        // and both COM references are released afterwards.
        object opt1 = Word.WdSaveOptions.wdDoNotSaveChanges;
        object opt2 = Word.WdOriginalFormat.wdOriginalDocumentFormat;
        if (WordDocument != null)
          WordDocument.Close(ref opt1, ref opt2, ref oMissing);
        WordApplication.Quit(ref opt1, ref opt2, ref oMissing);
        LandaNia.Logic.Helpers.ReleaseComObject(WordDocument);
        LandaNia.Logic.Helpers.ReleaseComObject(WordApplication);
        deactivateevents = false;
      }
      catch
      {
      }
    }

		private void OnClose(Word.Document doc, ref bool chancel)
		{
			// Any close that this control did not start is cancelled, which keeps the document
			// open in the hosted window.
			if(!deactivateevents)
				chancel = true;
			else
				return;
		}

		private void OnOpenDoc(Word.Document doc)
		{
			this.OnNewWordApplication(doc);
		}

		private void OnNewWordApplication(Word.Document doc)
		{
			// Closes a document that opens in Word outside the control's own calls; the flag keeps
			// the close from re-triggering this handler.
			if(!deactivateevents)
			{
				deactivateevents = true;
				object opt1 = Word.WdSaveOptions.wdDoNotSaveChanges;
				object opt2 = Word.WdOriginalFormat.wdOriginalDocumentFormat;
				object val = null;
				doc.Close(ref opt1, ref val, ref opt2);
				deactivateevents = false;
			}
		}

    private void OnWindowBeforeRightClick(Word.Selection Sel, ref bool Cancel)
    {
      // The rebuild runs once per invalidation, not on every right click.
      if (m_ContextMenuMustBeUpdated)
      {
        AdjustNormalContextMenu();
        m_ContextMenuMustBeUpdated = false;
      }
    }

		/// <summary>
		/// Invalidates the cached edit value when the document changes.
		/// </summary>
    private void WordEditor_DocumentChange()
		{
			m_EditValue = null;
		}

		private void OnQuit()
		{
		}

		#region LoadDocument
		private void LoadDocument(string filename)
		{
			Exception lastException = null;
			// InnerLoadDocument runs at most twice. If the first attempt fails, attempts becomes 1
			// and the loop repeats; if the second also fails, attempts becomes 2, the loop ends
			// and that second exception is thrown. A success on either attempt leaves
			// lastException null.
			int attempts = 0;
			do
			{
				lastException = null;
				try
				{
					InnerLoadDocument(filename);
				}
				catch(Exception ex)
				{
					lastException = ex;
					attempts++;
				}
			}
				while(lastException!=null && attempts<2);
			if(lastException != null)
				throw lastException;
		}
		#endregion

		private void AdjustNormalContextMenu()
		{
			if (WordApplication != null)
			{
        m_AllBarsToAdjust.Clear();
				if (m_AllBarsToAdjust.Count == 0)
				{
          Office.CommandBars com = WordApplication.CommandBars;
          foreach (Office.CommandBar bar in com)
          {
            // Bar names are matched case-insensitively against "text" and "table text".
            if (bar.Name.ToLower().Equals("text") || bar.Name.ToLower().Equals("table text"))
            {
              m_AllBarsToAdjust.Add(bar);
            }
          }
				}

				for (int i = 0; i < m_AllBarsToAdjust.Count; i++)
				{
					Office.CommandBar theBar = (Office.CommandBar)m_AllBarsToAdjust[i];
					// Reset restores the bar's default controls before the three popups are added,
					// so repeated rebuilds do not stack copies.
					theBar.Reset();
					AddMenuItemsToContextMenu(theBar, "company", this.MenuCompanyFields, m_HTableFields);
					AddMenuItemsToContextMenu(theBar, "document", this.MenuDocumentFields, m_HTableFields);
					AddMenuItemsToContextMenu(theBar, "recipient", this.MenuRecipientFields, m_HTableFields);
				}
			}
		}

		private void AddMenuItemsToContextMenu(Office.CommandBar mnuToAddTo, string mnuItemTagPrefix, MenuItem mnuToAdd, System.Collections.Hashtable allMenuItemsWithTags)
		{
			object missing = System.Reflection.Missing.Value;
			Office.CommandBarPopup groupSub = (Office.CommandBarPopup) mnuToAddTo.Controls.Add(Office.MsoControlType.msoControlPopup, missing, missing, missing, false);
			groupSub.Caption = mnuToAdd.Text;
			// The popup is disabled when its source MenuItem has no children.
			groupSub.Enabled = (mnuToAdd.MenuItems.Count > 0);
			groupSub.Tag = mnuItemTagPrefix + "Popup";

			foreach (MenuItem item in mnuToAdd.MenuItems)
			{
				// "-" entries, which are WinForms separators, get no button.
				if (item.Text != "-")
				{
					Office.CommandBarButton btn = (Office.CommandBarButton)groupSub.Controls.Add(Office.MsoControlType.msoControlButton, missing, missing, missing, false);
					btn.Caption = item.Text;
					btn.Enabled = item.Enabled;
					// For example, prefix "company" and item text "Name" give the tag
					// "company:Name", which ContextMNUField_Click uses as the lookup key.
					btn.Tag = mnuItemTagPrefix + ":" + item.Text;

					// A tag that is already known keeps its first MenuItem and button; only new
					// tags get the click handler and are recorded.
					if (! allMenuItemsWithTags.Contains(btn.Tag))
					{
						btn.Click += this.m_ContextMenuClick;
						allMenuItemsWithTags.Add(btn.Tag, item);
						m_AllCommandButtons.Add(btn);
					}
				}
			}
		}

    private void UpdateWordWindowsSize()
    {
      if (wordWnd == 0)
      {
        return;
      }

      // When WordFunctions.Version is 12, the window sits 30 pixels above the control's top and
      // gains 55 pixels of height; otherwise it starts at 0 and gains 20. For a control 400 high,
      // that gives 455 versus 420.
      if (LandaNia.Logic.WordFunctions.Version == 12)
      {
        LandaNia.Logic.Win32.MoveWindow(wordWnd, 0, -30, this.Bounds.Width, this.Bounds.Height + 55, true);
      }
      else
      {
        LandaNia.Logic.Win32.MoveWindow(wordWnd, 0, 0, this.Bounds.Width, this.Bounds.Height + 20, true);
      }
    }

		private void DeleteAllTMPFiles()
		{
			try
			{
				if(System.IO.File.Exists(m_TempSaveName))
					System.IO.File.Delete(m_TempSaveName);
			}
			catch{}
		}

    /// <summary>
    /// Loops forever, blocking whatever thread calls it. Every 500 ms it looks up the running Word
    /// instance and, if that instance is not one held by this process, enables its "Menu Bar".
    /// </summary>
    static void ObserveWord()
		{
			while(true)
			{
        // GetActiveObject throws when no Word instance is running; that throw is caught and the
        // poll is skipped.
        Word.Application app = null;
        try
        {
          app = (Word.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
        }
        catch
        {
        }
				if(app != null)
				{
					try
					{
						if(!m_AllOpenWordApps.Contains(app))
						{
              Office.CommandBars com = app.CommandBars;
              bool menubarIsAbleToEnable = false;
              for (int ie = 0; ie < com.Count && !menubarIsAbleToEnable; ie++)
              {
                try
                {
                  if (app.CommandBars[ie].Name == "Menu Bar")
                  {
                    app.CommandBars[ie].Enabled = true;
                    menubarIsAbleToEnable = true;
                  }
                }
                catch
                {
                }
              }
						}
					}
					catch{}
				}

				Application.DoEvents();
				System.Threading.Thread.Sleep(500);
			}
		}

    /// <summary>
    /// Enables every command bar of the active window. Each bar's failure is ignored separately,
    /// and the outer catch covers a missing application or window.
    /// </summary>
    public void RestoreWord()
    {
      try
      {
        int num = WordApplication.ActiveWindow.Application.CommandBars.Count;
        for (int i = 0; i < num; i++)
        {
          try
          {
            WordApplication.ActiveWindow.Application.CommandBars[i].Enabled = true;
          }
          catch
          {
          }
        }
      }
      catch
      {
      }
    }

    private void StartDocOpener()
    {
      // Loads the queued file if there is one, otherwise an empty document, and clears the queue
      // either way.
      if (m_FileNameToLoad != "")
      {
        LoadDocument(m_FileNameToLoad);
      }
      else
      {
        LoadText("");
      }
      m_FileNameToLoad = "";
    }


    #region Internal Editor Wrapper Functions
    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      UpdateWordWindowsSize();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
    }

    protected override void OnVisibleChanged(EventArgs e)
    {
      // A visibility change forces the Word context bars to be rebuilt on the next right click.
      m_ContextMenuMustBeUpdated = true;
      base.OnVisibleChanged(e);
      if (this.Parent != null)
      {
				this.Parent.VisibleChanged += new EventHandler(this.Parent_VisibleChanged);
				this.Parent.SizeChanged += new EventHandler(this.Parent_SizeChanged);
      }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      // The window is sized on the first paint only; later size changes go through OnSizeChanged.
      if (!m_WordSizeSet)
      {
        UpdateWordWindowsSize();
        m_WordSizeSet = true;
      }
    }

    private void Parent_VisibleChanged(Object sender, EventArgs e)
    {
      // Showing the parent is what starts Word, once CanInitWord allows it.
      this.CallInitWord();
    }

    private void Parent_SizeChanged(object sender, EventArgs e)
    {
      if (Parent != null)
      {
        this.Size = Parent.Size;
      }
    }

		private void ContextMNUField_Click(Office.CommandBarButton Ctrl, ref bool CancelDefault)
		{
			if (Ctrl.Visible == true)
			{
				// An unknown tag gives null, and the click is then ignored.
				MenuItem theItem = m_HTableFields[Ctrl.Tag.ToString()] as MenuItem;
				if (theItem != null)
					this.CallMenuItemInSTAThread(theItem);
			}
		}

    protected bool CanInitWord()
    {
      Form theForm = this.FindForm();
			// Word starts only when the control, its form and the form's visibility are all in
			// place; otherwise nothing happens.
			return (this.Visible && theForm != null && theForm.Visible);
    }

    private void CallInitWord()
    {
      if (!CanInitWord()) return;

      // The loading screen and StartDocOpener run only while no Word application is held.
      if (WordApplication == null)
      {
				LoadingScreenNotifier notifier = new LoadingScreenNotifier();
				notifier.CreateLoadingScreen(null, LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_INFO_InitializingWord"));
				LogFiles.MainLogFile.Instance.WriteMessage("Initializing Microsoft Word");

				StartDocOpener();
				notifier.HideLoadingScreen();
      }
			if (WordApplication != null)
			{
				// The window state is set repeatedly until Word reports it as maximized.
				while (WordApplication.WindowState != Word.WdWindowState.wdWindowStateMaximize)
				{
					WordApplication.WindowState = Word.WdWindowState.wdWindowStateMaximize;
				}

				// A name queued since startup is loaded here, and the queue is cleared afterwards.
				if (m_FileNameToLoad != "")
				{
					this.LoadDocument(m_FileNameToLoad);
				}
				m_FileNameToLoad = "";
				this.OnDocumentInit();
			}
    }
    #endregion

		#region Call Menu Events - To fix word hangs
		private void CallMenuItemInSTAThread(MenuItem mnuItem)
		{
			// The item is passed to the thread through mnuCurrent. Join blocks the caller until
			// the click has finished on a new STA thread, and any earlier live thread is aborted
			// first.
			mnuCurrent = mnuItem;
			if (callMenuThread != null && callMenuThread.IsAlive)
			{
				callMenuThread.Abort();
			}
			callMenuThread = new Thread(new ThreadStart(CallMenuItem));
			callMenuThread.ApartmentState = ApartmentState.STA;
			callMenuThread.Start();
			callMenuThread.Join();
		}

		private void CallMenuItem()
		{
			if (mnuCurrent != null)
			{
				mnuCurrent.PerformClick();
			}
		}
		#endregion
		#region AdjustEditorLayout
		/// <summary>
		/// Adjusts the user control layout to make it appear the same in editing as
		/// it appears for printing.
		/// </summary>
		private void AdjustEditorLayout()
		{
			if (WordDocument == null)
			{
				return;
			}

			// Letter uses the print paper size and margins, and Fax uses the fax page size and
			// margins. Any other type, including the initial Unknown, only sets A4 and leaves the
			// margins as they are.
			if (SendableType == SendableType.Letter)
			{
				WordDocument.PageSetup.PageHeight = LandaniaPreferences.Instance.PrintPaperSize.Height;
				WordDocument.PageSetup.PageWidth = LandaniaPreferences.Instance.PrintPaperSize.Width;
				WordDocument.PageSetup.LeftMargin = LandaniaPreferences.Instance.PaperMargin.Left;
				WordDocument.PageSetup.RightMargin = LandaniaPreferences.Instance.PaperMargin.Right;
				WordDocument.PageSetup.TopMargin = LandaniaPreferences.Instance.PaperMargin.Top;
				WordDocument.PageSetup.BottomMargin = LandaniaPreferences.Instance.PaperMargin.Bottom;
			}
			else if (SendableType == SendableType.Fax)
			{
				WordDocument.PageSetup.PageHeight = LandaniaPreferences.Instance.FaxPageSize.Height;
				WordDocument.PageSetup.PageWidth = LandaniaPreferences.Instance.FaxPageSize.Width;
				WordDocument.PageSetup.LeftMargin = LandaniaPreferences.Instance.FaxPageMargins.Left;
				WordDocument.PageSetup.RightMargin = LandaniaPreferences.Instance.FaxPageMargins.Right;
				WordDocument.PageSetup.TopMargin = LandaniaPreferences.Instance.FaxPageMargins.Top;
				WordDocument.PageSetup.BottomMargin = LandaniaPreferences.Instance.FaxPageMargins.Bottom;
			}
			else
			{
				WordDocument.PageSetup.PaperSize = Word.WdPaperSize.wdPaperA4;
			}
		}
		#endregion
		#region AddTempWorkFile
    public void AddTempWorkFile(string file)
		{
			// For example, "mail.html" gives "mail_files", which is passed to
			// PathEx.CreateTempFolderName; the resulting folder is stored at the same index as the
			// file.
			string name = System.IO.Path.GetFileNameWithoutExtension(file) + "_files";
			name = PathEx.CreateTempFolderName(name);

			m_TempWorkFile.Add(file);
			m_TempPathName.Add(name);
		}
		#endregion

		/// <summary>
		/// Handles the changing of the sendable type in this user control
		/// </summary>
		private void OnSendableTypeChanged()
		{
			AdjustEditorLayout();
		}

    private void tmrCheckFocusWord_Tick(object sender, EventArgs e)
    {
			// When the Word window is in the foreground, focus is moved onto the hidden text box,
			// so the form treats the editor as focused.
			if(focusControl.Focused == false)
			{
				System.IntPtr focusWindow = LandaNia.Logic.User32.GetForegroundWindow();
				if(focusWindow.Equals(new IntPtr(wordWnd)))
					focusControl.Focus();
			}
		}

    private void focusControl_GotFocus(object sender, EventArgs e)
    {
    }
    #region internal

    protected void OnDocumentInit()
    {
    }
    #endregion

    private void Instance_PaperMarginChanged(object sender, EventArgs e)
    {
			// Only letters read the print margins in AdjustEditorLayout, so other types ignore
			// this change.
			if (SendableType != SendableType.Letter)
			{
				return;
			}
			this.AdjustEditorLayout();
    }

    private void Instance_PrintPaperSizeChanged(object sender, EventArgs e)
    {
			// As with margins, only letters use the print paper size.
			if (SendableType != SendableType.Letter)
			{
				return;
			}
			this.AdjustEditorLayout();
    }

	}
}
