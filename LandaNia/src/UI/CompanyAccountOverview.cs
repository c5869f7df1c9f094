/*
 * Manages the accounts of CompanyAccountCollection.Instance. A list box shows them, a PropertyGrid
 * edits the selected one, and buttons add, delete and rename accounts or make one the default.
 * Changes go straight into the collection and are written by SaveCompanyAccounts when the form
 * closes, by any button. The m_Filling flag silences the list's and the check box's change
 * handlers while code sets them, so only user actions are acted on. A name typed in the grid is
 * undone when the account is registered, or when the name is empty or already used.
 */
using System;
using System.Windows.Forms;
using LandaNia.Data;

namespace LandaNia.UI
{
	/// <summary>
	/// Lists the company accounts and edits the selected one. New accounts are added, accounts
	/// deleted and the default account set here; the name of a registered account is changed
	/// through ChangeCompanyName, since its registration number belongs to the name. OK chooses
	/// the selected account. The accounts are saved when the dialog closes.
	/// </summary>
	public class CompanyAccountOverview : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblAccounts;
		private System.Windows.Forms.ListBox lstAccounts;
		private System.Windows.Forms.PropertyGrid propAccount;
		private System.Windows.Forms.CheckBox chkDefault;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnChangeName;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		private Account m_SelectedCompanyAccount;
		/// <summary>
		/// True while code changes the list or the check box, so that their handlers ignore the
		/// events this causes.
		/// </summary>
		private bool m_Filling = false;

		#endregion

		#region Constructor

		/// <param name="account">The account in use, selected at the start.</param>
		public CompanyAccountOverview(Account account)
		{
			InitializeComponent();
			m_SelectedCompanyAccount = account;
			FillAccounts(account);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The account chosen with OK; otherwise the account given to the constructor, or null
		/// when that one was deleted.
		/// </summary>
		public Account SelectedCompanyAccount
		{
			get { return m_SelectedCompanyAccount; }
		}

		private Account CurrentAccount
		{
			get { return (Account)lstAccounts.SelectedItem; }
		}

		#endregion

		#region Methods

		private void FillAccounts(Account selected)
		{
			// Clearing and adding items can raise SelectedIndexChanged; the flag stops
			// ShowCurrentAccount from running on a half-filled list.
			m_Filling = true;
			lstAccounts.Items.Clear();
			foreach (Account account in CompanyAccountCollection.Instance)
				lstAccounts.Items.Add(account);
			// Cleared before the selection is set, so the handler may show the account as well;
			// the direct call below also covers an empty list, where no selection change is
			// raised.
			m_Filling = false;
			// Falls back to the first account when the given one is null or no longer listed, as
			// after a delete.
			if (selected != null && lstAccounts.Items.Contains(selected))
				lstAccounts.SelectedItem = selected;
			else if (lstAccounts.Items.Count > 0)
				lstAccounts.SelectedIndex = 0;
			ShowCurrentAccount();
		}

		private void ShowCurrentAccount()
		{
			Account account = CurrentAccount;
			propAccount.SelectedObject = account;
			m_Filling = true;
			// Setting Checked raises CheckedChanged; the flag keeps that from making the account
			// the default.
			chkDefault.Checked = account != null && account.Default;
			m_Filling = false;
			// The default account is changed by making another one the default.
			chkDefault.Enabled = account != null && !account.Default;
			// The last account stays, so that there is always a default account.
			btnDelete.Enabled = account != null && CompanyAccountCollection.Instance.Count > 1;
			btnChangeName.Enabled = btnOK.Enabled = account != null;
		}

		/// <summary>
		/// A company name no account has yet.
		/// </summary>
		private static string GetNewCompanyName()
		{
			// Tries "New company", then "New company 2", "New company 3" and so on; with the first
			// two names taken, it returns "New company 3".
			string name = "New company";
			int num = 2;
			while (CompanyAccountCollection.Instance.GetAccountWithName(name) != null)
				name = "New company " + (num++).ToString();
			return name;
		}

		protected override void OnClosed(EventArgs e)
		{
			// Runs however the form closes, OK or Close, so the edits made in the dialog are
			// always written.
			CompanyAccountCollection.Instance.SaveCompanyAccounts();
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

		private void propAccount_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e)
		{
			Account account = CurrentAccount;
			// The grid has already stored the new name, so it is read back and the old name
			// restored first; the new name is set again only when both checks pass.
			if (e.ChangedItem.PropertyDescriptor.Name == "CompanyName")
			{
				string newName = account.CompanyName;
				account.CompanyName = (string)e.OldValue;
				// Accounts are told apart by their names, and a registration number is valid only
				// for the name it was given for.
				if (account.Registration.IsRegistered)
				{
					MessageBox.Show(this, "The name of a registered company is changed with \"Change name...\".", "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else if (newName.Trim() == "" || CompanyAccountCollection.Instance.GetAccountWithName(newName) != null)
				{
					MessageBox.Show(this, "Each company needs a name of its own.", "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					account.CompanyName = newName;
				}
				// Refilled whichever branch ran, so the list and the grid show the name the
				// account really has.
				FillAccounts(account);
			}
		}

		private void chkDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only a check is acted on: the box is disabled for the default account, so the user
			// cannot uncheck it.
			if (!m_Filling && chkDefault.Checked)
			{
				CurrentAccount.Default = true;
				ShowCurrentAccount();
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// GetNewCompanyName gives a name no account has yet, because accounts are looked up
			// and told apart by name.
			Account account = new Account(GetNewCompanyName(), null);
			CompanyAccountCollection.Instance.Add(account);
			FillAccounts(account);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			Account account = CurrentAccount;
			if (MessageBox.Show(this, "Delete the company \"" + account.CompanyName + "\"?", "IxsaRex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			bool wasDefault = account.Default;
			CompanyAccountCollection.Instance.Remove(account);
			if (wasDefault)
				CompanyAccountCollection.Instance[0].Default = true;
			// Cleared so that the caller does not get a deleted account back after Close.
			if (account.Equals(m_SelectedCompanyAccount))
				m_SelectedCompanyAccount = null;
			FillAccounts(null);
		}

		private void btnChangeName_Click(object sender, System.EventArgs e)
		{
			Account account = CurrentAccount;
			ChangeCompanyName dlg = new ChangeCompanyName(account);
			dlg.ShowDialog(this);
			dlg.Dispose();
			// Refilled whether or not the dialog changed anything, since a new name changes the
			// account's entry in the list.
			FillAccounts(account);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_SelectedCompanyAccount = CurrentAccount;
			// Setting DialogResult closes the form; OnClosed then saves the accounts.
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
			this.propAccount = new System.Windows.Forms.PropertyGrid();
			this.chkDefault = new System.Windows.Forms.CheckBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnChangeName = new System.Windows.Forms.Button();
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
			this.lblAccounts.Text = "Companies:";
			// 
			// lstAccounts
			// 
			this.lstAccounts.IntegralHeight = false;
			this.lstAccounts.Location = new System.Drawing.Point(8, 28);
			this.lstAccounts.Name = "lstAccounts";
			this.lstAccounts.Size = new System.Drawing.Size(184, 260);
			this.lstAccounts.TabIndex = 1;
			this.lstAccounts.SelectedIndexChanged += new System.EventHandler(this.lstAccounts_SelectedIndexChanged);
			// 
			// propAccount
			// 
			this.propAccount.HelpVisible = false;
			this.propAccount.Location = new System.Drawing.Point(200, 28);
			this.propAccount.Name = "propAccount";
			this.propAccount.PropertySort = System.Windows.Forms.PropertySort.NoSort;
			this.propAccount.Size = new System.Drawing.Size(312, 260);
			this.propAccount.TabIndex = 2;
			this.propAccount.ToolbarVisible = false;
			this.propAccount.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propAccount_PropertyValueChanged);
			// 
			// chkDefault
			// 
			this.chkDefault.Location = new System.Drawing.Point(200, 296);
			this.chkDefault.Name = "chkDefault";
			this.chkDefault.Size = new System.Drawing.Size(312, 20);
			this.chkDefault.TabIndex = 3;
			this.chkDefault.Text = "Default company";
			this.chkDefault.CheckedChanged += new System.EventHandler(this.chkDefault_CheckedChanged);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(8, 296);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(88, 23);
			this.btnNew.TabIndex = 4;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(104, 296);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(88, 23);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnChangeName
			// 
			this.btnChangeName.Location = new System.Drawing.Point(8, 336);
			this.btnChangeName.Name = "btnChangeName";
			this.btnChangeName.Size = new System.Drawing.Size(120, 23);
			this.btnChangeName.TabIndex = 6;
			this.btnChangeName.Text = "Change name...";
			this.btnChangeName.Click += new System.EventHandler(this.btnChangeName_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(344, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(432, 336);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			// 
			// CompanyAccountOverview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(520, 368);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnChangeName);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.chkDefault);
			this.Controls.Add(this.propAccount);
			this.Controls.Add(this.lstAccounts);
			this.Controls.Add(this.lblAccounts);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompanyAccountOverview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Company accounts";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
