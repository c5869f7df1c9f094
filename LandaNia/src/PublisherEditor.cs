/*
 * Hosts a Microsoft Publisher instance, driven through COM interop, inside a WinForms UserControl
 * that serves as an editor. Content arrives as a file path, or as HTML that LoadText writes to one
 * of two alternating temp files. InternalLoadURL either opens it at once through LoadDocument or
 * queues it until the control becomes visible, and CallInitPub, run when the parent becomes
 * visible, then loads it. Content goes back out as HTML: GetEditValue saves the document to a temp
 * file and caches the text, keyed on Publisher's undo count. Context-menu popups are built from
 * three WinForms MenuItems; BaseCommandBar wraps Office command bars late-bound, and clicks return
 * through a COM connection point to the matching MenuItem. m_DeActivateEvents is shared state that
 * stops the control's own document closes from being cancelled or repeated.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using Marshal = System.Runtime.InteropServices.Marshal;
using LandaNia.Logic;
using LandaNia.Data;
using LogFiles = LandaNia.Data.LogFiles;
using System.Text.RegularExpressions;

namespace LandaNia
{
 public partial class PublisherEditor : System.Windows.Forms.UserControl, IEditor
 {
  private static bool m_FirstPublisherStarted = false;
  private System.ComponentModel.Container components = null;


  /// <summary>
  /// These delegate instances are kept so Dispose can unsubscribe the same objects it subscribed.
  /// </summary>
  private System.EventHandler m_ParentVisibleChanged;
  private System.EventHandler m_ParentSizeChanged;
  private System.EventHandler m_PrintPaperChanged;
  private System.EventHandler m_PaperMarginChanged;
  /// <summary>
  /// A 5x5 TextBox that the focus timer focuses whenever Publisher's window is in the foreground.
  /// </summary>
  private System.Windows.Forms.TextBox focusControl;
  private System.Windows.Forms.MenuItem mnuCompanyFields;
  private System.Windows.Forms.MenuItem mnuRecipientFields;
  private System.Windows.Forms.MenuItem mnuDocumentFields;
  private System.Windows.Forms.MenuItem mnuCurrent;

  /// <summary>
  /// While true, an unforced CloseDocument does nothing, OnDocumentClose does not cancel, and
  /// CloseControl stops right after hiding the window. LoadDocument and the control's own close
  /// sequences set it.
  /// </summary>
  private bool m_DeActivateEvents = false;
  /// <summary>
  /// Becomes true once the first load has shown Publisher's window, so the command-bar enable pass
  /// in LoadDocument runs until then.
  /// </summary>
  private bool m_PubAlreadyInitiated = false;
  /// <summary>
  /// Starts true so the first visibility change builds the popups; each load sets it again, and so
  /// does UpdateContextMenu while the control is hidden.
  /// </summary>
  private bool m_ContextMenuMustBeUpdated = true;
  private bool m_PubSizeSet = false;
  /// <summary>
  /// Publisher's window handle as an int. 0 means it has not been taken yet, and LoadDocument takes
  /// it only once.
  /// </summary>
  private int m_HandleApp = 0;
  /// <summary>
  /// True where user32 lacks the window calls (Mono): Publisher's window then stays out of this
  /// control and is not bordered, moved or watched for the focus.
  /// </summary>
  private bool m_WindowApart = false;
  /// <summary>
  /// Undo count at the time m_EditValue was exported. LoadDocument resets it to -1, and
  /// InternalLoadURL also nulls the cache, so the next read exports again.
  /// </summary>
  private int m_PrevUndoActions = -1;

  /// <summary>
  /// Path queued while the control cannot load yet. CallInitPub and StartPubOpener use it and then
  /// clear it.
  /// </summary>
  private string m_FileNameToLoad = "";
  /// <summary>
  /// Set by LoadDocument to the opened path. GetEditValue resolves relative links against its
  /// folder, and LoadText clears it first, so a deferred load leaves it empty.
  /// </summary>
  private string m_FileLoaded = "";
  /// <summary>
  /// Exposed as ReadyState: "loading" while InternalLoadURL runs, and "finished" once LoadDocument
  /// ends.
  /// </summary>
  private string m_State = "unitialised";
  /// <summary>
  /// Cached export text. m_EditValueFiltered records which HTML format produced it, so a request
  /// for the other format exports again.
  /// </summary>
  private string m_EditValue = null;
  private bool m_EditValueFiltered = false;
  /// <summary>
  /// Every Publisher application held by any instance. The PubApp setter keeps the list in step.
  /// </summary>
  private static ArrayList m_AllOpenPublisherApps = new ArrayList();

  private System.EventHandler m_SaveDocumentHandler;
  private System.EventHandler m_ContextMenusUpdatedHandler;

  private Microsoft.Office.Interop.Publisher.Application m_PubApp = null;
  private Microsoft.Office.Interop.Publisher.Document m_PubDoc = null;

  /// <summary>
  /// Written to Publisher's AllowBackgroundSave and DisplayStatusBar options in CloseControl,
  /// before the application quits.
  /// </summary>
  private static bool m_UserCFGAllowBackgroundSave = false;
  private static bool m_UserCFGDisplayStatusBar = false;


  /// <summary>
  /// Maps a button tag such as "company:Name" to its MenuItem. When tags repeat, the first item
  /// added for a tag is the one kept.
  /// </summary>
  private Hashtable m_HTableFields = new Hashtable();
  /// <summary>
  /// m_AllCommandButtons holds each button wrapper whose tag entered the table.
  /// m_AllCommandButtonNames makes sure a Click handler is attached for each tag only once.
  /// </summary>
  private ArrayList m_AllCommandButtons = new ArrayList();
  private ArrayList m_AllCommandButtonNames = new ArrayList();

  /// <summary>
  /// One delegate instance shared by all buttons, so each tag's subscription uses the same handler.
  /// </summary>
  private CommandBarButtonClick m_ContextMenuClick;
  /// <summary>
  /// Two HTML work files, each with a matching "&lt;name&gt;_files" resource folder. LoadText
  /// alternates between the pairs.
  /// </summary>
  private string[] m_TempWorkFile;
  private string[] m_TempPathName;
  /// <summary>
  /// Export target for GetEditValue. It is picked on first use and kept afterwards;
  /// DeleteAllTMPFiles removes the file.
  /// </summary>
  private string m_TempSaveName = "";

  private LandaNia.Data.SendableType m_SendableType;
  /// <summary>
  /// Wrappers for the "workspace popup", "text" and "tables" bars. LoadDocument clears the list so
  /// the next adjustment scans again, and CloseControl resets and disposes them.
  /// </summary>
  private ArrayList m_AllBarsToAdjust = new ArrayList();
  /// <summary>
  /// The "Menu Bar" that the first load disables. CloseControl enables it again.
  /// </summary>
  private BaseCommandBar m_DisabledMnuBar;

  private System.Threading.Thread callMenuThread;

  /// <summary>
  /// Ticks once a second and keeps the keyboard focus in this control while Publisher's window is
  /// in front.
  /// </summary>
  private System.Windows.Forms.Timer tmrCheckFocusWord = new System.Windows.Forms.Timer();


  /// <summary>
  /// The accessors store handlers in private fields. OnSaveDocument and UpdateContextMenu raise
  /// them after checking the fields for null.
  /// </summary>
  public event System.EventHandler SaveDocument{add{m_SaveDocumentHandler += value;} remove{m_SaveDocumentHandler -= value;}}
  public event System.EventHandler ContextMenusUpdated{add{m_ContextMenusUpdatedHandler += value;} remove{m_ContextMenusUpdatedHandler -= value;}}
  /// <summary>
  /// True only when this control and its form both exist and are visible. For example, a visible
  /// control on a hidden form gives false.
  /// </summary>
  protected bool CanInitPub()
  {
      System.Windows.Forms.Form form = FindForm();
      return Visible && (form != null) && form.Visible;
  }

  /// <summary>
  /// Subscribes to preference changes, reserves the temp file and folder names, creates the three
  /// empty field menus, and starts the focus timer.
  /// </summary>
  public PublisherEditor() : base()
  {
   InitializeComponent();

   m_PrintPaperChanged  		= new System.EventHandler(Instance_PrintPaperSizeChanged);
   m_PaperMarginChanged		= new System.EventHandler(Instance_PaperMarginChanged);
   m_ParentVisibleChanged 	= new System.EventHandler(Parent_VisibleChanged);
   m_ParentSizeChanged 		= new System.EventHandler(Parent_SizeChanged);

   LandaniaPreferences.Instance.PaperMarginChanged += m_PaperMarginChanged;
   LandaniaPreferences.Instance.PrintPaperSizeChanged += m_PrintPaperChanged;

   this.m_TempWorkFile = new string[2] {PathEx.GetTempFileName(".html"), PathEx.GetTempFileName(".html") };
   FileInfo fiFirst = new FileInfo(this.m_TempWorkFile[0]);
   FileInfo fiSecond = new FileInfo(this.m_TempWorkFile[1]);
   // Each folder name is the work file's name without its last five characters (".html") plus
   // "_files". For example, "abc.html" gives "abc_files", the naming that GetEditValue later
   // rewrites for exported resources.
   this.m_TempPathName = new string[2] { PathEx.CreateTempFolderName(fiFirst.Name.Substring(0, fiFirst.Name.Length - 5) + "_files"), PathEx.CreateTempFolderName(fiSecond.Name.Substring(0, fiSecond.Name.Length - 5) + "_files")};

   m_ContextMenuClick = new CommandBarButtonClick(this.ContextMNUField_Click);
   mnuCompanyFields = new System.Windows.Forms.MenuItem("Company fields");
   mnuRecipientFields = new System.Windows.Forms.MenuItem("Recipient fields");
   mnuDocumentFields = new System.Windows.Forms.MenuItem("Document fields");

   tmrCheckFocusWord.Interval = 1000;
   tmrCheckFocusWord.Tick += new System.EventHandler(tmrCheckFocusWord_Tick);
   // Starts at once, before Publisher exists. The tick tests m_HandleApp first, so until
   // LoadDocument takes a handle it does nothing.
   tmrCheckFocusWord.Start();
  }

  private Microsoft.Office.Interop.Publisher.Application PubApp
  {
   get { return m_PubApp; }
   set 
   { 
    // Moves this instance's entry in the shared static list from the old application to the new
    // one, then calls OnPubAppChanged.
    if (m_PubApp != null) 
    {
     m_AllOpenPublisherApps.Remove(m_PubApp);
    }
    m_PubApp = value; 
    if (m_PubApp != null) 
    {
     m_AllOpenPublisherApps.Add(m_PubApp);
    }
    OnPubAppChanged();
   }
  }


  private Microsoft.Office.Interop.Publisher.Document PubDoc
  {
   get { return m_PubDoc; }
   set 
   { 
    m_PubDoc = value; 
   }
  }


  /// <summary>
  /// Order: unsubscribe from preferences and the parent, delete the export file, close Publisher
  /// through CloseControl, then delete both resource folders with their contents.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
   if(disposing)
   {
    LandaniaPreferences.Instance.PaperMarginChanged -= m_PaperMarginChanged;
    LandaniaPreferences.Instance.PrintPaperSizeChanged -= m_PrintPaperChanged;
    if (base.Parent != null)
    {
     base.Parent.SizeChanged -= m_ParentSizeChanged;
     base.Parent.VisibleChanged -= m_ParentVisibleChanged;
    }

    DeleteAllTMPFiles();

    CloseControl();
    if (Directory.Exists(m_TempPathName[0]))  Directory.Delete(m_TempPathName[0], true);
    if (Directory.Exists(m_TempPathName[1]))  Directory.Delete(m_TempPathName[1], true);

    if(this.components != null)
    {
     this.components.Dispose();
    }
   }
   base.Dispose( disposing );
  }

  /// <summary>
  /// Opens filename in the embedded Publisher, creating the application and taking its window on
  /// first use. Events stay deactivated throughout; the new document replaces the old one through a
  /// forced close. Open failures are swallowed, and a failure while showing the window produces a
  /// message box. The method ends with state "finished", the context bars cleared for a rescan, and
  /// the window resized.
  /// </summary>
  public void LoadDocument(string filename)
  {
   BaseCommandBar b;

   this.SuspendLayout();
   this.m_DeActivateEvents = true;

   if (m_PubApp == null) PubApp = new Microsoft.Office.Interop.Publisher.ApplicationClass();
   if (m_PubApp != null) m_PubApp.ActiveWindow.Visible = false;
   // The close is forced because m_DeActivateEvents is already true here; an unforced
   // CloseDocument would skip it.
   if (m_PubDoc != null) CloseDocument(m_PubDoc, true);

   if (m_HandleApp == 0)
   {
    m_HandleApp = m_PubApp.ActiveWindow.Hwnd;
    // Puts Publisher's window inside this control. When user32 cannot be loaded, the window is
    // left apart and later border, move and focus calls are skipped.
    try
    {
     Win32.SetParent(m_HandleApp, this.Handle.ToInt32());
    }
    catch (TypeLoadException)
    {
     // user32 or its SetParent is missing (Mono).
     m_WindowApart = true;
    }
   }

   if (m_HandleApp != 0)
   {
    try
    {
     // These checks, and a failed Open, throw into the empty catch below. The following steps then
     // run with whatever m_PubDoc holds.
     if (m_PubApp == null) throw new PublisherInstanceException();
     if (m_PubApp.Documents == null) throw new DocumentInstanceException();

     m_PubDoc = m_PubApp.Open(filename, true, false, Microsoft.Office.Interop.Publisher.PbSaveOptions.pbPromptToSaveChanges);
     m_PrevUndoActions = -1;

     // Removes the previous export, since it belongs to the document just replaced.
     DeleteAllTMPFiles();

     if (m_PubDoc == null) throw new ValidDocumentException();
    }
    catch{}

    // Runs until the first successful show. Every command bar is enabled except the one named
    // exactly "Menu Bar", which is disabled and remembered for CloseControl. A bar that fails is
    // skipped.
    if (!m_PubAlreadyInitiated)
    {
     try
     {
      foreach(object obj in PublisherEditor.BaseCommandBar.GetCommandBars(m_PubApp))
      {
       try
       {
        b = new BaseCommandBar(obj);
        if (b.Name != "Menu Bar")
        {
         b.Enabled = true;
        }
        else
        {
         b.Enabled = false;
         m_DisabledMnuBar = b;
        }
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

    try
    {
     // Any failure here, for example before the parent window is shown, is reported by the message
     // box instead of being thrown.
     if (!m_WindowApart) User32.ShowWindowBorder(m_HandleApp, false);
     UpdatePubWindowsSize();
     m_PubDoc.ActiveWindow.Visible = true;
     m_PubDoc.ActiveWindow.Activate();
     m_PubAlreadyInitiated = true;
    }
    catch
    {
     System.Windows.Forms.MessageBox.Show("Error: do not load the document into the control until the parent window is shown!");
    }
    this.Parent.Focus();
    m_FileLoaded = filename;
    m_ContextMenuMustBeUpdated = true;
   }
   m_State = "finished";
   // Clearing the list makes AdjustNormalContextMenu collect the bars again for the newly opened
   // document.
   m_AllBarsToAdjust.Clear();
   m_DeActivateEvents = false;
   this.ResumeLayout();
   UpdatePubWindowsSize();
   this.Invalidate();
  }

  /// <summary>
  /// Callback for a CBT hook. When a window is created and its class name, read into a
  /// 255-character buffer, equals the given string, it finds the child with the given control id
  /// and sends it a button click. Every call is passed on through CallNextHookEx.
  /// </summary>
  private int CallbackHookFunction(int code, IntPtr wParam, IntPtr lParam)
  {
   IntPtr handle;

   if (code == User32.HCBT_CREATEWND)
   {
    User32.CBT_CREATEWNDW a = (User32.CBT_CREATEWNDW) Marshal.PtrToStructure(lParam, typeof(User32.CBT_CREATEWNDW));
    User32.CREATESTRUCTW b = (User32.CREATESTRUCTW) Marshal.PtrToStructure(a.lpcs, typeof( User32.CREATESTRUCTW ));

    System.Text.StringBuilder sb = new System.Text.StringBuilder(255);
    User32.GetClassName(wParam, sb, sb.Capacity);
    if (sb.ToString() == "#32770") 
    {
     handle = User32.GetDlgItem(wParam, 200888);
     User32.SendMessage(handle, User32.BM_CLICK, 0, 0);
    }
   }

   return User32.CallNextHookEx(IntPtr.Zero, code, wParam, lParam);
  }

  /// <summary>
  /// Does nothing until CanInitPub allows it. If no application exists yet, it shows a loading
  /// screen while StartPubOpener loads the queued file, or an empty page, which creates Publisher
  /// through LoadDocument. Then it forces the window into the normal state and loads any file still
  /// queued.
  /// </summary>
  private void CallInitPub()
  {
   LandaNia.Logic.LoadingScreenNotifier newLoadScreen;

   if (!CanInitPub()) 
   {
       return;
   }
   
   if (m_PubApp == null)
   {
    newLoadScreen = new LandaNia.Logic.LoadingScreenNotifier();        
    newLoadScreen.CreateLoadingScreen(null, ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_InitializingPublisher"));
    LogFiles.MainLogFile.Instance.WriteMessage("Initializing Microsoft Publisher");
    StartPubOpener();
    newLoadScreen.HideLoadingScreen();
   }

   if (m_PubApp != null) 
   {
    // Repeats the assignment until Publisher reports the normal window state.
    while(m_PubApp.ActiveWindow.WindowState != Microsoft.Office.Interop.Publisher.PbWindowState.pbWindowStateNormal)
    {
     m_PubApp.ActiveWindow.WindowState = Microsoft.Office.Interop.Publisher.PbWindowState.pbWindowStateNormal;
    }
    if (m_FileNameToLoad != "") 
    {
     this.LoadDocument(m_FileNameToLoad);
    }
    m_FileNameToLoad = "";
   }
  }

  /// <summary>
  /// Loads the queued path, or blank HTML through LoadText. CallInitPub calls this only while the
  /// control is visible, so either branch reaches LoadDocument.
  /// </summary>
  private void StartPubOpener()
  {
   if (m_FileNameToLoad != "") 
   {
    this.LoadDocument(m_FileNameToLoad);
   }
   else
   {
    this.LoadText("");
   }
   m_FileNameToLoad = "";
  }

  /// <summary>
  /// When Publisher's window is in the foreground but focusControl lacks focus, the timer focuses
  /// focusControl. Nothing happens without a handle or when the window is apart.
  /// </summary>
  private void tmrCheckFocusWord_Tick(object sender, System.EventArgs e)
  {
   if (this.focusControl.Focused == false && m_HandleApp != 0 && !m_WindowApart)
   {
    int hWndWord = User32.GetForegroundWindow().ToInt32();
    if (hWndWord == m_HandleApp) this.focusControl.Focus();
   }
  }

  /// <summary>
  /// Stores the item in mnuCurrent, which CallMenuItem reads. It aborts a still-running earlier
  /// thread, then runs the click on a new STA thread and joins it, so the caller waits until the
  /// click handler returns.
  /// </summary>
  private void CallMenuItemInSTAThread(MenuItem mnuItem)
  {   
   mnuCurrent = mnuItem;
   	
   if (callMenuThread != null && callMenuThread.IsAlive)
   {
    callMenuThread.Abort();
   }

   callMenuThread = new System.Threading.Thread(new System.Threading.ThreadStart(CallMenuItem));
   callMenuThread.ApartmentState = System.Threading.ApartmentState.STA;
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

  private void CloseDocument(Microsoft.Office.Interop.Publisher.Document doc)
  {
   this.CloseDocument(doc, false);
  }

  /// <summary>
  /// An unforced close is ignored while events are deactivated. Otherwise the flag is raised around
  /// Close so OnDocumentClose lets it through. A forced close leaves the flag as the caller set it.
  /// Close errors are swallowed.
  /// </summary>
  private void CloseDocument(Microsoft.Office.Interop.Publisher.Document doc, bool force)
  {
   if ((this.m_DeActivateEvents == false) || (force == true))
   {
    try
    {
     if(force == false) this.m_DeActivateEvents = true;
     doc.Close();
     if(force == false) this.m_DeActivateEvents = false;
    }
    catch
    {
    }
   } 
  }

  /// <summary>
  /// Hides Publisher's window first; if there is no application, that line throws and the outer
  /// catch ends the call. If events are deactivated it stops there. Otherwise it restores the menu
  /// bar and context bars, writes back the two options, closes the document, quits, and releases
  /// the COM objects.
  /// </summary>
  public void CloseControl()
  {
   int i;
   BaseCommandBar b;
   try
   {
    m_PubApp.ActiveWindow.Visible = false;
    if (m_DeActivateEvents == true) return;

    if (m_DisabledMnuBar != null)
    {
     m_DisabledMnuBar.Enabled = true;
    }

    try
    {
     for(i=0;i<m_AllBarsToAdjust.Count;i++)
     {
      b = (BaseCommandBar) m_AllBarsToAdjust[i];
      b.Reset();
      b.Dispose();
     }
    }
    catch{}

    m_PubApp.Options.AllowBackgroundSave = m_UserCFGAllowBackgroundSave;
    m_PubApp.Options.DisplayStatusBar = m_UserCFGDisplayStatusBar;
   
    if (m_PubApp == null) return;
    // Raised so the Close below is not cancelled by OnDocumentClose.
    m_DeActivateEvents = true;
    if (m_PubDoc != null) m_PubDoc.Close();
    m_PubApp.Quit();

    if (m_PubDoc != null) Helpers.ReleaseComObject(m_PubDoc);
    Helpers.ReleaseComObject(m_PubApp);

    m_DeActivateEvents = false;
   }
   catch(Exception)
   {
   }
  }

  private void AdjustNormalContextMenu()
  {
   try
   {
    if (m_PubApp != null)
    {
     BaseCommandBar b;
     string bname;

     // The bars are collected only when the list is empty, which is the case after each load.
     // Names are compared in lower case.
     if (m_AllBarsToAdjust.Count == 0)
     {
      m_AllBarsToAdjust.Clear();
      foreach(object obj in PublisherEditor.BaseCommandBar.GetCommandBars(m_PubApp))
      {
       b = new BaseCommandBar(obj);
       bname = b.Name.ToLower();
       if (bname.Equals("workspace popup") || bname.Equals("text") || bname.Equals("tables"))
       {
        m_AllBarsToAdjust.Add(b);
       }
      }
     }

     {
      // Each bar is reset before the company, document and recipient popups are added, in that
      // order, so a rebuild starts from the built-in bar rather than adding to earlier popups.
      for(int i=0;i<m_AllBarsToAdjust.Count;i++)
      {
       BaseCommandBar mnuToAddTo = (BaseCommandBar) m_AllBarsToAdjust[i];

       mnuToAddTo.Reset();
       AddMenuItemsToContextMenu(mnuToAddTo, "company",  MenuCompanyFields, m_HTableFields);
       AddMenuItemsToContextMenu(mnuToAddTo, "document", MenuDocumentFields, m_HTableFields);
       AddMenuItemsToContextMenu(mnuToAddTo, "recipient", MenuRecipientFields, m_HTableFields);
      }
     }
    }
   }
   #region AdjustNormalContextMenu Exception handling
   catch(Exception) 
   {
    // Any failure, including a missing CommandBars property, is logged and the menus are left as
    // they are.
    LogFiles.MainLogFile.Instance.WriteMessage("Contextmenu couldn't be set on publisher");
   }
   #endregion

  }

  /// <summary>
  /// Adds one popup named after mnuToAdd, enabled only when it has sub-items, and one button for
  /// each sub-item except "-" separators. For example, prefix "company" and item "Name" give the
  /// tag "company:Name". Only the first button seen with a tag gets a Click handler and a table
  /// entry; later buttons with the same tag, in other bars or in later rebuilds, get neither.
  /// </summary>
  private void AddMenuItemsToContextMenu(BaseCommandBar mnuToAddTo, string mnuItemTagPrefix, MenuItem mnuToAdd, Hashtable allMenuItemsWithTags)
  {
   BaseCommandBar popupMenu = mnuToAddTo.AddControl(ControlType.msoControlPopup, false);

   popupMenu.Caption = mnuToAdd.Text;
   popupMenu.Enabled = mnuToAdd.MenuItems.Count > 0;
   popupMenu.Tag = mnuItemTagPrefix + "Popup";

   foreach(MenuItem mnuItem in mnuToAdd.MenuItems)
   {
    if (mnuItem.Text != "-")
    {
     BaseCommandBar buttonMenu = popupMenu.AddControl(ControlType.msoControlButton, false);
     buttonMenu.Caption = mnuItem.Text;
     buttonMenu.Enabled = mnuItem.Enabled ;
     buttonMenu.Tag = mnuItemTagPrefix + ":" + mnuItem.Text;
     if (!m_AllCommandButtonNames.Contains(buttonMenu.Tag)) 
     {
      buttonMenu.Click += m_ContextMenuClick;
      m_AllCommandButtonNames.Add(buttonMenu.Tag);
     }
     
     if (!allMenuItemsWithTags.Contains(buttonMenu.Tag))
     {
      allMenuItemsWithTags.Add(buttonMenu.Tag, mnuItem);
      m_AllCommandButtons.Add(buttonMenu);
     }
    }
   }
  }

  /// <summary>
  /// Fills this control with Publisher's window, at (0,0) and the control's current size. It does
  /// nothing without a handle or when the window is apart.
  /// </summary>
  private void UpdatePubWindowsSize()
  {
   if (m_HandleApp == 0 || m_WindowApart) return;
   Win32.MoveWindow(m_HandleApp, 0, 0, this.Bounds.Width, this.Bounds.Height, true);
  } 

  #region DeleteAllTMPFiles()
  /// <summary>
  /// Deletes the last export file and ignores any error.
  /// </summary>
  private void DeleteAllTMPFiles()
  {
   try
   {
    if (File.Exists(m_TempSaveName))
    {
     File.Delete(m_TempSaveName);
    }
   }
   catch{}
  }
  #endregion

  #region OnSendableTypeChanged
  private void OnSendableTypeChanged()
  {
  }
  #endregion

  #region OnSizeChanged
  /// <summary>
  /// Keeps Publisher's window the same size as the control after each resize.
  /// </summary>
  protected override void OnSizeChanged(System.EventArgs e)
  {
   base.OnSizeChanged (e);
   UpdatePubWindowsSize();
  }
  #endregion

  #region VisibleChanged;
  /// <summary>
  /// On the first visibility change it subscribes to the parent's events, so a parent must exist by
  /// then. It rebuilds the popups if they are flagged, and drops the cached export so the next read
  /// saves again.
  /// </summary>
  protected override void OnVisibleChanged(System.EventArgs e)
  {
   base.OnVisibleChanged ( e );

   if (firstTime)
   {
    base.Parent.VisibleChanged += m_ParentVisibleChanged;
    base.Parent.SizeChanged += m_ParentSizeChanged;
    firstTime = false;
   }

   if (m_ContextMenuMustBeUpdated)
   {
    AdjustNormalContextMenu();
    m_ContextMenuMustBeUpdated = false;
   }

   m_EditValue = null;
  }
  #endregion

  #region OnPaint
  /// <summary>
  /// Resizes the hosted window before each paint.
  /// </summary>
  protected override void OnPaint(PaintEventArgs e)
  {
   if (m_PubSizeSet == false)
   {
    UpdatePubWindowsSize();
    m_PubSizeSet = false;
   }

   base.OnPaint (e);
  }
  #endregion

  #region OnSaveDocument
  protected virtual void OnSaveDocument()
  {
   if (m_SaveDocumentHandler != null) m_SaveDocumentHandler(this, new System.EventArgs());
  }
  #endregion

  #region Event delegates;
  /// <summary>
  /// OnNewDocument and OnOpenDocument close any document that Publisher creates or opens, unless
  /// events are deactivated. OnDocumentClose cancels every close the control did not start itself.
  /// OnQuit closes the control.
  /// </summary>
  private void OnNewDocument(Microsoft.Office.Interop.Publisher.Document Doc)
  {
   this.CloseDocument(Doc);
  }
  private void OnOpenDocument(Microsoft.Office.Interop.Publisher.Document Doc)
  {
   this.CloseDocument(Doc);
  }
  private void OnDocumentClose(Microsoft.Office.Interop.Publisher.Document Doc,ref bool Cancel)
  {
   if (this.m_DeActivateEvents == false) Cancel = true;
  }
  private void OnQuit()
  {
   this.CloseControl();
  }
  #endregion

  #region Parent_VisibleChanged
  /// <summary>
  /// Starting Publisher is tied to the parent becoming visible, because CallInitPub needs a visible
  /// form.
  /// </summary>
  private void Parent_VisibleChanged(object sender, System.EventArgs e)
  {
   CallInitPub();
  }
  #endregion

  #region Parent_SizeChanged
  /// <summary>
  /// Keeps this control the size of its parent; OnSizeChanged then resizes Publisher's window.
  /// </summary>
  private void Parent_SizeChanged(object sender, System.EventArgs e)
  {
   if (base.Parent != null) base.Size = base.Parent.Size;
  }
  #endregion

  #region ContextMNUField_Click
  /// <summary>
  /// Matches the COM Click signature (clicked control, ref cancel flag), so it can be combined into
  /// BaseCommandBar's Click event.
  /// </summary>
  private delegate void CommandBarButtonClick(object cmdBar, ref bool cancelDefault);
  /// <summary>
  /// Wraps the clicked control, and if it is visible, looks up its tag in m_HTableFields. An
  /// unknown tag gives null and nothing runs; a known tag runs its MenuItem on an STA thread.
  /// </summary>
  private void ContextMNUField_Click(object objCmdBar, ref bool CancelDefault)
  {
   BaseCommandBar cmdBar = new BaseCommandBar(objCmdBar);

   if (cmdBar.Visible)
   {
    MenuItem mnu = (MenuItem) m_HTableFields[cmdBar.Tag.ToString()];
    if (mnu != null)
    {
     CallMenuItemInSTAThread(mnu);
    }
   }
  }
  #endregion

  #region Instance event delegates
  private void Instance_PaperMarginChanged(object sender, System.EventArgs e)
  {
  }
  private void Instance_PrintPaperSizeChanged(object sender, System.EventArgs e)
  {
  }
  #endregion

  // gets the current appication
  public object InternalEditor{ get { return m_PubApp; } }
  /// <summary>
  /// These switches return fixed values, and their setters ignore the value given.
  /// </summary>
  public bool IsContextMenuEnabled { get { return false; } set { } }
  public bool IsActivationEnabled { get { return true; } set { } }
  public bool IsDesignMode { get { return true; } set { } }
  /// <summary>
  /// EditValue exports filtered HTML; FullHTMLValue exports Publisher's publication HTML.
  /// </summary>
  public string EditValue {get { return this.GetEditValue(true); }}
  public string FullHTMLValue {get { return this.GetEditValue(false); }}
  public LandaNia.Data.SendableType SendableType { get { return this.m_SendableType; } set { if (value != this.m_SendableType) {this.m_SendableType = value; this.OnSendableTypeChanged();}}}

  /// <summary>
  /// Returns the cached text unless the undo count has changed, the cache is null, or the requested
  /// format differs. Otherwise it saves the document as HTML to a temp file, waits for the file to
  /// appear, reads it, and rewrites positions and resource paths. It stores the undo count and
  /// format with the result. With no document it returns the cache, or "" when there is none.
  /// </summary>
  private string GetEditValue(bool filteredHTML)
  {
   string tempPath, strPath;
   StreamReader sr;
   string sPubFileName;

   if (m_PubDoc != null)
   {
    if (m_PrevUndoActions != m_PubDoc.UndoActionsAvailable || m_EditValue == null || m_EditValueFiltered != filteredHTML)
    {
     object tempFile = m_TempSaveName;
     if (tempFile.ToString() == "")
     {
      string[] filesForName;
      // Picks a new name until at most one file in its folder shares the root name, so the
      // export's resource files cannot mix with existing ones. The chosen name is then kept.
      do
      {
       tempFile = PathEx.GetTempFileName(".html");
       FileInfo fi = new FileInfo(tempFile.ToString());
       // Liste aller Dateien mit dem beim Speichern zu erwartenden Wurzelnamen
       filesForName = Directory.GetFiles(fi.DirectoryName, fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length) + ".*");
      } while (filesForName.Length > 1);
      m_TempSaveName = tempFile.ToString();
     }
     
     if (filteredHTML) m_PubDoc.SaveAs(tempFile, Microsoft.Office.Interop.Publisher.PbFileFormat.pbFileHTMLFiltered, false);
     else  m_PubDoc.SaveAs(tempFile, Microsoft.Office.Interop.Publisher.PbFileFormat.pbFilePublicationHTML, false);        

     while(!File.Exists(tempFile.ToString())) System.Windows.Forms.Application.DoEvents();

     sr = new StreamReader(tempFile.ToString());
     m_EditValue = sr.ReadToEnd();
     sr.Close();

     //Div full moves content over the landscape-line
     //solve this problem with a Regular expression
 
     MatchEvaluator me = new MatchEvaluator(this.ChangeDivPosition);
     // Lazily matches the body tag, optional whitespace and the first div tag. Only within that
     // match is "position:absolute" turned into "position:relative", so for example "<body><div
     // style=\"position:absolute\">" ends up relative.
     string Rstr ="<body.*?>\\s*<div.*?>";
     m_EditValue = Regex.Replace(m_EditValue, Rstr, me);

     // For "C:\Temp\x1.html" this gives tempPath "C:\Temp\x1" and sPubFileName "x1". The next line
     // turns references to "x1_files/" into "C:\Temp\x1_files\".
     tempPath = tempFile.ToString().Substring(0, tempFile.ToString().LastIndexOf("."));
     sPubFileName = tempPath.Substring(tempPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
     m_EditValue = m_EditValue.Replace(sPubFileName + "_files" +  @"/", tempPath + "_files" + @"\");

     if (GetPathFromWichDocumentLoaded().Length > 0)
     {

      // The folder of the loaded file; for example "C:\Docs\a.html" gives "C:\Docs". Relative
      // paths in the export are made absolute against it.
      strPath = GetPathFromWichDocumentLoaded().Substring(0, GetPathFromWichDocumentLoaded().LastIndexOf(Path.DirectorySeparatorChar));
      m_EditValue = Helpers.ConvertRelativePathsToAbsolutePaths(strPath, m_EditValue);
     }

     m_PrevUndoActions = m_PubDoc.UndoActionsAvailable;
     m_EditValueFiltered = filteredHTML;
     return m_EditValue;          
    }
    else return m_EditValue;
   }
   else
   {
    if (m_EditValue == null) return "";
    else return m_EditValue;
   }
  }

  private string ChangeDivPosition (Match m)
  {
   return m.Value.Replace("position:absolute", "position:relative");          
  }

  /// <summary>
  /// False once Publisher has been created. True only when no application exists yet but a file is
  /// queued; false otherwise.
  /// </summary>
  public bool IsEmpty 
  { 
   get 
   {
    if (m_PubApp != null) return false;
    if (m_FileNameToLoad != "") return true;

    else return false;
   }
  }


  /// <summary>
  /// Copy, Paste and Cut bring Publisher's window to the front and send the command there. Copy
  /// requires a document; Paste and Cut only require the application.
  /// </summary>
  public bool Copy()
  {
   if (m_PubDoc != null)
   {
    User32.SetForegroundWindow(new IntPtr(m_HandleApp));
    User32.DoCopyEventOnActiveWindow();
    return true;
   }
   else
   {
    return false;
   }
  }
  public bool Paste()
  {
   if (m_PubApp != null)
   {
    User32.SetForegroundWindow(new IntPtr(m_HandleApp));
    User32.DoPasteEventOnActiveWindow();
    return true;
   }
   else
   {
    return false;
   }
  }
  public bool Cut()
  {
   if (m_PubApp != null)
   {
    User32.SetForegroundWindow(new IntPtr(m_HandleApp));
    User32.DoCutEventOnActiveWindow();
    return true;
   }
   else
   {
    return false;
   }
  }
  /// <summary>
  /// CanCut follows CanCopy, and CanPaste is always true. CanCopy is false with no document or when
  /// the selection type is none.
  /// </summary>
  public bool CanCut() {return this.CanCopy();}
  public bool CanPaste() {return true;}
  public bool CanCopy() 
  {
   Microsoft.Office.Interop.Publisher.Document pubDoc = this.m_PubDoc;

   if (pubDoc == null)
   {
    return false;
   }
   else
   { 
    if (m_PubDoc.Selection.Type == Microsoft.Office.Interop.Publisher.PbSelectionType.pbSelectionNone)
    {
     return false;
    }
    else
    {
     return true;
    }
   }
  }
  /// <summary>
  /// Undo and Redo each step once when a document exists, and both always return false.
  /// </summary>
  public bool Undo()
  {
   if (m_PubDoc != null) m_PubDoc.Undo(1);
   return false;
  }
  public bool Redo()
  {
   if (m_PubDoc != null) m_PubDoc.Redo(1);
   return false;
  }
  /// <summary>
  /// Based on Publisher's counts of undo and redo steps, and false without a document.
  /// </summary>
  public bool CanUndo() {return (m_PubDoc != null) && (m_PubDoc.UndoActionsAvailable > 0);}
  public bool CanRedo() {return (m_PubDoc != null) && (m_PubDoc.RedoActionsAvailable > 0);}
  
  public bool SaveAs(string DefaultPath)
  {
   return false;
  }

  public string ReadyState{get{return m_State;}}
  /// <summary>
  /// These formatting members are stubs: getters return defaults or false, and setters and methods
  /// do nothing.
  /// </summary>
  public bool SetSelectionBold() {return false;}
  public bool SetSelectionItalic() {return false;}
  public bool ClearSelectionFormatting() {return false;}
  public Color SelectionBackColor{get{return new Color();} set{}}
  public Color SelectionForeColor{get{return new Color();} set{}}
  public Font SelectionFont {get{return null;} set{}}
  public HorizontalAlignment SelectionAlignment{get{return new HorizontalAlignment();} set{}}
  public bool SelectionNumbering {get{return false;} set{}}
  public bool SelectionBullets {get{return false;} set{}}
  public void InsertHorizontalLine() {}
  public void Indent() {}
  public void OutDent() {}
  public void InsertOrChangeSelectedTable()
  {
   Microsoft.Office.Interop.Publisher.Application pubApp = this.m_PubApp;
   if (pubApp == null) return;
  }
  public bool SelectAll () {return false;}
  public void ClearSelection(){}
  public void DeleteSelection(){}
  public void Print(){}
  /// <summary>
  /// Writes text, or a minimal empty page when text is "", into a work file and loads it. If
  /// Publisher has the current work file open, the other one is used, so the open file is never
  /// overwritten. For example, with fileToUse 0 and work file 0 open, it switches to 1, and a later
  /// call switches back to 0. MoveHTMLResources gets the matching resource folder and a relative
  /// form built from its last segment.
  /// </summary>
  public void LoadText(string text)
  { 
   m_FileLoaded = "";

   if (m_PubDoc != null && m_PubDoc.FullName == m_TempWorkFile[fileToUse] && m_PubDoc.FullName != "")
   {
    //Werte von 0 im 1 Schritt
    //Werte von 1 in 0 Schritt
    fileToUse = (fileToUse = (fileToUse+1) % 2);
   }

   if (text == "")  text = "<html><head></head><body></body></html>";

   Conversion.MoveHTMLResources(ref text, m_TempPathName[fileToUse], ".\\" + m_TempPathName[fileToUse].Substring(m_TempPathName[fileToUse].LastIndexOf(Path.DirectorySeparatorChar)));

   // Overwrites the chosen work file rather than appending.
   StreamWriter sw = new StreamWriter(m_TempWorkFile[fileToUse], false);
   sw.Write(text);
   sw.Close();
   this.InternalLoadURL(m_TempWorkFile[fileToUse]);
  }
  /// <summary>
  /// Index 0 or 1 into the two work file and folder pairs.
  /// </summary>
  private int fileToUse = 0;
  public void LoadUrl(string url)
  {
   this.InternalLoadURL(url);
  }

  /// <summary>
  /// Makes OnVisibleChanged subscribe to the parent only once.
  /// </summary>
  private bool firstTime = true;

  /// <summary>
  /// While visible it loads now, clears the cached export and swallows errors, ending in
  /// "finished". While hidden it only queues the path, and the state stays "loading" until a later
  /// LoadDocument finishes.
  /// </summary>
  private void InternalLoadURL(string url)
  {
   m_State = "loading";
   if (this.Visible == true)
   {
    try
    {
     this.LoadDocument(url);
     m_EditValue = null;     
    }
    catch
    {
    }
    finally
    {
     m_State = "finished";
    }
   }
   else
   {
    m_FileNameToLoad = url;
   }
  }
  /// <summary>
  /// Replaces the clipboard with plain text (kept after exit) and pastes it into Publisher. It does
  /// nothing without a document.
  /// </summary>
  public void WriteText(string text)
  {
   if (m_PubDoc != null)
   {
    System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject() ?? new System.Windows.Forms.DataObject();
    iData.GetFormats();
    System.Windows.Forms.DataObject d = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.Text, text);
    System.Windows.Forms.Clipboard.SetDataObject(d, true);
    this.Paste();
   }
  }
  /// <summary>
  /// Builds the clipboard HTML format: a header of byte offsets followed by a page that wraps the
  /// fragment. Offsets are counted in UTF-8 bytes. Any failure is swallowed.
  /// </summary>
  public void WriteHTML(string html)
  {
   try
   {
    System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();

    //Header describes string starting positions in the bytestream
    string sHeader = "Version:0.9\nStartHTML:{0:00000000}\nEndHTML:{1:00000000}\nStartFragment:{2:00000000}\nEndFragment:{3:00000000}\n";

    string sStartFragment = "<html>\r\n<head>\r\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + utf8.WebName + "\">\r\n</head>\r\n<body>\r\n<!--StartFragment-->";
    string sEndFragment = "<!--EndFragment --></BODY></HTML>";

    // The header is measured with zeros because every field is eight digits wide. The header is 92
    // bytes, so StartHTML is 92, StartFragment is 92 plus the opening part, EndFragment adds the
    // HTML's byte count, and EndHTML adds the closing part as well.
    string sHeaderOnly = String.Format(sHeader, 0, 0, 0, 0);

    int iHeaderSize = utf8.GetByteCount(sHeaderOnly);
    int iStartFragmentLength = utf8.GetByteCount(sStartFragment);
    int htmlStringLength = utf8.GetByteCount(html);
    int iEndFragmentLength = utf8.GetByteCount(sEndFragment);


    string sFinalHTML = String.Format(sHeader,
     iHeaderSize,
     iHeaderSize + iStartFragmentLength + htmlStringLength + iEndFragmentLength,
     iHeaderSize + iStartFragmentLength,
     iHeaderSize + iStartFragmentLength + htmlStringLength) + sStartFragment + html + sEndFragment;


    // Stores the UTF-8 bytes as a stream under the Html format, then pastes through Publisher's
    // window.
    DataObject d = new DataObject(DataFormats.Html, new System.IO.MemoryStream(utf8.GetBytes(sFinalHTML)));
    System.Windows.Forms.Clipboard.SetDataObject(d, true);
    this.Paste();
   }
   #region WriteHTML Exception
   catch (Exception)
   {
   }
   #endregion
  }
  /// <summary>
  /// These commands only check for an application and otherwise do nothing.
  /// </summary>
  public void AddHyperLink()
  {
   Microsoft.Office.Interop.Publisher.Application pubApp = this.m_PubApp;
   if (pubApp == null) return;
  }
  public void AddImage()
  {
   Microsoft.Office.Interop.Publisher.Application pubApp = this.m_PubApp;
   if (pubApp == null) return;
  }
  public void CallChangeFontDialog()
  {
   Microsoft.Office.Interop.Publisher.Application pubApp = this.m_PubApp;
   if (pubApp == null) return;
  }
  public void CallChangeColorDialog()
  {
   Microsoft.Office.Interop.Publisher.Application pubApp = this.m_PubApp;
   if (pubApp == null) return;
  }

  #region Properties and events for context menu implementation
  // Property MenuCompanyFields
  public MenuItem MenuCompanyFields
  {
   // The three field menus are read by AdjustNormalContextMenu, so replacing one takes effect at
   // the next rebuild.
   get{return this.mnuCompanyFields;}
   set{this.mnuCompanyFields = value;}
  }

  // Property MenuDocumentFields;
  public MenuItem MenuDocumentFields
  {
   get{return this.mnuDocumentFields;}
   set{this.mnuDocumentFields = value;}
  }

  // Property MenuRecipientFields;
  public MenuItem MenuRecipientFields
  {
   get{return this.mnuRecipientFields;}
   set{this.mnuRecipientFields = value;}
  }

  /// <summary>
  /// Rebuilds the popups now if the control is visible, otherwise flags them for the next
  /// visibility change. ContextMenusUpdated is raised in both cases.
  /// </summary>
  public void UpdateContextMenu()
  {
   if (this.Visible)
   {
    AdjustNormalContextMenu();
    m_ContextMenuMustBeUpdated = false;
   }
   else
   {
    m_ContextMenuMustBeUpdated = true;
   }
   if (m_ContextMenusUpdatedHandler != null) m_ContextMenusUpdatedHandler(this, new System.EventArgs());
  }
  public string GetPathFromWichDocumentLoaded()
  {
   return m_FileLoaded;
  }
  #endregion

  public void Quit()
  {
   this.CloseControl();
  }
  /// <summary>
  /// Does nothing until the control and its form are visible; see CanInitPub.
  /// </summary>
  public void LoadEditor()
  {
   this.CallInitPub();
  }


    /// <summary>
    /// Late-bound wrapper over an Office command bar or control, using Type.InvokeMember. Getters
    /// swallow errors and return "", false or null. As an IClickEventSink it receives clicks from
    /// the COM sink and passes them to its Click event.
    /// </summary>
    class BaseCommandBar : PublisherEditor.IClickEventSink, System.IDisposable   
    {
    object m_CmdBar = null;
    Type m_Type = null;

    private PublisherEditor.CommandBarButtonClick m_CmdBarBtnClickEvent;
    /// <summary>
    /// The connection point and cookie from Advise; a cookie of 0 means not connected.
    /// </summary>
    private System.Runtime.InteropServices.UCOMIConnectionPoint m_CP;
    private int m_DwCookie = 0;


    ///<summary>
    /// Constructor: binds member variables to the command bar object.
    ///</summary>
    public BaseCommandBar(object cmdBar)
    {
     m_CmdBar = cmdBar;
     m_Type = cmdBar.GetType();
    }


    /// <summary>
    /// Adding a handler combines it and connects to the COM event source on the first successful
    /// attempt; later adds only combine.
    /// </summary>
    public event CommandBarButtonClick Click
    {
     add
     {
      m_CmdBarBtnClickEvent = (CommandBarButtonClick) System.Delegate.Combine(m_CmdBarBtnClickEvent, value);
      ConnectToEventSink();
     }
     remove
     {
      m_CmdBarBtnClickEvent = (CommandBarButtonClick) System.Delegate.Remove(m_CmdBarBtnClickEvent, value);
     }
    }


    ///<summary>
    /// Name property of the command bar.
    ///</summary>
    public string Name
    {
     get 
     {
      object val = null; // avoid warning message
      try
      {
       val = m_Type.InvokeMember("Name",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField | BindingFlags.GetProperty,
        null, m_CmdBar, null);
      }
      catch{}
      if (val != null) return (string)val;
      else return string.Empty;
     }
    }


    ///<summary>
    /// Caption property of the command bar.
    ///</summary>
    public string Caption
    {
     get 
     {
      object val = null;
      try
      {
       val = m_Type.InvokeMember("Caption",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField | BindingFlags.GetProperty,
        null, m_CmdBar, null);
      }
      catch{}
      if (val != null) return (string)val;
      else return string.Empty;
     }
     set
     {
      try
      {
       m_Type.InvokeMember("Caption",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetField |
        BindingFlags.SetProperty, null, m_CmdBar, new object[] { value });
      }
      catch{}
     }
    }


    ///<summary>
    /// Enabled property of the command bar.
    ///</summary>
    public bool Enabled
    {
     get
     {
      object val = null; // avoid warning message
      try
      {
       val = m_Type.InvokeMember("Enabled",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
        null, m_CmdBar, null);
      }
      catch{}
      return (val != null) ? (bool)val : false;
     }
     set
     {
      try
      {
       m_Type.InvokeMember("Enabled",
        BindingFlags.Instance | BindingFlags.Public |
        BindingFlags.SetProperty, null, m_CmdBar, new object[] { value });
      }
      catch{}
     }
    }


    ///<summary>
    /// Visible property of the command bar.
    ///</summary>
    public bool Visible
    {
     get
     {
      object val = null; // avoid warning message
      try
      {
       val = m_Type.InvokeMember("Visible",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
        null, m_CmdBar, null);
      }
      catch{}
      return (val != null) ? (bool)val : false;
     }
     set
     {
      try
      {
       m_Type.InvokeMember("Visible",
        BindingFlags.Instance | BindingFlags.Public |
        BindingFlags.SetProperty, null, m_CmdBar, new object[] { value });
      }
      catch{}
     }
    }


    ///<summary>
    /// Tag property of the command bar.
    ///</summary>
    public object Tag
    {
     get
     {
      object val = null;
      try
      {
       val = m_Type.InvokeMember("Tag",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField | BindingFlags.GetProperty,
        null, m_CmdBar, null);
      }
      catch{}
      return val;
     }
     set
     {
      try
      {
       m_Type.InvokeMember("Tag",
        BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetField |
        BindingFlags.SetProperty, null, m_CmdBar, new object[] { value });
      }
      catch{}
     }
    }


    ///<summary>
    /// Reset - reset a built-in Office CommandBar. Built-in CommandBar only.
    ///</summary>
    public void Reset()
    {
     try
     {
      m_Type.InvokeMember("Reset",
       BindingFlags.Instance | BindingFlags.Public |
       BindingFlags.InvokeMethod, null, m_CmdBar, null);
     }
     catch{}
    }


    ///<summary>
    /// Adds a custom control to the command bar. Returns custom control as a command bar.
    ///</summary>
    public BaseCommandBar AddControl(ControlType cType, bool temporary)
    {
     object missing = Missing.Value;
			
     // Reads the Controls collection and calls its Add with the control type as an int, the three
     // optional arguments left unspecified, and the temporary flag. The returned wrapper lets a
     // popup receive its own child buttons.
     m_Type.GetProperties();
     m_Type.GetMembers();
     object cmdBarControls = m_Type.InvokeMember("Controls",
      BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
      null, m_CmdBar, null);

     // adds a new custom control (button)
     object newButton = cmdBarControls.GetType().InvokeMember("Add",
      BindingFlags.Instance | BindingFlags.Public |
      BindingFlags.InvokeMethod, null, cmdBarControls,
      new object[] { (int)cType, missing, missing, missing, temporary });

     return new BaseCommandBar(newButton);
    }

    ///<summary>
    /// Connects the BaseCommandBar object to a sink that responds to Office CommandBar events.
    ///</summary>

    private void ConnectToEventSink()
    {
     // check if we have already connected, if so, just return
     if (m_DwCookie != 0) return;

     // pull the IConnectionPointContainer from the control
     System.Runtime.InteropServices.UCOMIConnectionPointContainer cpContainer = null;
     PublisherEditor.CommandBarButtonEvents sink = null;
     try
     {
      // Returns silently if the object has no connection point container or no
      // ICommandBarButtonEvents point. Otherwise it creates a sink registered with this wrapper
      // and advises it. On failure the cookie stays 0, so a later add tries again.
      cpContainer = m_CmdBar as System.Runtime.InteropServices.UCOMIConnectionPointContainer;
      if (cpContainer == null) 
       return;

      // find the connection point for ICommandBarButtonEvents
      System.Guid g = typeof(PublisherEditor.ICommandBarButtonEvents).GUID;
      cpContainer.FindConnectionPoint(ref g, out m_CP);
      if (m_CP == null)
       return;

      // create the sink object to manage handling of events from the
      // control.
      sink = new PublisherEditor.CommandBarButtonEvents();
      ((PublisherEditor.CommandBarButtonEvents)sink).Register(this);

      // connect up the new
      m_CP.Advise(sink, out m_DwCookie);
     }
     catch(Exception)
     {
     }
     finally
     {
      sink = null;
      cpContainer = null;
     }
    }


    ///<summary>
    /// Disconnects the BaseCommandBar object from the CommandBarButtonEvents sink.
    ///</summary>
    private void DisconnectFromEventSink()
    {
     // Unadvises only when a connection exists, swallows errors, and always drops the connection
     // point.
     try
     {
      // disconnect ourselves if we have a connection
      if (m_CP != null && m_DwCookie != 0)
       m_CP.Unadvise(m_DwCookie);
     }
     catch (Exception)
     {
     }
     finally
     {
      m_CP = null;
     }
    }


    ///<summary>
    /// Event handler for the command bar button Click event.
    ///</summary>
    public void OnClick(object ctrl, ref bool cancelDefault)
    {
     // Passes the clicked control and the shared cancel flag to every combined handler.
     if (m_CmdBarBtnClickEvent != null)
     {
      m_CmdBarBtnClickEvent(ctrl, ref cancelDefault);
     }
    }

    #region IDisposable Members
    public void Dispose()
    {
     // disconnect from the event
     this.DisconnectFromEventSink();
    }


    #endregion

    #region Helper methods

    /// <summary>
    /// Reads the CommandBars property by reflection and treats it as enumerable. A missing property
    /// throws, which both callers catch.
    /// </summary>
    public static System.Collections.IEnumerable GetCommandBars(object obj)
    {
     object allBars = obj.GetType().InvokeMember("CommandBars",
      BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetField | BindingFlags.GetProperty,
      null, obj, null);
     return ((System.Collections.IEnumerable)allBars);
    }

    #endregion
   }

   /// <summary>
   /// Values passed as int to the Controls.Add call in AddControl.
   /// </summary>
   public enum ControlType
   {
    msoControlPopup = 10,
    msoControlButton = 1,
   }

   #region CommandBarButton Event Handlers
   public interface IClickEventSink
   {
    void OnClick(object ctrl, ref bool cancelDefault);
   }


   /// <summary>
   /// Dispatch interface whose GUID ConnectToEventSink uses to find the button event connection
   /// point; Click has dispatch id 1.
   /// </summary>
   [System.Runtime.InteropServices.ComImport]
   [System.Runtime.InteropServices.GuidAttribute("000C0351-0000-0000-C000-000000000046")] 
   [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICommandBarButtonEvents 
   {
    [System.Runtime.InteropServices.DispId(1)]
    void Click(
     [System.Runtime.InteropServices.In,
     System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] object ctrl,
     [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool cancelDefault);
   }
 
   /// <summary>
   /// COM-visible sink that passes each Click to every registered consumer in registration order.
   /// ConnectToEventSink registers one wrapper per sink.
   /// </summary>
   [System.Runtime.InteropServices.ComVisibleAttribute(true)]
   [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
   public sealed class CommandBarButtonEvents : ICommandBarButtonEvents 
   {
    private System.Collections.ArrayList m_Sinks;

    public CommandBarButtonEvents()
    {
     // we expect most will be inserted into only a single location,
     // instead we go with a capacity of 3.
     m_Sinks = new System.Collections.ArrayList(3);
    }

    ///<summary>
    /// Handles Click events for command bar buttons.
    ///</summary>
    public void Click(object ctrl, ref bool cancelDefault)
    {
     foreach(IClickEventSink sink in m_Sinks)
     {
      sink.OnClick(ctrl, ref cancelDefault);
     }
    }

    ///<summary>
    /// Register a IClickEventSink to consume CommandBarButton events.
    ///</summary>
    ///<param name="sink">Consumer of CommandBarButton events.</param>
    public void Register(IClickEventSink sink)
    {
     m_Sinks.Add(sink);
    }
   }
   #endregion
  #region InitializeComponent

  /// <summary>
  /// Creates the component container and the 5x5 focus TextBox at the control's top-left corner.
  /// </summary>
  private void InitializeComponent()
  {
   this.components = new System.ComponentModel.Container();

   this.focusControl = new System.Windows.Forms.TextBox();
   this.focusControl.Location = new System.Drawing.Point(0, 0);
   this.focusControl.Width = 5;
   this.focusControl.Height = 5;

   this.Controls.Add(this.focusControl);
  }
  #endregion InitializeComponent
 }
}
