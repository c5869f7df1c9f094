using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.IO;
using Microsoft.Win32;

using LandaNia;
using LandaNia.Editors.Wizards;
using LandaNia.Editors;

namespace LandaNia.Wizards
{
	/// <summary>
	/// Summary description for InitialStartupWizard.
	/// </summary>
	public partial class InitialStartupWizard : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InitialStartupWizard));
			this.wizardFormInitialSetup = new LandaNia.Editors.Wizards.WizardForm();
			this.WelcomePage = new LandaNia.Editors.Wizards.WizardWelcomePage();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.wizardPageCompanyInfo = new LandaNia.Editors.Wizards.WizardPageBase();
			this.txtCompanyURL = new System.Windows.Forms.TextBox();
			this.lblCompanyURL = new System.Windows.Forms.Label();
			this.txtCompanyVAT = new System.Windows.Forms.TextBox();
			this.lblCompanyVAT = new System.Windows.Forms.Label();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCompanyEmail = new System.Windows.Forms.TextBox();
			this.txtCompanyFax = new System.Windows.Forms.TextBox();
			this.lblCompanyFax = new System.Windows.Forms.Label();
			this.lblCompanyPhone = new System.Windows.Forms.Label();
			this.lblCompanyEmail = new System.Windows.Forms.Label();
			this.txtCompanyPhone = new System.Windows.Forms.TextBox();
			this.cmbCompanyCountries = new LandaNia.Editors.CountryDropDownBox();
			this.txtCompanyAddress = new System.Windows.Forms.TextBox();
			this.lblState = new System.Windows.Forms.Label();
			this.lblCity = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.lblCompanyCountry = new System.Windows.Forms.Label();
			this.txtCompanyZipCodeExtra = new System.Windows.Forms.TextBox();
			this.lblZipcodeExtra = new System.Windows.Forms.Label();
			this.txtCompanyZipcode = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtCompanyState = new System.Windows.Forms.TextBox();
			this.txtCompanyCity = new System.Windows.Forms.TextBox();
			this.wizardPageBaseUserInfo = new LandaNia.Editors.Wizards.WizardPageBase();
			this.txtUserTitle = new System.Windows.Forms.TextBox();
			this.lblUserTitle = new System.Windows.Forms.Label();
			this.txtUserDepartment = new System.Windows.Forms.TextBox();
			this.lblUserDepartment = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblUserPhone = new System.Windows.Forms.Label();
			this.lblUserEmail = new System.Windows.Forms.Label();
			this.txtUserPhone = new System.Windows.Forms.TextBox();
			this.txtUserFax = new System.Windows.Forms.TextBox();
			this.txtUserEmail = new System.Windows.Forms.TextBox();
			this.lblUserFax = new System.Windows.Forms.Label();
			this.wizardPageEmailAccount = new LandaNia.Editors.Wizards.WizardPageBase();
			this.txtSMTPUserName = new System.Windows.Forms.TextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblSMTPServerName = new System.Windows.Forms.Label();
			this.txtSMTPServerName = new System.Windows.Forms.TextBox();
			this.lblSMTPServer = new System.Windows.Forms.Label();
			this.txtReplyEmail = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtFromEmail = new System.Windows.Forms.TextBox();
			this.lblEmailFrom = new System.Windows.Forms.Label();
			this.txtFromName = new System.Windows.Forms.TextBox();
			this.lblEmailFromName = new System.Windows.Forms.Label();
			this.txtEmailProfileName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lblSMTPPassword = new System.Windows.Forms.Label();
			this.txtSMTPUserPassword = new System.Windows.Forms.TextBox();
			this.wizardPageGeneral = new LandaNia.Editors.Wizards.WizardPageBase();
			this.lblFNHFCreationInfo = new System.Windows.Forms.Label();
			this.btnCreateFNHF = new System.Windows.Forms.Button();
			this.lblCreateFNHFolder = new System.Windows.Forms.Label();
			this.cmbAllPrinters = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbAllFaxes = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.wizardFinalPage = new LandaNia.Editors.Wizards.WizardFinalPage();
			this.wizardPageBase1 = new LandaNia.Editors.Wizards.WizardPageBase();
			this.wizardPageCompanyInfo.SuspendLayout();
			this.wizardPageBaseUserInfo.SuspendLayout();
			this.wizardPageEmailAccount.SuspendLayout();
			this.wizardPageGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardFormInitialSetup
			// 
			this.wizardFormInitialSetup.AccessibleDescription = ((string)(resources.GetObject("wizardFormInitialSetup.AccessibleDescription")));
			this.wizardFormInitialSetup.AccessibleName = ((string)(resources.GetObject("wizardFormInitialSetup.AccessibleName")));
			this.wizardFormInitialSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardFormInitialSetup.Anchor")));
			this.wizardFormInitialSetup.AutoScroll = ((bool)(resources.GetObject("wizardFormInitialSetup.AutoScroll")));
			this.wizardFormInitialSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardFormInitialSetup.AutoScrollMargin")));
			this.wizardFormInitialSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardFormInitialSetup.AutoScrollMinSize")));
			this.wizardFormInitialSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardFormInitialSetup.BackgroundImage")));
			this.wizardFormInitialSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardFormInitialSetup.Dock")));
			this.wizardFormInitialSetup.Enabled = ((bool)(resources.GetObject("wizardFormInitialSetup.Enabled")));
			this.wizardFormInitialSetup.Font = ((System.Drawing.Font)(resources.GetObject("wizardFormInitialSetup.Font")));
			this.wizardFormInitialSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardFormInitialSetup.ImeMode")));
			this.wizardFormInitialSetup.Location = ((System.Drawing.Point)(resources.GetObject("wizardFormInitialSetup.Location")));
			this.wizardFormInitialSetup.Name = "wizardFormInitialSetup";
			this.wizardFormInitialSetup.PageIndex = 4;
			this.wizardFormInitialSetup.Pages.AddRange(new LandaNia.Editors.Wizards.WizardPageBase[] {
																										 this.WelcomePage,
																										 this.wizardPageCompanyInfo,
																										 this.wizardPageBaseUserInfo,
																										 this.wizardPageEmailAccount,
																										 this.wizardPageGeneral,
																										 this.wizardFinalPage});
			this.wizardFormInitialSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardFormInitialSetup.RightToLeft")));
			this.wizardFormInitialSetup.Size = ((System.Drawing.Size)(resources.GetObject("wizardFormInitialSetup.Size")));
			this.wizardFormInitialSetup.TabIndex = ((int)(resources.GetObject("wizardFormInitialSetup.TabIndex")));
			this.wizardFormInitialSetup.Visible = ((bool)(resources.GetObject("wizardFormInitialSetup.Visible")));
			this.wizardFormInitialSetup.Next += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFormInitialSetup_Next);
			this.wizardFormInitialSetup.Back += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFormInitialSetup_Back);
			this.wizardFormInitialSetup.Finish += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFormInitialSetup_Finish);
			this.wizardFormInitialSetup.WizardClosed += new System.EventHandler(this.wizardFormInitialSetup_WizardClosed);
			this.wizardFormInitialSetup.PageShown += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFormInitialSetup_PageShown);
			// 
			// WelcomePage
			// 
			this.WelcomePage.AccessibleDescription = ((string)(resources.GetObject("WelcomePage.AccessibleDescription")));
			this.WelcomePage.AccessibleName = ((string)(resources.GetObject("WelcomePage.AccessibleName")));
			this.WelcomePage.BackColor = System.Drawing.Color.White;
			this.WelcomePage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("WelcomePage.BackgroundImage")));
			this.WelcomePage.Description = "This wizard will guide your through the initial setup of the program.";
			this.WelcomePage.Enabled = ((bool)(resources.GetObject("WelcomePage.Enabled")));
			this.WelcomePage.Font = ((System.Drawing.Font)(resources.GetObject("WelcomePage.Font")));
			this.WelcomePage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("WelcomePage.HeaderImage")));
			this.WelcomePage.ImageIndex = 0;
			this.WelcomePage.ImageList = this.imageList;
			this.WelcomePage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("WelcomePage.ImeMode")));
			this.WelcomePage.Index = 0;
			this.WelcomePage.Name = "WelcomePage";
			this.WelcomePage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("WelcomePage.RightToLeft")));
			this.WelcomePage.ShowWaterImage = false;
			this.WelcomePage.Size = ((System.Drawing.Size)(resources.GetObject("WelcomePage.Size")));
			this.WelcomePage.TabIndex = ((int)(resources.GetObject("WelcomePage.TabIndex")));
			this.WelcomePage.Title = "Welcom to IxsaRex";
			this.WelcomePage.Visible = ((bool)(resources.GetObject("WelcomePage.Visible")));
			this.WelcomePage.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList.ImageSize")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// wizardPageCompanyInfo
			// 
			this.wizardPageCompanyInfo.AccessibleDescription = ((string)(resources.GetObject("wizardPageCompanyInfo.AccessibleDescription")));
			this.wizardPageCompanyInfo.AccessibleName = ((string)(resources.GetObject("wizardPageCompanyInfo.AccessibleName")));
			this.wizardPageCompanyInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPageCompanyInfo.BackgroundImage")));
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyURL);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyURL);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyVAT);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyVAT);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyName);
			this.wizardPageCompanyInfo.Controls.Add(this.label11);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyEmail);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyFax);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyFax);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyPhone);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyEmail);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyPhone);
			this.wizardPageCompanyInfo.Controls.Add(this.cmbCompanyCountries);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyAddress);
			this.wizardPageCompanyInfo.Controls.Add(this.lblState);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCity);
			this.wizardPageCompanyInfo.Controls.Add(this.label8);
			this.wizardPageCompanyInfo.Controls.Add(this.lblCompanyCountry);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyZipCodeExtra);
			this.wizardPageCompanyInfo.Controls.Add(this.lblZipcodeExtra);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyZipcode);
			this.wizardPageCompanyInfo.Controls.Add(this.label10);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyState);
			this.wizardPageCompanyInfo.Controls.Add(this.txtCompanyCity);
			this.wizardPageCompanyInfo.Description = "Here you can give in your company information.";
			this.wizardPageCompanyInfo.Enabled = ((bool)(resources.GetObject("wizardPageCompanyInfo.Enabled")));
			this.wizardPageCompanyInfo.Font = ((System.Drawing.Font)(resources.GetObject("wizardPageCompanyInfo.Font")));
			this.wizardPageCompanyInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPageCompanyInfo.ImeMode")));
			this.wizardPageCompanyInfo.Index = 1;
			this.wizardPageCompanyInfo.Name = "wizardPageCompanyInfo";
			this.wizardPageCompanyInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPageCompanyInfo.RightToLeft")));
			this.wizardPageCompanyInfo.Size = ((System.Drawing.Size)(resources.GetObject("wizardPageCompanyInfo.Size")));
			this.wizardPageCompanyInfo.TabIndex = ((int)(resources.GetObject("wizardPageCompanyInfo.TabIndex")));
			this.wizardPageCompanyInfo.Title = "Company Information";
			this.wizardPageCompanyInfo.Visible = ((bool)(resources.GetObject("wizardPageCompanyInfo.Visible")));
			this.wizardPageCompanyInfo.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// txtCompanyURL
			// 
			this.txtCompanyURL.AccessibleDescription = ((string)(resources.GetObject("txtCompanyURL.AccessibleDescription")));
			this.txtCompanyURL.AccessibleName = ((string)(resources.GetObject("txtCompanyURL.AccessibleName")));
			this.txtCompanyURL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyURL.Anchor")));
			this.txtCompanyURL.AutoSize = ((bool)(resources.GetObject("txtCompanyURL.AutoSize")));
			this.txtCompanyURL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyURL.BackgroundImage")));
			this.txtCompanyURL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyURL.Dock")));
			this.txtCompanyURL.Enabled = ((bool)(resources.GetObject("txtCompanyURL.Enabled")));
			this.txtCompanyURL.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyURL.Font")));
			this.txtCompanyURL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyURL.ImeMode")));
			this.txtCompanyURL.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyURL.Location")));
			this.txtCompanyURL.MaxLength = ((int)(resources.GetObject("txtCompanyURL.MaxLength")));
			this.txtCompanyURL.Multiline = ((bool)(resources.GetObject("txtCompanyURL.Multiline")));
			this.txtCompanyURL.Name = "txtCompanyURL";
			this.txtCompanyURL.PasswordChar = ((char)(resources.GetObject("txtCompanyURL.PasswordChar")));
			this.txtCompanyURL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyURL.RightToLeft")));
			this.txtCompanyURL.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyURL.ScrollBars")));
			this.txtCompanyURL.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyURL.Size")));
			this.txtCompanyURL.TabIndex = ((int)(resources.GetObject("txtCompanyURL.TabIndex")));
			this.txtCompanyURL.Text = resources.GetString("txtCompanyURL.Text");
			this.txtCompanyURL.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyURL.TextAlign")));
			this.txtCompanyURL.Visible = ((bool)(resources.GetObject("txtCompanyURL.Visible")));
			this.txtCompanyURL.WordWrap = ((bool)(resources.GetObject("txtCompanyURL.WordWrap")));
			// 
			// lblCompanyURL
			// 
			this.lblCompanyURL.AccessibleDescription = ((string)(resources.GetObject("lblCompanyURL.AccessibleDescription")));
			this.lblCompanyURL.AccessibleName = ((string)(resources.GetObject("lblCompanyURL.AccessibleName")));
			this.lblCompanyURL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyURL.Anchor")));
			this.lblCompanyURL.AutoSize = ((bool)(resources.GetObject("lblCompanyURL.AutoSize")));
			this.lblCompanyURL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyURL.Dock")));
			this.lblCompanyURL.Enabled = ((bool)(resources.GetObject("lblCompanyURL.Enabled")));
			this.lblCompanyURL.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyURL.Font")));
			this.lblCompanyURL.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyURL.Image")));
			this.lblCompanyURL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyURL.ImageAlign")));
			this.lblCompanyURL.ImageIndex = ((int)(resources.GetObject("lblCompanyURL.ImageIndex")));
			this.lblCompanyURL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyURL.ImeMode")));
			this.lblCompanyURL.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyURL.Location")));
			this.lblCompanyURL.Name = "lblCompanyURL";
			this.lblCompanyURL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyURL.RightToLeft")));
			this.lblCompanyURL.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyURL.Size")));
			this.lblCompanyURL.TabIndex = ((int)(resources.GetObject("lblCompanyURL.TabIndex")));
			this.lblCompanyURL.Tag = "";
			this.lblCompanyURL.Text = resources.GetString("lblCompanyURL.Text");
			this.lblCompanyURL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyURL.TextAlign")));
			this.lblCompanyURL.Visible = ((bool)(resources.GetObject("lblCompanyURL.Visible")));
			// 
			// txtCompanyVAT
			// 
			this.txtCompanyVAT.AccessibleDescription = ((string)(resources.GetObject("txtCompanyVAT.AccessibleDescription")));
			this.txtCompanyVAT.AccessibleName = ((string)(resources.GetObject("txtCompanyVAT.AccessibleName")));
			this.txtCompanyVAT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyVAT.Anchor")));
			this.txtCompanyVAT.AutoSize = ((bool)(resources.GetObject("txtCompanyVAT.AutoSize")));
			this.txtCompanyVAT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyVAT.BackgroundImage")));
			this.txtCompanyVAT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyVAT.Dock")));
			this.txtCompanyVAT.Enabled = ((bool)(resources.GetObject("txtCompanyVAT.Enabled")));
			this.txtCompanyVAT.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyVAT.Font")));
			this.txtCompanyVAT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyVAT.ImeMode")));
			this.txtCompanyVAT.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyVAT.Location")));
			this.txtCompanyVAT.MaxLength = ((int)(resources.GetObject("txtCompanyVAT.MaxLength")));
			this.txtCompanyVAT.Multiline = ((bool)(resources.GetObject("txtCompanyVAT.Multiline")));
			this.txtCompanyVAT.Name = "txtCompanyVAT";
			this.txtCompanyVAT.PasswordChar = ((char)(resources.GetObject("txtCompanyVAT.PasswordChar")));
			this.txtCompanyVAT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyVAT.RightToLeft")));
			this.txtCompanyVAT.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyVAT.ScrollBars")));
			this.txtCompanyVAT.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyVAT.Size")));
			this.txtCompanyVAT.TabIndex = ((int)(resources.GetObject("txtCompanyVAT.TabIndex")));
			this.txtCompanyVAT.Text = resources.GetString("txtCompanyVAT.Text");
			this.txtCompanyVAT.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyVAT.TextAlign")));
			this.txtCompanyVAT.Visible = ((bool)(resources.GetObject("txtCompanyVAT.Visible")));
			this.txtCompanyVAT.WordWrap = ((bool)(resources.GetObject("txtCompanyVAT.WordWrap")));
			// 
			// lblCompanyVAT
			// 
			this.lblCompanyVAT.AccessibleDescription = ((string)(resources.GetObject("lblCompanyVAT.AccessibleDescription")));
			this.lblCompanyVAT.AccessibleName = ((string)(resources.GetObject("lblCompanyVAT.AccessibleName")));
			this.lblCompanyVAT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyVAT.Anchor")));
			this.lblCompanyVAT.AutoSize = ((bool)(resources.GetObject("lblCompanyVAT.AutoSize")));
			this.lblCompanyVAT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyVAT.Dock")));
			this.lblCompanyVAT.Enabled = ((bool)(resources.GetObject("lblCompanyVAT.Enabled")));
			this.lblCompanyVAT.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyVAT.Font")));
			this.lblCompanyVAT.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyVAT.Image")));
			this.lblCompanyVAT.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyVAT.ImageAlign")));
			this.lblCompanyVAT.ImageIndex = ((int)(resources.GetObject("lblCompanyVAT.ImageIndex")));
			this.lblCompanyVAT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyVAT.ImeMode")));
			this.lblCompanyVAT.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyVAT.Location")));
			this.lblCompanyVAT.Name = "lblCompanyVAT";
			this.lblCompanyVAT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyVAT.RightToLeft")));
			this.lblCompanyVAT.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyVAT.Size")));
			this.lblCompanyVAT.TabIndex = ((int)(resources.GetObject("lblCompanyVAT.TabIndex")));
			this.lblCompanyVAT.Tag = "";
			this.lblCompanyVAT.Text = resources.GetString("lblCompanyVAT.Text");
			this.lblCompanyVAT.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyVAT.TextAlign")));
			this.lblCompanyVAT.Visible = ((bool)(resources.GetObject("lblCompanyVAT.Visible")));
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.AccessibleDescription = ((string)(resources.GetObject("txtCompanyName.AccessibleDescription")));
			this.txtCompanyName.AccessibleName = ((string)(resources.GetObject("txtCompanyName.AccessibleName")));
			this.txtCompanyName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyName.Anchor")));
			this.txtCompanyName.AutoSize = ((bool)(resources.GetObject("txtCompanyName.AutoSize")));
			this.txtCompanyName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyName.BackgroundImage")));
			this.txtCompanyName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyName.Dock")));
			this.txtCompanyName.Enabled = ((bool)(resources.GetObject("txtCompanyName.Enabled")));
			this.txtCompanyName.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyName.Font")));
			this.txtCompanyName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyName.ImeMode")));
			this.txtCompanyName.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyName.Location")));
			this.txtCompanyName.MaxLength = ((int)(resources.GetObject("txtCompanyName.MaxLength")));
			this.txtCompanyName.Multiline = ((bool)(resources.GetObject("txtCompanyName.Multiline")));
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.PasswordChar = ((char)(resources.GetObject("txtCompanyName.PasswordChar")));
			this.txtCompanyName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyName.RightToLeft")));
			this.txtCompanyName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyName.ScrollBars")));
			this.txtCompanyName.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyName.Size")));
			this.txtCompanyName.TabIndex = ((int)(resources.GetObject("txtCompanyName.TabIndex")));
			this.txtCompanyName.Text = resources.GetString("txtCompanyName.Text");
			this.txtCompanyName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyName.TextAlign")));
			this.txtCompanyName.Visible = ((bool)(resources.GetObject("txtCompanyName.Visible")));
			this.txtCompanyName.WordWrap = ((bool)(resources.GetObject("txtCompanyName.WordWrap")));
			// 
			// label11
			// 
			this.label11.AccessibleDescription = ((string)(resources.GetObject("label11.AccessibleDescription")));
			this.label11.AccessibleName = ((string)(resources.GetObject("label11.AccessibleName")));
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label11.Anchor")));
			this.label11.AutoSize = ((bool)(resources.GetObject("label11.AutoSize")));
			this.label11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label11.Dock")));
			this.label11.Enabled = ((bool)(resources.GetObject("label11.Enabled")));
			this.label11.Font = ((System.Drawing.Font)(resources.GetObject("label11.Font")));
			this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
			this.label11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.ImageAlign")));
			this.label11.ImageIndex = ((int)(resources.GetObject("label11.ImageIndex")));
			this.label11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label11.ImeMode")));
			this.label11.Location = ((System.Drawing.Point)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label11.RightToLeft")));
			this.label11.Size = ((System.Drawing.Size)(resources.GetObject("label11.Size")));
			this.label11.TabIndex = ((int)(resources.GetObject("label11.TabIndex")));
			this.label11.Text = resources.GetString("label11.Text");
			this.label11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.TextAlign")));
			this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
			// 
			// txtCompanyEmail
			// 
			this.txtCompanyEmail.AccessibleDescription = ((string)(resources.GetObject("txtCompanyEmail.AccessibleDescription")));
			this.txtCompanyEmail.AccessibleName = ((string)(resources.GetObject("txtCompanyEmail.AccessibleName")));
			this.txtCompanyEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyEmail.Anchor")));
			this.txtCompanyEmail.AutoSize = ((bool)(resources.GetObject("txtCompanyEmail.AutoSize")));
			this.txtCompanyEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyEmail.BackgroundImage")));
			this.txtCompanyEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyEmail.Dock")));
			this.txtCompanyEmail.Enabled = ((bool)(resources.GetObject("txtCompanyEmail.Enabled")));
			this.txtCompanyEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyEmail.Font")));
			this.txtCompanyEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyEmail.ImeMode")));
			this.txtCompanyEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyEmail.Location")));
			this.txtCompanyEmail.MaxLength = ((int)(resources.GetObject("txtCompanyEmail.MaxLength")));
			this.txtCompanyEmail.Multiline = ((bool)(resources.GetObject("txtCompanyEmail.Multiline")));
			this.txtCompanyEmail.Name = "txtCompanyEmail";
			this.txtCompanyEmail.PasswordChar = ((char)(resources.GetObject("txtCompanyEmail.PasswordChar")));
			this.txtCompanyEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyEmail.RightToLeft")));
			this.txtCompanyEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyEmail.ScrollBars")));
			this.txtCompanyEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyEmail.Size")));
			this.txtCompanyEmail.TabIndex = ((int)(resources.GetObject("txtCompanyEmail.TabIndex")));
			this.txtCompanyEmail.Text = resources.GetString("txtCompanyEmail.Text");
			this.txtCompanyEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyEmail.TextAlign")));
			this.txtCompanyEmail.Visible = ((bool)(resources.GetObject("txtCompanyEmail.Visible")));
			this.txtCompanyEmail.WordWrap = ((bool)(resources.GetObject("txtCompanyEmail.WordWrap")));
			this.txtCompanyEmail.Leave += new System.EventHandler(this.txtCompanyEmail_Leave);
			// 
			// txtCompanyFax
			// 
			this.txtCompanyFax.AccessibleDescription = ((string)(resources.GetObject("txtCompanyFax.AccessibleDescription")));
			this.txtCompanyFax.AccessibleName = ((string)(resources.GetObject("txtCompanyFax.AccessibleName")));
			this.txtCompanyFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyFax.Anchor")));
			this.txtCompanyFax.AutoSize = ((bool)(resources.GetObject("txtCompanyFax.AutoSize")));
			this.txtCompanyFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyFax.BackgroundImage")));
			this.txtCompanyFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyFax.Dock")));
			this.txtCompanyFax.Enabled = ((bool)(resources.GetObject("txtCompanyFax.Enabled")));
			this.txtCompanyFax.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyFax.Font")));
			this.txtCompanyFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyFax.ImeMode")));
			this.txtCompanyFax.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyFax.Location")));
			this.txtCompanyFax.MaxLength = ((int)(resources.GetObject("txtCompanyFax.MaxLength")));
			this.txtCompanyFax.Multiline = ((bool)(resources.GetObject("txtCompanyFax.Multiline")));
			this.txtCompanyFax.Name = "txtCompanyFax";
			this.txtCompanyFax.PasswordChar = ((char)(resources.GetObject("txtCompanyFax.PasswordChar")));
			this.txtCompanyFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyFax.RightToLeft")));
			this.txtCompanyFax.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyFax.ScrollBars")));
			this.txtCompanyFax.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyFax.Size")));
			this.txtCompanyFax.TabIndex = ((int)(resources.GetObject("txtCompanyFax.TabIndex")));
			this.txtCompanyFax.Text = resources.GetString("txtCompanyFax.Text");
			this.txtCompanyFax.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyFax.TextAlign")));
			this.txtCompanyFax.Visible = ((bool)(resources.GetObject("txtCompanyFax.Visible")));
			this.txtCompanyFax.WordWrap = ((bool)(resources.GetObject("txtCompanyFax.WordWrap")));
			// 
			// lblCompanyFax
			// 
			this.lblCompanyFax.AccessibleDescription = ((string)(resources.GetObject("lblCompanyFax.AccessibleDescription")));
			this.lblCompanyFax.AccessibleName = ((string)(resources.GetObject("lblCompanyFax.AccessibleName")));
			this.lblCompanyFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyFax.Anchor")));
			this.lblCompanyFax.AutoSize = ((bool)(resources.GetObject("lblCompanyFax.AutoSize")));
			this.lblCompanyFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyFax.Dock")));
			this.lblCompanyFax.Enabled = ((bool)(resources.GetObject("lblCompanyFax.Enabled")));
			this.lblCompanyFax.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyFax.Font")));
			this.lblCompanyFax.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyFax.Image")));
			this.lblCompanyFax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyFax.ImageAlign")));
			this.lblCompanyFax.ImageIndex = ((int)(resources.GetObject("lblCompanyFax.ImageIndex")));
			this.lblCompanyFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyFax.ImeMode")));
			this.lblCompanyFax.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyFax.Location")));
			this.lblCompanyFax.Name = "lblCompanyFax";
			this.lblCompanyFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyFax.RightToLeft")));
			this.lblCompanyFax.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyFax.Size")));
			this.lblCompanyFax.TabIndex = ((int)(resources.GetObject("lblCompanyFax.TabIndex")));
			this.lblCompanyFax.Text = resources.GetString("lblCompanyFax.Text");
			this.lblCompanyFax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyFax.TextAlign")));
			this.lblCompanyFax.Visible = ((bool)(resources.GetObject("lblCompanyFax.Visible")));
			// 
			// lblCompanyPhone
			// 
			this.lblCompanyPhone.AccessibleDescription = ((string)(resources.GetObject("lblCompanyPhone.AccessibleDescription")));
			this.lblCompanyPhone.AccessibleName = ((string)(resources.GetObject("lblCompanyPhone.AccessibleName")));
			this.lblCompanyPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyPhone.Anchor")));
			this.lblCompanyPhone.AutoSize = ((bool)(resources.GetObject("lblCompanyPhone.AutoSize")));
			this.lblCompanyPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyPhone.Dock")));
			this.lblCompanyPhone.Enabled = ((bool)(resources.GetObject("lblCompanyPhone.Enabled")));
			this.lblCompanyPhone.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyPhone.Font")));
			this.lblCompanyPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyPhone.Image")));
			this.lblCompanyPhone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyPhone.ImageAlign")));
			this.lblCompanyPhone.ImageIndex = ((int)(resources.GetObject("lblCompanyPhone.ImageIndex")));
			this.lblCompanyPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyPhone.ImeMode")));
			this.lblCompanyPhone.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyPhone.Location")));
			this.lblCompanyPhone.Name = "lblCompanyPhone";
			this.lblCompanyPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyPhone.RightToLeft")));
			this.lblCompanyPhone.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyPhone.Size")));
			this.lblCompanyPhone.TabIndex = ((int)(resources.GetObject("lblCompanyPhone.TabIndex")));
			this.lblCompanyPhone.Text = resources.GetString("lblCompanyPhone.Text");
			this.lblCompanyPhone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyPhone.TextAlign")));
			this.lblCompanyPhone.Visible = ((bool)(resources.GetObject("lblCompanyPhone.Visible")));
			// 
			// lblCompanyEmail
			// 
			this.lblCompanyEmail.AccessibleDescription = ((string)(resources.GetObject("lblCompanyEmail.AccessibleDescription")));
			this.lblCompanyEmail.AccessibleName = ((string)(resources.GetObject("lblCompanyEmail.AccessibleName")));
			this.lblCompanyEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyEmail.Anchor")));
			this.lblCompanyEmail.AutoSize = ((bool)(resources.GetObject("lblCompanyEmail.AutoSize")));
			this.lblCompanyEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyEmail.Dock")));
			this.lblCompanyEmail.Enabled = ((bool)(resources.GetObject("lblCompanyEmail.Enabled")));
			this.lblCompanyEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyEmail.Font")));
			this.lblCompanyEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyEmail.Image")));
			this.lblCompanyEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyEmail.ImageAlign")));
			this.lblCompanyEmail.ImageIndex = ((int)(resources.GetObject("lblCompanyEmail.ImageIndex")));
			this.lblCompanyEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyEmail.ImeMode")));
			this.lblCompanyEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyEmail.Location")));
			this.lblCompanyEmail.Name = "lblCompanyEmail";
			this.lblCompanyEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyEmail.RightToLeft")));
			this.lblCompanyEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyEmail.Size")));
			this.lblCompanyEmail.TabIndex = ((int)(resources.GetObject("lblCompanyEmail.TabIndex")));
			this.lblCompanyEmail.Text = resources.GetString("lblCompanyEmail.Text");
			this.lblCompanyEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyEmail.TextAlign")));
			this.lblCompanyEmail.Visible = ((bool)(resources.GetObject("lblCompanyEmail.Visible")));
			// 
			// txtCompanyPhone
			// 
			this.txtCompanyPhone.AccessibleDescription = ((string)(resources.GetObject("txtCompanyPhone.AccessibleDescription")));
			this.txtCompanyPhone.AccessibleName = ((string)(resources.GetObject("txtCompanyPhone.AccessibleName")));
			this.txtCompanyPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyPhone.Anchor")));
			this.txtCompanyPhone.AutoSize = ((bool)(resources.GetObject("txtCompanyPhone.AutoSize")));
			this.txtCompanyPhone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyPhone.BackgroundImage")));
			this.txtCompanyPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyPhone.Dock")));
			this.txtCompanyPhone.Enabled = ((bool)(resources.GetObject("txtCompanyPhone.Enabled")));
			this.txtCompanyPhone.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyPhone.Font")));
			this.txtCompanyPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyPhone.ImeMode")));
			this.txtCompanyPhone.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyPhone.Location")));
			this.txtCompanyPhone.MaxLength = ((int)(resources.GetObject("txtCompanyPhone.MaxLength")));
			this.txtCompanyPhone.Multiline = ((bool)(resources.GetObject("txtCompanyPhone.Multiline")));
			this.txtCompanyPhone.Name = "txtCompanyPhone";
			this.txtCompanyPhone.PasswordChar = ((char)(resources.GetObject("txtCompanyPhone.PasswordChar")));
			this.txtCompanyPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyPhone.RightToLeft")));
			this.txtCompanyPhone.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyPhone.ScrollBars")));
			this.txtCompanyPhone.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyPhone.Size")));
			this.txtCompanyPhone.TabIndex = ((int)(resources.GetObject("txtCompanyPhone.TabIndex")));
			this.txtCompanyPhone.Text = resources.GetString("txtCompanyPhone.Text");
			this.txtCompanyPhone.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyPhone.TextAlign")));
			this.txtCompanyPhone.Visible = ((bool)(resources.GetObject("txtCompanyPhone.Visible")));
			this.txtCompanyPhone.WordWrap = ((bool)(resources.GetObject("txtCompanyPhone.WordWrap")));
			// 
			// cmbCompanyCountries
			// 
			this.cmbCompanyCountries.AccessibleDescription = ((string)(resources.GetObject("cmbCompanyCountries.AccessibleDescription")));
			this.cmbCompanyCountries.AccessibleName = ((string)(resources.GetObject("cmbCompanyCountries.AccessibleName")));
			this.cmbCompanyCountries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbCompanyCountries.Anchor")));
			this.cmbCompanyCountries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbCompanyCountries.BackgroundImage")));
			this.cmbCompanyCountries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbCompanyCountries.Dock")));
			this.cmbCompanyCountries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCompanyCountries.Enabled = ((bool)(resources.GetObject("cmbCompanyCountries.Enabled")));
			this.cmbCompanyCountries.Font = ((System.Drawing.Font)(resources.GetObject("cmbCompanyCountries.Font")));
			this.cmbCompanyCountries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbCompanyCountries.ImeMode")));
			this.cmbCompanyCountries.IntegralHeight = ((bool)(resources.GetObject("cmbCompanyCountries.IntegralHeight")));
			this.cmbCompanyCountries.Location = ((System.Drawing.Point)(resources.GetObject("cmbCompanyCountries.Location")));
			this.cmbCompanyCountries.MaxDropDownItems = ((int)(resources.GetObject("cmbCompanyCountries.MaxDropDownItems")));
			this.cmbCompanyCountries.MaxLength = ((int)(resources.GetObject("cmbCompanyCountries.MaxLength")));
			this.cmbCompanyCountries.Name = "cmbCompanyCountries";
			this.cmbCompanyCountries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbCompanyCountries.RightToLeft")));
			this.cmbCompanyCountries.Size = ((System.Drawing.Size)(resources.GetObject("cmbCompanyCountries.Size")));
			this.cmbCompanyCountries.TabIndex = ((int)(resources.GetObject("cmbCompanyCountries.TabIndex")));
			this.cmbCompanyCountries.Text = resources.GetString("cmbCompanyCountries.Text");
			this.cmbCompanyCountries.Visible = ((bool)(resources.GetObject("cmbCompanyCountries.Visible")));
			this.cmbCompanyCountries.SelectedValueChanged += new System.EventHandler(this.cmbCompanyCountries_SelectedValueChanged);
			// 
			// txtCompanyAddress
			// 
			this.txtCompanyAddress.AccessibleDescription = ((string)(resources.GetObject("txtCompanyAddress.AccessibleDescription")));
			this.txtCompanyAddress.AccessibleName = ((string)(resources.GetObject("txtCompanyAddress.AccessibleName")));
			this.txtCompanyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyAddress.Anchor")));
			this.txtCompanyAddress.AutoSize = ((bool)(resources.GetObject("txtCompanyAddress.AutoSize")));
			this.txtCompanyAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyAddress.BackgroundImage")));
			this.txtCompanyAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyAddress.Dock")));
			this.txtCompanyAddress.Enabled = ((bool)(resources.GetObject("txtCompanyAddress.Enabled")));
			this.txtCompanyAddress.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyAddress.Font")));
			this.txtCompanyAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyAddress.ImeMode")));
			this.txtCompanyAddress.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyAddress.Location")));
			this.txtCompanyAddress.MaxLength = ((int)(resources.GetObject("txtCompanyAddress.MaxLength")));
			this.txtCompanyAddress.Multiline = ((bool)(resources.GetObject("txtCompanyAddress.Multiline")));
			this.txtCompanyAddress.Name = "txtCompanyAddress";
			this.txtCompanyAddress.PasswordChar = ((char)(resources.GetObject("txtCompanyAddress.PasswordChar")));
			this.txtCompanyAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyAddress.RightToLeft")));
			this.txtCompanyAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyAddress.ScrollBars")));
			this.txtCompanyAddress.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyAddress.Size")));
			this.txtCompanyAddress.TabIndex = ((int)(resources.GetObject("txtCompanyAddress.TabIndex")));
			this.txtCompanyAddress.Text = resources.GetString("txtCompanyAddress.Text");
			this.txtCompanyAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyAddress.TextAlign")));
			this.txtCompanyAddress.Visible = ((bool)(resources.GetObject("txtCompanyAddress.Visible")));
			this.txtCompanyAddress.WordWrap = ((bool)(resources.GetObject("txtCompanyAddress.WordWrap")));
			// 
			// lblState
			// 
			this.lblState.AccessibleDescription = ((string)(resources.GetObject("lblState.AccessibleDescription")));
			this.lblState.AccessibleName = ((string)(resources.GetObject("lblState.AccessibleName")));
			this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblState.Anchor")));
			this.lblState.AutoSize = ((bool)(resources.GetObject("lblState.AutoSize")));
			this.lblState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblState.Dock")));
			this.lblState.Enabled = ((bool)(resources.GetObject("lblState.Enabled")));
			this.lblState.Font = ((System.Drawing.Font)(resources.GetObject("lblState.Font")));
			this.lblState.Image = ((System.Drawing.Image)(resources.GetObject("lblState.Image")));
			this.lblState.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblState.ImageAlign")));
			this.lblState.ImageIndex = ((int)(resources.GetObject("lblState.ImageIndex")));
			this.lblState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblState.ImeMode")));
			this.lblState.Location = ((System.Drawing.Point)(resources.GetObject("lblState.Location")));
			this.lblState.Name = "lblState";
			this.lblState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblState.RightToLeft")));
			this.lblState.Size = ((System.Drawing.Size)(resources.GetObject("lblState.Size")));
			this.lblState.TabIndex = ((int)(resources.GetObject("lblState.TabIndex")));
			this.lblState.Text = resources.GetString("lblState.Text");
			this.lblState.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblState.TextAlign")));
			this.lblState.Visible = ((bool)(resources.GetObject("lblState.Visible")));
			// 
			// lblCity
			// 
			this.lblCity.AccessibleDescription = ((string)(resources.GetObject("lblCity.AccessibleDescription")));
			this.lblCity.AccessibleName = ((string)(resources.GetObject("lblCity.AccessibleName")));
			this.lblCity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCity.Anchor")));
			this.lblCity.AutoSize = ((bool)(resources.GetObject("lblCity.AutoSize")));
			this.lblCity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCity.Dock")));
			this.lblCity.Enabled = ((bool)(resources.GetObject("lblCity.Enabled")));
			this.lblCity.Font = ((System.Drawing.Font)(resources.GetObject("lblCity.Font")));
			this.lblCity.Image = ((System.Drawing.Image)(resources.GetObject("lblCity.Image")));
			this.lblCity.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCity.ImageAlign")));
			this.lblCity.ImageIndex = ((int)(resources.GetObject("lblCity.ImageIndex")));
			this.lblCity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCity.ImeMode")));
			this.lblCity.Location = ((System.Drawing.Point)(resources.GetObject("lblCity.Location")));
			this.lblCity.Name = "lblCity";
			this.lblCity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCity.RightToLeft")));
			this.lblCity.Size = ((System.Drawing.Size)(resources.GetObject("lblCity.Size")));
			this.lblCity.TabIndex = ((int)(resources.GetObject("lblCity.TabIndex")));
			this.lblCity.Text = resources.GetString("lblCity.Text");
			this.lblCity.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCity.TextAlign")));
			this.lblCity.Visible = ((bool)(resources.GetObject("lblCity.Visible")));
			// 
			// label8
			// 
			this.label8.AccessibleDescription = ((string)(resources.GetObject("label8.AccessibleDescription")));
			this.label8.AccessibleName = ((string)(resources.GetObject("label8.AccessibleName")));
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			// 
			// lblCompanyCountry
			// 
			this.lblCompanyCountry.AccessibleDescription = ((string)(resources.GetObject("lblCompanyCountry.AccessibleDescription")));
			this.lblCompanyCountry.AccessibleName = ((string)(resources.GetObject("lblCompanyCountry.AccessibleName")));
			this.lblCompanyCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompanyCountry.Anchor")));
			this.lblCompanyCountry.AutoSize = ((bool)(resources.GetObject("lblCompanyCountry.AutoSize")));
			this.lblCompanyCountry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompanyCountry.Dock")));
			this.lblCompanyCountry.Enabled = ((bool)(resources.GetObject("lblCompanyCountry.Enabled")));
			this.lblCompanyCountry.Font = ((System.Drawing.Font)(resources.GetObject("lblCompanyCountry.Font")));
			this.lblCompanyCountry.Image = ((System.Drawing.Image)(resources.GetObject("lblCompanyCountry.Image")));
			this.lblCompanyCountry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyCountry.ImageAlign")));
			this.lblCompanyCountry.ImageIndex = ((int)(resources.GetObject("lblCompanyCountry.ImageIndex")));
			this.lblCompanyCountry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompanyCountry.ImeMode")));
			this.lblCompanyCountry.Location = ((System.Drawing.Point)(resources.GetObject("lblCompanyCountry.Location")));
			this.lblCompanyCountry.Name = "lblCompanyCountry";
			this.lblCompanyCountry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompanyCountry.RightToLeft")));
			this.lblCompanyCountry.Size = ((System.Drawing.Size)(resources.GetObject("lblCompanyCountry.Size")));
			this.lblCompanyCountry.TabIndex = ((int)(resources.GetObject("lblCompanyCountry.TabIndex")));
			this.lblCompanyCountry.Text = resources.GetString("lblCompanyCountry.Text");
			this.lblCompanyCountry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompanyCountry.TextAlign")));
			this.lblCompanyCountry.Visible = ((bool)(resources.GetObject("lblCompanyCountry.Visible")));
			// 
			// txtCompanyZipCodeExtra
			// 
			this.txtCompanyZipCodeExtra.AccessibleDescription = ((string)(resources.GetObject("txtCompanyZipCodeExtra.AccessibleDescription")));
			this.txtCompanyZipCodeExtra.AccessibleName = ((string)(resources.GetObject("txtCompanyZipCodeExtra.AccessibleName")));
			this.txtCompanyZipCodeExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyZipCodeExtra.Anchor")));
			this.txtCompanyZipCodeExtra.AutoSize = ((bool)(resources.GetObject("txtCompanyZipCodeExtra.AutoSize")));
			this.txtCompanyZipCodeExtra.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyZipCodeExtra.BackgroundImage")));
			this.txtCompanyZipCodeExtra.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyZipCodeExtra.Dock")));
			this.txtCompanyZipCodeExtra.Enabled = ((bool)(resources.GetObject("txtCompanyZipCodeExtra.Enabled")));
			this.txtCompanyZipCodeExtra.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyZipCodeExtra.Font")));
			this.txtCompanyZipCodeExtra.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyZipCodeExtra.ImeMode")));
			this.txtCompanyZipCodeExtra.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyZipCodeExtra.Location")));
			this.txtCompanyZipCodeExtra.MaxLength = ((int)(resources.GetObject("txtCompanyZipCodeExtra.MaxLength")));
			this.txtCompanyZipCodeExtra.Multiline = ((bool)(resources.GetObject("txtCompanyZipCodeExtra.Multiline")));
			this.txtCompanyZipCodeExtra.Name = "txtCompanyZipCodeExtra";
			this.txtCompanyZipCodeExtra.PasswordChar = ((char)(resources.GetObject("txtCompanyZipCodeExtra.PasswordChar")));
			this.txtCompanyZipCodeExtra.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyZipCodeExtra.RightToLeft")));
			this.txtCompanyZipCodeExtra.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyZipCodeExtra.ScrollBars")));
			this.txtCompanyZipCodeExtra.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyZipCodeExtra.Size")));
			this.txtCompanyZipCodeExtra.TabIndex = ((int)(resources.GetObject("txtCompanyZipCodeExtra.TabIndex")));
			this.txtCompanyZipCodeExtra.Text = resources.GetString("txtCompanyZipCodeExtra.Text");
			this.txtCompanyZipCodeExtra.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyZipCodeExtra.TextAlign")));
			this.txtCompanyZipCodeExtra.Visible = ((bool)(resources.GetObject("txtCompanyZipCodeExtra.Visible")));
			this.txtCompanyZipCodeExtra.WordWrap = ((bool)(resources.GetObject("txtCompanyZipCodeExtra.WordWrap")));
			this.txtCompanyZipCodeExtra.Leave += new System.EventHandler(this.txtCompanyZipCodeExtra_Leave);
			// 
			// lblZipcodeExtra
			// 
			this.lblZipcodeExtra.AccessibleDescription = ((string)(resources.GetObject("lblZipcodeExtra.AccessibleDescription")));
			this.lblZipcodeExtra.AccessibleName = ((string)(resources.GetObject("lblZipcodeExtra.AccessibleName")));
			this.lblZipcodeExtra.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblZipcodeExtra.Anchor")));
			this.lblZipcodeExtra.AutoSize = ((bool)(resources.GetObject("lblZipcodeExtra.AutoSize")));
			this.lblZipcodeExtra.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblZipcodeExtra.Dock")));
			this.lblZipcodeExtra.Enabled = ((bool)(resources.GetObject("lblZipcodeExtra.Enabled")));
			this.lblZipcodeExtra.Font = ((System.Drawing.Font)(resources.GetObject("lblZipcodeExtra.Font")));
			this.lblZipcodeExtra.Image = ((System.Drawing.Image)(resources.GetObject("lblZipcodeExtra.Image")));
			this.lblZipcodeExtra.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblZipcodeExtra.ImageAlign")));
			this.lblZipcodeExtra.ImageIndex = ((int)(resources.GetObject("lblZipcodeExtra.ImageIndex")));
			this.lblZipcodeExtra.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblZipcodeExtra.ImeMode")));
			this.lblZipcodeExtra.Location = ((System.Drawing.Point)(resources.GetObject("lblZipcodeExtra.Location")));
			this.lblZipcodeExtra.Name = "lblZipcodeExtra";
			this.lblZipcodeExtra.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblZipcodeExtra.RightToLeft")));
			this.lblZipcodeExtra.Size = ((System.Drawing.Size)(resources.GetObject("lblZipcodeExtra.Size")));
			this.lblZipcodeExtra.TabIndex = ((int)(resources.GetObject("lblZipcodeExtra.TabIndex")));
			this.lblZipcodeExtra.Text = resources.GetString("lblZipcodeExtra.Text");
			this.lblZipcodeExtra.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblZipcodeExtra.TextAlign")));
			this.lblZipcodeExtra.Visible = ((bool)(resources.GetObject("lblZipcodeExtra.Visible")));
			// 
			// txtCompanyZipcode
			// 
			this.txtCompanyZipcode.AccessibleDescription = ((string)(resources.GetObject("txtCompanyZipcode.AccessibleDescription")));
			this.txtCompanyZipcode.AccessibleName = ((string)(resources.GetObject("txtCompanyZipcode.AccessibleName")));
			this.txtCompanyZipcode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyZipcode.Anchor")));
			this.txtCompanyZipcode.AutoSize = ((bool)(resources.GetObject("txtCompanyZipcode.AutoSize")));
			this.txtCompanyZipcode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyZipcode.BackgroundImage")));
			this.txtCompanyZipcode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyZipcode.Dock")));
			this.txtCompanyZipcode.Enabled = ((bool)(resources.GetObject("txtCompanyZipcode.Enabled")));
			this.txtCompanyZipcode.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyZipcode.Font")));
			this.txtCompanyZipcode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyZipcode.ImeMode")));
			this.txtCompanyZipcode.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyZipcode.Location")));
			this.txtCompanyZipcode.MaxLength = ((int)(resources.GetObject("txtCompanyZipcode.MaxLength")));
			this.txtCompanyZipcode.Multiline = ((bool)(resources.GetObject("txtCompanyZipcode.Multiline")));
			this.txtCompanyZipcode.Name = "txtCompanyZipcode";
			this.txtCompanyZipcode.PasswordChar = ((char)(resources.GetObject("txtCompanyZipcode.PasswordChar")));
			this.txtCompanyZipcode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyZipcode.RightToLeft")));
			this.txtCompanyZipcode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyZipcode.ScrollBars")));
			this.txtCompanyZipcode.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyZipcode.Size")));
			this.txtCompanyZipcode.TabIndex = ((int)(resources.GetObject("txtCompanyZipcode.TabIndex")));
			this.txtCompanyZipcode.Text = resources.GetString("txtCompanyZipcode.Text");
			this.txtCompanyZipcode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyZipcode.TextAlign")));
			this.txtCompanyZipcode.Visible = ((bool)(resources.GetObject("txtCompanyZipcode.Visible")));
			this.txtCompanyZipcode.WordWrap = ((bool)(resources.GetObject("txtCompanyZipcode.WordWrap")));
			this.txtCompanyZipcode.Leave += new System.EventHandler(this.txtCompanyZipcode_Leave);
			// 
			// label10
			// 
			this.label10.AccessibleDescription = ((string)(resources.GetObject("label10.AccessibleDescription")));
			this.label10.AccessibleName = ((string)(resources.GetObject("label10.AccessibleName")));
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label10.Anchor")));
			this.label10.AutoSize = ((bool)(resources.GetObject("label10.AutoSize")));
			this.label10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label10.Dock")));
			this.label10.Enabled = ((bool)(resources.GetObject("label10.Enabled")));
			this.label10.Font = ((System.Drawing.Font)(resources.GetObject("label10.Font")));
			this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
			this.label10.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.ImageAlign")));
			this.label10.ImageIndex = ((int)(resources.GetObject("label10.ImageIndex")));
			this.label10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label10.ImeMode")));
			this.label10.Location = ((System.Drawing.Point)(resources.GetObject("label10.Location")));
			this.label10.Name = "label10";
			this.label10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label10.RightToLeft")));
			this.label10.Size = ((System.Drawing.Size)(resources.GetObject("label10.Size")));
			this.label10.TabIndex = ((int)(resources.GetObject("label10.TabIndex")));
			this.label10.Text = resources.GetString("label10.Text");
			this.label10.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.TextAlign")));
			this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
			// 
			// txtCompanyState
			// 
			this.txtCompanyState.AccessibleDescription = ((string)(resources.GetObject("txtCompanyState.AccessibleDescription")));
			this.txtCompanyState.AccessibleName = ((string)(resources.GetObject("txtCompanyState.AccessibleName")));
			this.txtCompanyState.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyState.Anchor")));
			this.txtCompanyState.AutoSize = ((bool)(resources.GetObject("txtCompanyState.AutoSize")));
			this.txtCompanyState.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyState.BackgroundImage")));
			this.txtCompanyState.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyState.Dock")));
			this.txtCompanyState.Enabled = ((bool)(resources.GetObject("txtCompanyState.Enabled")));
			this.txtCompanyState.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyState.Font")));
			this.txtCompanyState.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyState.ImeMode")));
			this.txtCompanyState.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyState.Location")));
			this.txtCompanyState.MaxLength = ((int)(resources.GetObject("txtCompanyState.MaxLength")));
			this.txtCompanyState.Multiline = ((bool)(resources.GetObject("txtCompanyState.Multiline")));
			this.txtCompanyState.Name = "txtCompanyState";
			this.txtCompanyState.PasswordChar = ((char)(resources.GetObject("txtCompanyState.PasswordChar")));
			this.txtCompanyState.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyState.RightToLeft")));
			this.txtCompanyState.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyState.ScrollBars")));
			this.txtCompanyState.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyState.Size")));
			this.txtCompanyState.TabIndex = ((int)(resources.GetObject("txtCompanyState.TabIndex")));
			this.txtCompanyState.Text = resources.GetString("txtCompanyState.Text");
			this.txtCompanyState.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyState.TextAlign")));
			this.txtCompanyState.Visible = ((bool)(resources.GetObject("txtCompanyState.Visible")));
			this.txtCompanyState.WordWrap = ((bool)(resources.GetObject("txtCompanyState.WordWrap")));
			// 
			// txtCompanyCity
			// 
			this.txtCompanyCity.AccessibleDescription = ((string)(resources.GetObject("txtCompanyCity.AccessibleDescription")));
			this.txtCompanyCity.AccessibleName = ((string)(resources.GetObject("txtCompanyCity.AccessibleName")));
			this.txtCompanyCity.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompanyCity.Anchor")));
			this.txtCompanyCity.AutoSize = ((bool)(resources.GetObject("txtCompanyCity.AutoSize")));
			this.txtCompanyCity.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompanyCity.BackgroundImage")));
			this.txtCompanyCity.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompanyCity.Dock")));
			this.txtCompanyCity.Enabled = ((bool)(resources.GetObject("txtCompanyCity.Enabled")));
			this.txtCompanyCity.Font = ((System.Drawing.Font)(resources.GetObject("txtCompanyCity.Font")));
			this.txtCompanyCity.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompanyCity.ImeMode")));
			this.txtCompanyCity.Location = ((System.Drawing.Point)(resources.GetObject("txtCompanyCity.Location")));
			this.txtCompanyCity.MaxLength = ((int)(resources.GetObject("txtCompanyCity.MaxLength")));
			this.txtCompanyCity.Multiline = ((bool)(resources.GetObject("txtCompanyCity.Multiline")));
			this.txtCompanyCity.Name = "txtCompanyCity";
			this.txtCompanyCity.PasswordChar = ((char)(resources.GetObject("txtCompanyCity.PasswordChar")));
			this.txtCompanyCity.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompanyCity.RightToLeft")));
			this.txtCompanyCity.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompanyCity.ScrollBars")));
			this.txtCompanyCity.Size = ((System.Drawing.Size)(resources.GetObject("txtCompanyCity.Size")));
			this.txtCompanyCity.TabIndex = ((int)(resources.GetObject("txtCompanyCity.TabIndex")));
			this.txtCompanyCity.Text = resources.GetString("txtCompanyCity.Text");
			this.txtCompanyCity.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompanyCity.TextAlign")));
			this.txtCompanyCity.Visible = ((bool)(resources.GetObject("txtCompanyCity.Visible")));
			this.txtCompanyCity.WordWrap = ((bool)(resources.GetObject("txtCompanyCity.WordWrap")));
			// 
			// wizardPageBaseUserInfo
			// 
			this.wizardPageBaseUserInfo.AccessibleDescription = ((string)(resources.GetObject("wizardPageBaseUserInfo.AccessibleDescription")));
			this.wizardPageBaseUserInfo.AccessibleName = ((string)(resources.GetObject("wizardPageBaseUserInfo.AccessibleName")));
			this.wizardPageBaseUserInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPageBaseUserInfo.BackgroundImage")));
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserTitle);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserTitle);
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserDepartment);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserDepartment);
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserName);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserName);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserPhone);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserEmail);
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserPhone);
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserFax);
			this.wizardPageBaseUserInfo.Controls.Add(this.txtUserEmail);
			this.wizardPageBaseUserInfo.Controls.Add(this.lblUserFax);
			this.wizardPageBaseUserInfo.Description = "Here you can give your personal information.";
			this.wizardPageBaseUserInfo.Enabled = ((bool)(resources.GetObject("wizardPageBaseUserInfo.Enabled")));
			this.wizardPageBaseUserInfo.Font = ((System.Drawing.Font)(resources.GetObject("wizardPageBaseUserInfo.Font")));
			this.wizardPageBaseUserInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPageBaseUserInfo.ImeMode")));
			this.wizardPageBaseUserInfo.Index = 2;
			this.wizardPageBaseUserInfo.Name = "wizardPageBaseUserInfo";
			this.wizardPageBaseUserInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPageBaseUserInfo.RightToLeft")));
			this.wizardPageBaseUserInfo.Size = ((System.Drawing.Size)(resources.GetObject("wizardPageBaseUserInfo.Size")));
			this.wizardPageBaseUserInfo.TabIndex = ((int)(resources.GetObject("wizardPageBaseUserInfo.TabIndex")));
			this.wizardPageBaseUserInfo.Title = "User information";
			this.wizardPageBaseUserInfo.Visible = ((bool)(resources.GetObject("wizardPageBaseUserInfo.Visible")));
			this.wizardPageBaseUserInfo.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// txtUserTitle
			// 
			this.txtUserTitle.AccessibleDescription = ((string)(resources.GetObject("txtUserTitle.AccessibleDescription")));
			this.txtUserTitle.AccessibleName = ((string)(resources.GetObject("txtUserTitle.AccessibleName")));
			this.txtUserTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserTitle.Anchor")));
			this.txtUserTitle.AutoSize = ((bool)(resources.GetObject("txtUserTitle.AutoSize")));
			this.txtUserTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserTitle.BackgroundImage")));
			this.txtUserTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserTitle.Dock")));
			this.txtUserTitle.Enabled = ((bool)(resources.GetObject("txtUserTitle.Enabled")));
			this.txtUserTitle.Font = ((System.Drawing.Font)(resources.GetObject("txtUserTitle.Font")));
			this.txtUserTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserTitle.ImeMode")));
			this.txtUserTitle.Location = ((System.Drawing.Point)(resources.GetObject("txtUserTitle.Location")));
			this.txtUserTitle.MaxLength = ((int)(resources.GetObject("txtUserTitle.MaxLength")));
			this.txtUserTitle.Multiline = ((bool)(resources.GetObject("txtUserTitle.Multiline")));
			this.txtUserTitle.Name = "txtUserTitle";
			this.txtUserTitle.PasswordChar = ((char)(resources.GetObject("txtUserTitle.PasswordChar")));
			this.txtUserTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserTitle.RightToLeft")));
			this.txtUserTitle.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserTitle.ScrollBars")));
			this.txtUserTitle.Size = ((System.Drawing.Size)(resources.GetObject("txtUserTitle.Size")));
			this.txtUserTitle.TabIndex = ((int)(resources.GetObject("txtUserTitle.TabIndex")));
			this.txtUserTitle.Text = resources.GetString("txtUserTitle.Text");
			this.txtUserTitle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserTitle.TextAlign")));
			this.txtUserTitle.Visible = ((bool)(resources.GetObject("txtUserTitle.Visible")));
			this.txtUserTitle.WordWrap = ((bool)(resources.GetObject("txtUserTitle.WordWrap")));
			// 
			// lblUserTitle
			// 
			this.lblUserTitle.AccessibleDescription = ((string)(resources.GetObject("lblUserTitle.AccessibleDescription")));
			this.lblUserTitle.AccessibleName = ((string)(resources.GetObject("lblUserTitle.AccessibleName")));
			this.lblUserTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserTitle.Anchor")));
			this.lblUserTitle.AutoSize = ((bool)(resources.GetObject("lblUserTitle.AutoSize")));
			this.lblUserTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserTitle.Dock")));
			this.lblUserTitle.Enabled = ((bool)(resources.GetObject("lblUserTitle.Enabled")));
			this.lblUserTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblUserTitle.Font")));
			this.lblUserTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblUserTitle.Image")));
			this.lblUserTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserTitle.ImageAlign")));
			this.lblUserTitle.ImageIndex = ((int)(resources.GetObject("lblUserTitle.ImageIndex")));
			this.lblUserTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserTitle.ImeMode")));
			this.lblUserTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblUserTitle.Location")));
			this.lblUserTitle.Name = "lblUserTitle";
			this.lblUserTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserTitle.RightToLeft")));
			this.lblUserTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblUserTitle.Size")));
			this.lblUserTitle.TabIndex = ((int)(resources.GetObject("lblUserTitle.TabIndex")));
			this.lblUserTitle.Tag = "";
			this.lblUserTitle.Text = resources.GetString("lblUserTitle.Text");
			this.lblUserTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserTitle.TextAlign")));
			this.lblUserTitle.Visible = ((bool)(resources.GetObject("lblUserTitle.Visible")));
			// 
			// txtUserDepartment
			// 
			this.txtUserDepartment.AccessibleDescription = ((string)(resources.GetObject("txtUserDepartment.AccessibleDescription")));
			this.txtUserDepartment.AccessibleName = ((string)(resources.GetObject("txtUserDepartment.AccessibleName")));
			this.txtUserDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserDepartment.Anchor")));
			this.txtUserDepartment.AutoSize = ((bool)(resources.GetObject("txtUserDepartment.AutoSize")));
			this.txtUserDepartment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserDepartment.BackgroundImage")));
			this.txtUserDepartment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserDepartment.Dock")));
			this.txtUserDepartment.Enabled = ((bool)(resources.GetObject("txtUserDepartment.Enabled")));
			this.txtUserDepartment.Font = ((System.Drawing.Font)(resources.GetObject("txtUserDepartment.Font")));
			this.txtUserDepartment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserDepartment.ImeMode")));
			this.txtUserDepartment.Location = ((System.Drawing.Point)(resources.GetObject("txtUserDepartment.Location")));
			this.txtUserDepartment.MaxLength = ((int)(resources.GetObject("txtUserDepartment.MaxLength")));
			this.txtUserDepartment.Multiline = ((bool)(resources.GetObject("txtUserDepartment.Multiline")));
			this.txtUserDepartment.Name = "txtUserDepartment";
			this.txtUserDepartment.PasswordChar = ((char)(resources.GetObject("txtUserDepartment.PasswordChar")));
			this.txtUserDepartment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserDepartment.RightToLeft")));
			this.txtUserDepartment.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserDepartment.ScrollBars")));
			this.txtUserDepartment.Size = ((System.Drawing.Size)(resources.GetObject("txtUserDepartment.Size")));
			this.txtUserDepartment.TabIndex = ((int)(resources.GetObject("txtUserDepartment.TabIndex")));
			this.txtUserDepartment.Text = resources.GetString("txtUserDepartment.Text");
			this.txtUserDepartment.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserDepartment.TextAlign")));
			this.txtUserDepartment.Visible = ((bool)(resources.GetObject("txtUserDepartment.Visible")));
			this.txtUserDepartment.WordWrap = ((bool)(resources.GetObject("txtUserDepartment.WordWrap")));
			// 
			// lblUserDepartment
			// 
			this.lblUserDepartment.AccessibleDescription = ((string)(resources.GetObject("lblUserDepartment.AccessibleDescription")));
			this.lblUserDepartment.AccessibleName = ((string)(resources.GetObject("lblUserDepartment.AccessibleName")));
			this.lblUserDepartment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserDepartment.Anchor")));
			this.lblUserDepartment.AutoSize = ((bool)(resources.GetObject("lblUserDepartment.AutoSize")));
			this.lblUserDepartment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserDepartment.Dock")));
			this.lblUserDepartment.Enabled = ((bool)(resources.GetObject("lblUserDepartment.Enabled")));
			this.lblUserDepartment.Font = ((System.Drawing.Font)(resources.GetObject("lblUserDepartment.Font")));
			this.lblUserDepartment.Image = ((System.Drawing.Image)(resources.GetObject("lblUserDepartment.Image")));
			this.lblUserDepartment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserDepartment.ImageAlign")));
			this.lblUserDepartment.ImageIndex = ((int)(resources.GetObject("lblUserDepartment.ImageIndex")));
			this.lblUserDepartment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserDepartment.ImeMode")));
			this.lblUserDepartment.Location = ((System.Drawing.Point)(resources.GetObject("lblUserDepartment.Location")));
			this.lblUserDepartment.Name = "lblUserDepartment";
			this.lblUserDepartment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserDepartment.RightToLeft")));
			this.lblUserDepartment.Size = ((System.Drawing.Size)(resources.GetObject("lblUserDepartment.Size")));
			this.lblUserDepartment.TabIndex = ((int)(resources.GetObject("lblUserDepartment.TabIndex")));
			this.lblUserDepartment.Tag = "";
			this.lblUserDepartment.Text = resources.GetString("lblUserDepartment.Text");
			this.lblUserDepartment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserDepartment.TextAlign")));
			this.lblUserDepartment.Visible = ((bool)(resources.GetObject("lblUserDepartment.Visible")));
			// 
			// txtUserName
			// 
			this.txtUserName.AccessibleDescription = ((string)(resources.GetObject("txtUserName.AccessibleDescription")));
			this.txtUserName.AccessibleName = ((string)(resources.GetObject("txtUserName.AccessibleName")));
			this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserName.Anchor")));
			this.txtUserName.AutoSize = ((bool)(resources.GetObject("txtUserName.AutoSize")));
			this.txtUserName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserName.BackgroundImage")));
			this.txtUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserName.Dock")));
			this.txtUserName.Enabled = ((bool)(resources.GetObject("txtUserName.Enabled")));
			this.txtUserName.Font = ((System.Drawing.Font)(resources.GetObject("txtUserName.Font")));
			this.txtUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserName.ImeMode")));
			this.txtUserName.Location = ((System.Drawing.Point)(resources.GetObject("txtUserName.Location")));
			this.txtUserName.MaxLength = ((int)(resources.GetObject("txtUserName.MaxLength")));
			this.txtUserName.Multiline = ((bool)(resources.GetObject("txtUserName.Multiline")));
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.PasswordChar = ((char)(resources.GetObject("txtUserName.PasswordChar")));
			this.txtUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserName.RightToLeft")));
			this.txtUserName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserName.ScrollBars")));
			this.txtUserName.Size = ((System.Drawing.Size)(resources.GetObject("txtUserName.Size")));
			this.txtUserName.TabIndex = ((int)(resources.GetObject("txtUserName.TabIndex")));
			this.txtUserName.Text = resources.GetString("txtUserName.Text");
			this.txtUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserName.TextAlign")));
			this.txtUserName.Visible = ((bool)(resources.GetObject("txtUserName.Visible")));
			this.txtUserName.WordWrap = ((bool)(resources.GetObject("txtUserName.WordWrap")));
			// 
			// lblUserName
			// 
			this.lblUserName.AccessibleDescription = ((string)(resources.GetObject("lblUserName.AccessibleDescription")));
			this.lblUserName.AccessibleName = ((string)(resources.GetObject("lblUserName.AccessibleName")));
			this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
			this.lblUserName.AutoSize = ((bool)(resources.GetObject("lblUserName.AutoSize")));
			this.lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserName.Dock")));
			this.lblUserName.Enabled = ((bool)(resources.GetObject("lblUserName.Enabled")));
			this.lblUserName.Font = ((System.Drawing.Font)(resources.GetObject("lblUserName.Font")));
			this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
			this.lblUserName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.ImageAlign")));
			this.lblUserName.ImageIndex = ((int)(resources.GetObject("lblUserName.ImageIndex")));
			this.lblUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserName.ImeMode")));
			this.lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("lblUserName.Location")));
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserName.RightToLeft")));
			this.lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("lblUserName.Size")));
			this.lblUserName.TabIndex = ((int)(resources.GetObject("lblUserName.TabIndex")));
			this.lblUserName.Text = resources.GetString("lblUserName.Text");
			this.lblUserName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.TextAlign")));
			this.lblUserName.Visible = ((bool)(resources.GetObject("lblUserName.Visible")));
			// 
			// lblUserPhone
			// 
			this.lblUserPhone.AccessibleDescription = ((string)(resources.GetObject("lblUserPhone.AccessibleDescription")));
			this.lblUserPhone.AccessibleName = ((string)(resources.GetObject("lblUserPhone.AccessibleName")));
			this.lblUserPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserPhone.Anchor")));
			this.lblUserPhone.AutoSize = ((bool)(resources.GetObject("lblUserPhone.AutoSize")));
			this.lblUserPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserPhone.Dock")));
			this.lblUserPhone.Enabled = ((bool)(resources.GetObject("lblUserPhone.Enabled")));
			this.lblUserPhone.Font = ((System.Drawing.Font)(resources.GetObject("lblUserPhone.Font")));
			this.lblUserPhone.Image = ((System.Drawing.Image)(resources.GetObject("lblUserPhone.Image")));
			this.lblUserPhone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserPhone.ImageAlign")));
			this.lblUserPhone.ImageIndex = ((int)(resources.GetObject("lblUserPhone.ImageIndex")));
			this.lblUserPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserPhone.ImeMode")));
			this.lblUserPhone.Location = ((System.Drawing.Point)(resources.GetObject("lblUserPhone.Location")));
			this.lblUserPhone.Name = "lblUserPhone";
			this.lblUserPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserPhone.RightToLeft")));
			this.lblUserPhone.Size = ((System.Drawing.Size)(resources.GetObject("lblUserPhone.Size")));
			this.lblUserPhone.TabIndex = ((int)(resources.GetObject("lblUserPhone.TabIndex")));
			this.lblUserPhone.Text = resources.GetString("lblUserPhone.Text");
			this.lblUserPhone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserPhone.TextAlign")));
			this.lblUserPhone.Visible = ((bool)(resources.GetObject("lblUserPhone.Visible")));
			// 
			// lblUserEmail
			// 
			this.lblUserEmail.AccessibleDescription = ((string)(resources.GetObject("lblUserEmail.AccessibleDescription")));
			this.lblUserEmail.AccessibleName = ((string)(resources.GetObject("lblUserEmail.AccessibleName")));
			this.lblUserEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserEmail.Anchor")));
			this.lblUserEmail.AutoSize = ((bool)(resources.GetObject("lblUserEmail.AutoSize")));
			this.lblUserEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserEmail.Dock")));
			this.lblUserEmail.Enabled = ((bool)(resources.GetObject("lblUserEmail.Enabled")));
			this.lblUserEmail.Font = ((System.Drawing.Font)(resources.GetObject("lblUserEmail.Font")));
			this.lblUserEmail.Image = ((System.Drawing.Image)(resources.GetObject("lblUserEmail.Image")));
			this.lblUserEmail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserEmail.ImageAlign")));
			this.lblUserEmail.ImageIndex = ((int)(resources.GetObject("lblUserEmail.ImageIndex")));
			this.lblUserEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserEmail.ImeMode")));
			this.lblUserEmail.Location = ((System.Drawing.Point)(resources.GetObject("lblUserEmail.Location")));
			this.lblUserEmail.Name = "lblUserEmail";
			this.lblUserEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserEmail.RightToLeft")));
			this.lblUserEmail.Size = ((System.Drawing.Size)(resources.GetObject("lblUserEmail.Size")));
			this.lblUserEmail.TabIndex = ((int)(resources.GetObject("lblUserEmail.TabIndex")));
			this.lblUserEmail.Text = resources.GetString("lblUserEmail.Text");
			this.lblUserEmail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserEmail.TextAlign")));
			this.lblUserEmail.Visible = ((bool)(resources.GetObject("lblUserEmail.Visible")));
			// 
			// txtUserPhone
			// 
			this.txtUserPhone.AccessibleDescription = ((string)(resources.GetObject("txtUserPhone.AccessibleDescription")));
			this.txtUserPhone.AccessibleName = ((string)(resources.GetObject("txtUserPhone.AccessibleName")));
			this.txtUserPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserPhone.Anchor")));
			this.txtUserPhone.AutoSize = ((bool)(resources.GetObject("txtUserPhone.AutoSize")));
			this.txtUserPhone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserPhone.BackgroundImage")));
			this.txtUserPhone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserPhone.Dock")));
			this.txtUserPhone.Enabled = ((bool)(resources.GetObject("txtUserPhone.Enabled")));
			this.txtUserPhone.Font = ((System.Drawing.Font)(resources.GetObject("txtUserPhone.Font")));
			this.txtUserPhone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserPhone.ImeMode")));
			this.txtUserPhone.Location = ((System.Drawing.Point)(resources.GetObject("txtUserPhone.Location")));
			this.txtUserPhone.MaxLength = ((int)(resources.GetObject("txtUserPhone.MaxLength")));
			this.txtUserPhone.Multiline = ((bool)(resources.GetObject("txtUserPhone.Multiline")));
			this.txtUserPhone.Name = "txtUserPhone";
			this.txtUserPhone.PasswordChar = ((char)(resources.GetObject("txtUserPhone.PasswordChar")));
			this.txtUserPhone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserPhone.RightToLeft")));
			this.txtUserPhone.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserPhone.ScrollBars")));
			this.txtUserPhone.Size = ((System.Drawing.Size)(resources.GetObject("txtUserPhone.Size")));
			this.txtUserPhone.TabIndex = ((int)(resources.GetObject("txtUserPhone.TabIndex")));
			this.txtUserPhone.Text = resources.GetString("txtUserPhone.Text");
			this.txtUserPhone.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserPhone.TextAlign")));
			this.txtUserPhone.Visible = ((bool)(resources.GetObject("txtUserPhone.Visible")));
			this.txtUserPhone.WordWrap = ((bool)(resources.GetObject("txtUserPhone.WordWrap")));
			// 
			// txtUserFax
			// 
			this.txtUserFax.AccessibleDescription = ((string)(resources.GetObject("txtUserFax.AccessibleDescription")));
			this.txtUserFax.AccessibleName = ((string)(resources.GetObject("txtUserFax.AccessibleName")));
			this.txtUserFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserFax.Anchor")));
			this.txtUserFax.AutoSize = ((bool)(resources.GetObject("txtUserFax.AutoSize")));
			this.txtUserFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserFax.BackgroundImage")));
			this.txtUserFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserFax.Dock")));
			this.txtUserFax.Enabled = ((bool)(resources.GetObject("txtUserFax.Enabled")));
			this.txtUserFax.Font = ((System.Drawing.Font)(resources.GetObject("txtUserFax.Font")));
			this.txtUserFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserFax.ImeMode")));
			this.txtUserFax.Location = ((System.Drawing.Point)(resources.GetObject("txtUserFax.Location")));
			this.txtUserFax.MaxLength = ((int)(resources.GetObject("txtUserFax.MaxLength")));
			this.txtUserFax.Multiline = ((bool)(resources.GetObject("txtUserFax.Multiline")));
			this.txtUserFax.Name = "txtUserFax";
			this.txtUserFax.PasswordChar = ((char)(resources.GetObject("txtUserFax.PasswordChar")));
			this.txtUserFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserFax.RightToLeft")));
			this.txtUserFax.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserFax.ScrollBars")));
			this.txtUserFax.Size = ((System.Drawing.Size)(resources.GetObject("txtUserFax.Size")));
			this.txtUserFax.TabIndex = ((int)(resources.GetObject("txtUserFax.TabIndex")));
			this.txtUserFax.Text = resources.GetString("txtUserFax.Text");
			this.txtUserFax.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserFax.TextAlign")));
			this.txtUserFax.Visible = ((bool)(resources.GetObject("txtUserFax.Visible")));
			this.txtUserFax.WordWrap = ((bool)(resources.GetObject("txtUserFax.WordWrap")));
			// 
			// txtUserEmail
			// 
			this.txtUserEmail.AccessibleDescription = ((string)(resources.GetObject("txtUserEmail.AccessibleDescription")));
			this.txtUserEmail.AccessibleName = ((string)(resources.GetObject("txtUserEmail.AccessibleName")));
			this.txtUserEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserEmail.Anchor")));
			this.txtUserEmail.AutoSize = ((bool)(resources.GetObject("txtUserEmail.AutoSize")));
			this.txtUserEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserEmail.BackgroundImage")));
			this.txtUserEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserEmail.Dock")));
			this.txtUserEmail.Enabled = ((bool)(resources.GetObject("txtUserEmail.Enabled")));
			this.txtUserEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtUserEmail.Font")));
			this.txtUserEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserEmail.ImeMode")));
			this.txtUserEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtUserEmail.Location")));
			this.txtUserEmail.MaxLength = ((int)(resources.GetObject("txtUserEmail.MaxLength")));
			this.txtUserEmail.Multiline = ((bool)(resources.GetObject("txtUserEmail.Multiline")));
			this.txtUserEmail.Name = "txtUserEmail";
			this.txtUserEmail.PasswordChar = ((char)(resources.GetObject("txtUserEmail.PasswordChar")));
			this.txtUserEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserEmail.RightToLeft")));
			this.txtUserEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserEmail.ScrollBars")));
			this.txtUserEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtUserEmail.Size")));
			this.txtUserEmail.TabIndex = ((int)(resources.GetObject("txtUserEmail.TabIndex")));
			this.txtUserEmail.Text = resources.GetString("txtUserEmail.Text");
			this.txtUserEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserEmail.TextAlign")));
			this.txtUserEmail.Visible = ((bool)(resources.GetObject("txtUserEmail.Visible")));
			this.txtUserEmail.WordWrap = ((bool)(resources.GetObject("txtUserEmail.WordWrap")));
			this.txtUserEmail.Leave += new System.EventHandler(this.EmailTextBox_Leave);
			// 
			// lblUserFax
			// 
			this.lblUserFax.AccessibleDescription = ((string)(resources.GetObject("lblUserFax.AccessibleDescription")));
			this.lblUserFax.AccessibleName = ((string)(resources.GetObject("lblUserFax.AccessibleName")));
			this.lblUserFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserFax.Anchor")));
			this.lblUserFax.AutoSize = ((bool)(resources.GetObject("lblUserFax.AutoSize")));
			this.lblUserFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserFax.Dock")));
			this.lblUserFax.Enabled = ((bool)(resources.GetObject("lblUserFax.Enabled")));
			this.lblUserFax.Font = ((System.Drawing.Font)(resources.GetObject("lblUserFax.Font")));
			this.lblUserFax.Image = ((System.Drawing.Image)(resources.GetObject("lblUserFax.Image")));
			this.lblUserFax.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserFax.ImageAlign")));
			this.lblUserFax.ImageIndex = ((int)(resources.GetObject("lblUserFax.ImageIndex")));
			this.lblUserFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserFax.ImeMode")));
			this.lblUserFax.Location = ((System.Drawing.Point)(resources.GetObject("lblUserFax.Location")));
			this.lblUserFax.Name = "lblUserFax";
			this.lblUserFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserFax.RightToLeft")));
			this.lblUserFax.Size = ((System.Drawing.Size)(resources.GetObject("lblUserFax.Size")));
			this.lblUserFax.TabIndex = ((int)(resources.GetObject("lblUserFax.TabIndex")));
			this.lblUserFax.Text = resources.GetString("lblUserFax.Text");
			this.lblUserFax.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserFax.TextAlign")));
			this.lblUserFax.Visible = ((bool)(resources.GetObject("lblUserFax.Visible")));
			// 
			// wizardPageEmailAccount
			// 
			this.wizardPageEmailAccount.AccessibleDescription = ((string)(resources.GetObject("wizardPageEmailAccount.AccessibleDescription")));
			this.wizardPageEmailAccount.AccessibleName = ((string)(resources.GetObject("wizardPageEmailAccount.AccessibleName")));
			this.wizardPageEmailAccount.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPageEmailAccount.BackgroundImage")));
			this.wizardPageEmailAccount.Controls.Add(this.txtSMTPUserName);
			this.wizardPageEmailAccount.Controls.Add(this.lblInfo);
			this.wizardPageEmailAccount.Controls.Add(this.lblSMTPServerName);
			this.wizardPageEmailAccount.Controls.Add(this.txtSMTPServerName);
			this.wizardPageEmailAccount.Controls.Add(this.lblSMTPServer);
			this.wizardPageEmailAccount.Controls.Add(this.txtReplyEmail);
			this.wizardPageEmailAccount.Controls.Add(this.label2);
			this.wizardPageEmailAccount.Controls.Add(this.txtFromEmail);
			this.wizardPageEmailAccount.Controls.Add(this.lblEmailFrom);
			this.wizardPageEmailAccount.Controls.Add(this.txtFromName);
			this.wizardPageEmailAccount.Controls.Add(this.lblEmailFromName);
			this.wizardPageEmailAccount.Controls.Add(this.txtEmailProfileName);
			this.wizardPageEmailAccount.Controls.Add(this.label1);
			this.wizardPageEmailAccount.Controls.Add(this.lblSMTPPassword);
			this.wizardPageEmailAccount.Controls.Add(this.txtSMTPUserPassword);
			this.wizardPageEmailAccount.Description = "Set a default E-mail profile that will be used when sending E-mails.";
			this.wizardPageEmailAccount.Enabled = ((bool)(resources.GetObject("wizardPageEmailAccount.Enabled")));
			this.wizardPageEmailAccount.Font = ((System.Drawing.Font)(resources.GetObject("wizardPageEmailAccount.Font")));
			this.wizardPageEmailAccount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPageEmailAccount.ImeMode")));
			this.wizardPageEmailAccount.Index = 3;
			this.wizardPageEmailAccount.Name = "wizardPageEmailAccount";
			this.wizardPageEmailAccount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPageEmailAccount.RightToLeft")));
			this.wizardPageEmailAccount.Size = ((System.Drawing.Size)(resources.GetObject("wizardPageEmailAccount.Size")));
			this.wizardPageEmailAccount.TabIndex = ((int)(resources.GetObject("wizardPageEmailAccount.TabIndex")));
			this.wizardPageEmailAccount.Title = "Setup default E-mail profile";
			this.wizardPageEmailAccount.Visible = ((bool)(resources.GetObject("wizardPageEmailAccount.Visible")));
			this.wizardPageEmailAccount.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// txtSMTPUserName
			// 
			this.txtSMTPUserName.AccessibleDescription = ((string)(resources.GetObject("txtSMTPUserName.AccessibleDescription")));
			this.txtSMTPUserName.AccessibleName = ((string)(resources.GetObject("txtSMTPUserName.AccessibleName")));
			this.txtSMTPUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSMTPUserName.Anchor")));
			this.txtSMTPUserName.AutoSize = ((bool)(resources.GetObject("txtSMTPUserName.AutoSize")));
			this.txtSMTPUserName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSMTPUserName.BackgroundImage")));
			this.txtSMTPUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSMTPUserName.Dock")));
			this.txtSMTPUserName.Enabled = ((bool)(resources.GetObject("txtSMTPUserName.Enabled")));
			this.txtSMTPUserName.Font = ((System.Drawing.Font)(resources.GetObject("txtSMTPUserName.Font")));
			this.txtSMTPUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSMTPUserName.ImeMode")));
			this.txtSMTPUserName.Location = ((System.Drawing.Point)(resources.GetObject("txtSMTPUserName.Location")));
			this.txtSMTPUserName.MaxLength = ((int)(resources.GetObject("txtSMTPUserName.MaxLength")));
			this.txtSMTPUserName.Multiline = ((bool)(resources.GetObject("txtSMTPUserName.Multiline")));
			this.txtSMTPUserName.Name = "txtSMTPUserName";
			this.txtSMTPUserName.PasswordChar = ((char)(resources.GetObject("txtSMTPUserName.PasswordChar")));
			this.txtSMTPUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSMTPUserName.RightToLeft")));
			this.txtSMTPUserName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSMTPUserName.ScrollBars")));
			this.txtSMTPUserName.Size = ((System.Drawing.Size)(resources.GetObject("txtSMTPUserName.Size")));
			this.txtSMTPUserName.TabIndex = ((int)(resources.GetObject("txtSMTPUserName.TabIndex")));
			this.txtSMTPUserName.Text = resources.GetString("txtSMTPUserName.Text");
			this.txtSMTPUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSMTPUserName.TextAlign")));
			this.txtSMTPUserName.Visible = ((bool)(resources.GetObject("txtSMTPUserName.Visible")));
			this.txtSMTPUserName.WordWrap = ((bool)(resources.GetObject("txtSMTPUserName.WordWrap")));
			this.txtSMTPUserName.Enter += new System.EventHandler(this.txtSMTPUserName_Enter);
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = ((string)(resources.GetObject("lblInfo.AccessibleDescription")));
			this.lblInfo.AccessibleName = ((string)(resources.GetObject("lblInfo.AccessibleName")));
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			// 
			// lblSMTPServerName
			// 
			this.lblSMTPServerName.AccessibleDescription = ((string)(resources.GetObject("lblSMTPServerName.AccessibleDescription")));
			this.lblSMTPServerName.AccessibleName = ((string)(resources.GetObject("lblSMTPServerName.AccessibleName")));
			this.lblSMTPServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSMTPServerName.Anchor")));
			this.lblSMTPServerName.AutoSize = ((bool)(resources.GetObject("lblSMTPServerName.AutoSize")));
			this.lblSMTPServerName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSMTPServerName.Dock")));
			this.lblSMTPServerName.Enabled = ((bool)(resources.GetObject("lblSMTPServerName.Enabled")));
			this.lblSMTPServerName.Font = ((System.Drawing.Font)(resources.GetObject("lblSMTPServerName.Font")));
			this.lblSMTPServerName.Image = ((System.Drawing.Image)(resources.GetObject("lblSMTPServerName.Image")));
			this.lblSMTPServerName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPServerName.ImageAlign")));
			this.lblSMTPServerName.ImageIndex = ((int)(resources.GetObject("lblSMTPServerName.ImageIndex")));
			this.lblSMTPServerName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSMTPServerName.ImeMode")));
			this.lblSMTPServerName.Location = ((System.Drawing.Point)(resources.GetObject("lblSMTPServerName.Location")));
			this.lblSMTPServerName.Name = "lblSMTPServerName";
			this.lblSMTPServerName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSMTPServerName.RightToLeft")));
			this.lblSMTPServerName.Size = ((System.Drawing.Size)(resources.GetObject("lblSMTPServerName.Size")));
			this.lblSMTPServerName.TabIndex = ((int)(resources.GetObject("lblSMTPServerName.TabIndex")));
			this.lblSMTPServerName.Text = resources.GetString("lblSMTPServerName.Text");
			this.lblSMTPServerName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPServerName.TextAlign")));
			this.lblSMTPServerName.Visible = ((bool)(resources.GetObject("lblSMTPServerName.Visible")));
			// 
			// txtSMTPServerName
			// 
			this.txtSMTPServerName.AccessibleDescription = ((string)(resources.GetObject("txtSMTPServerName.AccessibleDescription")));
			this.txtSMTPServerName.AccessibleName = ((string)(resources.GetObject("txtSMTPServerName.AccessibleName")));
			this.txtSMTPServerName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSMTPServerName.Anchor")));
			this.txtSMTPServerName.AutoSize = ((bool)(resources.GetObject("txtSMTPServerName.AutoSize")));
			this.txtSMTPServerName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSMTPServerName.BackgroundImage")));
			this.txtSMTPServerName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSMTPServerName.Dock")));
			this.txtSMTPServerName.Enabled = ((bool)(resources.GetObject("txtSMTPServerName.Enabled")));
			this.txtSMTPServerName.Font = ((System.Drawing.Font)(resources.GetObject("txtSMTPServerName.Font")));
			this.txtSMTPServerName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSMTPServerName.ImeMode")));
			this.txtSMTPServerName.Location = ((System.Drawing.Point)(resources.GetObject("txtSMTPServerName.Location")));
			this.txtSMTPServerName.MaxLength = ((int)(resources.GetObject("txtSMTPServerName.MaxLength")));
			this.txtSMTPServerName.Multiline = ((bool)(resources.GetObject("txtSMTPServerName.Multiline")));
			this.txtSMTPServerName.Name = "txtSMTPServerName";
			this.txtSMTPServerName.PasswordChar = ((char)(resources.GetObject("txtSMTPServerName.PasswordChar")));
			this.txtSMTPServerName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSMTPServerName.RightToLeft")));
			this.txtSMTPServerName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSMTPServerName.ScrollBars")));
			this.txtSMTPServerName.Size = ((System.Drawing.Size)(resources.GetObject("txtSMTPServerName.Size")));
			this.txtSMTPServerName.TabIndex = ((int)(resources.GetObject("txtSMTPServerName.TabIndex")));
			this.txtSMTPServerName.Text = resources.GetString("txtSMTPServerName.Text");
			this.txtSMTPServerName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSMTPServerName.TextAlign")));
			this.txtSMTPServerName.Visible = ((bool)(resources.GetObject("txtSMTPServerName.Visible")));
			this.txtSMTPServerName.WordWrap = ((bool)(resources.GetObject("txtSMTPServerName.WordWrap")));
			this.txtSMTPServerName.Enter += new System.EventHandler(this.txtSMTPServerName_Enter);
			// 
			// lblSMTPServer
			// 
			this.lblSMTPServer.AccessibleDescription = ((string)(resources.GetObject("lblSMTPServer.AccessibleDescription")));
			this.lblSMTPServer.AccessibleName = ((string)(resources.GetObject("lblSMTPServer.AccessibleName")));
			this.lblSMTPServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSMTPServer.Anchor")));
			this.lblSMTPServer.AutoSize = ((bool)(resources.GetObject("lblSMTPServer.AutoSize")));
			this.lblSMTPServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSMTPServer.Dock")));
			this.lblSMTPServer.Enabled = ((bool)(resources.GetObject("lblSMTPServer.Enabled")));
			this.lblSMTPServer.Font = ((System.Drawing.Font)(resources.GetObject("lblSMTPServer.Font")));
			this.lblSMTPServer.Image = ((System.Drawing.Image)(resources.GetObject("lblSMTPServer.Image")));
			this.lblSMTPServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPServer.ImageAlign")));
			this.lblSMTPServer.ImageIndex = ((int)(resources.GetObject("lblSMTPServer.ImageIndex")));
			this.lblSMTPServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSMTPServer.ImeMode")));
			this.lblSMTPServer.Location = ((System.Drawing.Point)(resources.GetObject("lblSMTPServer.Location")));
			this.lblSMTPServer.Name = "lblSMTPServer";
			this.lblSMTPServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSMTPServer.RightToLeft")));
			this.lblSMTPServer.Size = ((System.Drawing.Size)(resources.GetObject("lblSMTPServer.Size")));
			this.lblSMTPServer.TabIndex = ((int)(resources.GetObject("lblSMTPServer.TabIndex")));
			this.lblSMTPServer.Text = resources.GetString("lblSMTPServer.Text");
			this.lblSMTPServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPServer.TextAlign")));
			this.lblSMTPServer.Visible = ((bool)(resources.GetObject("lblSMTPServer.Visible")));
			// 
			// txtReplyEmail
			// 
			this.txtReplyEmail.AccessibleDescription = ((string)(resources.GetObject("txtReplyEmail.AccessibleDescription")));
			this.txtReplyEmail.AccessibleName = ((string)(resources.GetObject("txtReplyEmail.AccessibleName")));
			this.txtReplyEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtReplyEmail.Anchor")));
			this.txtReplyEmail.AutoSize = ((bool)(resources.GetObject("txtReplyEmail.AutoSize")));
			this.txtReplyEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtReplyEmail.BackgroundImage")));
			this.txtReplyEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtReplyEmail.Dock")));
			this.txtReplyEmail.Enabled = ((bool)(resources.GetObject("txtReplyEmail.Enabled")));
			this.txtReplyEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtReplyEmail.Font")));
			this.txtReplyEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtReplyEmail.ImeMode")));
			this.txtReplyEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtReplyEmail.Location")));
			this.txtReplyEmail.MaxLength = ((int)(resources.GetObject("txtReplyEmail.MaxLength")));
			this.txtReplyEmail.Multiline = ((bool)(resources.GetObject("txtReplyEmail.Multiline")));
			this.txtReplyEmail.Name = "txtReplyEmail";
			this.txtReplyEmail.PasswordChar = ((char)(resources.GetObject("txtReplyEmail.PasswordChar")));
			this.txtReplyEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtReplyEmail.RightToLeft")));
			this.txtReplyEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtReplyEmail.ScrollBars")));
			this.txtReplyEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtReplyEmail.Size")));
			this.txtReplyEmail.TabIndex = ((int)(resources.GetObject("txtReplyEmail.TabIndex")));
			this.txtReplyEmail.Text = resources.GetString("txtReplyEmail.Text");
			this.txtReplyEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtReplyEmail.TextAlign")));
			this.txtReplyEmail.Visible = ((bool)(resources.GetObject("txtReplyEmail.Visible")));
			this.txtReplyEmail.WordWrap = ((bool)(resources.GetObject("txtReplyEmail.WordWrap")));
			this.txtReplyEmail.Leave += new System.EventHandler(this.EmailTextBox_Leave);
			this.txtReplyEmail.Enter += new System.EventHandler(this.txtReplyEmail_Enter);
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// txtFromEmail
			// 
			this.txtFromEmail.AccessibleDescription = ((string)(resources.GetObject("txtFromEmail.AccessibleDescription")));
			this.txtFromEmail.AccessibleName = ((string)(resources.GetObject("txtFromEmail.AccessibleName")));
			this.txtFromEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFromEmail.Anchor")));
			this.txtFromEmail.AutoSize = ((bool)(resources.GetObject("txtFromEmail.AutoSize")));
			this.txtFromEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFromEmail.BackgroundImage")));
			this.txtFromEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFromEmail.Dock")));
			this.txtFromEmail.Enabled = ((bool)(resources.GetObject("txtFromEmail.Enabled")));
			this.txtFromEmail.Font = ((System.Drawing.Font)(resources.GetObject("txtFromEmail.Font")));
			this.txtFromEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFromEmail.ImeMode")));
			this.txtFromEmail.Location = ((System.Drawing.Point)(resources.GetObject("txtFromEmail.Location")));
			this.txtFromEmail.MaxLength = ((int)(resources.GetObject("txtFromEmail.MaxLength")));
			this.txtFromEmail.Multiline = ((bool)(resources.GetObject("txtFromEmail.Multiline")));
			this.txtFromEmail.Name = "txtFromEmail";
			this.txtFromEmail.PasswordChar = ((char)(resources.GetObject("txtFromEmail.PasswordChar")));
			this.txtFromEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFromEmail.RightToLeft")));
			this.txtFromEmail.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFromEmail.ScrollBars")));
			this.txtFromEmail.Size = ((System.Drawing.Size)(resources.GetObject("txtFromEmail.Size")));
			this.txtFromEmail.TabIndex = ((int)(resources.GetObject("txtFromEmail.TabIndex")));
			this.txtFromEmail.Text = resources.GetString("txtFromEmail.Text");
			this.txtFromEmail.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFromEmail.TextAlign")));
			this.txtFromEmail.Visible = ((bool)(resources.GetObject("txtFromEmail.Visible")));
			this.txtFromEmail.WordWrap = ((bool)(resources.GetObject("txtFromEmail.WordWrap")));
			this.txtFromEmail.Leave += new System.EventHandler(this.txtFromEmail_Leave);
			this.txtFromEmail.Enter += new System.EventHandler(this.txtFromEmail_Enter);
			// 
			// lblEmailFrom
			// 
			this.lblEmailFrom.AccessibleDescription = ((string)(resources.GetObject("lblEmailFrom.AccessibleDescription")));
			this.lblEmailFrom.AccessibleName = ((string)(resources.GetObject("lblEmailFrom.AccessibleName")));
			this.lblEmailFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmailFrom.Anchor")));
			this.lblEmailFrom.AutoSize = ((bool)(resources.GetObject("lblEmailFrom.AutoSize")));
			this.lblEmailFrom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmailFrom.Dock")));
			this.lblEmailFrom.Enabled = ((bool)(resources.GetObject("lblEmailFrom.Enabled")));
			this.lblEmailFrom.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailFrom.Font")));
			this.lblEmailFrom.Image = ((System.Drawing.Image)(resources.GetObject("lblEmailFrom.Image")));
			this.lblEmailFrom.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailFrom.ImageAlign")));
			this.lblEmailFrom.ImageIndex = ((int)(resources.GetObject("lblEmailFrom.ImageIndex")));
			this.lblEmailFrom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmailFrom.ImeMode")));
			this.lblEmailFrom.Location = ((System.Drawing.Point)(resources.GetObject("lblEmailFrom.Location")));
			this.lblEmailFrom.Name = "lblEmailFrom";
			this.lblEmailFrom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmailFrom.RightToLeft")));
			this.lblEmailFrom.Size = ((System.Drawing.Size)(resources.GetObject("lblEmailFrom.Size")));
			this.lblEmailFrom.TabIndex = ((int)(resources.GetObject("lblEmailFrom.TabIndex")));
			this.lblEmailFrom.Text = resources.GetString("lblEmailFrom.Text");
			this.lblEmailFrom.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailFrom.TextAlign")));
			this.lblEmailFrom.Visible = ((bool)(resources.GetObject("lblEmailFrom.Visible")));
			// 
			// txtFromName
			// 
			this.txtFromName.AccessibleDescription = ((string)(resources.GetObject("txtFromName.AccessibleDescription")));
			this.txtFromName.AccessibleName = ((string)(resources.GetObject("txtFromName.AccessibleName")));
			this.txtFromName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFromName.Anchor")));
			this.txtFromName.AutoSize = ((bool)(resources.GetObject("txtFromName.AutoSize")));
			this.txtFromName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFromName.BackgroundImage")));
			this.txtFromName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFromName.Dock")));
			this.txtFromName.Enabled = ((bool)(resources.GetObject("txtFromName.Enabled")));
			this.txtFromName.Font = ((System.Drawing.Font)(resources.GetObject("txtFromName.Font")));
			this.txtFromName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFromName.ImeMode")));
			this.txtFromName.Location = ((System.Drawing.Point)(resources.GetObject("txtFromName.Location")));
			this.txtFromName.MaxLength = ((int)(resources.GetObject("txtFromName.MaxLength")));
			this.txtFromName.Multiline = ((bool)(resources.GetObject("txtFromName.Multiline")));
			this.txtFromName.Name = "txtFromName";
			this.txtFromName.PasswordChar = ((char)(resources.GetObject("txtFromName.PasswordChar")));
			this.txtFromName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFromName.RightToLeft")));
			this.txtFromName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFromName.ScrollBars")));
			this.txtFromName.Size = ((System.Drawing.Size)(resources.GetObject("txtFromName.Size")));
			this.txtFromName.TabIndex = ((int)(resources.GetObject("txtFromName.TabIndex")));
			this.txtFromName.Text = resources.GetString("txtFromName.Text");
			this.txtFromName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFromName.TextAlign")));
			this.txtFromName.Visible = ((bool)(resources.GetObject("txtFromName.Visible")));
			this.txtFromName.WordWrap = ((bool)(resources.GetObject("txtFromName.WordWrap")));
			this.txtFromName.Enter += new System.EventHandler(this.txtFromName_Enter);
			// 
			// lblEmailFromName
			// 
			this.lblEmailFromName.AccessibleDescription = ((string)(resources.GetObject("lblEmailFromName.AccessibleDescription")));
			this.lblEmailFromName.AccessibleName = ((string)(resources.GetObject("lblEmailFromName.AccessibleName")));
			this.lblEmailFromName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEmailFromName.Anchor")));
			this.lblEmailFromName.AutoSize = ((bool)(resources.GetObject("lblEmailFromName.AutoSize")));
			this.lblEmailFromName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEmailFromName.Dock")));
			this.lblEmailFromName.Enabled = ((bool)(resources.GetObject("lblEmailFromName.Enabled")));
			this.lblEmailFromName.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailFromName.Font")));
			this.lblEmailFromName.Image = ((System.Drawing.Image)(resources.GetObject("lblEmailFromName.Image")));
			this.lblEmailFromName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailFromName.ImageAlign")));
			this.lblEmailFromName.ImageIndex = ((int)(resources.GetObject("lblEmailFromName.ImageIndex")));
			this.lblEmailFromName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEmailFromName.ImeMode")));
			this.lblEmailFromName.Location = ((System.Drawing.Point)(resources.GetObject("lblEmailFromName.Location")));
			this.lblEmailFromName.Name = "lblEmailFromName";
			this.lblEmailFromName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEmailFromName.RightToLeft")));
			this.lblEmailFromName.Size = ((System.Drawing.Size)(resources.GetObject("lblEmailFromName.Size")));
			this.lblEmailFromName.TabIndex = ((int)(resources.GetObject("lblEmailFromName.TabIndex")));
			this.lblEmailFromName.Text = resources.GetString("lblEmailFromName.Text");
			this.lblEmailFromName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEmailFromName.TextAlign")));
			this.lblEmailFromName.Visible = ((bool)(resources.GetObject("lblEmailFromName.Visible")));
			// 
			// txtEmailProfileName
			// 
			this.txtEmailProfileName.AccessibleDescription = ((string)(resources.GetObject("txtEmailProfileName.AccessibleDescription")));
			this.txtEmailProfileName.AccessibleName = ((string)(resources.GetObject("txtEmailProfileName.AccessibleName")));
			this.txtEmailProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEmailProfileName.Anchor")));
			this.txtEmailProfileName.AutoSize = ((bool)(resources.GetObject("txtEmailProfileName.AutoSize")));
			this.txtEmailProfileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEmailProfileName.BackgroundImage")));
			this.txtEmailProfileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEmailProfileName.Dock")));
			this.txtEmailProfileName.Enabled = ((bool)(resources.GetObject("txtEmailProfileName.Enabled")));
			this.txtEmailProfileName.Font = ((System.Drawing.Font)(resources.GetObject("txtEmailProfileName.Font")));
			this.txtEmailProfileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEmailProfileName.ImeMode")));
			this.txtEmailProfileName.Location = ((System.Drawing.Point)(resources.GetObject("txtEmailProfileName.Location")));
			this.txtEmailProfileName.MaxLength = ((int)(resources.GetObject("txtEmailProfileName.MaxLength")));
			this.txtEmailProfileName.Multiline = ((bool)(resources.GetObject("txtEmailProfileName.Multiline")));
			this.txtEmailProfileName.Name = "txtEmailProfileName";
			this.txtEmailProfileName.PasswordChar = ((char)(resources.GetObject("txtEmailProfileName.PasswordChar")));
			this.txtEmailProfileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEmailProfileName.RightToLeft")));
			this.txtEmailProfileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEmailProfileName.ScrollBars")));
			this.txtEmailProfileName.Size = ((System.Drawing.Size)(resources.GetObject("txtEmailProfileName.Size")));
			this.txtEmailProfileName.TabIndex = ((int)(resources.GetObject("txtEmailProfileName.TabIndex")));
			this.txtEmailProfileName.Text = resources.GetString("txtEmailProfileName.Text");
			this.txtEmailProfileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEmailProfileName.TextAlign")));
			this.txtEmailProfileName.Visible = ((bool)(resources.GetObject("txtEmailProfileName.Visible")));
			this.txtEmailProfileName.WordWrap = ((bool)(resources.GetObject("txtEmailProfileName.WordWrap")));
			this.txtEmailProfileName.Leave += new System.EventHandler(this.txtEmailProfileName_Leave);
			this.txtEmailProfileName.Enter += new System.EventHandler(this.txtEmailProfileName_Enter);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// lblSMTPPassword
			// 
			this.lblSMTPPassword.AccessibleDescription = ((string)(resources.GetObject("lblSMTPPassword.AccessibleDescription")));
			this.lblSMTPPassword.AccessibleName = ((string)(resources.GetObject("lblSMTPPassword.AccessibleName")));
			this.lblSMTPPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSMTPPassword.Anchor")));
			this.lblSMTPPassword.AutoSize = ((bool)(resources.GetObject("lblSMTPPassword.AutoSize")));
			this.lblSMTPPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSMTPPassword.Dock")));
			this.lblSMTPPassword.Enabled = ((bool)(resources.GetObject("lblSMTPPassword.Enabled")));
			this.lblSMTPPassword.Font = ((System.Drawing.Font)(resources.GetObject("lblSMTPPassword.Font")));
			this.lblSMTPPassword.Image = ((System.Drawing.Image)(resources.GetObject("lblSMTPPassword.Image")));
			this.lblSMTPPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPPassword.ImageAlign")));
			this.lblSMTPPassword.ImageIndex = ((int)(resources.GetObject("lblSMTPPassword.ImageIndex")));
			this.lblSMTPPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSMTPPassword.ImeMode")));
			this.lblSMTPPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblSMTPPassword.Location")));
			this.lblSMTPPassword.Name = "lblSMTPPassword";
			this.lblSMTPPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSMTPPassword.RightToLeft")));
			this.lblSMTPPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblSMTPPassword.Size")));
			this.lblSMTPPassword.TabIndex = ((int)(resources.GetObject("lblSMTPPassword.TabIndex")));
			this.lblSMTPPassword.Text = resources.GetString("lblSMTPPassword.Text");
			this.lblSMTPPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTPPassword.TextAlign")));
			this.lblSMTPPassword.Visible = ((bool)(resources.GetObject("lblSMTPPassword.Visible")));
			// 
			// txtSMTPUserPassword
			// 
			this.txtSMTPUserPassword.AccessibleDescription = ((string)(resources.GetObject("txtSMTPUserPassword.AccessibleDescription")));
			this.txtSMTPUserPassword.AccessibleName = ((string)(resources.GetObject("txtSMTPUserPassword.AccessibleName")));
			this.txtSMTPUserPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSMTPUserPassword.Anchor")));
			this.txtSMTPUserPassword.AutoSize = ((bool)(resources.GetObject("txtSMTPUserPassword.AutoSize")));
			this.txtSMTPUserPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSMTPUserPassword.BackgroundImage")));
			this.txtSMTPUserPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSMTPUserPassword.Dock")));
			this.txtSMTPUserPassword.Enabled = ((bool)(resources.GetObject("txtSMTPUserPassword.Enabled")));
			this.txtSMTPUserPassword.Font = ((System.Drawing.Font)(resources.GetObject("txtSMTPUserPassword.Font")));
			this.txtSMTPUserPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSMTPUserPassword.ImeMode")));
			this.txtSMTPUserPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtSMTPUserPassword.Location")));
			this.txtSMTPUserPassword.MaxLength = ((int)(resources.GetObject("txtSMTPUserPassword.MaxLength")));
			this.txtSMTPUserPassword.Multiline = ((bool)(resources.GetObject("txtSMTPUserPassword.Multiline")));
			this.txtSMTPUserPassword.Name = "txtSMTPUserPassword";
			this.txtSMTPUserPassword.PasswordChar = ((char)(resources.GetObject("txtSMTPUserPassword.PasswordChar")));
			this.txtSMTPUserPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSMTPUserPassword.RightToLeft")));
			this.txtSMTPUserPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSMTPUserPassword.ScrollBars")));
			this.txtSMTPUserPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtSMTPUserPassword.Size")));
			this.txtSMTPUserPassword.TabIndex = ((int)(resources.GetObject("txtSMTPUserPassword.TabIndex")));
			this.txtSMTPUserPassword.Text = resources.GetString("txtSMTPUserPassword.Text");
			this.txtSMTPUserPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSMTPUserPassword.TextAlign")));
			this.txtSMTPUserPassword.Visible = ((bool)(resources.GetObject("txtSMTPUserPassword.Visible")));
			this.txtSMTPUserPassword.WordWrap = ((bool)(resources.GetObject("txtSMTPUserPassword.WordWrap")));
			this.txtSMTPUserPassword.Enter += new System.EventHandler(this.txtSMTPUserPassword_Enter);
			// 
			// wizardPageGeneral
			// 
			this.wizardPageGeneral.AccessibleDescription = ((string)(resources.GetObject("wizardPageGeneral.AccessibleDescription")));
			this.wizardPageGeneral.AccessibleName = ((string)(resources.GetObject("wizardPageGeneral.AccessibleName")));
			this.wizardPageGeneral.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPageGeneral.BackgroundImage")));
			this.wizardPageGeneral.Controls.Add(this.lblFNHFCreationInfo);
			this.wizardPageGeneral.Controls.Add(this.btnCreateFNHF);
			this.wizardPageGeneral.Controls.Add(this.lblCreateFNHFolder);
			this.wizardPageGeneral.Controls.Add(this.cmbAllPrinters);
			this.wizardPageGeneral.Controls.Add(this.label7);
			this.wizardPageGeneral.Controls.Add(this.cmbAllFaxes);
			this.wizardPageGeneral.Controls.Add(this.label6);
			this.wizardPageGeneral.Description = "Here you can change general configuration.";
			this.wizardPageGeneral.Enabled = ((bool)(resources.GetObject("wizardPageGeneral.Enabled")));
			this.wizardPageGeneral.Font = ((System.Drawing.Font)(resources.GetObject("wizardPageGeneral.Font")));
			this.wizardPageGeneral.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPageGeneral.ImeMode")));
			this.wizardPageGeneral.Index = 4;
			this.wizardPageGeneral.Name = "wizardPageGeneral";
			this.wizardPageGeneral.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPageGeneral.RightToLeft")));
			this.wizardPageGeneral.Size = ((System.Drawing.Size)(resources.GetObject("wizardPageGeneral.Size")));
			this.wizardPageGeneral.TabIndex = ((int)(resources.GetObject("wizardPageGeneral.TabIndex")));
			this.wizardPageGeneral.Title = "General configuration";
			this.wizardPageGeneral.Visible = ((bool)(resources.GetObject("wizardPageGeneral.Visible")));
			this.wizardPageGeneral.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// lblFNHFCreationInfo
			// 
			this.lblFNHFCreationInfo.AccessibleDescription = ((string)(resources.GetObject("lblFNHFCreationInfo.AccessibleDescription")));
			this.lblFNHFCreationInfo.AccessibleName = ((string)(resources.GetObject("lblFNHFCreationInfo.AccessibleName")));
			this.lblFNHFCreationInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFNHFCreationInfo.Anchor")));
			this.lblFNHFCreationInfo.AutoSize = ((bool)(resources.GetObject("lblFNHFCreationInfo.AutoSize")));
			this.lblFNHFCreationInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFNHFCreationInfo.Dock")));
			this.lblFNHFCreationInfo.Enabled = ((bool)(resources.GetObject("lblFNHFCreationInfo.Enabled")));
			this.lblFNHFCreationInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblFNHFCreationInfo.Font")));
			this.lblFNHFCreationInfo.ForeColor = System.Drawing.Color.Green;
			this.lblFNHFCreationInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblFNHFCreationInfo.Image")));
			this.lblFNHFCreationInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFNHFCreationInfo.ImageAlign")));
			this.lblFNHFCreationInfo.ImageIndex = ((int)(resources.GetObject("lblFNHFCreationInfo.ImageIndex")));
			this.lblFNHFCreationInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFNHFCreationInfo.ImeMode")));
			this.lblFNHFCreationInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblFNHFCreationInfo.Location")));
			this.lblFNHFCreationInfo.Name = "lblFNHFCreationInfo";
			this.lblFNHFCreationInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFNHFCreationInfo.RightToLeft")));
			this.lblFNHFCreationInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblFNHFCreationInfo.Size")));
			this.lblFNHFCreationInfo.TabIndex = ((int)(resources.GetObject("lblFNHFCreationInfo.TabIndex")));
			this.lblFNHFCreationInfo.Text = resources.GetString("lblFNHFCreationInfo.Text");
			this.lblFNHFCreationInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFNHFCreationInfo.TextAlign")));
			this.lblFNHFCreationInfo.Visible = ((bool)(resources.GetObject("lblFNHFCreationInfo.Visible")));
			// 
			// btnCreateFNHF
			// 
			this.btnCreateFNHF.AccessibleDescription = ((string)(resources.GetObject("btnCreateFNHF.AccessibleDescription")));
			this.btnCreateFNHF.AccessibleName = ((string)(resources.GetObject("btnCreateFNHF.AccessibleName")));
			this.btnCreateFNHF.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCreateFNHF.Anchor")));
			this.btnCreateFNHF.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreateFNHF.BackgroundImage")));
			this.btnCreateFNHF.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCreateFNHF.Dock")));
			this.btnCreateFNHF.Enabled = ((bool)(resources.GetObject("btnCreateFNHF.Enabled")));
			this.btnCreateFNHF.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCreateFNHF.FlatStyle")));
			this.btnCreateFNHF.Font = ((System.Drawing.Font)(resources.GetObject("btnCreateFNHF.Font")));
			this.btnCreateFNHF.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateFNHF.Image")));
			this.btnCreateFNHF.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreateFNHF.ImageAlign")));
			this.btnCreateFNHF.ImageIndex = ((int)(resources.GetObject("btnCreateFNHF.ImageIndex")));
			this.btnCreateFNHF.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCreateFNHF.ImeMode")));
			this.btnCreateFNHF.Location = ((System.Drawing.Point)(resources.GetObject("btnCreateFNHF.Location")));
			this.btnCreateFNHF.Name = "btnCreateFNHF";
			this.btnCreateFNHF.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCreateFNHF.RightToLeft")));
			this.btnCreateFNHF.Size = ((System.Drawing.Size)(resources.GetObject("btnCreateFNHF.Size")));
			this.btnCreateFNHF.TabIndex = ((int)(resources.GetObject("btnCreateFNHF.TabIndex")));
			this.btnCreateFNHF.Text = resources.GetString("btnCreateFNHF.Text");
			this.btnCreateFNHF.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreateFNHF.TextAlign")));
			this.btnCreateFNHF.Visible = ((bool)(resources.GetObject("btnCreateFNHF.Visible")));
			this.btnCreateFNHF.Click += new System.EventHandler(this.btnCreateFNHF_Click);
			// 
			// lblCreateFNHFolder
			// 
			this.lblCreateFNHFolder.AccessibleDescription = ((string)(resources.GetObject("lblCreateFNHFolder.AccessibleDescription")));
			this.lblCreateFNHFolder.AccessibleName = ((string)(resources.GetObject("lblCreateFNHFolder.AccessibleName")));
			this.lblCreateFNHFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCreateFNHFolder.Anchor")));
			this.lblCreateFNHFolder.AutoSize = ((bool)(resources.GetObject("lblCreateFNHFolder.AutoSize")));
			this.lblCreateFNHFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCreateFNHFolder.Dock")));
			this.lblCreateFNHFolder.Enabled = ((bool)(resources.GetObject("lblCreateFNHFolder.Enabled")));
			this.lblCreateFNHFolder.Font = ((System.Drawing.Font)(resources.GetObject("lblCreateFNHFolder.Font")));
			this.lblCreateFNHFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblCreateFNHFolder.Image")));
			this.lblCreateFNHFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCreateFNHFolder.ImageAlign")));
			this.lblCreateFNHFolder.ImageIndex = ((int)(resources.GetObject("lblCreateFNHFolder.ImageIndex")));
			this.lblCreateFNHFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCreateFNHFolder.ImeMode")));
			this.lblCreateFNHFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblCreateFNHFolder.Location")));
			this.lblCreateFNHFolder.Name = "lblCreateFNHFolder";
			this.lblCreateFNHFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCreateFNHFolder.RightToLeft")));
			this.lblCreateFNHFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblCreateFNHFolder.Size")));
			this.lblCreateFNHFolder.TabIndex = ((int)(resources.GetObject("lblCreateFNHFolder.TabIndex")));
			this.lblCreateFNHFolder.Text = resources.GetString("lblCreateFNHFolder.Text");
			this.lblCreateFNHFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCreateFNHFolder.TextAlign")));
			this.lblCreateFNHFolder.Visible = ((bool)(resources.GetObject("lblCreateFNHFolder.Visible")));
			// 
			// cmbAllPrinters
			// 
			this.cmbAllPrinters.AccessibleDescription = ((string)(resources.GetObject("cmbAllPrinters.AccessibleDescription")));
			this.cmbAllPrinters.AccessibleName = ((string)(resources.GetObject("cmbAllPrinters.AccessibleName")));
			this.cmbAllPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAllPrinters.Anchor")));
			this.cmbAllPrinters.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAllPrinters.BackgroundImage")));
			this.cmbAllPrinters.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAllPrinters.Dock")));
			this.cmbAllPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAllPrinters.Enabled = ((bool)(resources.GetObject("cmbAllPrinters.Enabled")));
			this.cmbAllPrinters.Font = ((System.Drawing.Font)(resources.GetObject("cmbAllPrinters.Font")));
			this.cmbAllPrinters.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAllPrinters.ImeMode")));
			this.cmbAllPrinters.IntegralHeight = ((bool)(resources.GetObject("cmbAllPrinters.IntegralHeight")));
			this.cmbAllPrinters.Location = ((System.Drawing.Point)(resources.GetObject("cmbAllPrinters.Location")));
			this.cmbAllPrinters.MaxDropDownItems = ((int)(resources.GetObject("cmbAllPrinters.MaxDropDownItems")));
			this.cmbAllPrinters.MaxLength = ((int)(resources.GetObject("cmbAllPrinters.MaxLength")));
			this.cmbAllPrinters.Name = "cmbAllPrinters";
			this.cmbAllPrinters.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAllPrinters.RightToLeft")));
			this.cmbAllPrinters.Size = ((System.Drawing.Size)(resources.GetObject("cmbAllPrinters.Size")));
			this.cmbAllPrinters.TabIndex = ((int)(resources.GetObject("cmbAllPrinters.TabIndex")));
			this.cmbAllPrinters.Text = resources.GetString("cmbAllPrinters.Text");
			this.cmbAllPrinters.Visible = ((bool)(resources.GetObject("cmbAllPrinters.Visible")));
			this.cmbAllPrinters.DropDown += new System.EventHandler(this.cmbAllPrinters_DropDown);
			// 
			// label7
			// 
			this.label7.AccessibleDescription = ((string)(resources.GetObject("label7.AccessibleDescription")));
			this.label7.AccessibleName = ((string)(resources.GetObject("label7.AccessibleName")));
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// cmbAllFaxes
			// 
			this.cmbAllFaxes.AccessibleDescription = ((string)(resources.GetObject("cmbAllFaxes.AccessibleDescription")));
			this.cmbAllFaxes.AccessibleName = ((string)(resources.GetObject("cmbAllFaxes.AccessibleName")));
			this.cmbAllFaxes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAllFaxes.Anchor")));
			this.cmbAllFaxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAllFaxes.BackgroundImage")));
			this.cmbAllFaxes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAllFaxes.Dock")));
			this.cmbAllFaxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAllFaxes.Enabled = ((bool)(resources.GetObject("cmbAllFaxes.Enabled")));
			this.cmbAllFaxes.Font = ((System.Drawing.Font)(resources.GetObject("cmbAllFaxes.Font")));
			this.cmbAllFaxes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAllFaxes.ImeMode")));
			this.cmbAllFaxes.IntegralHeight = ((bool)(resources.GetObject("cmbAllFaxes.IntegralHeight")));
			this.cmbAllFaxes.Location = ((System.Drawing.Point)(resources.GetObject("cmbAllFaxes.Location")));
			this.cmbAllFaxes.MaxDropDownItems = ((int)(resources.GetObject("cmbAllFaxes.MaxDropDownItems")));
			this.cmbAllFaxes.MaxLength = ((int)(resources.GetObject("cmbAllFaxes.MaxLength")));
			this.cmbAllFaxes.Name = "cmbAllFaxes";
			this.cmbAllFaxes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAllFaxes.RightToLeft")));
			this.cmbAllFaxes.Size = ((System.Drawing.Size)(resources.GetObject("cmbAllFaxes.Size")));
			this.cmbAllFaxes.TabIndex = ((int)(resources.GetObject("cmbAllFaxes.TabIndex")));
			this.cmbAllFaxes.Text = resources.GetString("cmbAllFaxes.Text");
			this.cmbAllFaxes.Visible = ((bool)(resources.GetObject("cmbAllFaxes.Visible")));
			this.cmbAllFaxes.DropDown += new System.EventHandler(this.cmbAllFaxes_DropDown);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = ((string)(resources.GetObject("label6.AccessibleDescription")));
			this.label6.AccessibleName = ((string)(resources.GetObject("label6.AccessibleName")));
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// wizardFinalPage
			// 
			this.wizardFinalPage.AccessibleDescription = ((string)(resources.GetObject("wizardFinalPage.AccessibleDescription")));
			this.wizardFinalPage.AccessibleName = ((string)(resources.GetObject("wizardFinalPage.AccessibleName")));
			this.wizardFinalPage.BackColor = System.Drawing.Color.White;
			this.wizardFinalPage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardFinalPage.BackgroundImage")));
			this.wizardFinalPage.Description = "You have successfully run through the wizard.";
			this.wizardFinalPage.Description2 = "Summery of tasks completed:";
			this.wizardFinalPage.Enabled = ((bool)(resources.GetObject("wizardFinalPage.Enabled")));
			this.wizardFinalPage.FinishHintMessage = "To close this Wizard, click Finish.";
			this.wizardFinalPage.FinishPage = true;
			this.wizardFinalPage.Font = ((System.Drawing.Font)(resources.GetObject("wizardFinalPage.Font")));
			this.wizardFinalPage.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizardFinalPage.HeaderImage")));
			this.wizardFinalPage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardFinalPage.ImeMode")));
			this.wizardFinalPage.Index = 6;
			this.wizardFinalPage.Name = "wizardFinalPage";
			this.wizardFinalPage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardFinalPage.RightToLeft")));
			this.wizardFinalPage.ShowWaterImage = false;
			this.wizardFinalPage.Size = ((System.Drawing.Size)(resources.GetObject("wizardFinalPage.Size")));
			this.wizardFinalPage.TabIndex = ((int)(resources.GetObject("wizardFinalPage.TabIndex")));
			this.wizardFinalPage.Title = "Initial setup completed.";
			this.wizardFinalPage.Visible = ((bool)(resources.GetObject("wizardFinalPage.Visible")));
			this.wizardFinalPage.WelcomePage = true;
			this.wizardFinalPage.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// wizardPageBase1
			// 
			this.wizardPageBase1.AccessibleDescription = ((string)(resources.GetObject("wizardPageBase1.AccessibleDescription")));
			this.wizardPageBase1.AccessibleName = ((string)(resources.GetObject("wizardPageBase1.AccessibleName")));
			this.wizardPageBase1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardPageBase1.BackgroundImage")));
			this.wizardPageBase1.Description = "";
			this.wizardPageBase1.Enabled = ((bool)(resources.GetObject("wizardPageBase1.Enabled")));
			this.wizardPageBase1.Font = ((System.Drawing.Font)(resources.GetObject("wizardPageBase1.Font")));
			this.wizardPageBase1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardPageBase1.ImeMode")));
			this.wizardPageBase1.Index = 3;
			this.wizardPageBase1.Name = "wizardPageBase1";
			this.wizardPageBase1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardPageBase1.RightToLeft")));
			this.wizardPageBase1.Size = ((System.Drawing.Size)(resources.GetObject("wizardPageBase1.Size")));
			this.wizardPageBase1.TabIndex = ((int)(resources.GetObject("wizardPageBase1.TabIndex")));
			this.wizardPageBase1.Title = "";
			this.wizardPageBase1.Visible = ((bool)(resources.GetObject("wizardPageBase1.Visible")));
			this.wizardPageBase1.WizardPageParent = this.wizardFormInitialSetup;
			// 
			// InitialStartupWizard
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.wizardFormInitialSetup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "InitialStartupWizard";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wizardPageCompanyInfo.ResumeLayout(false);
			this.wizardPageBaseUserInfo.ResumeLayout(false);
			this.wizardPageEmailAccount.ResumeLayout(false);
			this.wizardPageGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
