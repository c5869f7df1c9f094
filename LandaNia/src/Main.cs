using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.IO;

using LandaNia.Editors;
using LandaNia.Logic;
using LandaNia.Data;
using LandaNia.Data.LogFiles;
using LandaNia.Wizards;
using LandaNia.UI;

namespace LandaNia
{
    public partial class Main : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem nmuNewMassMail;
        private System.Windows.Forms.MenuItem mnuOpenTemplate;
        private System.Windows.Forms.MenuItem mnuClose;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem mnuInsert;
        private System.Windows.Forms.MenuItem mnuMailSelection;
        private System.Windows.Forms.MenuItem mnuWinkinFields;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.MenuItem mnuAbout;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.Button btnTo;
        private System.Windows.Forms.Button btnChangeAccounts;
        private System.Windows.Forms.ColorDialog colorDialogHTML;
        private LandaNia.Editors.TabControlEx tabCtrl;
        private System.Windows.Forms.TabPage tabPageSendDocuments;
        private System.Windows.Forms.TabPage tabPageMail;
        private System.Windows.Forms.TabPage tabPageFax;
        private System.Windows.Forms.TabPage tabPageLetter;
        private LandaNia.MailEditor mailEditor;
        private LandaNia.SendableDocumentEditor letterEditor;
        private LandaNia.SendableDocumentEditor faxEditor;
        private System.Windows.Forms.ImageList imageListMenus;
        private System.Windows.Forms.RadioButton rdBtnOptimalDelivery;
        private System.Windows.Forms.RadioButton rdBtnOnlyMail;
        private System.Windows.Forms.RadioButton rdBtnOnlyFax;
        private LandaNia.Editors.RichTextBoxEx txtLog;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.RadioButton rdBtnOnlyLetter;
        private System.Windows.Forms.CheckBox chkOptimalMail;
        private System.Windows.Forms.CheckBox chkOptimalFax;
        private System.Windows.Forms.CheckBox chkOptimalLetter;
        private System.Windows.Forms.Panel pnlSendOptions;
        private LandaNia.Logic.DataLoaderAndMapper m_BaseLoader;
        private System.Windows.Forms.Button btnOverviewRecipients;

        #region Local (private) variables

        private System.Windows.Forms.MenuItem mnuOpenDocuments;
        private System.Windows.Forms.MenuItem mnuSaveDocumentsAs;
        private System.Windows.Forms.MenuItem mnuSaveDocuments;
        private System.Windows.Forms.MenuItem menuItem3;

        private LandaNia.Data.SendableDocument m_FocusedSendableDocument;

        // The commondialogs on the Main window

        private System.Windows.Forms.OpenFileDialog openFile;
        private System.Windows.Forms.OpenFileDialog openTemplate;
        private System.Windows.Forms.OpenFileDialog openMailSelection;
        private System.Windows.Forms.SaveFileDialog saveFileAs;

        // The menu system on Main
        private System.Windows.Forms.MenuItem mnuCompanyFields;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem mnuInsertTemplate;
        private string htmlDocumentPath = "";
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem mnuCompanyInfo;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.TabControl tbCrlLogFiles;
        private System.Windows.Forms.TabPage tabPageMainLog;
        private System.Windows.Forms.TabPage tabPageEMailLog;
        private System.Windows.Forms.TabPage tabPageFaxLog;
        private System.Windows.Forms.TabPage tabPageLetterLog;
        private LandaNia.Editors.RichTextBoxEx txtEmailLog;
        private LandaNia.Editors.RichTextBoxEx txtFaxLog;
        private LandaNia.Editors.RichTextBoxEx txtPrinterLog;
        private System.Windows.Forms.RadioButton rdBtnCheckEMailAddresses;
        private System.Windows.Forms.MainMenu mainMnu;
        private System.Windows.Forms.MenuItem mnuOptions;

        private System.Windows.Forms.Panel pnlDestinationInfo;
        private System.Windows.Forms.MenuItem mnuDocumentFields;
        private System.Windows.Forms.LinkLabel linkPrintingOptions;
        private DocumentSender m_DocumentSender = null;

        System.Windows.Forms.MenuItem m_MnuItemChosenLanguage = null;

        private System.Windows.Forms.ToolTip toolTip;


        private System.Collections.ArrayList m_AllDocumentMnuItems = new System.Collections.ArrayList();
        private System.Windows.Forms.Button btnAbort;
        private LandaNia.Data.ProjectFile m_ProjectFile;
        private LandaNia.Logic.SupportedCultures m_SupportedCultures = new SupportedCultures();
        private MenuItem mnuLanguages;
        private LinkLabel linkMailOptions;
        private LinkLabel linkFaxOptions;
        private MenuItem mnuRegister;
        private Label lblProInfo;
        private LinkLabel linkMailOptions2;
        private LinkLabel linkFaxOptions2;
        private LinkLabel linkPrintOptions;
        private MenuItem menuItem12;
        private MenuItem mnuEdit;
        private MenuItem mnuCut;
        private MenuItem mnuCopy;
        private MenuItem mnuPaste;
        private MenuItem mnuRedo;
        private MenuItem mnuUndo;
        private MenuItem mnuFormat;
        private MenuItem mnuFont;
        private MenuItem mnuOrderedList;
        private MenuItem mnuUnorderedList;
        private ContextMenu contextMnuOnRecipientFile;
        private MenuItem mnuReloadRecipientFile;
        private MenuItem mnuOpenRecipientFile;
        private MenuItem mnuItemRunWizard;
        private Panel pnlIE;
        private Panel pnlFillingMail;
        private Panel pnlFillingFax;
        private Panel pnlFillingLetter;
        private Panel pnlLandaniaSendingOverview;
        private LandaNia.Editors.PanelEx panelEx4;
        private LandaNia.Editors.LabelEx lblPrevProgressMail;
        private LandaNia.Editors.LabelEx lblCurProgressMail;
        private Panel panel7;
        private LandaNia.Editors.LabelEx lblPrevProgressFax;
        private LandaNia.Editors.LabelEx lblCurProgressFax;
        private Panel panel8;
        private LandaNia.Editors.LabelEx lblPrevProgressPrinting;
        private LandaNia.Editors.LabelEx lblCurProgressPrinting;
        private LandaNia.Data.Account m_Account;
        private PictureBox picLogo;
        private MenuItem menuItem4;
        private MenuItem mnuInsertPicture;
        private MenuItem menuItem7;
        private MenuItem mnuInsertTable;
        private GroupBox grpBoxMonitoringPrinting;
        private GroupBox grpBoxMonitoringFax;
        private GroupBox grpBoxMonitoringEmail;
        private AxSHDocVw.AxWebBrowser htmlEditorLinkToLandaniaing;

        private ProgressBar progressBarSend;
        private Label txtToCount;
        private LinkLabel linkEmailRecovery;
        private RadioButton rdBtnRecoverBouncedEmails;
        private System.Drawing.Rectangle m_LastWindowbounds;
        private ComboBox cmbCompanyNames;
        private EventHandler registeredVersionChanged;
        private LandaNia.Logic.Registration m_GeneralRegistration;
        private LandaNia.Editors.htmlThumbNailViewer htmlThumbCtlFax;
        private LandaNia.Editors.htmlThumbNailViewer htmlThumbCtlLetter;
        private LandaNia.Editors.htmlThumbNailViewer htmlThumbCtlMail;
        private LandaNia.Editors.EmailAddressEditor emailAddressEditor;
        private Label lblEmailAddresses;
        private MenuItem mnuOpenBannerGallery;
        private MenuItem mnuOpenDefaultBannerPage;
        private MenuItem mnuBannerPage;
        private MenuItem mnuClear;
        private LandaNia.Editors.SingleLineLabel txtTo;
        private SplashScreen splashScreen;
        private CheckBox chkPause;
        private LandaNia.Data.EditorChangedDelegate editorChangedDelegate;
        private Cursor m_NormalCursor;
        private bool m_FullyInitialized = false;
        private bool m_UpdatingCMBCompanies = false;

        #endregion

        private LinkLabel linkMailAnalyseOptions;
        private Button btnPrintLog;
        private Label lblFaxPreview;

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        
        
        // The constructor of the Main form. This one is called when this program will be
        // started by normal way, so ex. when double-clicked. Other constructor(Main(projectFile)
        // can open a document from the commandline
		public Main()
		{
			// The handlers are kept in fields rather than created inline, so the same delegate
			// instances stay reachable after the constructor returns.
			registeredVersionChanged = new EventHandler(Instance_RegistratedVersionChanged);
			editorChangedDelegate = new EditorChangedDelegate(SendableDocument_EditorChanged);

			m_GeneralRegistration = LandaNia.Logic.Registration.GeneralRegistration;
			m_GeneralRegistration.RegistratedVersionChanged += registeredVersionChanged;
			Registration.GeneralRegistrationChanged+=new EventHandler(Registration_GeneralRegistrationChanged);
			
			if (LandaniaRegistryInfo.IsFirstRun)
			{
				InitialStartupWizard startUp = new InitialStartupWizard();
				startUp.ShowDialog();
				LandaniaRegistryInfo.IsFirstRun = false;
			}

			ShowRegistrationRememberer();
			ShowRemainingRegisteredTime();
			
			splashScreen = new SplashScreen();
			splashScreen.Show();
			// Pumps pending messages so the splash screen can paint before the long, blocking
			// initialization below starts.
			Application.DoEvents();

			// Reads the Shift key state, so it must run at startup while the user may still be
			// holding Shift.
			LookIfIxsaRexMustGoInSpecialMode();

			//
			// Required for Windows Form Designer support
			//
            
			InitializeComponent();

			// Runs after InitializeComponent because it works on the designer-created controls.
			InitializeOtherComponents();
			
			// Init sets m_FullyInitialized as its very last step, so the other constructors can
			// wait on that flag.
			Init();
			
			splashScreen.Hide();

			splashScreen.Dispose();
			// Pumps messages once more so the area under the closed splash screen repaints.
			Application.DoEvents();

		}

        public Main(string projectFile)
            : this()
        {
            // A project file is given in the arguments, in this way we can open one for example by double
            // clicking on a file.
            if (projectFile != "")
            {
                // wait until all stuff is initialized
                while (!m_FullyInitialized)
                {
                    // This loop pumps messages and exits only once Init has set
                    // m_FullyInitialized; LoadProject needs the editors, accounts and menus to
                    // exist.
                    Application.DoEvents();
                }
                // Runs after this() has finished Init, so the loaded project replaces the empty
                // ProjectFile that Init created.
                LoadProject(projectFile);
            }
        }

        public Main(string projectFile, string recipientsFile, bool isLorlelioSource)
            : this(projectFile)
        {
            // Runs after the project-file constructor, so the recipient list is applied on top of
            // any project that was just loaded; an empty string skips loading recipients.
            if (recipientsFile != "")
            {
                // wait until all stuff is initialized
                while (!m_FullyInitialized)
                {
                    Application.DoEvents();
                }

                // true selects the online datacenter source; false treats recipientsFile as a
                // local database file.
                RecipientsSource src = isLorlelioSource ? RecipientsSource.Lorlelio : RecipientsSource.FileFromLocal;
                ChangeMailSelection(src, recipientsFile);
            }

        }

        #region Properties

        #region RecipientsLoader

        private LandaNia.Logic.DataLoaderAndMapper RecipientsLoader
        {
            get
            {
                return m_BaseLoader;
            }
            set
            {
                // Assigning the loader that is already set does nothing: no reload and no change
                // notification.
                if (value != m_BaseLoader)
                {
                    // let dataloader create his datamapper etc.
                    if (value != null)
                    {
                        // Data is loaded before the field is assigned, so if TryToLoadData throws,
                        // m_BaseLoader keeps its old value and no change event fires.
                        // ChangeCustomerList relies on this to fall back to the previous loader.
                        value.TryToLoadData();
                    }

                    // Null is allowed: it clears the loader without loading, but still fires
                    // OnRecipientsLoaderChanged.
                    m_BaseLoader = value;

                    OnRecipientsLoaderChanged();
                }
            }
        }

        #endregion

        #region ActiveTabWindow

        public int ActiveTabWindow
        {
            set
            {
                // not zero based anymore !!!
                if (value >= 0 && value < tabCtrl.TabCount)
                {
                    tabCtrl.SelectedIndex = value;
                }
            }

            get
            {
                return tabCtrl.SelectedIndex;
            }
        }

        #endregion

        #region ActiveAccount

        public Account ActiveAccount
        {
            set
            {
                m_Account = value;
                // The shared active account is set before ActiveCompanyAccountChanged runs, so
                // that handler and anything it calls see the new account through
                // CompanyAccountCollection.
                CompanyAccountCollection.ActiveAcount = value;
                ActiveCompanyAccountChanged();
            }

            get
            {
                return m_Account;
            }
        }

        #endregion

        #region FromInSendingState

        private bool FromInSendingState
        {
            // true means a send is running: everything that starts or changes a send is disabled,
            // and only Abort and Pause are enabled.
            set
            {
                // Per default disable all buttons/controls on the form while the form is sending
                bool isEnabled = !value;

                // Any exception while toggling the top-level menus is swallowed, so the rest of
                // the controls below are still switched.
                try
                {
                    // enable/disable all Windows menu items (File, Options, etc...)
                    foreach (System.Windows.Forms.MenuItem item in this.mainMnu.MenuItems)
                    {
                        item.Enabled = isEnabled;
                    }

                }
                catch { }

                // Locks the tab control on the current page while sending, so the user cannot
                // switch documents mid-send.
                tabCtrl.SelectedTabLocked = value;

                // Enable/disable the panel with the Name, Address, etc..... of the intended recipient of te message
                this.pnlDestinationInfo.Enabled = isEnabled;

                // enable/disable the panel with the send options.
                this.pnlSendOptions.Enabled = isEnabled;

                this.btnSend.Enabled = isEnabled;
                this.btnAbort.Enabled = value;
                this.chkPause.Enabled = value;
                // Pause is unchecked on every switch, so each new send starts unpaused and a
                // finished send never leaves Pause checked.
                chkPause.Checked = false;
            }
        }

        #endregion

        #endregion

        #region static methods

        public static bool CheckIfProgramCanRun()
        {
            // A trial with no time left shows the registration reminder, but that alone does not
            // stop the program.
            if (Registration.InTrial && Registration.RemainingTimeInTicks == 0)
            {
                ShowRegistrationRememberer();
            }

            if (Registration.IsTemporaryActiveRegistered && Registration.RemainingTimeInTicks == 0)
            {
                ShowRemainingRegisteredTime();
            }

            // Returns false only when a temporary activation exists and no time remains; every
            // other case lets the program run.
            return !Registration.IsTemporaryActive || Registration.RemainingTimeInTicks > 0;
        }

        #endregion

        #region Dispose, Init, and helper methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // do our own dispose function first
                PreDispose();

                LandaniaPreferences.Instance.Dispose();

                OutlookFunctions.CleanUpResources();
                ResLocator.CleanUpResources();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // These methods are called before the dispose so we can dispose our 'MailEditor' for example.
        protected void PreDispose()
        {
            // All three editors always exist on the form, so each one gets its PreDispose call.
            mailEditor.PreDispose();
            faxEditor.PreDispose();
            letterEditor.PreDispose();
        }

        private void Init()
        {
            // Set Window size on the last one if changed.
            this.Bounds = LandaniaPreferences.Instance.MainWindowSettings.WindowBounds;
            this.WindowState = LandaniaPreferences.Instance.MainWindowSettings.WindowState;

            // Fill the ComboBox with available companies and set tooltips etc.
            FillCMBCompaniesUp();

            // Send log items to the right FileObject, mailEditor.MailLogFile.
            MainLogFile.Instance.MessageAdded += new LandaNia.Data.LogFiles.MessageAddedDelegate(MainInstance_MessageAdded);
            MailLogFile.Instance.MessageAdded += new LandaNia.Data.LogFiles.MessageAddedDelegate(MailInstance_MessageAdded);
            FaxLogFile.Instance.MessageAdded += new LandaNia.Data.LogFiles.MessageAddedDelegate(FaxInstance_MessageAdded);
            LetterLogFile.Instance.MessageAdded += new LandaNia.Data.LogFiles.MessageAddedDelegate(LetterInstance_MessageAdded);

            // The trailing arguments true, false are passed only to the initialization milestones;
            // ordinary messages use the short overload.
            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginInitialization"), true, false);//BeginInitialization

            // Language files have to be loaded on time all item are added to our new menu item
            string[] availableLanguages = m_SupportedCultures.GetAllSupportedLanguageNativeNames();
            
            // One menu item is created for each supported language. The item whose culture name
            // matches the stored language is checked and remembered in m_MnuItemChosenLanguage for
            // later switching. If nothing matches, no item is checked and the field stays null.
            foreach (string lang in availableLanguages)
            {
                MenuItem MnuLanguage = new MenuItem(lang);
                MnuLanguage.Click += new EventHandler(mnuChangeLanguage_Click);
                this.mnuLanguages.MenuItems.Add(MnuLanguage);

                // Look if this item was the one that the user has selected·
                if (m_SupportedCultures.ConvertNativeName2CultureInfo(lang).Name == LandaniaRegistryInfo.Language)
                {
                    MnuLanguage.Checked = true; m_MnuItemChosenLanguage = MnuLanguage;
                }
            }

            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginInitializationNewProject"), true, false);//BeginInitializationNewProject

            // Create a new documentfile, keep in mind that 'ProjectFile' class always contains a mail, fax and letter.
            SetProject(new ProjectFile());

            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EndInitializationNewProject"), true, false);//EndInitializationNewProject

            // Check wich documents are available and also setup the GUI correct.
            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginCheckingDocuments"));

            // The account is set before the send methods and send options are checked, so those
            // checks see the default company.
            ActiveAccount = CompanyAccountCollection.Instance.GetDefaultCompanyAccount();

            // Feature availability decides which tabs exist; it must run before anything that
            // selects or reads tabs.
            CheckAvailableSendMethods();
            CheckWhichDocumentsCanBeSend();
            // Check if the send button must be enabled. Because this didn't happen only when opening a file.
            CheckIfSendIsAvailable();
            InitializeSendConfiguration();
            // Optimal delivery is the default mode every time the window starts.
            rdBtnOptimalDelivery.Checked = true;

            // Initialize the IE control for the landania link
            InitializeLandaniaingIE();

            // Setup the dropdown on the document fields and add the fields.
            InitCompanyFields();
            InitDocumentFields();

            // Calls the tab handler directly with a null sender so the UI matches the first tab.
            // The handler must therefore not depend on sender.
            tabCtrl_SelectedIndexChanged(null, new EventArgs());

            // Set the FileDialogs with the right filters and extentions
            InitFileDialogs();


            // The main init of the mailsendform is finished now.
            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EndInitialization"), true, false);//EndInitialization
            MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_UpAndRunning"));

            // Set last so the waiting constructors do not continue until every step above has
            // finished.
            m_FullyInitialized = true;
        }

        /// <summary>
        /// Fills up the ComboBox with all the available companies registered in the database.
        /// </summary>
        private void FillCMBCompaniesUp()
        {
            // Items are only added here, so calling this again would list every account twice.
            CompanyAccountCollection accounts = CompanyAccountCollection.Instance;

            // read all items from the databases and add them to the combobox that lists all database items
            foreach (Account item in accounts)
            {
                this.cmbCompanyNames.Items.Add(item);
            }
        }

        private void CheckAvailableSendMethods()
        {
            // Clear all tabs, both the send and log tabs
            tabCtrl.TabPages.Clear();
            tbCrlLogFiles.TabPages.Clear();

            // Everything starts disabled and is enabled only per available feature below.
            this.grpBoxMonitoringEmail.Enabled = false;
            this.grpBoxMonitoringFax.Enabled = false;
            this.grpBoxMonitoringPrinting.Enabled = false;

            // group documents
            this.pnlFillingMail.Enabled = false;
            this.pnlFillingFax.Enabled = false;
            this.pnlFillingLetter.Enabled = false;

            // Filling Documents
            this.groupBox1.Enabled = false;
            this.groupBox2.Enabled = false;
            this.groupBox3.Enabled = false;

            tabCtrl.TabPages.Add(tabPageSendDocuments);
            tbCrlLogFiles.TabPages.Add(tabPageMainLog);

            // Toon mail file als dit mogelijk is.
            if (AvailableFeatures.IsFeatureAvailable(Feature.Emailing))
            {
                tabCtrl.TabPages.Add(tabPageMail);
                tbCrlLogFiles.TabPages.Add(tabPageEMailLog);
                this.grpBoxMonitoringEmail.Enabled = true;
                this.pnlFillingMail.Enabled = true;
                this.groupBox1.Enabled = true;
            }

            if (AvailableFeatures.IsFeatureAvailable(Feature.Faxing))
            {
                tabCtrl.TabPages.Add(tabPageFax);
                tbCrlLogFiles.TabPages.Add(tabPageFaxLog);
                this.grpBoxMonitoringFax.Enabled = true;
                this.pnlFillingFax.Enabled = true;
                this.groupBox2.Enabled = true;
            }
            if (AvailableFeatures.IsFeatureAvailable(Feature.Printing))
            {
                tabCtrl.TabPages.Add(tabPageLetter);
                tbCrlLogFiles.TabPages.Add(tabPageLetterLog);
                this.grpBoxMonitoringPrinting.Enabled = true;
                this.pnlFillingLetter.Enabled = true;
                this.groupBox3.Enabled = true;
            }
        }

        private void CheckWhichDocumentsCanBeSend()
        {
            // Shown as a placeholder while the send options are checked; UpdateMonitoring replaces
            // it.
            lblPrevProgressMail.Text = lblPrevProgressFax.Text = lblPrevProgressPrinting.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_CheckingPleaseWait");

            CheckAvailableSendOptions(true);

            UpdateMonitoring();
        }

        private void InitializeLandaniaingIE()
        {
            // Expects defaultBanner.html in the ADDS folder; the path is joined with a backslash.
            this.htmlEditorLinkToLandaniaing.Navigate(GlobalVariables.ADDS_Folder + "\\defaultBanner.html");
        }

        private void InitFileDialogs()
        {
            saveFileAs = new System.Windows.Forms.SaveFileDialog();
            saveFileAs.InitialDirectory = GlobalVariables.LANDANIA_USERDOCUMENTS_FILES;
            // The filters are rebuilt from ProjectFile.EXTENSION, so save and open always offer
            // the same file type.
            saveFileAs.Filter = "IxsaRex documents (*" + ProjectFile.EXTENSION + ")|*" + ProjectFile.EXTENSION;

            openFile = new System.Windows.Forms.OpenFileDialog();
            openFile.InitialDirectory = GlobalVariables.LANDANIA_USERDOCUMENTS_FILES;
            openFile.Filter = "IxsaRex documents (*" + ProjectFile.EXTENSION + ")|*" + ProjectFile.EXTENSION;
            
            openTemplate = new System.Windows.Forms.OpenFileDialog();
            openTemplate.InitialDirectory = GlobalVariables.BANNER_TEMPLATES_FOLDER;
            openTemplate.Filter = "html files|*.html;*.htm;*.mht";
            
            openMailSelection = new System.Windows.Forms.OpenFileDialog();
            openMailSelection.Title = "Open Datasource";
            openMailSelection.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        private void LookIfIxsaRexMustGoInSpecialMode()
        {
            // <SPECIAL COMMANDO> Restore HTML Editor when clicking shift during start
            if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                // Show the messagebox to check if the user really wants to restore the setting
                if (MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_ResetEditorToHTML"),
                    "IxsaRex",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // All three editor types are reset to MSHTML together, not only the one in
                    // use.
                    LandaniaPreferences.Instance.MailEditor = LandaniaPreferences.Instance.FaxEditor = LandaniaPreferences.Instance.LetterEditor = UsableEditors.MSHTML;
                }
            }
            // </SPECIAL COMMANDO>
        
        }

        /// <summary>
        /// Shows the remaining registered time
        /// </summary>
        private static void ShowRemainingRegisteredTime()
        {
            // The form itself decides whether it has anything to show; this method only opens it.
            if (RemainingRegisteredTimeFRM.MustShowRemainingTime)
            {
                RemainingRegisteredTimeFRM tmr = new RemainingRegisteredTimeFRM();
                tmr.ShowDialog();
            }
            
        }
        
        private static void ShowRegistrationRememberer()
        {
            // Shown modally at every start until the program is registered.
            if (!Registration.IsRegisteredInGeneral)
            {
                RegistrationRemembererFRM reg = new RegistrationRemembererFRM();
                reg.ShowDialog();
            }
        }

        #endregion

        #region DocumentDialogs

        #region mnuOpenTemplate_Click

        private void mnuOpenTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // toon dialoog en bestudeer de route
                if (openTemplate.ShowDialog() == DialogResult.OK)
                {
                    // OPEN THE FILE

                    m_ProjectFile.LoadTemplate(openTemplate.FileName);

                    // Recorded only after a successful load.
                    htmlDocumentPath = openTemplate.FileName;

                    CheckIfSendIsAvailable();
                    UpdateThumbPreview();
                }
            }
            catch (Exception ex)
            {
                string cantOpenFileErr = string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_CantOpenFile"), ex.Message);
                MessageBox.Show(cantOpenFileErr, "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        #region LetUserChooseRecipientsSource

        /// <summary>
        /// Lets the user decide where to load to recipients for this document from.
        /// </summary>
        /// <param name="extraInfo">
        /// Some extra info that could be needed when recipients must be loaded from the LorroMex datacenter.
        /// </param>
        /// <returns>The user's choice.</returns>
        private RecipientsSource LetUserChooseRecipientsSource(out string extraInfo)
        {
            // Set before the dialog opens, so a cancel returns RecipientsSource.None with
            // extraInfo null.
            extraInfo = null;

            RecipientsSource recipientsSource = RecipientsSource.None;
            ChooseLocationWhereToLoadRecipientsFRM dlg = new ChooseLocationWhereToLoadRecipientsFRM();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                recipientsSource = dlg.RecipientsSource;
                extraInfo = dlg.ExtraInformation;
            }

            return recipientsSource;
        }

        #endregion
        #region GetDataSourceFile2Load

        /// <summary>
        /// Lets the user choose a datasourcefile to load recipient data from.
        /// </summary>
        /// <param name="file">The path or URL to the file once it has been downloaded.</param>
        /// <param name="chosenFileType">The file type we expect to load the recipient data from.</param>
        /// <param name="local">
        /// True if we want to load data from a local file, false if we want to load data from the
        /// IxsaRex datacenter.
        /// </param>
        private void GetDataSourceFile2Load(out string file, out DataStorageFileType chosenFileType, bool local)
        {
            // Both outputs stay null when the user cancels either dialog; callers must check for
            // null.
            file = null;
            chosenFileType = null;

            if (local)
            {
                ArrayList allFileTypes = DataStorageFileType.GetAllFileTypes();

                // add all file types to the filter
                string filter = "";
                foreach (DataStorageFileType fileType in allFileTypes)
                {
                    // Each DialogFilterString must be a complete "description|pattern" pair, so
                    // joining them with '|' gives a valid filter.
                    filter += fileType.DialogFilterString + "|";
                }
                // Removes the trailing '|'. This needs at least one file type, because an empty
                // filter string would give Remove an index of -1.
                filter = filter.Remove(filter.Length - 1, 1);
                openMailSelection.Filter = filter;

                if (openMailSelection.ShowDialog(this) == DialogResult.OK)
                {
                    // FilterIndex is 1-based and the filter pairs follow the order of
                    // allFileTypes, so index 1 maps to allFileTypes[0].
                    chosenFileType = (DataStorageFileType)allFileTypes[openMailSelection.FilterIndex - 1];
                    file = openMailSelection.FileName;
                }
            }
            else
            {
                ChooseWebLocationOfDBFile dlg = new ChooseWebLocationOfDBFile();
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    chosenFileType = dlg.FileType;
                    file = dlg.URLOfDBFile;
                }
            }

            // Lets the form repaint after the dialog closes, before any slow loading starts.
            Application.DoEvents();
        }

        #endregion
        #region ChangeCustomerList

        /// <summary>
        /// Tries to use the given data loader as customerlist on the form.
        /// </summary>
        /// <param name="dlam"></param>
        /// <returns></returns>
        private bool ChangeCustomerList(DataLoaderAndMapper dlam)
        {
            // keep the last one in case something goes wrong
            DataLoaderAndMapper temp = this.RecipientsLoader;

            try
            {
                this.RecipientsLoader = dlam;

                // The false argument is passed on to ClearLogFiles every time the recipient list
                // changes.
                ClearLogFiles(false);

                // A null loader is accepted as a successful change, but nothing is written to the
                // log.
                if (dlam != null)
                {
                    // Stuur nu het bericht naar de log
                    MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_MailSelectionChanged"), this.RecipientsLoader.ProgramLoadedFrom));
                }

                return true;
            }
            catch (Exception eSelection)
            {
                // restore the original customer list
                this.RecipientsLoader = temp;

                // The error is logged and handled here, and false is returned, so callers get no
                // exception.
                MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_InvalidMailSelection"));//Invalid Mail Selection
                // a message box is also shown if an exception occurs during datamapping
                ExceptionHandler.HandleException(eSelection, LandaNia.Data.LogFiles.MainLogFile.Instance);
            }

            return false;
        }

        #endregion

        #endregion
    }
}
