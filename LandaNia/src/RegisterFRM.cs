/*
 * Takes an account, shows its company name (read-only once registered) and, on Register, tests the
 * trimmed number against every edition with four option sets. On a match the name and number are
 * written into the account, all company accounts are saved and the dialog closes with OK.
 * Otherwise an error text is shown. Cancel closes with DialogResult.Cancel and changes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Registers a company account: the user enters the company name and the registration
	/// number given for it. A number is accepted only when Registration.TestRegistrationNumber
	/// holds for the name with one of the editions and option sets.
	/// </summary>
	public class RegisterFRM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.TextBox txtCompanyName;
		private System.Windows.Forms.Label lblRegistrationNumber;
		private System.Windows.Forms.TextBox txtRegistrationNumber;
		private System.Windows.Forms.Label lblRegistrationInfo;
		private System.Windows.Forms.Button btnRegister;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The account being registered; it is changed in place, so the caller sees the new name
		/// and number.
		/// </summary>
		private Account m_Account;

		public RegisterFRM(Account account)
		{
			InitializeComponent();
			m_Account = account;
			txtCompanyName.Text = m_Account.CompanyName;
			// The number belongs to the company name, so a registered account keeps its name.
			txtCompanyName.ReadOnly = m_Account.Registration.IsRegistered;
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

		/// <summary>
		/// True when the number was given for the company name, with any edition and options.
		/// </summary>
		private static bool IsValidNumber(string number, string company)
		{
			// Covers every combination of the two flags: neither, each alone, and both.
			RegistrationOptions[] allOptions = new RegistrationOptions[] {
				(RegistrationOptions)0,
				RegistrationOptions.PromotionMsg,
				RegistrationOptions.TemporaryActiveRegistration,
				RegistrationOptions.PromotionMsg | RegistrationOptions.TemporaryActiveRegistration };
			// Enum.GetValues yields each defined edition, so up to editions × 4 tests run; with
			// three editions that is at most 12 calls, stopping at the first that passes.
			foreach (RegistrationVersion version in Enum.GetValues(typeof(RegistrationVersion)))
			{
				foreach (RegistrationOptions options in allOptions)
				{
					if (Registration.TestRegistrationNumber(number, company, version, options))
						return true;
				}
			}
			return false;
		}

		private void btnRegister_Click(object sender, System.EventArgs e)
		{
			string number = txtRegistrationNumber.Text.Trim();
			// The name must be non-blank after trimming, but it is tested and stored untrimmed, so
			// "Acme " is checked with its trailing space.
			if (txtCompanyName.Text.Trim().Length > 0 && IsValidNumber(number, txtCompanyName.Text))
			{
				// The name is stored before the number, because the number is checked against
				// the account's name when it is set.
				m_Account.CompanyName = txtCompanyName.Text;
				m_Account.Registration.SetRegistrationNumber(number);
				// Saves through the shared collection, so the new registration is written before
				// the confirmation appears.
				CompanyAccountCollection.Instance.SaveCompanyAccounts();

				MessageBox.Show(String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_OptmailRegistered"), m_Account.CompanyName));
				// Lets the caller of ShowDialog tell a successful registration from a cancel.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				// The account stays unchanged and the dialog stays open for another try.
				lblRegistrationInfo.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_RegistrationNumberInValid");
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.txtCompanyName = new System.Windows.Forms.TextBox();
			this.lblRegistrationNumber = new System.Windows.Forms.Label();
			this.txtRegistrationNumber = new System.Windows.Forms.TextBox();
			this.lblRegistrationInfo = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblCompanyName
			// 
			this.lblCompanyName.Location = new System.Drawing.Point(12, 12);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(300, 16);
			this.lblCompanyName.TabIndex = 0;
			this.lblCompanyName.Text = "Company name:";
			// 
			// txtCompanyName
			// 
			this.txtCompanyName.Location = new System.Drawing.Point(12, 30);
			this.txtCompanyName.Name = "txtCompanyName";
			this.txtCompanyName.Size = new System.Drawing.Size(300, 20);
			this.txtCompanyName.TabIndex = 1;
			this.txtCompanyName.Text = "";
			// 
			// lblRegistrationNumber
			// 
			this.lblRegistrationNumber.Location = new System.Drawing.Point(12, 60);
			this.lblRegistrationNumber.Name = "lblRegistrationNumber";
			this.lblRegistrationNumber.Size = new System.Drawing.Size(300, 16);
			this.lblRegistrationNumber.TabIndex = 2;
			this.lblRegistrationNumber.Text = "Registration number:";
			// 
			// txtRegistrationNumber
			// 
			this.txtRegistrationNumber.Location = new System.Drawing.Point(12, 78);
			this.txtRegistrationNumber.Name = "txtRegistrationNumber";
			this.txtRegistrationNumber.Size = new System.Drawing.Size(300, 20);
			this.txtRegistrationNumber.TabIndex = 3;
			this.txtRegistrationNumber.Text = "";
			// 
			// lblRegistrationInfo
			// 
			this.lblRegistrationInfo.ForeColor = System.Drawing.Color.Red;
			this.lblRegistrationInfo.Location = new System.Drawing.Point(12, 106);
			this.lblRegistrationInfo.Name = "lblRegistrationInfo";
			this.lblRegistrationInfo.Size = new System.Drawing.Size(300, 32);
			this.lblRegistrationInfo.TabIndex = 4;
			this.lblRegistrationInfo.Text = "";
			// 
			// btnRegister
			// 
			this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRegister.Location = new System.Drawing.Point(156, 146);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 23);
			this.btnRegister.TabIndex = 5;
			this.btnRegister.Text = "&Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(237, 146);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// RegisterFRM
			// 
			this.AcceptButton = this.btnRegister;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(324, 181);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.lblRegistrationInfo);
			this.Controls.Add(this.txtRegistrationNumber);
			this.Controls.Add(this.lblRegistrationNumber);
			this.Controls.Add(this.txtCompanyName);
			this.Controls.Add(this.lblCompanyName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Register";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
