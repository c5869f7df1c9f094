namespace LandaNia.UI.OptionForms
{
	public partial class LandaniaOptionsEMail
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.tbCtrlEmail = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.tabPageBodyLayout = new System.Windows.Forms.TabPage();
			this.tabPageLogging = new System.Windows.Forms.TabPage();
			this.tabPageParameters = new System.Windows.Forms.TabPage();
			this.lblUserEmail = new System.Windows.Forms.Label();
			this.grpBoxEmailType = new LandaNia.Editors.GroupBoxLine();
			this.label8 = new System.Windows.Forms.Label();
			this.cmbSendFormat = new System.Windows.Forms.ComboBox();
			this.grpSendingOptions = new LandaNia.Editors.GroupBoxLine();
			this.chkSendCopyToUserMail = new System.Windows.Forms.CheckBox();
			this.chkSendToAlternativeEmailAddresses = new System.Windows.Forms.CheckBox();
			this.chkAddUnsubscribeMsg2Email = new System.Windows.Forms.CheckBox();
			this.rdBtnbatchEmail = new System.Windows.Forms.RadioButton();
			this.pnlBatchEmail = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.timeMailPeriod = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.rdBtnOneMail = new System.Windows.Forms.RadioButton();
			this.pnlBCCEmail = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.numMaxNumOfEmailsInBCC = new System.Windows.Forms.NumericUpDown();
			this.chkEnableGeneralSkipChar = new System.Windows.Forms.CheckBox();
			this.pnlCharToCheckInEmail = new System.Windows.Forms.Panel();
			this.lblGeneralSkipSign = new System.Windows.Forms.Label();
			this.txtGeneralParameterEmailSkip = new System.Windows.Forms.TextBox();
			this.chkSendSignature = new System.Windows.Forms.CheckBox();
			this.pnlSignature = new System.Windows.Forms.Panel();
			this.htmlEditorSignature = new onlyconnect.HtmlEditor();
			this.btnEditSignature = new System.Windows.Forms.Button();
			this.chkSendLegalInfo = new System.Windows.Forms.CheckBox();
			this.pnlLegalInfo = new System.Windows.Forms.Panel();
			this.htmlEditorLegalInfo = new onlyconnect.HtmlEditor();
			this.btnEditLegalInfo = new System.Windows.Forms.Button();
			this.lblValidationtype_ = new System.Windows.Forms.Label();
			this.pnlCheckboxen = new System.Windows.Forms.Panel();
			this.chkRegulareExpressions = new System.Windows.Forms.CheckBox();
			this.chkDomain = new System.Windows.Forms.CheckBox();
			this.chkMXRecords = new System.Windows.Forms.CheckBox();
			this.chkSMTPServer = new System.Windows.Forms.CheckBox();
			this.chkMailBox = new System.Windows.Forms.CheckBox();
			this.lblInfoToWriteInLogFile = new System.Windows.Forms.Label();
			this.chkValidRecords = new System.Windows.Forms.CheckBox();
			this.chkInvalidRecords = new System.Windows.Forms.CheckBox();
			this.chkDiagnostics = new System.Windows.Forms.CheckBox();
			this.lblEmailAsPicParams = new System.Windows.Forms.Label();
			this.txtEmailAsPicParams = new System.Windows.Forms.TextBox();
			this.btnEditEmailAsPic = new System.Windows.Forms.Button();
			this.lblEmailAsHTMLParams = new System.Windows.Forms.Label();
			this.txtEmailAsHTMLParams = new System.Windows.Forms.TextBox();
			this.btnEditEmailAsHTML = new System.Windows.Forms.Button();
			this.lblInvalidEmailParameters = new System.Windows.Forms.Label();
			this.txtInvalidEmailParameters = new System.Windows.Forms.TextBox();
			this.btnEditInvalidEmailParameters = new System.Windows.Forms.Button();
			this.tbCtrlEmail.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageBodyLayout.SuspendLayout();
			this.tabPageLogging.SuspendLayout();
			this.tabPageParameters.SuspendLayout();
			this.grpBoxEmailType.SuspendLayout();
			this.grpSendingOptions.SuspendLayout();
			this.pnlBatchEmail.SuspendLayout();
			this.pnlBCCEmail.SuspendLayout();
			this.pnlCharToCheckInEmail.SuspendLayout();
			this.pnlSignature.SuspendLayout();
			this.pnlLegalInfo.SuspendLayout();
			this.pnlCheckboxen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeMailPeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxNumOfEmailsInBCC)).BeginInit();
			this.SuspendLayout();
			// 
			// tbCtrlEmail
			// 
			this.tbCtrlEmail.Controls.Add(this.tabPageGeneral);
			this.tbCtrlEmail.Controls.Add(this.tabPageBodyLayout);
			this.tbCtrlEmail.Controls.Add(this.tabPageLogging);
			this.tbCtrlEmail.Controls.Add(this.tabPageParameters);
			this.tbCtrlEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbCtrlEmail.Location = new System.Drawing.Point(0, 0);
			this.tbCtrlEmail.Name = "tbCtrlEmail";
			this.tbCtrlEmail.SelectedIndex = 0;
			this.tbCtrlEmail.Size = new System.Drawing.Size(560, 440);
			this.tbCtrlEmail.TabIndex = 0;
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.lblUserEmail);
			this.tabPageGeneral.Controls.Add(this.grpBoxEmailType);
			this.tabPageGeneral.Controls.Add(this.grpSendingOptions);
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 22);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(552, 414);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "General";
			// 
			// lblUserEmail
			// 
			this.lblUserEmail.Location = new System.Drawing.Point(8, 8);
			this.lblUserEmail.Name = "lblUserEmail";
			this.lblUserEmail.Size = new System.Drawing.Size(536, 20);
			this.lblUserEmail.TabIndex = 0;
			this.toolTip.SetToolTip(this.lblUserEmail, "The user of the active company account, who sends the e-mails.");
			this.lblUserEmail.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// grpBoxEmailType
			// 
			this.grpBoxEmailType.Controls.Add(this.label8);
			this.grpBoxEmailType.Controls.Add(this.cmbSendFormat);
			this.grpBoxEmailType.Location = new System.Drawing.Point(8, 32);
			this.grpBoxEmailType.Name = "grpBoxEmailType";
			this.grpBoxEmailType.Size = new System.Drawing.Size(536, 56);
			this.grpBoxEmailType.TabIndex = 1;
			this.grpBoxEmailType.TabStop = false;
			this.grpBoxEmailType.Text = "E-mail format";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(16, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 21);
			this.label8.TabIndex = 0;
			this.label8.Text = "Send the e-mails as:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbSendFormat
			// 
			this.cmbSendFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSendFormat.Items.AddRange(new object[] {
																"Image",
																"HTML"});
			this.cmbSendFormat.Location = new System.Drawing.Point(144, 24);
			this.cmbSendFormat.Name = "cmbSendFormat";
			this.cmbSendFormat.Size = new System.Drawing.Size(160, 21);
			this.cmbSendFormat.TabIndex = 1;
			this.toolTip.SetToolTip(this.cmbSendFormat, "An image looks the same in every e-mail program; HTML keeps the hyperlinks.");
			this.cmbSendFormat.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// grpSendingOptions
			// 
			this.grpSendingOptions.Controls.Add(this.chkSendCopyToUserMail);
			this.grpSendingOptions.Controls.Add(this.chkSendToAlternativeEmailAddresses);
			this.grpSendingOptions.Controls.Add(this.chkAddUnsubscribeMsg2Email);
			this.grpSendingOptions.Controls.Add(this.rdBtnbatchEmail);
			this.grpSendingOptions.Controls.Add(this.pnlBatchEmail);
			this.grpSendingOptions.Controls.Add(this.rdBtnOneMail);
			this.grpSendingOptions.Controls.Add(this.pnlBCCEmail);
			this.grpSendingOptions.Controls.Add(this.chkEnableGeneralSkipChar);
			this.grpSendingOptions.Controls.Add(this.pnlCharToCheckInEmail);
			this.grpSendingOptions.Location = new System.Drawing.Point(8, 96);
			this.grpSendingOptions.Name = "grpSendingOptions";
			this.grpSendingOptions.Size = new System.Drawing.Size(536, 310);
			this.grpSendingOptions.TabIndex = 2;
			this.grpSendingOptions.TabStop = false;
			this.grpSendingOptions.Text = "Sending options";
			// 
			// chkSendCopyToUserMail
			// 
			this.chkSendCopyToUserMail.Location = new System.Drawing.Point(16, 24);
			this.chkSendCopyToUserMail.Name = "chkSendCopyToUserMail";
			this.chkSendCopyToUserMail.Size = new System.Drawing.Size(504, 20);
			this.chkSendCopyToUserMail.TabIndex = 0;
			this.chkSendCopyToUserMail.Text = "Send one copy of the e-mail to the user";
			this.toolTip.SetToolTip(this.chkSendCopyToUserMail, "The user receives one copy of the sent e-mail.");
			this.chkSendCopyToUserMail.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// chkSendToAlternativeEmailAddresses
			// 
			this.chkSendToAlternativeEmailAddresses.Location = new System.Drawing.Point(16, 48);
			this.chkSendToAlternativeEmailAddresses.Name = "chkSendToAlternativeEmailAddresses";
			this.chkSendToAlternativeEmailAddresses.Size = new System.Drawing.Size(504, 20);
			this.chkSendToAlternativeEmailAddresses.TabIndex = 1;
			this.chkSendToAlternativeEmailAddresses.Text = "Send to the alternative e-mail addresses of a recipient too";
			this.toolTip.SetToolTip(this.chkSendToAlternativeEmailAddresses, "Recipients with a second or third e-mail address receive the e-mail there too.");
			this.chkSendToAlternativeEmailAddresses.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// chkAddUnsubscribeMsg2Email
			// 
			this.chkAddUnsubscribeMsg2Email.Location = new System.Drawing.Point(16, 72);
			this.chkAddUnsubscribeMsg2Email.Name = "chkAddUnsubscribeMsg2Email";
			this.chkAddUnsubscribeMsg2Email.Size = new System.Drawing.Size(504, 20);
			this.chkAddUnsubscribeMsg2Email.TabIndex = 2;
			this.chkAddUnsubscribeMsg2Email.Text = "Add an unsubscribe message to the e-mail";
			this.toolTip.SetToolTip(this.chkAddUnsubscribeMsg2Email, "Recipients can answer the e-mail to be taken off the list.");
			this.chkAddUnsubscribeMsg2Email.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// rdBtnbatchEmail
			// 
			this.rdBtnbatchEmail.Checked = true;
			this.rdBtnbatchEmail.Location = new System.Drawing.Point(16, 100);
			this.rdBtnbatchEmail.Name = "rdBtnbatchEmail";
			this.rdBtnbatchEmail.Size = new System.Drawing.Size(504, 20);
			this.rdBtnbatchEmail.TabIndex = 3;
			this.rdBtnbatchEmail.TabStop = true;
			this.rdBtnbatchEmail.Text = "Send one e-mail to each recipient";
			this.rdBtnbatchEmail.CheckedChanged += new System.EventHandler(this.rdBtnbatchEmail_CheckedChanged);
			// 
			// pnlBatchEmail
			// 
			this.pnlBatchEmail.Controls.Add(this.label2);
			this.pnlBatchEmail.Controls.Add(this.timeMailPeriod);
			this.pnlBatchEmail.Controls.Add(this.label3);
			this.pnlBatchEmail.Location = new System.Drawing.Point(32, 124);
			this.pnlBatchEmail.Name = "pnlBatchEmail";
			this.pnlBatchEmail.Size = new System.Drawing.Size(488, 28);
			this.pnlBatchEmail.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(0, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(200, 20);
			this.label2.TabIndex = 0;
			this.label2.Text = "Time for sending the e-mails:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timeMailPeriod
			// 
			this.timeMailPeriod.Increment = new decimal(new int[] {
																	  100,
																	  0,
																	  0,
																	  0});
			this.timeMailPeriod.Location = new System.Drawing.Point(208, 4);
			this.timeMailPeriod.Maximum = new decimal(new int[] {
																	86400000,
																	0,
																	0,
																	0});
			this.timeMailPeriod.Name = "timeMailPeriod";
			this.timeMailPeriod.Size = new System.Drawing.Size(96, 20);
			this.timeMailPeriod.TabIndex = 1;
			this.toolTip.SetToolTip(this.timeMailPeriod, "The time in which the e-mails are sent, in milliseconds.");
			this.timeMailPeriod.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.timeMailPeriod.Leave += new System.EventHandler(this.timeMailPeriod_Leave);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(312, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "ms";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdBtnOneMail
			// 
			this.rdBtnOneMail.Location = new System.Drawing.Point(16, 160);
			this.rdBtnOneMail.Name = "rdBtnOneMail";
			this.rdBtnOneMail.Size = new System.Drawing.Size(504, 20);
			this.rdBtnOneMail.TabIndex = 5;
			this.rdBtnOneMail.Text = "Send one e-mail with the recipients in BCC";
			this.rdBtnOneMail.CheckedChanged += new System.EventHandler(this.rdBtnOneMail_CheckedChanged);
			// 
			// pnlBCCEmail
			// 
			this.pnlBCCEmail.Controls.Add(this.label4);
			this.pnlBCCEmail.Controls.Add(this.numMaxNumOfEmailsInBCC);
			this.pnlBCCEmail.Enabled = false;
			this.pnlBCCEmail.Location = new System.Drawing.Point(32, 184);
			this.pnlBCCEmail.Name = "pnlBCCEmail";
			this.pnlBCCEmail.Size = new System.Drawing.Size(488, 28);
			this.pnlBCCEmail.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(0, 4);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(200, 20);
			this.label4.TabIndex = 0;
			this.label4.Text = "Maximum recipients in one e-mail:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numMaxNumOfEmailsInBCC
			// 
			this.numMaxNumOfEmailsInBCC.Location = new System.Drawing.Point(208, 4);
			this.numMaxNumOfEmailsInBCC.Maximum = new decimal(new int[] {
																			100000,
																			0,
																			0,
																			0});
			this.numMaxNumOfEmailsInBCC.Name = "numMaxNumOfEmailsInBCC";
			this.numMaxNumOfEmailsInBCC.Size = new System.Drawing.Size(96, 20);
			this.numMaxNumOfEmailsInBCC.TabIndex = 1;
			this.numMaxNumOfEmailsInBCC.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.numOfMails_HelpRequested);
			// 
			// chkEnableGeneralSkipChar
			// 
			this.chkEnableGeneralSkipChar.Location = new System.Drawing.Point(16, 224);
			this.chkEnableGeneralSkipChar.Name = "chkEnableGeneralSkipChar";
			this.chkEnableGeneralSkipChar.Size = new System.Drawing.Size(504, 20);
			this.chkEnableGeneralSkipChar.TabIndex = 7;
			this.chkEnableGeneralSkipChar.Tag = "Skip the recipients whose e-mail field holds {0}";
			this.chkEnableGeneralSkipChar.Text = "Skip the recipients whose e-mail field holds a skip sign";
			this.toolTip.SetToolTip(this.chkEnableGeneralSkipChar, "Recipients marked with the skip sign in their e-mail field get no e-mail.");
			this.chkEnableGeneralSkipChar.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkEnableGeneralSkipChar.CheckedChanged += new System.EventHandler(this.chkEnableGeneralSkipChar_CheckedChanged);
			// 
			// pnlCharToCheckInEmail
			// 
			this.pnlCharToCheckInEmail.Controls.Add(this.lblGeneralSkipSign);
			this.pnlCharToCheckInEmail.Controls.Add(this.txtGeneralParameterEmailSkip);
			this.pnlCharToCheckInEmail.Enabled = false;
			this.pnlCharToCheckInEmail.Location = new System.Drawing.Point(32, 248);
			this.pnlCharToCheckInEmail.Name = "pnlCharToCheckInEmail";
			this.pnlCharToCheckInEmail.Size = new System.Drawing.Size(488, 28);
			this.pnlCharToCheckInEmail.TabIndex = 8;
			// 
			// lblGeneralSkipSign
			// 
			this.lblGeneralSkipSign.Location = new System.Drawing.Point(0, 4);
			this.lblGeneralSkipSign.Name = "lblGeneralSkipSign";
			this.lblGeneralSkipSign.Size = new System.Drawing.Size(200, 20);
			this.lblGeneralSkipSign.TabIndex = 0;
			this.lblGeneralSkipSign.Text = "Skip sign (starts with /):";
			this.lblGeneralSkipSign.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtGeneralParameterEmailSkip
			// 
			this.txtGeneralParameterEmailSkip.Location = new System.Drawing.Point(208, 4);
			this.txtGeneralParameterEmailSkip.Name = "txtGeneralParameterEmailSkip";
			this.txtGeneralParameterEmailSkip.Size = new System.Drawing.Size(96, 20);
			this.txtGeneralParameterEmailSkip.TabIndex = 1;
			this.txtGeneralParameterEmailSkip.TextChanged += new System.EventHandler(this.txtGeneralParameterEmailSkip_TextChanged);
			// 
			// tabPageBodyLayout
			// 
			this.tabPageBodyLayout.Controls.Add(this.chkSendSignature);
			this.tabPageBodyLayout.Controls.Add(this.pnlSignature);
			this.tabPageBodyLayout.Controls.Add(this.chkSendLegalInfo);
			this.tabPageBodyLayout.Controls.Add(this.pnlLegalInfo);
			this.tabPageBodyLayout.Location = new System.Drawing.Point(4, 22);
			this.tabPageBodyLayout.Name = "tabPageBodyLayout";
			this.tabPageBodyLayout.Size = new System.Drawing.Size(552, 414);
			this.tabPageBodyLayout.TabIndex = 1;
			this.tabPageBodyLayout.Text = "Body layout";
			// 
			// chkSendSignature
			// 
			this.chkSendSignature.Location = new System.Drawing.Point(8, 8);
			this.chkSendSignature.Name = "chkSendSignature";
			this.chkSendSignature.Size = new System.Drawing.Size(536, 20);
			this.chkSendSignature.TabIndex = 0;
			this.chkSendSignature.Text = "Add a signature to the e-mail";
			this.toolTip.SetToolTip(this.chkSendSignature, "The signature below is added at the end of every e-mail.");
			this.chkSendSignature.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkSendSignature.CheckedChanged += new System.EventHandler(this.chkSendSignature_CheckedChanged);
			// 
			// pnlSignature
			// 
			this.pnlSignature.Controls.Add(this.htmlEditorSignature);
			this.pnlSignature.Controls.Add(this.btnEditSignature);
			this.pnlSignature.Enabled = false;
			this.pnlSignature.Location = new System.Drawing.Point(24, 32);
			this.pnlSignature.Name = "pnlSignature";
			this.pnlSignature.Size = new System.Drawing.Size(520, 160);
			this.pnlSignature.TabIndex = 1;
			// 
			// htmlEditorSignature
			// 
			this.htmlEditorSignature.Location = new System.Drawing.Point(0, 0);
			this.htmlEditorSignature.Name = "htmlEditorSignature";
			this.htmlEditorSignature.Size = new System.Drawing.Size(432, 160);
			this.htmlEditorSignature.TabIndex = 0;
			this.htmlEditorSignature.DoubleClick += new System.EventHandler(this.htmlEditorSignature_DoubleClick);
			// 
			// btnEditSignature
			// 
			this.btnEditSignature.Location = new System.Drawing.Point(440, 0);
			this.btnEditSignature.Name = "btnEditSignature";
			this.btnEditSignature.Size = new System.Drawing.Size(80, 23);
			this.btnEditSignature.TabIndex = 1;
			this.btnEditSignature.Text = "Edit...";
			this.btnEditSignature.Click += new System.EventHandler(this.btnEditSignature_Click);
			// 
			// chkSendLegalInfo
			// 
			this.chkSendLegalInfo.Location = new System.Drawing.Point(8, 204);
			this.chkSendLegalInfo.Name = "chkSendLegalInfo";
			this.chkSendLegalInfo.Size = new System.Drawing.Size(536, 20);
			this.chkSendLegalInfo.TabIndex = 2;
			this.chkSendLegalInfo.Text = "Add legal information to the e-mail";
			this.toolTip.SetToolTip(this.chkSendLegalInfo, "The legal information below is added at the end of every e-mail.");
			this.chkSendLegalInfo.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkSendLegalInfo.CheckedChanged += new System.EventHandler(this.chkSendLegalInfo_CheckedChanged);
			// 
			// pnlLegalInfo
			// 
			this.pnlLegalInfo.Controls.Add(this.htmlEditorLegalInfo);
			this.pnlLegalInfo.Controls.Add(this.btnEditLegalInfo);
			this.pnlLegalInfo.Enabled = false;
			this.pnlLegalInfo.Location = new System.Drawing.Point(24, 228);
			this.pnlLegalInfo.Name = "pnlLegalInfo";
			this.pnlLegalInfo.Size = new System.Drawing.Size(520, 160);
			this.pnlLegalInfo.TabIndex = 3;
			// 
			// htmlEditorLegalInfo
			// 
			this.htmlEditorLegalInfo.Location = new System.Drawing.Point(0, 0);
			this.htmlEditorLegalInfo.Name = "htmlEditorLegalInfo";
			this.htmlEditorLegalInfo.Size = new System.Drawing.Size(432, 160);
			this.htmlEditorLegalInfo.TabIndex = 0;
			this.htmlEditorLegalInfo.DoubleClick += new System.EventHandler(this.htmlEditorLegalInfo_DoubleClick);
			// 
			// btnEditLegalInfo
			// 
			this.btnEditLegalInfo.Location = new System.Drawing.Point(440, 0);
			this.btnEditLegalInfo.Name = "btnEditLegalInfo";
			this.btnEditLegalInfo.Size = new System.Drawing.Size(80, 23);
			this.btnEditLegalInfo.TabIndex = 1;
			this.btnEditLegalInfo.Text = "Edit...";
			this.btnEditLegalInfo.Click += new System.EventHandler(this.btnEditLegalInfo_Click);
			// 
			// tabPageLogging
			// 
			this.tabPageLogging.Controls.Add(this.lblValidationtype_);
			this.tabPageLogging.Controls.Add(this.pnlCheckboxen);
			this.tabPageLogging.Controls.Add(this.lblInfoToWriteInLogFile);
			this.tabPageLogging.Controls.Add(this.chkValidRecords);
			this.tabPageLogging.Controls.Add(this.chkInvalidRecords);
			this.tabPageLogging.Controls.Add(this.chkDiagnostics);
			this.tabPageLogging.Location = new System.Drawing.Point(4, 22);
			this.tabPageLogging.Name = "tabPageLogging";
			this.tabPageLogging.Size = new System.Drawing.Size(552, 414);
			this.tabPageLogging.TabIndex = 2;
			this.tabPageLogging.Text = "Validation and logging";
			// 
			// lblValidationtype_
			// 
			this.lblValidationtype_.Location = new System.Drawing.Point(8, 8);
			this.lblValidationtype_.Name = "lblValidationtype_";
			this.lblValidationtype_.Size = new System.Drawing.Size(536, 20);
			this.lblValidationtype_.TabIndex = 0;
			this.lblValidationtype_.Text = "Check the e-mail addresses by:";
			// 
			// pnlCheckboxen
			// 
			this.pnlCheckboxen.Controls.Add(this.chkRegulareExpressions);
			this.pnlCheckboxen.Controls.Add(this.chkDomain);
			this.pnlCheckboxen.Controls.Add(this.chkMXRecords);
			this.pnlCheckboxen.Controls.Add(this.chkSMTPServer);
			this.pnlCheckboxen.Controls.Add(this.chkMailBox);
			this.pnlCheckboxen.Location = new System.Drawing.Point(24, 32);
			this.pnlCheckboxen.Name = "pnlCheckboxen";
			this.pnlCheckboxen.Size = new System.Drawing.Size(520, 124);
			this.pnlCheckboxen.TabIndex = 1;
			// 
			// chkRegulareExpressions
			// 
			this.chkRegulareExpressions.Location = new System.Drawing.Point(0, 0);
			this.chkRegulareExpressions.Name = "chkRegulareExpressions";
			this.chkRegulareExpressions.Size = new System.Drawing.Size(500, 20);
			this.chkRegulareExpressions.TabIndex = 0;
			this.chkRegulareExpressions.Tag = "1";
			this.chkRegulareExpressions.Text = "Checking the spelling of the address";
			this.toolTip.SetToolTip(this.chkRegulareExpressions, "The address must be spelled like an e-mail address.");
			this.chkRegulareExpressions.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkRegulareExpressions.CheckedChanged += new System.EventHandler(this.UpdateEmailValidationLevel);
			// 
			// chkDomain
			// 
			this.chkDomain.Location = new System.Drawing.Point(0, 24);
			this.chkDomain.Name = "chkDomain";
			this.chkDomain.Size = new System.Drawing.Size(500, 20);
			this.chkDomain.TabIndex = 1;
			this.chkDomain.Tag = "2";
			this.chkDomain.Text = "Looking up the domain";
			this.toolTip.SetToolTip(this.chkDomain, "The domain of the address must exist.");
			this.chkDomain.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkDomain.CheckedChanged += new System.EventHandler(this.UpdateEmailValidationLevel);
			// 
			// chkMXRecords
			// 
			this.chkMXRecords.Location = new System.Drawing.Point(0, 48);
			this.chkMXRecords.Name = "chkMXRecords";
			this.chkMXRecords.Size = new System.Drawing.Size(500, 20);
			this.chkMXRecords.TabIndex = 2;
			this.chkMXRecords.Tag = "3";
			this.chkMXRecords.Text = "Looking up the mail servers of the domain";
			this.toolTip.SetToolTip(this.chkMXRecords, "The domain must name a mail server.");
			this.chkMXRecords.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkMXRecords.CheckedChanged += new System.EventHandler(this.UpdateEmailValidationLevel);
			// 
			// chkSMTPServer
			// 
			this.chkSMTPServer.Location = new System.Drawing.Point(0, 72);
			this.chkSMTPServer.Name = "chkSMTPServer";
			this.chkSMTPServer.Size = new System.Drawing.Size(500, 20);
			this.chkSMTPServer.TabIndex = 3;
			this.chkSMTPServer.Tag = "4";
			this.chkSMTPServer.Text = "Connecting to the mail server";
			this.toolTip.SetToolTip(this.chkSMTPServer, "The mail server of the domain must answer.");
			this.chkSMTPServer.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkSMTPServer.CheckedChanged += new System.EventHandler(this.UpdateEmailValidationLevel);
			// 
			// chkMailBox
			// 
			this.chkMailBox.Location = new System.Drawing.Point(0, 96);
			this.chkMailBox.Name = "chkMailBox";
			this.chkMailBox.Size = new System.Drawing.Size(500, 20);
			this.chkMailBox.TabIndex = 4;
			this.chkMailBox.Tag = "5";
			this.chkMailBox.Text = "Asking the mail server for the mailbox";
			this.toolTip.SetToolTip(this.chkMailBox, "The mail server must know the mailbox of the address.");
			this.chkMailBox.MouseHover += new System.EventHandler(this.Control_MouseHover);
			this.chkMailBox.CheckedChanged += new System.EventHandler(this.UpdateEmailValidationLevel);
			// 
			// lblInfoToWriteInLogFile
			// 
			this.lblInfoToWriteInLogFile.Location = new System.Drawing.Point(8, 168);
			this.lblInfoToWriteInLogFile.Name = "lblInfoToWriteInLogFile";
			this.lblInfoToWriteInLogFile.Size = new System.Drawing.Size(536, 20);
			this.lblInfoToWriteInLogFile.TabIndex = 2;
			this.lblInfoToWriteInLogFile.Text = "Write into the log file:";
			// 
			// chkValidRecords
			// 
			this.chkValidRecords.Location = new System.Drawing.Point(24, 192);
			this.chkValidRecords.Name = "chkValidRecords";
			this.chkValidRecords.Size = new System.Drawing.Size(500, 20);
			this.chkValidRecords.TabIndex = 3;
			this.chkValidRecords.Text = "The recipients that got the e-mail";
			this.chkValidRecords.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// chkInvalidRecords
			// 
			this.chkInvalidRecords.Location = new System.Drawing.Point(24, 216);
			this.chkInvalidRecords.Name = "chkInvalidRecords";
			this.chkInvalidRecords.Size = new System.Drawing.Size(500, 20);
			this.chkInvalidRecords.TabIndex = 4;
			this.chkInvalidRecords.Text = "The recipients that did not get the e-mail";
			this.chkInvalidRecords.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// chkDiagnostics
			// 
			this.chkDiagnostics.Location = new System.Drawing.Point(24, 240);
			this.chkDiagnostics.Name = "chkDiagnostics";
			this.chkDiagnostics.Size = new System.Drawing.Size(500, 20);
			this.chkDiagnostics.TabIndex = 5;
			this.chkDiagnostics.Text = "Diagnostics";
			this.chkDiagnostics.MouseHover += new System.EventHandler(this.Control_MouseHover);
			// 
			// tabPageParameters
			// 
			this.tabPageParameters.Controls.Add(this.lblEmailAsPicParams);
			this.tabPageParameters.Controls.Add(this.txtEmailAsPicParams);
			this.tabPageParameters.Controls.Add(this.btnEditEmailAsPic);
			this.tabPageParameters.Controls.Add(this.lblEmailAsHTMLParams);
			this.tabPageParameters.Controls.Add(this.txtEmailAsHTMLParams);
			this.tabPageParameters.Controls.Add(this.btnEditEmailAsHTML);
			this.tabPageParameters.Controls.Add(this.lblInvalidEmailParameters);
			this.tabPageParameters.Controls.Add(this.txtInvalidEmailParameters);
			this.tabPageParameters.Controls.Add(this.btnEditInvalidEmailParameters);
			this.tabPageParameters.Location = new System.Drawing.Point(4, 22);
			this.tabPageParameters.Name = "tabPageParameters";
			this.tabPageParameters.Size = new System.Drawing.Size(552, 414);
			this.tabPageParameters.TabIndex = 3;
			this.tabPageParameters.Text = "Parameters";
			// 
			// lblEmailAsPicParams
			// 
			this.lblEmailAsPicParams.Location = new System.Drawing.Point(8, 8);
			this.lblEmailAsPicParams.Name = "lblEmailAsPicParams";
			this.lblEmailAsPicParams.Size = new System.Drawing.Size(536, 20);
			this.lblEmailAsPicParams.TabIndex = 0;
			this.lblEmailAsPicParams.Text = "Parameters of recipients that get the e-mail as an image:";
			// 
			// txtEmailAsPicParams
			// 
			this.txtEmailAsPicParams.Location = new System.Drawing.Point(24, 32);
			this.txtEmailAsPicParams.Name = "txtEmailAsPicParams";
			this.txtEmailAsPicParams.Size = new System.Drawing.Size(424, 20);
			this.txtEmailAsPicParams.TabIndex = 1;
			// 
			// btnEditEmailAsPic
			// 
			this.btnEditEmailAsPic.Location = new System.Drawing.Point(456, 30);
			this.btnEditEmailAsPic.Name = "btnEditEmailAsPic";
			this.btnEditEmailAsPic.Size = new System.Drawing.Size(88, 23);
			this.btnEditEmailAsPic.TabIndex = 2;
			this.btnEditEmailAsPic.Text = "Edit...";
			this.btnEditEmailAsPic.Click += new System.EventHandler(this.btnEditEmailAsPic_Click);
			// 
			// lblEmailAsHTMLParams
			// 
			this.lblEmailAsHTMLParams.Location = new System.Drawing.Point(8, 64);
			this.lblEmailAsHTMLParams.Name = "lblEmailAsHTMLParams";
			this.lblEmailAsHTMLParams.Size = new System.Drawing.Size(536, 20);
			this.lblEmailAsHTMLParams.TabIndex = 3;
			this.lblEmailAsHTMLParams.Text = "Parameters of recipients that get the e-mail as HTML:";
			// 
			// txtEmailAsHTMLParams
			// 
			this.txtEmailAsHTMLParams.Location = new System.Drawing.Point(24, 88);
			this.txtEmailAsHTMLParams.Name = "txtEmailAsHTMLParams";
			this.txtEmailAsHTMLParams.Size = new System.Drawing.Size(424, 20);
			this.txtEmailAsHTMLParams.TabIndex = 4;
			// 
			// btnEditEmailAsHTML
			// 
			this.btnEditEmailAsHTML.Location = new System.Drawing.Point(456, 86);
			this.btnEditEmailAsHTML.Name = "btnEditEmailAsHTML";
			this.btnEditEmailAsHTML.Size = new System.Drawing.Size(88, 23);
			this.btnEditEmailAsHTML.TabIndex = 5;
			this.btnEditEmailAsHTML.Text = "Edit...";
			this.btnEditEmailAsHTML.Click += new System.EventHandler(this.btnEditEmailAsHTML_Click);
			// 
			// lblInvalidEmailParameters
			// 
			this.lblInvalidEmailParameters.Location = new System.Drawing.Point(8, 120);
			this.lblInvalidEmailParameters.Name = "lblInvalidEmailParameters";
			this.lblInvalidEmailParameters.Size = new System.Drawing.Size(536, 20);
			this.lblInvalidEmailParameters.TabIndex = 6;
			this.lblInvalidEmailParameters.Text = "Parameters that mark an e-mail address as invalid:";
			// 
			// txtInvalidEmailParameters
			// 
			this.txtInvalidEmailParameters.Location = new System.Drawing.Point(24, 144);
			this.txtInvalidEmailParameters.Name = "txtInvalidEmailParameters";
			this.txtInvalidEmailParameters.ReadOnly = true;
			this.txtInvalidEmailParameters.Size = new System.Drawing.Size(424, 20);
			this.txtInvalidEmailParameters.TabIndex = 7;
			// 
			// btnEditInvalidEmailParameters
			// 
			this.btnEditInvalidEmailParameters.Location = new System.Drawing.Point(456, 142);
			this.btnEditInvalidEmailParameters.Name = "btnEditInvalidEmailParameters";
			this.btnEditInvalidEmailParameters.Size = new System.Drawing.Size(88, 23);
			this.btnEditInvalidEmailParameters.TabIndex = 8;
			this.btnEditInvalidEmailParameters.Text = "Edit...";
			this.btnEditInvalidEmailParameters.Click += new System.EventHandler(this.btnEditInvalidEmailParameters_Click);
			// 
			// LandaniaOptionsEMail
			// 
			this.Controls.Add(this.tbCtrlEmail);
			this.Name = "LandaniaOptionsEMail";
			this.Size = new System.Drawing.Size(560, 440);
			this.Leave += new System.EventHandler(this.LandaniaOptionsEMail_Leave);
			this.MouseLeave += new System.EventHandler(this.LandaniaOptionsEMail_MouseLeave);
			((System.ComponentModel.ISupportInitialize)(this.timeMailPeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMaxNumOfEmailsInBCC)).EndInit();
			this.tbCtrlEmail.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageBodyLayout.ResumeLayout(false);
			this.tabPageLogging.ResumeLayout(false);
			this.tabPageParameters.ResumeLayout(false);
			this.grpBoxEmailType.ResumeLayout(false);
			this.grpSendingOptions.ResumeLayout(false);
			this.pnlBatchEmail.ResumeLayout(false);
			this.pnlBCCEmail.ResumeLayout(false);
			this.pnlCharToCheckInEmail.ResumeLayout(false);
			this.pnlSignature.ResumeLayout(false);
			this.pnlLegalInfo.ResumeLayout(false);
			this.pnlCheckboxen.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
