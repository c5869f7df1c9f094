/*
 * Runs a first-start wizard that collects company details, user details, a default e-mail account
 * and a default printer and fax, and saves nothing until the wizard finishes. PrefetchData loads
 * the default company Account and the default EmailAccount once, at construction. Each time a page
 * is shown, FillWizardPageUp fills its controls from those objects, but only the first time. The
 * Next handler checks the page, can hold the user on it or skip ahead, and then records which
 * pages need saving. On Finish, ProcessAllTasks writes the recorded pages back to the account
 * collections and the preferences.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Editors;
using LandaNia.Logic;
using LandaNia.Editors.Wizards;

namespace LandaNia.Wizards
{
	public partial class InitialStartupWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container for designer-created components; Dispose releases it along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private LandaNia.Editors.Wizards.WizardWelcomePage WelcomePage;
		private WizardPageBase wizardPageEmailAccount;
		protected internal System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtEmailProfileName;
		private System.Windows.Forms.Label lblEmailFromName;
		private System.Windows.Forms.Label lblEmailFrom;
		protected internal System.Windows.Forms.Label label2;
		private WizardPageBase wizardPageBase1;
		protected internal System.Windows.Forms.Label label6;
		protected internal System.Windows.Forms.Label label7;
		private WizardForm wizardFormInitialSetup;
		private System.Windows.Forms.TextBox txtSMTPServerName;
		private System.Windows.Forms.TextBox txtReplyEmail;
		private System.Windows.Forms.TextBox txtFromEmail;
		private System.Windows.Forms.TextBox txtFromName;
		private System.Windows.Forms.TextBox txtSMTPUserPassword;
		private WizardPageBase wizardPageGeneral;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TextBox txtSMTPUserName;
		private WizardFinalPage wizardFinalPage;
		private WizardPageBase wizardPageCompanyInfo;
		private WizardPageBase wizardPageBaseUserInfo;
		protected internal System.Windows.Forms.Label lblState;
		protected internal System.Windows.Forms.Label lblCity;
		protected internal System.Windows.Forms.Label label8;
		protected internal System.Windows.Forms.Label lblZipcodeExtra;
		protected internal System.Windows.Forms.Label label10;
		protected internal System.Windows.Forms.TextBox txtCompanyName;
		protected internal System.Windows.Forms.Label label11;
		protected internal System.Windows.Forms.TextBox txtUserEmail;
		protected internal System.Windows.Forms.Label lblUserFax;
		protected internal System.Windows.Forms.Label lblUserPhone;
		protected internal System.Windows.Forms.Label lblUserEmail;
		protected internal System.Windows.Forms.TextBox txtUserPhone;
		protected internal System.Windows.Forms.TextBox txtUserFax;
		protected internal System.Windows.Forms.TextBox txtUserTitle;
		protected internal System.Windows.Forms.Label lblUserTitle;
		protected internal System.Windows.Forms.TextBox txtUserDepartment;
		protected internal System.Windows.Forms.Label lblUserDepartment;
		protected internal System.Windows.Forms.TextBox txtUserName;
		protected internal System.Windows.Forms.Label lblUserName;
		protected internal System.Windows.Forms.TextBox txtCompanyVAT;
		protected internal System.Windows.Forms.Label lblCompanyVAT;

		protected internal System.Windows.Forms.TextBox txtCompanyEmail;
		protected internal System.Windows.Forms.TextBox txtCompanyFax;
		protected internal System.Windows.Forms.Label lblCompanyFax;
		protected internal System.Windows.Forms.Label lblCompanyPhone;
		protected internal System.Windows.Forms.Label lblCompanyEmail;
		protected internal System.Windows.Forms.TextBox txtCompanyPhone;
		
		private LandaNia.Editors.CountryDropDownBox cmbCompanyCountries;
		protected internal System.Windows.Forms.TextBox txtCompanyAddress;
		protected internal System.Windows.Forms.TextBox txtCompanyZipCodeExtra;
		protected internal System.Windows.Forms.TextBox txtCompanyZipcode;
		protected internal System.Windows.Forms.TextBox txtCompanyState;
		protected internal System.Windows.Forms.TextBox txtCompanyCity;
		protected internal System.Windows.Forms.Label lblCompanyURL;
		protected internal System.Windows.Forms.TextBox txtCompanyURL;
		private System.Windows.Forms.ComboBox cmbAllPrinters;
		private System.Windows.Forms.ComboBox cmbAllFaxes;
		protected internal System.Windows.Forms.Label lblCompanyCountry;
		private System.Windows.Forms.ImageList imageList;
		protected internal System.Windows.Forms.Label lblSMTPServerName;
		protected internal System.Windows.Forms.Label lblSMTPServer;
		protected internal System.Windows.Forms.Label lblSMTPPassword;

		private System.Windows.Forms.Button btnCreateFNHF;
		private System.Windows.Forms.Label lblCreateFNHFolder;
		private System.Windows.Forms.Label lblFNHFCreationInfo;

		private Control m_PrevActivePage = null;
		private Account m_Account = null;
		private EmailAccount m_DefaultEmailAccount = null;
		/// <summary>
		/// Each Initialized flag makes its page's Show method fill the controls only once, so going
		/// back to a page keeps what the user typed instead of reloading stored values.
		/// </summary>
		private bool m_DefaultEmailAccountInfoInitialized = false;
		private bool m_CompanyInfoInitialized = false;
		private bool m_UserInfoInitialized = false;
		private bool m_GeneralInfoInitialized = false;

		/// <summary>
		/// Set by CheckIfCurrentPageIsChanged when the user presses Next, and read only by
		/// ProcessAllTasks on Finish to choose which Save methods run.
		/// </summary>
		private bool m_CompanyInfoChanged = false;
		private bool m_UserInfoChanged = false;
		private bool m_EmailAccountChanged = false;
		private bool m_GeneralInfoChanged = false;

		/// <summary>
		/// Lazy-fill flags: each combo starts with one preselected entry and loads the full
		/// installed list on its first drop-down only.
		/// </summary>
		private bool m_CMBFaxesFilled = false;
		private bool m_CMBPrintersFilled = false;


		public InitialStartupWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			
			InitializeComponent();
			// Runs after InitializeComponent, because it writes to page controls the designer code
			// creates.
			InitWizardPages();
			// Runs last so the Account and EmailAccount exist before any page is shown and its
			// Show method reads them.
			PrefetchData();
		}

		private void InitWizardPages()
		{
			WelcomePage.Title			= ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_FirstPageTitle");
			WelcomePage.Description	= ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_FirstPageDes");
			WelcomePage.Description2	= "";
			wizardPageCompanyInfo.Title = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_CompanyPageTitle");
			wizardPageCompanyInfo.Description = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_CompanyPageDes");
			wizardPageBaseUserInfo.Title = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_UserPageTitle");
			wizardPageBaseUserInfo.Description = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_UserPageDes");
			wizardPageEmailAccount.Title = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_EmailPageTitle");
			wizardPageEmailAccount.Description = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_EmailPageDes");
			wizardPageGeneral.Title = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_GeneralPageTitle");
			wizardPageGeneral.Description = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_GeneralPageDes");
			wizardFinalPage.Title = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_FinalPageTitle");
			wizardFinalPage.Description = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UIWizard_FinalPageDes");
			wizardFinalPage.Description2 = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void PrefetchData()
		{
			// When no default company account exists, a fresh Account is used. SaveCompany later
			// adds it to CompanyAccountCollection because its collection is still null.
			m_Account = CompanyAccountCollection.Instance.GetDefaultCompanyAccount();
			if (m_Account == null)
				m_Account = new Account();
			m_Account.NumberOfAvailableFieldsChanged +=new EventHandler(m_Account_NumberOfAvailableFieldsChanged);
			EmailAccountCollection eal = EmailAccountCollection.Instance;
			// eal is null-checked, so m_DefaultEmailAccount can stay null. Every later use
			// branches on that null: ShowDefaultEmailAccountInfo falls back to company data, and
			// SaveEmailAccount creates a new default account.
			if (eal != null)
			{
				m_DefaultEmailAccount = eal.GetDefaultEmailAccount();
			}
			// The folder-creation button and its label are shown only when
			// OutlookFunctions.IsOutlookInstalled is true. ShowGeneralInfo may also disable the
			// button later.
			btnCreateFNHF.Visible = OutlookFunctions.IsOutlookInstalled;
			lblCreateFNHFolder.Visible = OutlookFunctions.IsOutlookInstalled;
		}

		/// <summary>
		/// Called every time the company page is shown, not just the first time, so the layout
		/// follows the account's current HasExtendedAddressInfo value.
		/// </summary>
		private void AdjustCompanyPageLayout()
		{
			if (m_Account.HasExtendedAddressInfo)
			{
				// With extended address info, the zip box stretches up to the extra-zip label, and
				// the country row moves down 48 pixels (272/296 instead of 224/248) to make room
				// for the state row.
				txtCompanyZipcode.Width = lblZipcodeExtra.Left - txtCompanyZipcode.Left;
				lblCompanyCountry.Top = 272;
				cmbCompanyCountries.Top = 296;
			}
			else
			{
				txtCompanyZipcode.Width = txtCompanyState.Width;
				lblCompanyCountry.Top = 224;
				cmbCompanyCountries.Top = 248;
			}
			lblState.Visible = m_Account.HasExtendedAddressInfo;
			txtCompanyState.Visible = m_Account.HasExtendedAddressInfo;
			txtCompanyZipCodeExtra.Visible = m_Account.HasExtendedAddressInfo;
			lblZipcodeExtra.Visible = m_Account.HasExtendedAddressInfo;
			// Hidden state and extra-zip boxes are cleared so that leftover text there can't make
			// the Next handler treat the page as filled in, since it checks txtCompanyState.
			if (!m_Account.HasExtendedAddressInfo)
			{
				txtCompanyState.Text = "";
				txtCompanyZipCodeExtra.Text = "";
			}
		}

		private void ShowCompanyInfo()
		{
			if (!m_CompanyInfoInitialized)
			{
				// The company name can be edited only while the account's registration is not
				// registered.
				txtCompanyName.Enabled = !m_Account.Registration.IsRegistered;
				txtCompanyName.Text = m_Account.CompanyName;
				txtCompanyVAT.Text = m_Account.VAT;
				txtCompanyPhone.Text = m_Account.CompanyPhone;
				txtCompanyFax.Text = m_Account.CompanyFax;
				txtCompanyEmail.Text = m_Account.CompanyMail;
				// For an account that was not created from the data source, the box starts empty
				// instead of showing the stored zip code.
				txtCompanyZipcode.Text = m_Account.IsCreatedFromDataSource ? m_Account.CompanyZipCode.ToString(): "";
				txtCompanyAddress.Text = m_Account.CompanyAddress;
				txtCompanyURL.Text = m_Account.CompanyURL;
				txtCompanyCity.Text = m_Account.CompanyCity;
				// The country is chosen by handing the combo a new Country built from the stored
				// country value. This relies on the combo matching that object against its own
				// items.
				cmbCompanyCountries.SelectedItem = new Country("", m_Account.CompanyCountry);
				if (m_Account.HasExtendedAddressInfo)
				{
					txtCompanyState.Text = m_Account.CompanyState;
					txtCompanyZipCodeExtra.Text = m_Account.IsCreatedFromDataSource ? m_Account.CompanyZipCodeExtra.ToString() : "";
				}
				m_CompanyInfoInitialized=true;
			}
			// Runs outside the once-only block so that showing the page again reapplies the
			// layout.
			AdjustCompanyPageLayout();
		}

		private void ShowUserInfo()
		{
			if (!m_UserInfoInitialized)
			{
				txtUserName.Text = m_Account.UserName;
				txtUserPhone.Text = m_Account.UserPhone;
				txtUserFax.Text = m_Account.UserFax;
				txtUserEmail.Text = m_Account.UserMail;
				txtUserDepartment.Text = m_Account.UserDepartment;
				txtUserTitle.Text = m_Account.UserFunction;
			
				// Blank user contact fields take the company page's current text box values, not
				// the stored account values. What is copied depends on what the company page held
				// when this page was first shown.
				if (txtUserFax.Text == "") 
				{
					txtUserFax.Text = txtCompanyFax.Text;
				}
				if (txtUserEmail.Text == "") 
				{
					txtUserEmail.Text = txtCompanyEmail.Text;
				}
				if (txtUserPhone.Text == "") 
				{
					txtUserPhone.Text = txtCompanyPhone.Text;
				}
				m_UserInfoInitialized=true;
			}
		}

		private void ShowDefaultEmailAccountInfo()
		{
			// Only one of the three branches runs, and only once. An existing default account
			// wins. Otherwise the company page text is used if its name is filled in; otherwise
			// the stored account's company mail and name are used. Later edits on the company page
			// are not copied here.
			if (m_DefaultEmailAccount != null && !m_DefaultEmailAccountInfoInitialized)
			{
				txtEmailProfileName.Text = m_DefaultEmailAccount.AccountName;
				txtFromEmail.Text = m_DefaultEmailAccount.FromAddress;
				txtFromName.Text = m_DefaultEmailAccount.FromName;
				txtReplyEmail.Text = m_DefaultEmailAccount.ReplyToAddress;
				txtSMTPServerName.Text = m_DefaultEmailAccount.SMTPServer;
				txtSMTPUserName.Text = m_DefaultEmailAccount.SMTPAccountName;
				txtSMTPUserPassword.Text = m_DefaultEmailAccount.SMTPAcountPass;
				m_DefaultEmailAccountInfoInitialized=true;
			}
			else if(txtCompanyName.Text.Trim() != "" && !m_DefaultEmailAccountInfoInitialized)
			{
				txtReplyEmail.Text = txtCompanyEmail.Text;
				txtFromEmail.Text = txtCompanyEmail.Text;
				txtFromName.Text = txtCompanyName.Text;
				m_DefaultEmailAccountInfoInitialized=true;
			}
			else if(!m_DefaultEmailAccountInfoInitialized)
			{
				txtReplyEmail.Text = m_Account.CompanyMail;
				txtFromEmail.Text = m_Account.CompanyMail;
				txtFromName.Text = m_Account.CompanyName;
				m_DefaultEmailAccountInfoInitialized=true;
			}
			
		}

		private void ShowGeneralInfo()
		{
			// Only the preferred or system default printer and fax are added here, each as the
			// only item at index 0. The full lists are loaded by the DropDown handlers.
			if (!m_GeneralInfoInitialized)
			{
				if (LandaniaPreferences.Instance.STDPrinter != "")
				{
					cmbAllPrinters.Items.Add(LandaniaPreferences.Instance.STDPrinter);
				}
				else
				{
					cmbAllPrinters.Items.Add(PrintInformation.GetDefaultPrinter());
				}
				cmbAllPrinters.SelectedIndex = 0;
				// Fax choice falls back in order: the saved preference, then the first fax name
				// found, then a resource error text as a placeholder. SaveGeneralInfo recognises
				// that placeholder and does not store it.
				if (LandaniaPreferences.Instance.STDFax != null && LandaniaPreferences.Instance.STDFax != "")
				{
					cmbAllFaxes.Items.Add(LandaniaPreferences.Instance.STDFax);
				}
				else if (FaxInformation.GetFirstFaxName() != "")
				{
					cmbAllFaxes.Items.Add(FaxInformation.GetFirstFaxName());
				}
				else
				{
					cmbAllFaxes.Items.Add(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_NoDefaultFax"));
				}
				cmbAllFaxes.SelectedIndex = 0;
				// When the folder already exists, the button is disabled and its caption replaced.
				// This happens only on the first showing of the page.
				if (OutlookBouncedEmailsSearcher.DoesFNHFExist())
				{
					btnCreateFNHF.Enabled = false;
					btnCreateFNHF.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FNHFolderExist");
				}

				m_GeneralInfoInitialized = true;
			}
		}

		private void ShowTaskInfo()
		{
		}
		/// <summary>
		/// Dispatches by page identity. Pages not listed here (welcome, final) need no filling.
		/// </summary>
		private void FillWizardPageUp(Control page)
		{
			if (page == wizardPageCompanyInfo)
				ShowCompanyInfo();
			else if (page == wizardPageBaseUserInfo)
				ShowUserInfo();
			else if (page == wizardPageEmailAccount)
				ShowDefaultEmailAccountInfo();
			else if (page == wizardPageGeneral)
				ShowGeneralInfo();
		}

		private void CheckIfCurrentPageIsChanged(Control page)
		{
			if (page == wizardPageCompanyInfo)
			{
				// PrefetchData always assigns m_Account, so the right-hand operand is true.
				// Leaving this page through Next therefore sets the flag even when the Next
				// handler holds the user on the page.
				if (((!m_Account.IsCreatedFromDataSource && txtCompanyName.Text.Trim() != "")) || (m_Account != null))
					m_CompanyInfoChanged = true;
			}
			if (page == wizardPageBaseUserInfo)
			{
				if (((!m_Account.IsCreatedFromDataSource 
					&& (txtUserDepartment.Text.Trim() !="" 
					|| txtUserEmail.Text.Trim() != "" 
					|| txtUserFax.Text.Trim() !="" 
					|| txtUserName.Text.Trim() != "" 
					|| txtUserPhone.Text.Trim() != "" 
					|| txtUserTitle.Text.Trim() != ""))) || (m_Account != null))
					m_UserInfoChanged = true;
			}
			if (page == wizardPageEmailAccount)
			{
				// As written, the flag is set when an account already exists, or when a new
				// profile name has been typed.
				if ((m_DefaultEmailAccount == null && txtEmailProfileName.Text.Trim() != "") || m_DefaultEmailAccount != null)
					m_EmailAccountChanged = true;
			}
			if (page == wizardPageGeneral)
				m_GeneralInfoChanged = true;
		}

		/// <summary>
		/// User info is saved only together with company info. SaveCompany is what adds a new
		/// Account to CompanyAccountCollection, and SaveUserInfo saves through
		/// m_Account.CompanyAccountCollection.
		/// </summary>
		private void ProcessAllTasks()
		{
			if (m_CompanyInfoChanged)
				SaveCompany();
			if (m_CompanyInfoChanged && m_UserInfoChanged)
				SaveUserInfo();

			if (m_EmailAccountChanged)
				SaveEmailAccount();

			if (m_GeneralInfoChanged)
				SaveGeneralInfo();
		}

		private void SaveCompany()
		{
			// Copies the company page into m_Account and saves. The state and extra zip fields are
			// written only for accounts with extended address info.
			m_Account.CompanyName = txtCompanyName.Text;
			m_Account.VAT = txtCompanyVAT.Text;
			m_Account.CompanyAddress = txtCompanyAddress.Text;
			// An empty zip code is stored as empty. Non-numeric text keeps the stored zip code, and
			// parsing follows the current culture; a number is stored as typed, leading zeros kept.
			double zipCode;
			if (double.TryParse(txtCompanyZipcode.Text, out zipCode))
				m_Account.CompanyZipCode = txtCompanyZipcode.Text;
			else if (txtCompanyZipcode.Text == "")
				m_Account.CompanyZipCode = "";
			m_Account.CompanyCity = txtCompanyCity.Text;
			m_Account.CompanyPhone = txtCompanyPhone.Text;
			m_Account.CompanyFax = txtCompanyFax.Text;
			m_Account.CompanyMail = txtCompanyEmail.Text;
			m_Account.CompanyURL = txtCompanyURL.Text;
			// The country is copied only when the selection is a ListItem; any other selection
			// leaves the stored country unchanged.
			if (cmbCompanyCountries.SelectedItem is ListItem)
				m_Account.CompanyCountry = ((ListItem)cmbCompanyCountries.SelectedItem).Value.ToString();
			if (m_Account.HasExtendedAddressInfo)
			{
				double zipCodeExtra;
				// The extra zip code follows the same rule as the main zip code: numeric text is
				// stored as typed, empty clears it, anything else keeps the old value.
				if (double.TryParse(txtCompanyZipCodeExtra.Text, out zipCodeExtra))
					m_Account.CompanyZipCodeExtra = txtCompanyZipCodeExtra.Text;
				else if (txtCompanyZipCodeExtra.Text == "")
					m_Account.CompanyZipCodeExtra = "";
				m_Account.CompanyState = txtCompanyState.Text;
			}
			// A new Account has no collection yet. Adding it to the singleton is what gives the
			// next line a collection to save through.
			if(m_Account.CompanyAccountCollection == null)
			{
				CompanyAccountCollection.Instance.Add(m_Account);
			}
			
			m_Account.CompanyAccountCollection.SaveCompanyAccounts();
		}

		private void SaveUserInfo()
		{
			m_Account.UserName = txtUserName.Text;
			m_Account.UserDepartment = txtUserDepartment.Text;
			m_Account.UserFunction = txtUserTitle.Text;
			m_Account.UserMail = txtUserEmail.Text;
			m_Account.UserPhone = txtUserPhone.Text;
			m_Account.UserFax = txtUserFax.Text;
			m_Account.CompanyAccountCollection.SaveCompanyAccounts();
		}

		private void SaveEmailAccount()
		{
			// Without an existing default account, a new one is created in the singleton
			// collection and marked Default before the fields are copied.
			if (m_DefaultEmailAccount == null)
			{
				m_DefaultEmailAccount = new EmailAccount(EmailAccountCollection.Instance);
				m_DefaultEmailAccount.Default=true;
			}
			m_DefaultEmailAccount.AccountName = txtEmailProfileName.Text;
			m_DefaultEmailAccount.FromAddress = txtFromEmail.Text;
			m_DefaultEmailAccount.FromName = txtFromName.Text;
			m_DefaultEmailAccount.ReplyToAddress = txtReplyEmail.Text;
			m_DefaultEmailAccount.SMTPServer = txtSMTPServerName.Text;
			m_DefaultEmailAccount.SMTPAcountPass = txtSMTPUserPassword.Text;
			m_DefaultEmailAccount.SMTPAccountName = txtSMTPUserName.Text;
			// Add is called both for new accounts and for an account loaded from the collection,
			// followed by saving the whole collection.
			EmailAccountCollection.Instance.Add(m_DefaultEmailAccount);
			EmailAccountCollection.Instance.SaveEmailAccounts();
		}

		private void SaveGeneralInfo()
		{
			// Guards against saving from combos that were never filled because the general page
			// was never shown.
			if (m_GeneralInfoInitialized)
			{
				if (cmbAllPrinters.SelectedItem is string)
				{
					LandaniaPreferences.Instance.STDPrinter = cmbAllPrinters.SelectedItem.ToString();
				}
				if (cmbAllFaxes.SelectedItem is string)
				{
					// The "no default fax" placeholder is compared against the same resource text;
					// if it is selected, the fax preference is left as it was.
					if (cmbAllFaxes.SelectedItem.ToString() != ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_NoDefaultFax"))
					{
						LandaniaPreferences.Instance.STDFax = cmbAllFaxes.SelectedItem.ToString();
					}
				}
			}
		}

		/// <summary>
		/// Going back from the e-mail page moves two steps when the company name is empty,
		/// mirroring the Next handler, which skips two steps forward from an empty company page.
		/// </summary>
		private void wizardFormInitialSetup_Back(object sender, WizardForm.EventNextArgs e)
		{
			if (e.CurrentPage == this.wizardPageEmailAccount)
			{	
				if (txtCompanyName.Text.Trim().Length == 0)
				{
					e.Step = 2;
				}
				else
				{
					e.Step = 1;
				}
			}
		}

		/// <summary>
		/// Finish is the only place anything is written; closing the wizard in any other way saves
		/// nothing.
		/// </summary>
		private void wizardFormInitialSetup_Finish(object sender, WizardForm.EventNextArgs e)
		{
			ShowTaskInfo();
			ProcessAllTasks();
		}

		private void wizardFormInitialSetup_Next(object sender, WizardForm.EventNextArgs e)
		{
			// Default is one step forward. A step of 0 comes with an error message and keeps the
			// current page; 2 skips the next page.
			e.Step=1;
			if (e.CurrentPage == this.wizardPageCompanyInfo)
			{	
				// If any listed company field has text, the company name is required. For example,
				// only a city filled in gives step 0 and a message. If every listed field is
				// blank, the wizard jumps two steps.
				if (txtCompanyAddress.Text.Trim() != "" || txtCompanyCity.Text.Trim() != "" 
					|| txtCompanyEmail.Text.Trim() != "" || txtCompanyFax.Text.Trim() != "" 
					|| txtCompanyName.Text.Trim() != "" || txtCompanyPhone.Text.Trim() != "" 
					|| txtCompanyState.Text.Trim() != "" || txtCompanyVAT.Text.Trim() != "")
				{
					if (txtCompanyName.Text.Trim() == "")
					{
						e.Step = 0;
						System.Windows.Forms.MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_CompanyNameMustBeFilledIn"));
					}
				}
				else if (txtCompanyName.Text.Trim() == "")
				{
					e.Step = 2;
				}
			}
			if (e.CurrentPage == this.wizardPageEmailAccount)
			{	
				// Once any e-mail field has text, both the profile name and the from-address are
				// required. Each missing one shows its own message, so two messages can appear in
				// a row.
				if (txtEmailProfileName.Text.Trim() != "" || txtFromEmail.Text.Trim() != "" 
					|| txtFromName.Text.Trim() != "" || txtReplyEmail.Text.Trim() != "" 
					|| txtSMTPServerName.Text.Trim() != "" || txtSMTPUserName.Text.Trim() != "" 
					|| txtSMTPUserPassword.Text.Trim() != "")
				{
					if (txtEmailProfileName.Text.Trim() == "")
					{
						e.Step = 0;
						System.Windows.Forms.MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_AccountNameMustBeFilledIn"));
					}
					if (txtFromEmail.Text.Trim() == "")
					{
						e.Step = 0;
						System.Windows.Forms.MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_EmailMustBeFilledIn"));
					}
				}
			}
			// Runs even when the step was set to 0, so the change flags reflect every Next press.
			CheckIfCurrentPageIsChanged(e.CurrentPage);
		}

		private void wizardFormInitialSetup_WizardClosed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fires on every page change; the once-only flags inside the Show methods stop the fields
		/// from being reloaded.
		/// </summary>
		private void wizardFormInitialSetup_PageShown(object sender, WizardForm.EventNextArgs e)
		{
			FillWizardPageUp(e.CurrentPage);
		}

		private void cmbAllPrinters_DropDown(object sender, EventArgs e)
		{
			if (!m_CMBPrintersFilled)
			{
				// The current selection is saved before Clear and restored afterwards. Strings
				// compare by value, so the earlier printer is reselected if the installed list
				// contains the same name.
				object selectedItem = cmbAllPrinters.SelectedItem;
				cmbAllPrinters.Items.Clear();
				System.Collections.Specialized.StringCollection printers = PrintInformation.InstalledPrinters();
				foreach (string printer in printers)
				{
					cmbAllPrinters.Items.Add(printer);
				}
				cmbAllPrinters.SelectedItem = selectedItem;
				m_CMBPrintersFilled=true;
			}
		}

		private void cmbAllFaxes_DropDown(object sender, EventArgs e)
		{
			if (!m_CMBFaxesFilled)
			{
				// Keeps the selection the same way the printer combo does. The placeholder text is
				// not a fax name, so it can't be matched in the new list.
				object selectedItem = cmbAllFaxes.SelectedItem;
				cmbAllFaxes.Items.Clear();
				string[] faxes = FaxInformation.GetFaxNames();
				foreach (string fax in faxes)
				{
					cmbAllFaxes.Items.Add(fax);
				}
				cmbAllFaxes.SelectedItem = selectedItem;
				m_CMBFaxesFilled=true;
			}
		}

		private void btnCreateFNHF_Click(object sender, EventArgs e)
		{
			// The loading screen is hidden in finally, so it closes whether folder creation
			// succeeds or throws. Any exception's message is shown in the info label instead of
			// propagating.
			LoadingScreenNotifier loadingScreenNotifier = new LoadingScreenNotifier();
			try
			{
				loadingScreenNotifier.CreateLoadingScreen(null,"");
				OutlookBouncedEmailsSearcher.CreateFNHFolder(false);
				lblFNHFCreationInfo.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FNHFolderCreated");
			}
			catch (Exception ex)
			{
				lblFNHFCreationInfo.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ErrorCreatingFNHFolder"),ex.Message);
			}
			finally
			{
				if (loadingScreenNotifier != null)
					loadingScreenNotifier.HideLoadingScreen();
			}
			// The button is disabled after either outcome, allowing only one creation attempt per
			// wizard run.
			btnCreateFNHF.Enabled = false;
		}

		#region Email Validation

		/// <summary>
		/// Shared Leave handler for e-mail boxes. Blank text is accepted. Text that fails the
		/// regular-expression check has its last edit undone, shows an error, and takes focus back.
		/// </summary>
		private void EmailTextBox_Leave(object sender, EventArgs e)
		{
			TextBoxBase emailTextBox = (TextBoxBase)sender;
			if (emailTextBox.Text.Trim().Length > 0)
			{
				LandaNia.Logic.EMail.eMailChecker emailChecker = new LandaNia.Logic.EMail.eMailChecker();
				emailChecker.ValidationType = LandaNia.Logic.EMail.EMailValidationType.RegulareExpression;
				emailChecker.ValidateEMail(emailTextBox.Text);
				if (!emailChecker.Validated)
				{
					emailTextBox.Undo();
					MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_EmailNotValid"));
					emailTextBox.Focus();
				}
			}
		}

		#endregion

		private void txtEmailProfileName_Leave(object sender, EventArgs e)
		{
			// Rejects a profile name already used by another account in the collection. The name
			// held by the current default account is still allowed, so re-entering the existing
			// name passes.
			if (LandaNia.Data.EmailAccountCollection.Instance.GetAccountWithName(txtEmailProfileName.Text) != null)
			{
				if (m_DefaultEmailAccount == null || m_DefaultEmailAccount.AccountName != txtEmailProfileName.Text)
				{
					txtEmailProfileName.Undo();
					MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_AccountNameMustBeUnique"));
				}
			}
		}

	}
}
