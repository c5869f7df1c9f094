/*
 * Handles focus and edit events for the email account pages of the startup wizard. Entering a text
 * box shows a localized hint in the shared lblInfo label. Leaving an email box will not let an
 * address the account data already holds be blanked. Leaving a zip code box keeps only its numeric
 * text. A country pick writes back to m_Account, and changes in its field count re-lay out the
 * company page.
 */
using System;
using System.Windows.Forms;
using LandaNia.Logic;
using LandaNia.Data;
using LandaNia.Editors;
using LandaNia.UI;

namespace LandaNia.Wizards
{
	/// <summary>
	/// InitialStartupWizard class.
	/// This the wizard that gets launched at the first time of LandaNia execution.
	/// </summary>
	public partial class InitialStartupWizard : System.Windows.Forms.Form
	{
		#region Event Handlers

		// EmailAccount,EmailDetailsPage
		private void txtFromEmail_Leave(object sender, System.EventArgs e)
		{
			// The check runs only when a default account exists and already has a sender address,
			// so a first-time empty entry still goes on to EmailTextBox_Leave; whitespace-only
			// text counts as empty.
			if((m_DefaultEmailAccount != null) && (m_DefaultEmailAccount.FromAddress.Length > 0) && (txtFromEmail.Text.Trim().Length == 0))
			{
				//Return value from existing data
				this.txtFromEmail.Undo();
				// TextBox.Undo reverts only the last edit, so the previous address comes back
				// before the user is warned.
				System.Windows.Forms.MessageBox.Show(LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_ERR_EmailCantBeEmpty"));
			}
			else
				EmailTextBox_Leave(sender, e);
		}

		//EmailAccount,AccountDetailsPage
		private void txtEmailProfileName_Enter(object sender, System.EventArgs e)
		{
			// The hint follows focus: each Enter handler here overwrites lblInfo with the resource
			// string for its own field.
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_ProfileAccount");
		}

		//EmailAccount,SMTPServerPage
		private void txtSMTPServerName_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_SMTPServer");
		}

		//EmailAccount,SMTPServerPage
		private void txtSMTPUserName_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_SMTPCredentialsInfoUserName");
		}

		//EmailAccount,SMTPServerPage
		private void txtSMTPUserPassword_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_SMTPCredentialsInfoPassWord");
		}

		//EmailAccount,EmailDetailsPage
		private void txtFromEmail_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_FromEmail");
		}

		//EmailAccount,EmailDetailsPage
		private void txtFromName_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_FromEmailName");
		}

		//EmailAccount,EmailDetailsPage
		private void txtReplyEmail_Enter(object sender, System.EventArgs e)
		{
			this.lblInfo.Text = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_INFO_ReplyEmail");
		}

		//EmailAccount,EmailDetailsPage
		private void cmbCompanyCountries_SelectedValueChanged(object sender, System.EventArgs e)
		{
			//Invoke it only if arrived by human's hands
			if((cmbCompanyCountries.Focused) && (cmbCompanyCountries.SelectedItem is Country))
			{
				// The combo stores Country objects, but the account keeps only the three-letter
				// ISO code.
				m_Account.CompanyCountry = ((Country)cmbCompanyCountries.SelectedItem).ThreeLetterIsoSTD;
			}
		}

		//EmailAccount ,EmailDetailsPage
		private void txtCompanyEmail_Leave(object sender, System.EventArgs e)
		{
			// This repeats the sender-address rule, but against m_Account's company mail rather
			// than the default account.
			if((m_Account != null) && (m_Account.CompanyMail.Length > 0) && (txtCompanyEmail.Text.Trim().Length == 0))
			{
				//Return value from existing data
				this.txtCompanyEmail.Undo();
				System.Windows.Forms.MessageBox.Show(LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager,"RES_ERR_EmailCantBeEmpty"));
			}
			else
				EmailTextBox_Leave(sender, e);
		}

		//EmailAccount ,EmailDetailsPage
		private void txtCompanyZipcode_Leave(object sender, System.EventArgs e)
		{
			string strOnlyNumbers = "";

			// On an empty box, Undo restores the last text, so the field is not left blank.
			if(this.txtCompanyZipcode.Text != "")
			{
				// When extraction yields an empty string, the box is reverted instead, so
				// non-numeric input never stays.
				strOnlyNumbers = OperationsOnString.GetNumberOutOfString(this.txtCompanyZipcode.Text, OperationsOnString.TypeOfNumber.Integer);
				if(strOnlyNumbers.Length > 0)
					this.txtCompanyZipcode.Text = strOnlyNumbers;
				else
					this.txtCompanyZipcode.Undo();
			}
			else
				this.txtCompanyZipcode.Undo();
		}

		//EmailAccount ,EmailDetailsPage
		private void txtCompanyZipCodeExtra_Leave(object sender, System.EventArgs e)
		{
			string strOnlyNumbers = "";
			
			// The extension field follows the same numeric-only rule as the main zip code.
			if(this.txtCompanyZipCodeExtra.Text != "")
			{
				strOnlyNumbers = OperationsOnString.GetNumberOutOfString(this.txtCompanyZipCodeExtra.Text, OperationsOnString.TypeOfNumber.Integer);
				if(strOnlyNumbers.Length > 0)
					this.txtCompanyZipCodeExtra.Text = strOnlyNumbers;
				else
					this.txtCompanyZipCodeExtra.Undo();
			}
			else
				this.txtCompanyZipCodeExtra.Undo();
		}

		//AccountData class
		private void m_Account_NumberOfAvailableFieldsChanged(object sender, System.EventArgs e)
		{
			// The count of company fields shown can change while the wizard is open, so the page
			// is rebuilt whenever the account reports it.
			AdjustCompanyPageLayout();
		}
		#endregion
	}
}
