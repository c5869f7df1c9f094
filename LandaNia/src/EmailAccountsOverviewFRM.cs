/*
 * A dialog that edits the shared EmailAccountCollection.Instance in place. Typing in any setting
 * box writes straight into the selected account. New, Delete, a rename and the default check box
 * change the collection and then rebuild the list through FillAccounts. ShowCurrentAccount copies
 * the selected account into the fields and decides which controls are enabled. m_Filling keeps the
 * change handlers quiet while the code fills controls itself. The edits are already in the
 * collection and OnClosed saves it, so they are kept after Close as well as after OK.
 */
using System;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Lists the e-mail accounts and edits the sender and the SMTP settings of the selected one.
	/// Accounts are added (more than one only with the multi account feature), deleted and made
	/// default here. OK chooses the selected account. The accounts are saved when the dialog
	/// closes.
	/// </summary>
	public class EmailAccountsOverviewFRM : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblAccounts;
		private System.Windows.Forms.ListBox lstAccounts;
		private System.Windows.Forms.Label lblAccountName;
		private System.Windows.Forms.TextBox txtAccountName;
		private System.Windows.Forms.Label lblFromName;
		private System.Windows.Forms.TextBox txtFromName;
		private System.Windows.Forms.Label lblFromAddress;
		private System.Windows.Forms.TextBox txtFromAddress;
		private System.Windows.Forms.Label lblReplyToAddress;
		private System.Windows.Forms.TextBox txtReplyToAddress;
		private System.Windows.Forms.Label lblSMTPServer;
		private System.Windows.Forms.TextBox txtSMTPServer;
		private System.Windows.Forms.Label lblSMTPAccountName;
		private System.Windows.Forms.TextBox txtSMTPAccountName;
		private System.Windows.Forms.Label lblSMTPAcountPass;
		private System.Windows.Forms.TextBox txtSMTPAcountPass;
		private System.Windows.Forms.CheckBox chkDefault;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// May be null, and then new accounts start with no sender name or address.
		/// </summary>
		private Account m_Sender;
		private EmailAccount m_SelectedEmailAccount = null;
		/// <summary>
		/// True while the code fills the list or the fields. During that time the
		/// SelectedIndexChanged, TextChanged and CheckedChanged handlers ignore the changes it
		/// makes.
		/// </summary>
		private bool m_Filling = false;

		#endregion

		#region Constructor

		/// <param name="activeAccount">The account in use, selected at the start.</param>
		/// <param name="sender">The company account whose user is the sender of new accounts.</param>
		public EmailAccountsOverviewFRM(EmailAccount activeAccount, Account sender)
		{
			InitializeComponent();
			m_Sender = sender;
			FillAccounts(activeAccount);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The account chosen with OK, or null.
		/// </summary>
		public EmailAccount SelectedEmailAccount
		{
			get { return m_SelectedEmailAccount; }
		}

		/// <summary>
		/// The selected list item as an account, or null when nothing is selected.
		/// </summary>
		private EmailAccount CurrentAccount
		{
			get { return (EmailAccount)lstAccounts.SelectedItem; }
		}

		#endregion

		#region Methods

		private void FillAccounts(EmailAccount selected)
		{
			m_Filling = true;
			lstAccounts.Items.Clear();
			foreach (EmailAccount account in EmailAccountCollection.Instance)
				lstAccounts.Items.Add(account);
			m_Filling = false;
			// Keeps the wanted account selected if it is still listed, and otherwise selects the
			// first. With an empty list nothing is selected.
			if (selected != null && lstAccounts.Items.Contains(selected))
				lstAccounts.SelectedItem = selected;
			else if (lstAccounts.Items.Count > 0)
				lstAccounts.SelectedIndex = 0;
			// An empty list raises no selection event, so this call is what clears and disables
			// the fields.
			ShowCurrentAccount();
		}

		private void ShowCurrentAccount()
		{
			EmailAccount account = CurrentAccount;
			// Without this guard, setting one box would fire txtSetting_TextChanged. That handler
			// would copy the other boxes, which still hold the previous account's values, into
			// this account.
			m_Filling = true;
			txtAccountName.Text = account != null ? account.AccountName : "";
			txtFromName.Text = account != null ? account.FromName : "";
			txtFromAddress.Text = account != null ? account.FromAddress : "";
			txtReplyToAddress.Text = account != null ? account.ReplyToAddress : "";
			txtSMTPServer.Text = account != null ? account.SMTPServer : "";
			txtSMTPAccountName.Text = account != null ? account.SMTPAccountName : "";
			txtSMTPAcountPass.Text = account != null ? account.SMTPAcountPass : "";
			chkDefault.Checked = account != null && account.Default;
			m_Filling = false;
			// Only text boxes placed directly on the form are switched here. The list, check box
			// and buttons are handled below.
			foreach (Control control in this.Controls)
			{
				if (control is TextBox)
					control.Enabled = account != null;
			}
			// The default account is changed by making another one the default.
			chkDefault.Enabled = account != null && !account.Default;
			// The first account can always be created. Further accounts need the
			// MultiEmailAccounts feature.
			btnNew.Enabled = EmailAccountCollection.Instance.Count == 0 || AvailableFeatures.IsFeatureAvailable(Feature.MultiEmailAccounts);
			// The last account stays, so that there is always a default account.
			btnDelete.Enabled = account != null && EmailAccountCollection.Instance.Count > 1;
			btnOK.Enabled = account != null;
		}

		/// <summary>
		/// An account name no account has yet.
		/// </summary>
		private static string GetNewAccountName()
		{
			string name = "New account";
			int num = 2;
			// For example, if "New account" and "New account 2" exist, the loop returns "New
			// account 3".
			while (EmailAccountCollection.Instance.GetAccountWithName(name) != null)
				name = "New account " + (num++).ToString();
			return name;
		}

		protected override void OnClosed(EventArgs e)
		{
			// Saves on every close, whether by OK or Close, because the edits are already in the
			// accounts.
			EmailAccountCollection.Instance.SaveEmailAccounts();
			base.OnClosed(e);
		}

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

		#endregion

		#region Event handlers

		private void lstAccounts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!m_Filling)
				ShowCurrentAccount();
		}

		private void txtSetting_TextChanged(object sender, System.EventArgs e)
		{
			EmailAccount account = CurrentAccount;
			if (m_Filling || account == null)
				return;
			// All six settings are copied on any change to any one of them, so one handler serves
			// every setting box. The account name is handled in txtAccountName_Leave.
			account.FromName = txtFromName.Text;
			account.FromAddress = txtFromAddress.Text;
			account.ReplyToAddress = txtReplyToAddress.Text;
			account.SMTPServer = txtSMTPServer.Text;
			account.SMTPAccountName = txtSMTPAccountName.Text;
			account.SMTPAcountPass = txtSMTPAcountPass.Text;
		}

		/// <summary>
		/// Accounts are told apart by their names, so a name that is empty or taken is refused.
		/// </summary>
		private void txtAccountName_Leave(object sender, System.EventArgs e)
		{
			EmailAccount account = CurrentAccount;
			if (account == null || txtAccountName.Text == account.AccountName)
				return;
			// A name of only spaces counts as empty. Because the name differs from this account's
			// own name, any account found here is a different account.
			if (txtAccountName.Text.Trim() == "" || EmailAccountCollection.Instance.GetAccountWithName(txtAccountName.Text) != null)
			{
				MessageBox.Show(this, "Each e-mail account needs a name of its own.", "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtAccountName.Text = account.AccountName;
				return;
			}
			account.AccountName = txtAccountName.Text;
			// Rebuilds the list so it shows the new name, and keeps the account selected.
			FillAccounts(account);
		}

		private void chkDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only checking is acted on. The box is disabled while the account is the default, and
			// ShowCurrentAccount then disables it.
			if (!m_Filling && chkDefault.Checked)
			{
				CurrentAccount.Default = true;
				ShowCurrentAccount();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			EmailAccount account = new EmailAccount(GetNewAccountName(), EmailAccountCollection.Instance);
			if (m_Sender != null)
			{
				account.FromName = m_Sender.UserName;
				account.FromAddress = m_Sender.UserMail;
			}
			EmailAccountCollection.Instance.Add(account);
			// The first account becomes the default one.
			if (EmailAccountCollection.Instance.GetDefaultEmailAccount() == null)
				account.Default = true;
			// Rebuilds the list and selects the new account so its fields can be filled in.
			FillAccounts(account);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			EmailAccount account = CurrentAccount;
			if (MessageBox.Show(this, "Delete the e-mail account \"" + account.AccountName + "\"?", "IxsaRex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			// Delete is enabled only when there is more than one account, so an account is left
			// here to become the default.
			bool wasDefault = account.Default;
			EmailAccountCollection.Instance.Remove(account);
			if (wasDefault)
				EmailAccountCollection.Instance[0].Default = true;
			// Passing null makes FillAccounts select the first remaining account.
			FillAccounts(null);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The name being typed is taken before the account is chosen.
			txtAccountName_Leave(sender, e);
			m_SelectedEmailAccount = CurrentAccount;
			// Setting DialogResult closes a modal dialog, and OnClosed then saves the accounts.
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblAccounts = new System.Windows.Forms.Label();
			this.lstAccounts = new System.Windows.Forms.ListBox();
			this.lblAccountName = new System.Windows.Forms.Label();
			this.txtAccountName = new System.Windows.Forms.TextBox();
			this.lblFromName = new System.Windows.Forms.Label();
			this.txtFromName = new System.Windows.Forms.TextBox();
			this.lblFromAddress = new System.Windows.Forms.Label();
			this.txtFromAddress = new System.Windows.Forms.TextBox();
			this.lblReplyToAddress = new System.Windows.Forms.Label();
			this.txtReplyToAddress = new System.Windows.Forms.TextBox();
			this.lblSMTPServer = new System.Windows.Forms.Label();
			this.txtSMTPServer = new System.Windows.Forms.TextBox();
			this.lblSMTPAccountName = new System.Windows.Forms.Label();
			this.txtSMTPAccountName = new System.Windows.Forms.TextBox();
			this.lblSMTPAcountPass = new System.Windows.Forms.Label();
			this.txtSMTPAcountPass = new System.Windows.Forms.TextBox();
			this.chkDefault = new System.Windows.Forms.CheckBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAccounts
			// 
			this.lblAccounts.Location = new System.Drawing.Point(8, 8);
			this.lblAccounts.Name = "lblAccounts";
			this.lblAccounts.Size = new System.Drawing.Size(184, 16);
			this.lblAccounts.TabIndex = 0;
			this.lblAccounts.Text = "E-mail accounts:";
			// 
			// lstAccounts
			// 
			this.lstAccounts.IntegralHeight = false;
			this.lstAccounts.Location = new System.Drawing.Point(8, 28);
			this.lstAccounts.Name = "lstAccounts";
			this.lstAccounts.Size = new System.Drawing.Size(184, 216);
			this.lstAccounts.TabIndex = 1;
			this.lstAccounts.SelectedIndexChanged += new System.EventHandler(this.lstAccounts_SelectedIndexChanged);
			// 
			// lblAccountName
			// 
			this.lblAccountName.Location = new System.Drawing.Point(200, 28);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(104, 20);
			this.lblAccountName.TabIndex = 2;
			this.lblAccountName.Text = "Account name:";
			this.lblAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtAccountName
			// 
			this.txtAccountName.Location = new System.Drawing.Point(304, 28);
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.Size = new System.Drawing.Size(208, 20);
			this.txtAccountName.TabIndex = 3;
			this.txtAccountName.Leave += new System.EventHandler(this.txtAccountName_Leave);
			// 
			// lblFromName
			// 
			this.lblFromName.Location = new System.Drawing.Point(200, 56);
			this.lblFromName.Name = "lblFromName";
			this.lblFromName.Size = new System.Drawing.Size(104, 20);
			this.lblFromName.TabIndex = 4;
			this.lblFromName.Text = "From name:";
			this.lblFromName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFromName
			// 
			this.txtFromName.Location = new System.Drawing.Point(304, 56);
			this.txtFromName.Name = "txtFromName";
			this.txtFromName.Size = new System.Drawing.Size(208, 20);
			this.txtFromName.TabIndex = 5;
			this.txtFromName.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// lblFromAddress
			// 
			this.lblFromAddress.Location = new System.Drawing.Point(200, 84);
			this.lblFromAddress.Name = "lblFromAddress";
			this.lblFromAddress.Size = new System.Drawing.Size(104, 20);
			this.lblFromAddress.TabIndex = 6;
			this.lblFromAddress.Text = "From address:";
			this.lblFromAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtFromAddress
			// 
			this.txtFromAddress.Location = new System.Drawing.Point(304, 84);
			this.txtFromAddress.Name = "txtFromAddress";
			this.txtFromAddress.Size = new System.Drawing.Size(208, 20);
			this.txtFromAddress.TabIndex = 7;
			this.txtFromAddress.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// lblReplyToAddress
			// 
			this.lblReplyToAddress.Location = new System.Drawing.Point(200, 112);
			this.lblReplyToAddress.Name = "lblReplyToAddress";
			this.lblReplyToAddress.Size = new System.Drawing.Size(104, 20);
			this.lblReplyToAddress.TabIndex = 8;
			this.lblReplyToAddress.Text = "Reply to:";
			this.lblReplyToAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtReplyToAddress
			// 
			this.txtReplyToAddress.Location = new System.Drawing.Point(304, 112);
			this.txtReplyToAddress.Name = "txtReplyToAddress";
			this.txtReplyToAddress.Size = new System.Drawing.Size(208, 20);
			this.txtReplyToAddress.TabIndex = 9;
			this.txtReplyToAddress.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// lblSMTPServer
			// 
			this.lblSMTPServer.Location = new System.Drawing.Point(200, 140);
			this.lblSMTPServer.Name = "lblSMTPServer";
			this.lblSMTPServer.Size = new System.Drawing.Size(104, 20);
			this.lblSMTPServer.TabIndex = 10;
			this.lblSMTPServer.Text = "SMTP server:";
			this.lblSMTPServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSMTPServer
			// 
			this.txtSMTPServer.Location = new System.Drawing.Point(304, 140);
			this.txtSMTPServer.Name = "txtSMTPServer";
			this.txtSMTPServer.Size = new System.Drawing.Size(208, 20);
			this.txtSMTPServer.TabIndex = 11;
			this.txtSMTPServer.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// lblSMTPAccountName
			// 
			this.lblSMTPAccountName.Location = new System.Drawing.Point(200, 168);
			this.lblSMTPAccountName.Name = "lblSMTPAccountName";
			this.lblSMTPAccountName.Size = new System.Drawing.Size(104, 20);
			this.lblSMTPAccountName.TabIndex = 12;
			this.lblSMTPAccountName.Text = "SMTP user name:";
			this.lblSMTPAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSMTPAccountName
			// 
			this.txtSMTPAccountName.Location = new System.Drawing.Point(304, 168);
			this.txtSMTPAccountName.Name = "txtSMTPAccountName";
			this.txtSMTPAccountName.Size = new System.Drawing.Size(208, 20);
			this.txtSMTPAccountName.TabIndex = 13;
			this.txtSMTPAccountName.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// lblSMTPAcountPass
			// 
			this.lblSMTPAcountPass.Location = new System.Drawing.Point(200, 196);
			this.lblSMTPAcountPass.Name = "lblSMTPAcountPass";
			this.lblSMTPAcountPass.Size = new System.Drawing.Size(104, 20);
			this.lblSMTPAcountPass.TabIndex = 14;
			this.lblSMTPAcountPass.Text = "SMTP password:";
			this.lblSMTPAcountPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSMTPAcountPass
			// 
			this.txtSMTPAcountPass.Location = new System.Drawing.Point(304, 196);
			this.txtSMTPAcountPass.Name = "txtSMTPAcountPass";
			this.txtSMTPAcountPass.PasswordChar = '*';
			this.txtSMTPAcountPass.Size = new System.Drawing.Size(208, 20);
			this.txtSMTPAcountPass.TabIndex = 15;
			this.txtSMTPAcountPass.TextChanged += new System.EventHandler(this.txtSetting_TextChanged);
			// 
			// chkDefault
			// 
			this.chkDefault.Location = new System.Drawing.Point(304, 224);
			this.chkDefault.Name = "chkDefault";
			this.chkDefault.Size = new System.Drawing.Size(208, 20);
			this.chkDefault.TabIndex = 16;
			this.chkDefault.Text = "Default account";
			this.chkDefault.CheckedChanged += new System.EventHandler(this.chkDefault_CheckedChanged);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(8, 252);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(88, 23);
			this.btnNew.TabIndex = 17;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(104, 252);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(88, 23);
			this.btnDelete.TabIndex = 18;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(344, 288);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 19;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(432, 288);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 20;
			this.btnClose.Text = "Close";
			// 
			// EmailAccountsOverviewFRM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(520, 320);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.chkDefault);
			this.Controls.Add(this.txtSMTPAcountPass);
			this.Controls.Add(this.lblSMTPAcountPass);
			this.Controls.Add(this.txtSMTPAccountName);
			this.Controls.Add(this.lblSMTPAccountName);
			this.Controls.Add(this.txtSMTPServer);
			this.Controls.Add(this.lblSMTPServer);
			this.Controls.Add(this.txtReplyToAddress);
			this.Controls.Add(this.lblReplyToAddress);
			this.Controls.Add(this.txtFromAddress);
			this.Controls.Add(this.lblFromAddress);
			this.Controls.Add(this.txtFromName);
			this.Controls.Add(this.lblFromName);
			this.Controls.Add(this.txtAccountName);
			this.Controls.Add(this.lblAccountName);
			this.Controls.Add(this.lstAccounts);
			this.Controls.Add(this.lblAccounts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailAccountsOverviewFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-mail accounts";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
