/*
 * A dialog that renames an account's company, gated by a registration number typed across four
 * text boxes. Typing a new name enables the number boxes and the change button. On submit, the
 * four boxes are joined and checked by Registration.TestRegistrationNumber against the new name
 * and the account's registered version and options. A valid number updates the account, saves
 * every company account, confirms and closes; an invalid one shows a message and keeps the dialog
 * open. The key handlers move focus between the number boxes, and m_LastActiveRegistrationControl
 * links each box's KeyDown to its KeyUp.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using LandaNia.Logic;
using LandaNia.Data;
using static LandaNia.Logic.ResLocator;

namespace LandaNia
{
	/// <summary>
	/// Summary description for ChangeCompanyName.
	/// </summary>
	public class ChangeCompanyName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private Label label2;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblRegistrationInfo;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TextBox txtNewCompanyName;
		private System.Windows.Forms.TextBox txtCurrentCompanyName;
		private System.Windows.Forms.LinkLabel lnkLblNewRegistrationNumber;
		private System.Windows.Forms.Button btnChangeName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtRegistrationNumber3;
		private System.Windows.Forms.TextBox txtRegistrationNumber2;
		private System.Windows.Forms.TextBox txtRegistrationNumber1;
		private System.Windows.Forms.GroupBox grpBoxControls;
		private System.Windows.Forms.GroupBox grpBoxInfo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtRegistrationNumber4;
		/// <summary>
		/// Set by each number box's KeyDown. A KeyUp only jumps forward if the same box got the
		/// KeyDown. Example: Backspace in an empty box 3 moves focus to box 2 with the caret at its
		/// end. If box 2 is full, its KeyUp would jump back to box 3, but this field still holds
		/// box 3, so it does not.
		/// </summary>
		private object m_LastActiveRegistrationControl;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// m_Account
		/// </summary>
		private Account m_Account = null;
    		  
		/// <summary>
		/// ChangeCompanyName
		/// </summary>
		/// <param name="account">The current account</param>
		public ChangeCompanyName(Account account)
		{
			// Runs before the form is built or the account is touched, so the saved state is the
			// account as it was when the dialog opened.
			CompanyAccountCollection.Instance.SaveCompanyAccounts(); // save the current account name

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Account = account;
			this.txtCurrentCompanyName.Text = m_Account.CompanyName;
		}

		/// <summary>
		/// Building a registrationNumber out of the seperate texboxes
		/// </summary>
		private string FilledInRegistrationNumber
		{
			get
			{
				// Joined with no separators, e.g. "AB", "CD", "EF", "GH" gives "ABCDEFGH". An
				// empty box adds nothing, so a partly filled number reaches validation as a
				// shorter string.
				return txtRegistrationNumber1.Text + txtRegistrationNumber2.Text + txtRegistrationNumber3.Text + txtRegistrationNumber4.Text;
			}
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCompanyName));
			this.label1 = new System.Windows.Forms.Label();
			this.txtNewCompanyName = new System.Windows.Forms.TextBox();
			this.txtCurrentCompanyName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnChangeName = new System.Windows.Forms.Button();
			this.lblRegistrationInfo = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lnkLblNewRegistrationNumber = new System.Windows.Forms.LinkLabel();
			this.grpBoxControls = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtRegistrationNumber4 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtRegistrationNumber3 = new System.Windows.Forms.TextBox();
			this.txtRegistrationNumber2 = new System.Windows.Forms.TextBox();
			this.txtRegistrationNumber1 = new System.Windows.Forms.TextBox();
			this.grpBoxInfo = new System.Windows.Forms.GroupBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.grpBoxControls.SuspendLayout();
			this.grpBoxInfo.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";

			resources.ApplyResources(this.txtNewCompanyName, "txtNewCompanyName");
			this.txtNewCompanyName.Name = "txtNewCompanyName";
			this.txtNewCompanyName.TextChanged += new System.EventHandler(this.txtNewCompanyName_TextChanged);

			resources.ApplyResources(this.txtCurrentCompanyName, "txtCurrentCompanyName");
			this.txtCurrentCompanyName.Cursor = System.Windows.Forms.Cursors.Default;
			this.txtCurrentCompanyName.Name = "txtCurrentCompanyName";
			this.txtCurrentCompanyName.ReadOnly = true;

			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";

			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			resources.ApplyResources(this.btnChangeName, "btnChangeName");
			this.btnChangeName.Name = "btnChangeName";
			this.btnChangeName.Click += new System.EventHandler(this.btnChangeName_Click);

			resources.ApplyResources(this.lblRegistrationInfo, "lblRegistrationInfo");
			this.lblRegistrationInfo.Name = "lblRegistrationInfo";

			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.Name = "lblInfo";

			resources.ApplyResources(this.lnkLblNewRegistrationNumber, "lnkLblNewRegistrationNumber");
			this.lnkLblNewRegistrationNumber.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lnkLblNewRegistrationNumber.Name = "lnkLblNewRegistrationNumber";
			this.lnkLblNewRegistrationNumber.TabStop = true;
			this.lnkLblNewRegistrationNumber.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblNewRegistrationNumber_LinkClicked);

			resources.ApplyResources(this.grpBoxControls, "grpBoxControls");
			this.grpBoxControls.Name = "grpBoxControls";
			this.grpBoxControls.TabStop = false;
			this.grpBoxControls.Controls.Add(this.label5);
			this.grpBoxControls.Controls.Add(this.txtRegistrationNumber4);
			this.grpBoxControls.Controls.Add(this.label3);
			this.grpBoxControls.Controls.Add(this.label4);
			this.grpBoxControls.Controls.Add(this.txtRegistrationNumber3);
			this.grpBoxControls.Controls.Add(this.txtRegistrationNumber2);
			this.grpBoxControls.Controls.Add(this.txtRegistrationNumber1);
			this.grpBoxControls.Controls.Add(this.label1);
			this.grpBoxControls.Controls.Add(this.txtNewCompanyName);
			this.grpBoxControls.Controls.Add(this.lnkLblNewRegistrationNumber);
			this.grpBoxControls.Controls.Add(this.txtCurrentCompanyName);
			this.grpBoxControls.Controls.Add(this.label2);
			this.grpBoxControls.Controls.Add(this.lblRegistrationInfo);
			this.grpBoxControls.Controls.Add(this.btnChangeName);
			this.grpBoxControls.Controls.Add(this.btnCancel);
			this.grpBoxControls.FlatStyle = System.Windows.Forms.FlatStyle.System;

			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.SystemColors.Control;
			this.label5.Name = "label5";

			resources.ApplyResources(this.txtRegistrationNumber4, "txtRegistrationNumber4");
			this.txtRegistrationNumber4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegistrationNumber4.Name = "txtRegistrationNumber4";
			this.txtRegistrationNumber4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber4_KeyDown);

			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.SystemColors.Control;
			this.label3.Name = "label3";

			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.SystemColors.Control;
			this.label4.Name = "label4";

			resources.ApplyResources(this.txtRegistrationNumber3, "txtRegistrationNumber3");
			this.txtRegistrationNumber3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegistrationNumber3.Name = "txtRegistrationNumber3";
			this.txtRegistrationNumber3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber3_KeyDown);
			this.txtRegistrationNumber3.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber3_KeyUp);

			resources.ApplyResources(this.txtRegistrationNumber2, "txtRegistrationNumber2");
			this.txtRegistrationNumber2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegistrationNumber2.Name = "txtRegistrationNumber2";
			this.txtRegistrationNumber2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber2_KeyDown);
			this.txtRegistrationNumber2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber2_KeyUp);

			resources.ApplyResources(this.txtRegistrationNumber1, "txtRegistrationNumber1");
			this.txtRegistrationNumber1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRegistrationNumber1.Name = "txtRegistrationNumber1";
			this.txtRegistrationNumber1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber1_KeyDown);
			this.txtRegistrationNumber1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRegistrationNumber1_KeyUp);

			resources.ApplyResources(this.grpBoxInfo, "grpBoxInfo");
			this.grpBoxInfo.Name = "grpBoxInfo";
			this.grpBoxInfo.TabStop = false;
			this.grpBoxInfo.Controls.Add(this.lblInfo);

			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;

			resources.ApplyResources(this, "$this");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.grpBoxInfo);
			this.Controls.Add(this.grpBoxControls);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "ChangeCompanyName";
			this.grpBoxControls.ResumeLayout(false);
			this.grpBoxInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnChangeName_Click(object sender, System.EventArgs e)
		{
			// Trim rejects a name of only spaces, even though the button is enabled for any
			// non-empty text. Because of the short-circuit, validation is never called for a blank
			// name. The untrimmed name is what gets tested and stored.
			if(txtNewCompanyName.Text.Trim().Length > 0  &&
				Registration.TestRegistrationNumber(this.FilledInRegistrationNumber, txtNewCompanyName.Text, m_Account.Registration.VersionRegistered, m_Account.Registration.RegistrationOptions) == true)
			{
				// Both the name and the number are set before the single save, so that one call
				// persists both.
				m_Account.CompanyName = txtNewCompanyName.Text;
				m_Account.Registration.SetRegistrationNumber(this.FilledInRegistrationNumber);
				CompanyAccountCollection.Instance.SaveCompanyAccounts();

				MessageBox.Show(String.Format(UIResManager.GetString("RES_INFO_OptmailRegistered"), m_Account.CompanyName));
				this.Close();
			}
			else
			{
				// The dialog stays open, so the user can correct the number or the name and try
				// again.
				lblRegistrationInfo.Text = UIResManager.GetString("RES_INFO_RegistrationNumberInValid");
			}
		}

		private void txtNewCompanyName_TextChanged(object sender, System.EventArgs e)
		{
			lnkLblNewRegistrationNumber.Enabled = (txtNewCompanyName.Text != "");
			// One condition drives every control, so clearing the new name disables the link, all
			// four number boxes and the button together.
			txtRegistrationNumber1.Enabled = txtRegistrationNumber2.Enabled = txtRegistrationNumber3.Enabled = txtRegistrationNumber4.Enabled = (txtNewCompanyName.Text != "");
			btnChangeName.Enabled = (txtNewCompanyName.Text != "");
		}

		private void lnkLblNewRegistrationNumber_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the site named in GlobalVariables with the system's default handler for an
			// http address.
			Process.Start("http://" + GlobalVariables.LANDANIA_WEBSITE);
		}

		private void txtRegistrationNumber4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_LastActiveRegistrationControl = this.txtRegistrationNumber4;


			//Backspace backwards
			if(e.KeyCode == Keys.Back )
			{
				// Focus moves back only when the box is already empty. Placing the caret at the
				// end of the previous box lets the next Backspace remove that box's last
				// character.
				if(this.txtRegistrationNumber4.Text.Length == 0)
				{
					this.txtRegistrationNumber3.Focus();
					this.txtRegistrationNumber3.SelectionStart = this.txtRegistrationNumber3.Text.Length;
				}
			}
		}

		/// <summary>
		/// Advances only when the box is full to MaxLength and the caret sits at the end, so
		/// editing in the middle of a full box keeps focus. Box 4 has no KeyUp handler, so there is
		/// no forward jump past it.
		/// </summary>
		private void txtRegistrationNumber3_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Skip forwards
			if(this.txtRegistrationNumber3.Equals(m_LastActiveRegistrationControl) && 
				txtRegistrationNumber3.Text.Length == txtRegistrationNumber3.MaxLength && 
				this.txtRegistrationNumber3.SelectionStart == this.txtRegistrationNumber3.MaxLength)
			{
				this.txtRegistrationNumber4.Focus();
			}
		}

		private void txtRegistrationNumber3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_LastActiveRegistrationControl = this.txtRegistrationNumber3;

			//BackSpace backwards
			if(e.KeyCode == Keys.Back)
			{
				if(this.txtRegistrationNumber3.Text.Length == 0)
				{
					this.txtRegistrationNumber2.Focus();
					this.txtRegistrationNumber2.SelectionStart = this.txtRegistrationNumber2.Text.Length;
				}
			}
		}

		private void txtRegistrationNumber2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_LastActiveRegistrationControl = this.txtRegistrationNumber2;

			//Backspace backwards
			if(e.KeyCode == Keys.Back)
			{
				if(this.txtRegistrationNumber2.Text.Length == 0)
				{
					this.txtRegistrationNumber1.Focus();
					this.txtRegistrationNumber1.SelectionStart = this.txtRegistrationNumber1.Text.Length;
				}
			}
		}

		/// <summary>
		/// Box 1 only records itself, because there is no earlier box to step back to.
		/// </summary>
		private void txtRegistrationNumber1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			m_LastActiveRegistrationControl = this.txtRegistrationNumber1;
		}

		private void txtRegistrationNumber2_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Skip forwards
			if(this.txtRegistrationNumber2.Equals(m_LastActiveRegistrationControl) && 
				txtRegistrationNumber2.Text.Length == txtRegistrationNumber2.MaxLength &&
				this.txtRegistrationNumber2.SelectionStart == this.txtRegistrationNumber2.MaxLength)
			{
				this.txtRegistrationNumber3.Focus();
			}
		}

		private void txtRegistrationNumber1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//Skip forwards		
			if(this.txtRegistrationNumber1.Equals(m_LastActiveRegistrationControl) && 
				txtRegistrationNumber1.Text.Length == txtRegistrationNumber1.MaxLength  &&
				this.txtRegistrationNumber1.SelectionStart == this.txtRegistrationNumber1.MaxLength)
			{
				this.txtRegistrationNumber2.Focus();
			}
		}
	}
}
