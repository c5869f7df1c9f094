using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using System.Data;
using System.Text;
using System.Resources;
using System.Security.Cryptography;

using mshtml;
using Redemption;
using OpenFileDialog=System.Windows.Forms.OpenFileDialog;

namespace LandaNia
{
	public partial class Main : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Main));
      this.mainMnu = new System.Windows.Forms.MainMenu();
      this.menuFile = new System.Windows.Forms.MenuItem();
      this.nmuNewMassMail = new System.Windows.Forms.MenuItem();
      this.mnuOpenDocuments = new System.Windows.Forms.MenuItem();
      this.menuItem5 = new System.Windows.Forms.MenuItem();
      this.mnuSaveDocuments = new System.Windows.Forms.MenuItem();
      this.mnuSaveDocumentsAs = new System.Windows.Forms.MenuItem();
      this.menuItem3 = new System.Windows.Forms.MenuItem();
      this.mnuCompanyInfo = new System.Windows.Forms.MenuItem();
      this.menuItem2 = new System.Windows.Forms.MenuItem();
      this.mnuClose = new System.Windows.Forms.MenuItem();
      this.mnuEdit = new System.Windows.Forms.MenuItem();
      this.mnuUndo = new System.Windows.Forms.MenuItem();
      this.mnuRedo = new System.Windows.Forms.MenuItem();
      this.menuItem12 = new System.Windows.Forms.MenuItem();
      this.mnuCut = new System.Windows.Forms.MenuItem();
      this.mnuCopy = new System.Windows.Forms.MenuItem();
      this.mnuPaste = new System.Windows.Forms.MenuItem();
      this.mnuInsert = new System.Windows.Forms.MenuItem();
      this.mnuBannerPage = new System.Windows.Forms.MenuItem();
      this.mnuOpenBannerGallery = new System.Windows.Forms.MenuItem();
      this.mnuOpenDefaultBannerPage = new System.Windows.Forms.MenuItem();
      this.mnuInsertTemplate = new System.Windows.Forms.MenuItem();
      this.mnuOpenTemplate = new System.Windows.Forms.MenuItem();
      this.menuItem1 = new System.Windows.Forms.MenuItem();
      this.mnuMailSelection = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.mnuCompanyFields = new System.Windows.Forms.MenuItem();
      this.mnuWinkinFields = new System.Windows.Forms.MenuItem();
      this.mnuDocumentFields = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.mnuInsertPicture = new System.Windows.Forms.MenuItem();
      this.mnuInsertTable = new System.Windows.Forms.MenuItem();
      this.mnuFormat = new System.Windows.Forms.MenuItem();
      this.mnuFont = new System.Windows.Forms.MenuItem();
      this.mnuOrderedList = new System.Windows.Forms.MenuItem();
      this.mnuUnorderedList = new System.Windows.Forms.MenuItem();
      this.mnuOptions = new System.Windows.Forms.MenuItem();
      this.menuItem6 = new System.Windows.Forms.MenuItem();
      this.mnuLanguages = new System.Windows.Forms.MenuItem();
      this.mnuHelp = new System.Windows.Forms.MenuItem();
      this.mnuItemRunWizard = new System.Windows.Forms.MenuItem();
      this.mnuRegister = new System.Windows.Forms.MenuItem();
      this.mnuAbout = new System.Windows.Forms.MenuItem();
      this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
      this.btnTo = new System.Windows.Forms.Button();
      this.btnChangeAccounts = new System.Windows.Forms.Button();
      this.imageListMenus = new System.Windows.Forms.ImageList(this.components);
      this.colorDialogHTML = new System.Windows.Forms.ColorDialog();
      this.tabCtrl = new LandaNia.Editors.TabControlEx();
      this.tabPageSendDocuments = new System.Windows.Forms.TabPage();
      this.chkPause = new System.Windows.Forms.CheckBox();
      this.progressBarSend = new System.Windows.Forms.ProgressBar();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.htmlThumbCtlLetter = new LandaNia.Editors.htmlThumbNailViewer();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.htmlThumbCtlFax = new LandaNia.Editors.htmlThumbNailViewer();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.htmlThumbCtlMail = new LandaNia.Editors.htmlThumbNailViewer();
      this.lblFaxPreview = new System.Windows.Forms.Label();
      this.tbCrlLogFiles = new System.Windows.Forms.TabControl();
      this.tabPageMainLog = new System.Windows.Forms.TabPage();
      this.txtLog = new LandaNia.Editors.RichTextBoxEx();
      this.tabPageEMailLog = new System.Windows.Forms.TabPage();
      this.txtEmailLog = new LandaNia.Editors.RichTextBoxEx();
      this.tabPageFaxLog = new System.Windows.Forms.TabPage();
      this.txtFaxLog = new LandaNia.Editors.RichTextBoxEx();
      this.tabPageLetterLog = new System.Windows.Forms.TabPage();
      this.txtPrinterLog = new LandaNia.Editors.RichTextBoxEx();
      this.pnlIE = new System.Windows.Forms.Panel();
      this.htmlEditorLinkToLandaniaing = new AxSHDocVw.AxWebBrowser();
      this.panelEx4 = new LandaNia.Editors.PanelEx();
      this.grpBoxMonitoringPrinting = new System.Windows.Forms.GroupBox();
      this.lblCurProgressPrinting = new LandaNia.Editors.LabelEx();
      this.lblPrevProgressPrinting = new LandaNia.Editors.LabelEx();
      this.panel8 = new System.Windows.Forms.Panel();
      this.grpBoxMonitoringFax = new System.Windows.Forms.GroupBox();
      this.lblCurProgressFax = new LandaNia.Editors.LabelEx();
      this.lblPrevProgressFax = new LandaNia.Editors.LabelEx();
      this.panel7 = new System.Windows.Forms.Panel();
      this.grpBoxMonitoringEmail = new System.Windows.Forms.GroupBox();
      this.lblCurProgressMail = new LandaNia.Editors.LabelEx();
      this.lblPrevProgressMail = new LandaNia.Editors.LabelEx();
      this.lblProInfo = new System.Windows.Forms.Label();
      this.btnAbort = new System.Windows.Forms.Button();
      this.btnSend = new System.Windows.Forms.Button();
      this.pnlSendOptions = new System.Windows.Forms.Panel();
      this.linkEmailRecovery = new System.Windows.Forms.LinkLabel();
      this.rdBtnRecoverBouncedEmails = new System.Windows.Forms.RadioButton();
      this.pnlLandaniaSendingOverview = new System.Windows.Forms.Panel();
      this.linkFaxOptions2 = new System.Windows.Forms.LinkLabel();
      this.linkPrintOptions = new System.Windows.Forms.LinkLabel();
      this.linkMailOptions2 = new System.Windows.Forms.LinkLabel();
      this.chkOptimalMail = new System.Windows.Forms.CheckBox();
      this.chkOptimalLetter = new System.Windows.Forms.CheckBox();
      this.chkOptimalFax = new System.Windows.Forms.CheckBox();
      this.linkMailAnalyseOptions = new System.Windows.Forms.LinkLabel();
      this.linkFaxOptions = new System.Windows.Forms.LinkLabel();
      this.linkMailOptions = new System.Windows.Forms.LinkLabel();
      this.linkPrintingOptions = new System.Windows.Forms.LinkLabel();
      this.rdBtnCheckEMailAddresses = new System.Windows.Forms.RadioButton();
      this.rdBtnOnlyLetter = new System.Windows.Forms.RadioButton();
      this.rdBtnOnlyFax = new System.Windows.Forms.RadioButton();
      this.rdBtnOnlyMail = new System.Windows.Forms.RadioButton();
      this.rdBtnOptimalDelivery = new System.Windows.Forms.RadioButton();
      this.btnPrintLog = new System.Windows.Forms.Button();
      this.tabPageMail = new System.Windows.Forms.TabPage();
      this.mailEditor = new MailEditor();
      this.pnlFillingMail = new System.Windows.Forms.Panel();
      this.tabPageFax = new System.Windows.Forms.TabPage();
      this.faxEditor = new SendableDocumentEditor();
      this.pnlFillingFax = new System.Windows.Forms.Panel();
      this.tabPageLetter = new System.Windows.Forms.TabPage();
      this.letterEditor = new SendableDocumentEditor();
      this.pnlFillingLetter = new System.Windows.Forms.Panel();
      this.btnOverviewRecipients = new System.Windows.Forms.Button();
      this.openFile = new System.Windows.Forms.OpenFileDialog();
      this.openTemplate = new System.Windows.Forms.OpenFileDialog();
      this.openMailSelection = new System.Windows.Forms.OpenFileDialog();
      this.saveFileAs = new System.Windows.Forms.SaveFileDialog();
      this.pnlDestinationInfo = new System.Windows.Forms.Panel();
      this.txtTo = new LandaNia.Editors.SingleLineLabel();
      this.contextMnuOnRecipientFile = new System.Windows.Forms.ContextMenu();
      this.mnuOpenRecipientFile = new System.Windows.Forms.MenuItem();
      this.mnuReloadRecipientFile = new System.Windows.Forms.MenuItem();
      this.mnuClear = new System.Windows.Forms.MenuItem();
      this.lblEmailAddresses = new System.Windows.Forms.Label();
      this.emailAddressEditor = new LandaNia.Editors.EmailAddressEditor();
      this.cmbCompanyNames = new System.Windows.Forms.ComboBox();
      this.txtToCount = new System.Windows.Forms.Label();
      this.picLogo = new System.Windows.Forms.PictureBox();
      this.toolTip = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
      this.tabCtrl.SuspendLayout();
      this.tabPageSendDocuments.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.tbCrlLogFiles.SuspendLayout();
      this.tabPageMainLog.SuspendLayout();
      this.tabPageEMailLog.SuspendLayout();
      this.tabPageFaxLog.SuspendLayout();
      this.tabPageLetterLog.SuspendLayout();
      this.pnlIE.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.htmlEditorLinkToLandaniaing)).BeginInit();
      this.panelEx4.SuspendLayout();
      this.grpBoxMonitoringPrinting.SuspendLayout();
      this.grpBoxMonitoringFax.SuspendLayout();
      this.grpBoxMonitoringEmail.SuspendLayout();
      this.pnlSendOptions.SuspendLayout();
      this.pnlLandaniaSendingOverview.SuspendLayout();
      this.tabPageMail.SuspendLayout();
      this.tabPageFax.SuspendLayout();
      this.tabPageLetter.SuspendLayout();
      this.pnlDestinationInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainMnu
      // 
      this.mainMnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.menuFile,
                                                                            this.mnuEdit,
                                                                            this.mnuInsert,
                                                                            this.mnuFormat,
                                                                            this.mnuOptions,
                                                                            this.mnuHelp});
      this.mainMnu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mainMnu.RightToLeft")));
      // 
      // menuFile
      // 
      this.menuFile.Enabled = ((bool)(resources.GetObject("menuFile.Enabled")));
      this.menuFile.Index = 0;
      this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                             this.nmuNewMassMail,
                                                                             this.mnuOpenDocuments,
                                                                             this.menuItem5,
                                                                             this.mnuSaveDocuments,
                                                                             this.mnuSaveDocumentsAs,
                                                                             this.menuItem3,
                                                                             this.mnuCompanyInfo,
                                                                             this.menuItem2,
                                                                             this.mnuClose});
      this.menuFile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuFile.Shortcut")));
      this.menuFile.ShowShortcut = ((bool)(resources.GetObject("menuFile.ShowShortcut")));
      this.menuFile.Text = resources.GetString("menuFile.Text");
      this.menuFile.Visible = ((bool)(resources.GetObject("menuFile.Visible")));
      this.menuFile.Popup += new System.EventHandler(this.menuFile_Popup);
      // 
      // nmuNewMassMail
      // 
      this.nmuNewMassMail.Enabled = ((bool)(resources.GetObject("nmuNewMassMail.Enabled")));
      this.nmuNewMassMail.Index = 0;
      this.nmuNewMassMail.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("nmuNewMassMail.Shortcut")));
      this.nmuNewMassMail.ShowShortcut = ((bool)(resources.GetObject("nmuNewMassMail.ShowShortcut")));
      this.nmuNewMassMail.Text = resources.GetString("nmuNewMassMail.Text");
      this.nmuNewMassMail.Visible = ((bool)(resources.GetObject("nmuNewMassMail.Visible")));
      this.nmuNewMassMail.Click += new System.EventHandler(this.nmuNewMassMail_Click);
      // 
      // mnuOpenDocuments
      // 
      this.mnuOpenDocuments.Enabled = ((bool)(resources.GetObject("mnuOpenDocuments.Enabled")));
      this.mnuOpenDocuments.Index = 1;
      this.mnuOpenDocuments.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOpenDocuments.Shortcut")));
      this.mnuOpenDocuments.ShowShortcut = ((bool)(resources.GetObject("mnuOpenDocuments.ShowShortcut")));
      this.mnuOpenDocuments.Text = resources.GetString("mnuOpenDocuments.Text");
      this.mnuOpenDocuments.Visible = ((bool)(resources.GetObject("mnuOpenDocuments.Visible")));
      this.mnuOpenDocuments.Click += new System.EventHandler(this.mnuOpenDocuments_Click);
      // 
      // menuItem5
      // 
      this.menuItem5.Enabled = ((bool)(resources.GetObject("menuItem5.Enabled")));
      this.menuItem5.Index = 2;
      this.menuItem5.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem5.Shortcut")));
      this.menuItem5.ShowShortcut = ((bool)(resources.GetObject("menuItem5.ShowShortcut")));
      this.menuItem5.Text = resources.GetString("menuItem5.Text");
      this.menuItem5.Visible = ((bool)(resources.GetObject("menuItem5.Visible")));
      // 
      // mnuSaveDocuments
      // 
      this.mnuSaveDocuments.Enabled = ((bool)(resources.GetObject("mnuSaveDocuments.Enabled")));
      this.mnuSaveDocuments.Index = 3;
      this.mnuSaveDocuments.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuSaveDocuments.Shortcut")));
      this.mnuSaveDocuments.ShowShortcut = ((bool)(resources.GetObject("mnuSaveDocuments.ShowShortcut")));
      this.mnuSaveDocuments.Text = resources.GetString("mnuSaveDocuments.Text");
      this.mnuSaveDocuments.Visible = ((bool)(resources.GetObject("mnuSaveDocuments.Visible")));
      this.mnuSaveDocuments.Click += new System.EventHandler(this.mnuSaveDocuments_Click);
      // 
      // mnuSaveDocumentsAs
      // 
      this.mnuSaveDocumentsAs.Enabled = ((bool)(resources.GetObject("mnuSaveDocumentsAs.Enabled")));
      this.mnuSaveDocumentsAs.Index = 4;
      this.mnuSaveDocumentsAs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuSaveDocumentsAs.Shortcut")));
      this.mnuSaveDocumentsAs.ShowShortcut = ((bool)(resources.GetObject("mnuSaveDocumentsAs.ShowShortcut")));
      this.mnuSaveDocumentsAs.Text = resources.GetString("mnuSaveDocumentsAs.Text");
      this.mnuSaveDocumentsAs.Visible = ((bool)(resources.GetObject("mnuSaveDocumentsAs.Visible")));
      this.mnuSaveDocumentsAs.Click += new System.EventHandler(this.mnuSaveDocumentsAs_Click);
      // 
      // menuItem3
      // 
      this.menuItem3.Enabled = ((bool)(resources.GetObject("menuItem3.Enabled")));
      this.menuItem3.Index = 5;
      this.menuItem3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem3.Shortcut")));
      this.menuItem3.ShowShortcut = ((bool)(resources.GetObject("menuItem3.ShowShortcut")));
      this.menuItem3.Text = resources.GetString("menuItem3.Text");
      this.menuItem3.Visible = ((bool)(resources.GetObject("menuItem3.Visible")));
      // 
      // mnuCompanyInfo
      // 
      this.mnuCompanyInfo.Enabled = ((bool)(resources.GetObject("mnuCompanyInfo.Enabled")));
      this.mnuCompanyInfo.Index = 6;
      this.mnuCompanyInfo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCompanyInfo.Shortcut")));
      this.mnuCompanyInfo.ShowShortcut = ((bool)(resources.GetObject("mnuCompanyInfo.ShowShortcut")));
      this.mnuCompanyInfo.Text = resources.GetString("mnuCompanyInfo.Text");
      this.mnuCompanyInfo.Visible = ((bool)(resources.GetObject("mnuCompanyInfo.Visible")));
      this.mnuCompanyInfo.Click += new System.EventHandler(this.mnuCompanyInfo_Click);
      // 
      // menuItem2
      // 
      this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
      this.menuItem2.Index = 7;
      this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
      this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
      this.menuItem2.Text = resources.GetString("menuItem2.Text");
      this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
      // 
      // mnuClose
      // 
      this.mnuClose.Enabled = ((bool)(resources.GetObject("mnuClose.Enabled")));
      this.mnuClose.Index = 8;
      this.mnuClose.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuClose.Shortcut")));
      this.mnuClose.ShowShortcut = ((bool)(resources.GetObject("mnuClose.ShowShortcut")));
      this.mnuClose.Text = resources.GetString("mnuClose.Text");
      this.mnuClose.Visible = ((bool)(resources.GetObject("mnuClose.Visible")));
      this.mnuClose.Click += new System.EventHandler(this.mnuClose_Click);
      // 
      // mnuEdit
      // 
      this.mnuEdit.Enabled = ((bool)(resources.GetObject("mnuEdit.Enabled")));
      this.mnuEdit.Index = 1;
      this.mnuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuUndo,
                                                                            this.mnuRedo,
                                                                            this.menuItem12,
                                                                            this.mnuCut,
                                                                            this.mnuCopy,
                                                                            this.mnuPaste});
      this.mnuEdit.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuEdit.Shortcut")));
      this.mnuEdit.ShowShortcut = ((bool)(resources.GetObject("mnuEdit.ShowShortcut")));
      this.mnuEdit.Text = resources.GetString("mnuEdit.Text");
      this.mnuEdit.Visible = ((bool)(resources.GetObject("mnuEdit.Visible")));
      this.mnuEdit.Popup += new System.EventHandler(this.mnuEdit_Popup);
      // 
      // mnuUndo
      // 
      this.mnuUndo.Enabled = ((bool)(resources.GetObject("mnuUndo.Enabled")));
      this.mnuUndo.Index = 0;
      this.mnuUndo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuUndo.Shortcut")));
      this.mnuUndo.ShowShortcut = ((bool)(resources.GetObject("mnuUndo.ShowShortcut")));
      this.mnuUndo.Text = resources.GetString("mnuUndo.Text");
      this.mnuUndo.Visible = ((bool)(resources.GetObject("mnuUndo.Visible")));
      this.mnuUndo.Click += new System.EventHandler(this.mnuUndo_Click);
      // 
      // mnuRedo
      // 
      this.mnuRedo.Enabled = ((bool)(resources.GetObject("mnuRedo.Enabled")));
      this.mnuRedo.Index = 1;
      this.mnuRedo.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuRedo.Shortcut")));
      this.mnuRedo.ShowShortcut = ((bool)(resources.GetObject("mnuRedo.ShowShortcut")));
      this.mnuRedo.Text = resources.GetString("mnuRedo.Text");
      this.mnuRedo.Visible = ((bool)(resources.GetObject("mnuRedo.Visible")));
      this.mnuRedo.Click += new System.EventHandler(this.mnuRedo_Click);
      // 
      // menuItem12
      // 
      this.menuItem12.Enabled = ((bool)(resources.GetObject("menuItem12.Enabled")));
      this.menuItem12.Index = 2;
      this.menuItem12.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem12.Shortcut")));
      this.menuItem12.ShowShortcut = ((bool)(resources.GetObject("menuItem12.ShowShortcut")));
      this.menuItem12.Text = resources.GetString("menuItem12.Text");
      this.menuItem12.Visible = ((bool)(resources.GetObject("menuItem12.Visible")));
      // 
      // mnuCut
      // 
      this.mnuCut.Enabled = ((bool)(resources.GetObject("mnuCut.Enabled")));
      this.mnuCut.Index = 3;
      this.mnuCut.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCut.Shortcut")));
      this.mnuCut.ShowShortcut = ((bool)(resources.GetObject("mnuCut.ShowShortcut")));
      this.mnuCut.Text = resources.GetString("mnuCut.Text");
      this.mnuCut.Visible = ((bool)(resources.GetObject("mnuCut.Visible")));
      this.mnuCut.Click += new System.EventHandler(this.mnuCut_Click);
      // 
      // mnuCopy
      // 
      this.mnuCopy.Enabled = ((bool)(resources.GetObject("mnuCopy.Enabled")));
      this.mnuCopy.Index = 4;
      this.mnuCopy.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCopy.Shortcut")));
      this.mnuCopy.ShowShortcut = ((bool)(resources.GetObject("mnuCopy.ShowShortcut")));
      this.mnuCopy.Text = resources.GetString("mnuCopy.Text");
      this.mnuCopy.Visible = ((bool)(resources.GetObject("mnuCopy.Visible")));
      this.mnuCopy.Click += new System.EventHandler(this.mnuCopy_Click);
      // 
      // mnuPaste
      // 
      this.mnuPaste.Enabled = ((bool)(resources.GetObject("mnuPaste.Enabled")));
      this.mnuPaste.Index = 5;
      this.mnuPaste.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuPaste.Shortcut")));
      this.mnuPaste.ShowShortcut = ((bool)(resources.GetObject("mnuPaste.ShowShortcut")));
      this.mnuPaste.Text = resources.GetString("mnuPaste.Text");
      this.mnuPaste.Visible = ((bool)(resources.GetObject("mnuPaste.Visible")));
      this.mnuPaste.Click += new System.EventHandler(this.mnuPaste_Click);
      // 
      // mnuInsert
      // 
      this.mnuInsert.Enabled = ((bool)(resources.GetObject("mnuInsert.Enabled")));
      this.mnuInsert.Index = 2;
      this.mnuInsert.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.mnuBannerPage,
                                                                              this.mnuInsertTemplate,
                                                                              this.mnuOpenTemplate,
                                                                              this.menuItem1,
                                                                              this.mnuMailSelection,
                                                                              this.menuItem7,
                                                                              this.mnuCompanyFields,
                                                                              this.mnuWinkinFields,
                                                                              this.mnuDocumentFields,
                                                                              this.menuItem4,
                                                                              this.mnuInsertPicture,
                                                                              this.mnuInsertTable});
      this.mnuInsert.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuInsert.Shortcut")));
      this.mnuInsert.ShowShortcut = ((bool)(resources.GetObject("mnuInsert.ShowShortcut")));
      this.mnuInsert.Text = resources.GetString("mnuInsert.Text");
      this.mnuInsert.Visible = ((bool)(resources.GetObject("mnuInsert.Visible")));
      this.mnuInsert.Popup += new System.EventHandler(this.mnuInsert_Popup);
      // 
      // mnuBannerPage
      // 
      this.mnuBannerPage.Enabled = ((bool)(resources.GetObject("mnuBannerPage.Enabled")));
      this.mnuBannerPage.Index = 0;
      this.mnuBannerPage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.mnuOpenBannerGallery,
                                                                                  this.mnuOpenDefaultBannerPage});
      this.mnuBannerPage.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuBannerPage.Shortcut")));
      this.mnuBannerPage.ShowShortcut = ((bool)(resources.GetObject("mnuBannerPage.ShowShortcut")));
      this.mnuBannerPage.Text = resources.GetString("mnuBannerPage.Text");
      this.mnuBannerPage.Visible = ((bool)(resources.GetObject("mnuBannerPage.Visible")));
      // 
      // mnuOpenBannerGallery
      // 
      this.mnuOpenBannerGallery.Enabled = ((bool)(resources.GetObject("mnuOpenBannerGallery.Enabled")));
      this.mnuOpenBannerGallery.Index = 0;
      this.mnuOpenBannerGallery.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOpenBannerGallery.Shortcut")));
      this.mnuOpenBannerGallery.ShowShortcut = ((bool)(resources.GetObject("mnuOpenBannerGallery.ShowShortcut")));
      this.mnuOpenBannerGallery.Text = resources.GetString("mnuOpenBannerGallery.Text");
      this.mnuOpenBannerGallery.Visible = ((bool)(resources.GetObject("mnuOpenBannerGallery.Visible")));
      this.mnuOpenBannerGallery.Click += new System.EventHandler(this.mnuOpenBannerGallery_Click);
      // 
      // mnuOpenDefaultBannerPage
      // 
      this.mnuOpenDefaultBannerPage.Enabled = ((bool)(resources.GetObject("mnuOpenDefaultBannerPage.Enabled")));
      this.mnuOpenDefaultBannerPage.Index = 1;
      this.mnuOpenDefaultBannerPage.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOpenDefaultBannerPage.Shortcut")));
      this.mnuOpenDefaultBannerPage.ShowShortcut = ((bool)(resources.GetObject("mnuOpenDefaultBannerPage.ShowShortcut")));
      this.mnuOpenDefaultBannerPage.Text = resources.GetString("mnuOpenDefaultBannerPage.Text");
      this.mnuOpenDefaultBannerPage.Visible = ((bool)(resources.GetObject("mnuOpenDefaultBannerPage.Visible")));
      this.mnuOpenDefaultBannerPage.Click += new System.EventHandler(this.mnuOpenDefaultBannerPage_Click);
      // 
      // mnuInsertTemplate
      // 
      this.mnuInsertTemplate.Enabled = ((bool)(resources.GetObject("mnuInsertTemplate.Enabled")));
      this.mnuInsertTemplate.Index = 1;
      this.mnuInsertTemplate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuInsertTemplate.Shortcut")));
      this.mnuInsertTemplate.ShowShortcut = ((bool)(resources.GetObject("mnuInsertTemplate.ShowShortcut")));
      this.mnuInsertTemplate.Text = resources.GetString("mnuInsertTemplate.Text");
      this.mnuInsertTemplate.Visible = ((bool)(resources.GetObject("mnuInsertTemplate.Visible")));
      this.mnuInsertTemplate.Click += new System.EventHandler(this.mnuInsertTemplate_Click);
      // 
      // mnuOpenTemplate
      // 
      this.mnuOpenTemplate.Enabled = ((bool)(resources.GetObject("mnuOpenTemplate.Enabled")));
      this.mnuOpenTemplate.Index = 2;
      this.mnuOpenTemplate.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOpenTemplate.Shortcut")));
      this.mnuOpenTemplate.ShowShortcut = ((bool)(resources.GetObject("mnuOpenTemplate.ShowShortcut")));
      this.mnuOpenTemplate.Text = resources.GetString("mnuOpenTemplate.Text");
      this.mnuOpenTemplate.Visible = ((bool)(resources.GetObject("mnuOpenTemplate.Visible")));
      this.mnuOpenTemplate.Click += new System.EventHandler(this.mnuOpenTemplate_Click);
      // 
      // menuItem1
      // 
      this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
      this.menuItem1.Index = 3;
      this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
      this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
      this.menuItem1.Text = resources.GetString("menuItem1.Text");
      this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
      // 
      // mnuMailSelection
      // 
      this.mnuMailSelection.Enabled = ((bool)(resources.GetObject("mnuMailSelection.Enabled")));
      this.mnuMailSelection.Index = 4;
      this.mnuMailSelection.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuMailSelection.Shortcut")));
      this.mnuMailSelection.ShowShortcut = ((bool)(resources.GetObject("mnuMailSelection.ShowShortcut")));
      this.mnuMailSelection.Text = resources.GetString("mnuMailSelection.Text");
      this.mnuMailSelection.Visible = ((bool)(resources.GetObject("mnuMailSelection.Visible")));
      this.mnuMailSelection.Click += new System.EventHandler(this.mnuMailSelection_Click);
      // 
      // menuItem7
      // 
      this.menuItem7.Enabled = ((bool)(resources.GetObject("menuItem7.Enabled")));
      this.menuItem7.Index = 5;
      this.menuItem7.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem7.Shortcut")));
      this.menuItem7.ShowShortcut = ((bool)(resources.GetObject("menuItem7.ShowShortcut")));
      this.menuItem7.Text = resources.GetString("menuItem7.Text");
      this.menuItem7.Visible = ((bool)(resources.GetObject("menuItem7.Visible")));
      // 
      // mnuCompanyFields
      // 
      this.mnuCompanyFields.Enabled = ((bool)(resources.GetObject("mnuCompanyFields.Enabled")));
      this.mnuCompanyFields.Index = 6;
      this.mnuCompanyFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuCompanyFields.Shortcut")));
      this.mnuCompanyFields.ShowShortcut = ((bool)(resources.GetObject("mnuCompanyFields.ShowShortcut")));
      this.mnuCompanyFields.Text = resources.GetString("mnuCompanyFields.Text");
      this.mnuCompanyFields.Visible = ((bool)(resources.GetObject("mnuCompanyFields.Visible")));
      // 
      // mnuWinkinFields
      // 
      this.mnuWinkinFields.Enabled = ((bool)(resources.GetObject("mnuWinkinFields.Enabled")));
      this.mnuWinkinFields.Index = 7;
      this.mnuWinkinFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuWinkinFields.Shortcut")));
      this.mnuWinkinFields.ShowShortcut = ((bool)(resources.GetObject("mnuWinkinFields.ShowShortcut")));
      this.mnuWinkinFields.Text = resources.GetString("mnuWinkinFields.Text");
      this.mnuWinkinFields.Visible = ((bool)(resources.GetObject("mnuWinkinFields.Visible")));
      // 
      // mnuDocumentFields
      // 
      this.mnuDocumentFields.Enabled = ((bool)(resources.GetObject("mnuDocumentFields.Enabled")));
      this.mnuDocumentFields.Index = 8;
      this.mnuDocumentFields.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuDocumentFields.Shortcut")));
      this.mnuDocumentFields.ShowShortcut = ((bool)(resources.GetObject("mnuDocumentFields.ShowShortcut")));
      this.mnuDocumentFields.Text = resources.GetString("mnuDocumentFields.Text");
      this.mnuDocumentFields.Visible = ((bool)(resources.GetObject("mnuDocumentFields.Visible")));
      // 
      // menuItem4
      // 
      this.menuItem4.Enabled = ((bool)(resources.GetObject("menuItem4.Enabled")));
      this.menuItem4.Index = 9;
      this.menuItem4.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem4.Shortcut")));
      this.menuItem4.ShowShortcut = ((bool)(resources.GetObject("menuItem4.ShowShortcut")));
      this.menuItem4.Text = resources.GetString("menuItem4.Text");
      this.menuItem4.Visible = ((bool)(resources.GetObject("menuItem4.Visible")));
      // 
      // mnuInsertPicture
      // 
      this.mnuInsertPicture.Enabled = ((bool)(resources.GetObject("mnuInsertPicture.Enabled")));
      this.mnuInsertPicture.Index = 10;
      this.mnuInsertPicture.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuInsertPicture.Shortcut")));
      this.mnuInsertPicture.ShowShortcut = ((bool)(resources.GetObject("mnuInsertPicture.ShowShortcut")));
      this.mnuInsertPicture.Text = resources.GetString("mnuInsertPicture.Text");
      this.mnuInsertPicture.Visible = ((bool)(resources.GetObject("mnuInsertPicture.Visible")));
      this.mnuInsertPicture.Click += new System.EventHandler(this.mnuInsertPicture_Click);
      // 
      // mnuInsertTable
      // 
      this.mnuInsertTable.Enabled = ((bool)(resources.GetObject("mnuInsertTable.Enabled")));
      this.mnuInsertTable.Index = 11;
      this.mnuInsertTable.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuInsertTable.Shortcut")));
      this.mnuInsertTable.ShowShortcut = ((bool)(resources.GetObject("mnuInsertTable.ShowShortcut")));
      this.mnuInsertTable.Text = resources.GetString("mnuInsertTable.Text");
      this.mnuInsertTable.Visible = ((bool)(resources.GetObject("mnuInsertTable.Visible")));
      this.mnuInsertTable.Click += new System.EventHandler(this.mnuInsertTable_Click);
      // 
      // mnuFormat
      // 
      this.mnuFormat.Enabled = ((bool)(resources.GetObject("mnuFormat.Enabled")));
      this.mnuFormat.Index = 3;
      this.mnuFormat.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.mnuFont,
                                                                              this.mnuOrderedList,
                                                                              this.mnuUnorderedList});
      this.mnuFormat.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFormat.Shortcut")));
      this.mnuFormat.ShowShortcut = ((bool)(resources.GetObject("mnuFormat.ShowShortcut")));
      this.mnuFormat.Text = resources.GetString("mnuFormat.Text");
      this.mnuFormat.Visible = ((bool)(resources.GetObject("mnuFormat.Visible")));
      this.mnuFormat.Popup += new System.EventHandler(this.mnuFormat_Popup);
      // 
      // mnuFont
      // 
      this.mnuFont.Enabled = ((bool)(resources.GetObject("mnuFont.Enabled")));
      this.mnuFont.Index = 0;
      this.mnuFont.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuFont.Shortcut")));
      this.mnuFont.ShowShortcut = ((bool)(resources.GetObject("mnuFont.ShowShortcut")));
      this.mnuFont.Text = resources.GetString("mnuFont.Text");
      this.mnuFont.Visible = ((bool)(resources.GetObject("mnuFont.Visible")));
      this.mnuFont.Click += new System.EventHandler(this.mnuFont_Click);
      // 
      // mnuOrderedList
      // 
      this.mnuOrderedList.Enabled = ((bool)(resources.GetObject("mnuOrderedList.Enabled")));
      this.mnuOrderedList.Index = 1;
      this.mnuOrderedList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOrderedList.Shortcut")));
      this.mnuOrderedList.ShowShortcut = ((bool)(resources.GetObject("mnuOrderedList.ShowShortcut")));
      this.mnuOrderedList.Text = resources.GetString("mnuOrderedList.Text");
      this.mnuOrderedList.Visible = ((bool)(resources.GetObject("mnuOrderedList.Visible")));
      this.mnuOrderedList.Click += new System.EventHandler(this.mnuOrderedList_Click);
      // 
      // mnuUnorderedList
      // 
      this.mnuUnorderedList.Enabled = ((bool)(resources.GetObject("mnuUnorderedList.Enabled")));
      this.mnuUnorderedList.Index = 2;
      this.mnuUnorderedList.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuUnorderedList.Shortcut")));
      this.mnuUnorderedList.ShowShortcut = ((bool)(resources.GetObject("mnuUnorderedList.ShowShortcut")));
      this.mnuUnorderedList.Text = resources.GetString("mnuUnorderedList.Text");
      this.mnuUnorderedList.Visible = ((bool)(resources.GetObject("mnuUnorderedList.Visible")));
      this.mnuUnorderedList.Click += new System.EventHandler(this.mnuUnorderedList_Click);
      // 
      // mnuOptions
      // 
      this.mnuOptions.Enabled = ((bool)(resources.GetObject("mnuOptions.Enabled")));
      this.mnuOptions.Index = 4;
      this.mnuOptions.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                               this.menuItem6,
                                                                               this.mnuLanguages});
      this.mnuOptions.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuOptions.Shortcut")));
      this.mnuOptions.ShowShortcut = ((bool)(resources.GetObject("mnuOptions.ShowShortcut")));
      this.mnuOptions.Text = resources.GetString("mnuOptions.Text");
      this.mnuOptions.Visible = ((bool)(resources.GetObject("mnuOptions.Visible")));
      // 
      // menuItem6
      // 
      this.menuItem6.Enabled = ((bool)(resources.GetObject("menuItem6.Enabled")));
      this.menuItem6.Index = 0;
      this.menuItem6.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem6.Shortcut")));
      this.menuItem6.ShowShortcut = ((bool)(resources.GetObject("menuItem6.ShowShortcut")));
      this.menuItem6.Text = resources.GetString("menuItem6.Text");
      this.menuItem6.Visible = ((bool)(resources.GetObject("menuItem6.Visible")));
      this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
      // 
      // mnuLanguages
      // 
      this.mnuLanguages.Enabled = ((bool)(resources.GetObject("mnuLanguages.Enabled")));
      this.mnuLanguages.Index = 1;
      this.mnuLanguages.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuLanguages.Shortcut")));
      this.mnuLanguages.ShowShortcut = ((bool)(resources.GetObject("mnuLanguages.ShowShortcut")));
      this.mnuLanguages.Text = resources.GetString("mnuLanguages.Text");
      this.mnuLanguages.Visible = ((bool)(resources.GetObject("mnuLanguages.Visible")));
      // 
      // mnuHelp
      // 
      this.mnuHelp.Enabled = ((bool)(resources.GetObject("mnuHelp.Enabled")));
      this.mnuHelp.Index = 5;
      this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                            this.mnuItemRunWizard,
                                                                            this.mnuRegister,
                                                                            this.mnuAbout});
      this.mnuHelp.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuHelp.Shortcut")));
      this.mnuHelp.ShowShortcut = ((bool)(resources.GetObject("mnuHelp.ShowShortcut")));
      this.mnuHelp.Text = resources.GetString("mnuHelp.Text");
      this.mnuHelp.Visible = ((bool)(resources.GetObject("mnuHelp.Visible")));
      // 
      // mnuItemRunWizard
      // 
      this.mnuItemRunWizard.Enabled = ((bool)(resources.GetObject("mnuItemRunWizard.Enabled")));
      this.mnuItemRunWizard.Index = 0;
      this.mnuItemRunWizard.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuItemRunWizard.Shortcut")));
      this.mnuItemRunWizard.ShowShortcut = ((bool)(resources.GetObject("mnuItemRunWizard.ShowShortcut")));
      this.mnuItemRunWizard.Text = resources.GetString("mnuItemRunWizard.Text");
      this.mnuItemRunWizard.Visible = ((bool)(resources.GetObject("mnuItemRunWizard.Visible")));
      this.mnuItemRunWizard.Click += new System.EventHandler(this.mnuItemRunWizard_Click);
      // 
      // mnuRegister
      // 
      this.mnuRegister.Enabled = ((bool)(resources.GetObject("mnuRegister.Enabled")));
      this.mnuRegister.Index = 1;
      this.mnuRegister.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuRegister.Shortcut")));
      this.mnuRegister.ShowShortcut = ((bool)(resources.GetObject("mnuRegister.ShowShortcut")));
      this.mnuRegister.Text = resources.GetString("mnuRegister.Text");
      this.mnuRegister.Visible = ((bool)(resources.GetObject("mnuRegister.Visible")));
      this.mnuRegister.Click += new System.EventHandler(this.mnuRegister_Click);
      // 
      // mnuAbout
      // 
      this.mnuAbout.Enabled = ((bool)(resources.GetObject("mnuAbout.Enabled")));
      this.mnuAbout.Index = 2;
      this.mnuAbout.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mnuAbout.Shortcut")));
      this.mnuAbout.ShowShortcut = ((bool)(resources.GetObject("mnuAbout.ShowShortcut")));
      this.mnuAbout.Text = resources.GetString("mnuAbout.Text");
      this.mnuAbout.Visible = ((bool)(resources.GetObject("mnuAbout.Visible")));
      this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
      // 
      // statusBarPanel1
      // 
      this.statusBarPanel1.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("statusBarPanel1.Alignment")));
      this.statusBarPanel1.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanel1.Icon")));
      this.statusBarPanel1.MinWidth = ((int)(resources.GetObject("statusBarPanel1.MinWidth")));
      this.statusBarPanel1.Text = resources.GetString("statusBarPanel1.Text");
      this.statusBarPanel1.ToolTipText = resources.GetString("statusBarPanel1.ToolTipText");
      this.statusBarPanel1.Width = ((int)(resources.GetObject("statusBarPanel1.Width")));
      // 
      // btnTo
      // 
      this.btnTo.AccessibleDescription = resources.GetString("btnTo.AccessibleDescription");
      this.btnTo.AccessibleName = resources.GetString("btnTo.AccessibleName");
      this.btnTo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTo.Anchor")));
      this.btnTo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTo.BackgroundImage")));
      this.btnTo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTo.Dock")));
      this.btnTo.Enabled = ((bool)(resources.GetObject("btnTo.Enabled")));
      this.btnTo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTo.FlatStyle")));
      this.btnTo.Font = ((System.Drawing.Font)(resources.GetObject("btnTo.Font")));
      this.btnTo.Image = ((System.Drawing.Image)(resources.GetObject("btnTo.Image")));
      this.btnTo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTo.ImageAlign")));
      this.btnTo.ImageIndex = ((int)(resources.GetObject("btnTo.ImageIndex")));
      this.btnTo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTo.ImeMode")));
      this.btnTo.Location = ((System.Drawing.Point)(resources.GetObject("btnTo.Location")));
      this.btnTo.Name = "btnTo";
      this.btnTo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTo.RightToLeft")));
      this.btnTo.Size = ((System.Drawing.Size)(resources.GetObject("btnTo.Size")));
      this.btnTo.TabIndex = ((int)(resources.GetObject("btnTo.TabIndex")));
      this.btnTo.Text = resources.GetString("btnTo.Text");
      this.btnTo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTo.TextAlign")));
      this.toolTip.SetToolTip(this.btnTo, resources.GetString("btnTo.ToolTip"));
      this.btnTo.Visible = ((bool)(resources.GetObject("btnTo.Visible")));
      this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
      // 
      // btnChangeAccounts
      // 
      this.btnChangeAccounts.AccessibleDescription = resources.GetString("btnChangeAccounts.AccessibleDescription");
      this.btnChangeAccounts.AccessibleName = resources.GetString("btnChangeAccounts.AccessibleName");
      this.btnChangeAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChangeAccounts.Anchor")));
      this.btnChangeAccounts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeAccounts.BackgroundImage")));
      this.btnChangeAccounts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChangeAccounts.Dock")));
      this.btnChangeAccounts.Enabled = ((bool)(resources.GetObject("btnChangeAccounts.Enabled")));
      this.btnChangeAccounts.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChangeAccounts.FlatStyle")));
      this.btnChangeAccounts.Font = ((System.Drawing.Font)(resources.GetObject("btnChangeAccounts.Font")));
      this.btnChangeAccounts.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeAccounts.Image")));
      this.btnChangeAccounts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeAccounts.ImageAlign")));
      this.btnChangeAccounts.ImageIndex = ((int)(resources.GetObject("btnChangeAccounts.ImageIndex")));
      this.btnChangeAccounts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChangeAccounts.ImeMode")));
      this.btnChangeAccounts.Location = ((System.Drawing.Point)(resources.GetObject("btnChangeAccounts.Location")));
      this.btnChangeAccounts.Name = "btnChangeAccounts";
      this.btnChangeAccounts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChangeAccounts.RightToLeft")));
      this.btnChangeAccounts.Size = ((System.Drawing.Size)(resources.GetObject("btnChangeAccounts.Size")));
      this.btnChangeAccounts.TabIndex = ((int)(resources.GetObject("btnChangeAccounts.TabIndex")));
      this.btnChangeAccounts.Text = resources.GetString("btnChangeAccounts.Text");
      this.btnChangeAccounts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeAccounts.TextAlign")));
      this.toolTip.SetToolTip(this.btnChangeAccounts, resources.GetString("btnChangeAccounts.ToolTip"));
      this.btnChangeAccounts.Visible = ((bool)(resources.GetObject("btnChangeAccounts.Visible")));
      this.btnChangeAccounts.Click += new System.EventHandler(this.btnChangeAccounts_Click);
      // 
      // imageListMenus
      // 
      this.imageListMenus.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      this.imageListMenus.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListMenus.ImageSize")));
      this.imageListMenus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMenus.ImageStream")));
      this.imageListMenus.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tabCtrl
      // 
      this.tabCtrl.AccessibleDescription = resources.GetString("tabCtrl.AccessibleDescription");
      this.tabCtrl.AccessibleName = resources.GetString("tabCtrl.AccessibleName");
      this.tabCtrl.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabCtrl.Alignment")));
      this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCtrl.Anchor")));
      this.tabCtrl.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabCtrl.Appearance")));
      this.tabCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCtrl.BackgroundImage")));
      this.tabCtrl.Controls.Add(this.tabPageSendDocuments);
      this.tabCtrl.Controls.Add(this.tabPageMail);
      this.tabCtrl.Controls.Add(this.tabPageFax);
      this.tabCtrl.Controls.Add(this.tabPageLetter);
      this.tabCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCtrl.Dock")));
      this.tabCtrl.Enabled = ((bool)(resources.GetObject("tabCtrl.Enabled")));
      this.tabCtrl.Font = ((System.Drawing.Font)(resources.GetObject("tabCtrl.Font")));
      this.tabCtrl.HotTrack = true;
      this.tabCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabCtrl.ImeMode")));
      this.tabCtrl.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabCtrl.ItemSize")));
      this.tabCtrl.Location = ((System.Drawing.Point)(resources.GetObject("tabCtrl.Location")));
      this.tabCtrl.Name = "tabCtrl";
      this.tabCtrl.Padding = ((System.Drawing.Point)(resources.GetObject("tabCtrl.Padding")));
      this.tabCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabCtrl.RightToLeft")));
      this.tabCtrl.SelectedIndex = 0;
      this.tabCtrl.ShowToolTips = ((bool)(resources.GetObject("tabCtrl.ShowToolTips")));
      this.tabCtrl.Size = ((System.Drawing.Size)(resources.GetObject("tabCtrl.Size")));
      this.tabCtrl.TabIndex = ((int)(resources.GetObject("tabCtrl.TabIndex")));
      this.tabCtrl.Text = resources.GetString("tabCtrl.Text");
      this.toolTip.SetToolTip(this.tabCtrl, resources.GetString("tabCtrl.ToolTip"));
      this.tabCtrl.Visible = ((bool)(resources.GetObject("tabCtrl.Visible")));
      this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
      // 
      // tabPageSendDocuments
      // 
      this.tabPageSendDocuments.AccessibleDescription = resources.GetString("tabPageSendDocuments.AccessibleDescription");
      this.tabPageSendDocuments.AccessibleName = resources.GetString("tabPageSendDocuments.AccessibleName");
      this.tabPageSendDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPageSendDocuments.Anchor")));
      this.tabPageSendDocuments.AutoScroll = ((bool)(resources.GetObject("tabPageSendDocuments.AutoScroll")));
      this.tabPageSendDocuments.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPageSendDocuments.AutoScrollMargin")));
      this.tabPageSendDocuments.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPageSendDocuments.AutoScrollMinSize")));
      this.tabPageSendDocuments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPageSendDocuments.BackgroundImage")));
      this.tabPageSendDocuments.Controls.Add(this.chkPause);
      this.tabPageSendDocuments.Controls.Add(this.progressBarSend);
      this.tabPageSendDocuments.Controls.Add(this.groupBox3);
      this.tabPageSendDocuments.Controls.Add(this.groupBox2);
      this.tabPageSendDocuments.Controls.Add(this.groupBox1);
      this.tabPageSendDocuments.Controls.Add(this.lblFaxPreview);
      this.tabPageSendDocuments.Controls.Add(this.tbCrlLogFiles);
      this.tabPageSendDocuments.Controls.Add(this.pnlIE);
      this.tabPageSendDocuments.Controls.Add(this.panelEx4);
      this.tabPageSendDocuments.Controls.Add(this.lblProInfo);
      this.tabPageSendDocuments.Controls.Add(this.btnAbort);
      this.tabPageSendDocuments.Controls.Add(this.btnSend);
      this.tabPageSendDocuments.Controls.Add(this.pnlSendOptions);
      this.tabPageSendDocuments.Controls.Add(this.btnPrintLog);
      this.tabPageSendDocuments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPageSendDocuments.Dock")));
      this.tabPageSendDocuments.Enabled = ((bool)(resources.GetObject("tabPageSendDocuments.Enabled")));
      this.tabPageSendDocuments.Font = ((System.Drawing.Font)(resources.GetObject("tabPageSendDocuments.Font")));
      this.tabPageSendDocuments.ImageIndex = ((int)(resources.GetObject("tabPageSendDocuments.ImageIndex")));
      this.tabPageSendDocuments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPageSendDocuments.ImeMode")));
      this.tabPageSendDocuments.Location = ((System.Drawing.Point)(resources.GetObject("tabPageSendDocuments.Location")));
      this.tabPageSendDocuments.Name = "tabPageSendDocuments";
      this.tabPageSendDocuments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPageSendDocuments.RightToLeft")));
      this.tabPageSendDocuments.Size = ((System.Drawing.Size)(resources.GetObject("tabPageSendDocuments.Size")));
      this.tabPageSendDocuments.TabIndex = ((int)(resources.GetObject("tabPageSendDocuments.TabIndex")));
      this.tabPageSendDocuments.Text = resources.GetString("tabPageSendDocuments.Text");
      this.toolTip.SetToolTip(this.tabPageSendDocuments, resources.GetString("tabPageSendDocuments.ToolTip"));
      this.tabPageSendDocuments.ToolTipText = resources.GetString("tabPageSendDocuments.ToolTipText");
      this.tabPageSendDocuments.Visible = ((bool)(resources.GetObject("tabPageSendDocuments.Visible")));
      // 
      // chkPause
      // 
      this.chkPause.AccessibleDescription = resources.GetString("chkPause.AccessibleDescription");
      this.chkPause.AccessibleName = resources.GetString("chkPause.AccessibleName");
      this.chkPause.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPause.Anchor")));
      this.chkPause.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPause.Appearance")));
      this.chkPause.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPause.BackgroundImage")));
      this.chkPause.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPause.CheckAlign")));
      this.chkPause.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPause.Dock")));
      this.chkPause.Enabled = ((bool)(resources.GetObject("chkPause.Enabled")));
      this.chkPause.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPause.FlatStyle")));
      this.chkPause.Font = ((System.Drawing.Font)(resources.GetObject("chkPause.Font")));
      this.chkPause.Image = ((System.Drawing.Image)(resources.GetObject("chkPause.Image")));
      this.chkPause.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPause.ImageAlign")));
      this.chkPause.ImageIndex = ((int)(resources.GetObject("chkPause.ImageIndex")));
      this.chkPause.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPause.ImeMode")));
      this.chkPause.Location = ((System.Drawing.Point)(resources.GetObject("chkPause.Location")));
      this.chkPause.Name = "chkPause";
      this.chkPause.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPause.RightToLeft")));
      this.chkPause.Size = ((System.Drawing.Size)(resources.GetObject("chkPause.Size")));
      this.chkPause.TabIndex = ((int)(resources.GetObject("chkPause.TabIndex")));
      this.chkPause.Text = resources.GetString("chkPause.Text");
      this.chkPause.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPause.TextAlign")));
      this.toolTip.SetToolTip(this.chkPause, resources.GetString("chkPause.ToolTip"));
      this.chkPause.Visible = ((bool)(resources.GetObject("chkPause.Visible")));
      this.chkPause.CheckedChanged += new System.EventHandler(this.chkPause_CheckedChanged);
      // 
      // progressBarSend
      // 
      this.progressBarSend.AccessibleDescription = resources.GetString("progressBarSend.AccessibleDescription");
      this.progressBarSend.AccessibleName = resources.GetString("progressBarSend.AccessibleName");
      this.progressBarSend.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progressBarSend.Anchor")));
      this.progressBarSend.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressBarSend.BackgroundImage")));
      this.progressBarSend.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progressBarSend.Dock")));
      this.progressBarSend.Enabled = ((bool)(resources.GetObject("progressBarSend.Enabled")));
      this.progressBarSend.Font = ((System.Drawing.Font)(resources.GetObject("progressBarSend.Font")));
      this.progressBarSend.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progressBarSend.ImeMode")));
      this.progressBarSend.Location = ((System.Drawing.Point)(resources.GetObject("progressBarSend.Location")));
      this.progressBarSend.Name = "progressBarSend";
      this.progressBarSend.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progressBarSend.RightToLeft")));
      this.progressBarSend.Size = ((System.Drawing.Size)(resources.GetObject("progressBarSend.Size")));
      this.progressBarSend.TabIndex = ((int)(resources.GetObject("progressBarSend.TabIndex")));
      this.progressBarSend.Text = resources.GetString("progressBarSend.Text");
      this.toolTip.SetToolTip(this.progressBarSend, resources.GetString("progressBarSend.ToolTip"));
      this.progressBarSend.Visible = ((bool)(resources.GetObject("progressBarSend.Visible")));
      // 
      // groupBox3
      // 
      this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
      this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
      this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
      this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
      this.groupBox3.Controls.Add(this.htmlThumbCtlLetter);
      this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
      this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
      this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
      this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
      this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
      this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
      this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = resources.GetString("groupBox3.Text");
      this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
      this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
      // 
      // htmlThumbCtlLetter
      // 
      this.htmlThumbCtlLetter.AccessibleDescription = resources.GetString("htmlThumbCtlLetter.AccessibleDescription");
      this.htmlThumbCtlLetter.AccessibleName = resources.GetString("htmlThumbCtlLetter.AccessibleName");
      this.htmlThumbCtlLetter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("htmlThumbCtlLetter.Anchor")));
      this.htmlThumbCtlLetter.AutoScroll = ((bool)(resources.GetObject("htmlThumbCtlLetter.AutoScroll")));
      this.htmlThumbCtlLetter.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("htmlThumbCtlLetter.AutoScrollMargin")));
      this.htmlThumbCtlLetter.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("htmlThumbCtlLetter.AutoScrollMinSize")));
      this.htmlThumbCtlLetter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("htmlThumbCtlLetter.BackgroundImage")));
      this.htmlThumbCtlLetter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("htmlThumbCtlLetter.Dock")));
      this.htmlThumbCtlLetter.Enabled = ((bool)(resources.GetObject("htmlThumbCtlLetter.Enabled")));
      this.htmlThumbCtlLetter.Font = ((System.Drawing.Font)(resources.GetObject("htmlThumbCtlLetter.Font")));
      this.htmlThumbCtlLetter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("htmlThumbCtlLetter.ImeMode")));
      this.htmlThumbCtlLetter.Location = ((System.Drawing.Point)(resources.GetObject("htmlThumbCtlLetter.Location")));
      this.htmlThumbCtlLetter.Name = "htmlThumbCtlLetter";
      this.htmlThumbCtlLetter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("htmlThumbCtlLetter.RightToLeft")));
      this.htmlThumbCtlLetter.Size = ((System.Drawing.Size)(resources.GetObject("htmlThumbCtlLetter.Size")));
      this.htmlThumbCtlLetter.TabIndex = ((int)(resources.GetObject("htmlThumbCtlLetter.TabIndex")));
      this.InitializeComponentPart2();
      this.InitializeComponentPart3();
      this.InitializeComponentPart4();
      this.InitializeComponentPart5();
      }
		#endregion
	}
}
