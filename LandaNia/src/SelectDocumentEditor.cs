/*
 * Dialog with three check boxes whose states combine into one DocumentEditors flag value, read
 * through SelectedEditors after the dialog closes. Every change to a check box calls UpdateOK, and
 * so does the constructor, so OK is disabled whenever nothing is checked. Cancel is the cancel
 * button.
 */
using System;
using System.Windows.Forms;

namespace LandaNia
{
	/// <summary>
	/// Lets the user choose into which documents (e-mail, fax, letter) a text is loaded.
	/// </summary>
	public class SelectDocumentEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckBox chkEmail;
		private System.Windows.Forms.CheckBox chkFax;
		private System.Windows.Forms.CheckBox chkLetter;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public SelectDocumentEditor()
		{
			InitializeComponent();
			// No box starts checked, so this call makes OK start disabled.
			UpdateOK();
		}

		/// <summary>
		/// The checked documents, combined.
		/// </summary>
		public DocumentEditors SelectedEditors
		{
			get
			{
				// Starts with no flags, and each checked box ORs in its own flag. For example,
				// checking e-mail and letter gives Email | Letter.
				DocumentEditors editors = 0;
				if (chkEmail.Checked)
					editors |= DocumentEditors.Email;
				if (chkFax.Checked)
					editors |= DocumentEditors.Fax;
				if (chkLetter.Checked)
					editors |= DocumentEditors.Letter;
				return editors;
			}
		}

		private void UpdateOK()
		{
			// Zero means no box is checked.
			btnOK.Enabled = SelectedEditors != 0;
		}

		private void chkEditor_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateOK();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.chkEmail = new System.Windows.Forms.CheckBox();
			this.chkFax = new System.Windows.Forms.CheckBox();
			this.chkLetter = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(248, 16);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Load the text into:";
			// 
			// chkEmail
			// 
			this.chkEmail.Location = new System.Drawing.Point(24, 32);
			this.chkEmail.Name = "chkEmail";
			this.chkEmail.Size = new System.Drawing.Size(200, 20);
			this.chkEmail.TabIndex = 1;
			this.chkEmail.Text = "The e-mail";
			this.chkEmail.CheckedChanged += new System.EventHandler(this.chkEditor_CheckedChanged);
			// 
			// chkFax
			// 
			this.chkFax.Location = new System.Drawing.Point(24, 56);
			this.chkFax.Name = "chkFax";
			this.chkFax.Size = new System.Drawing.Size(200, 20);
			this.chkFax.TabIndex = 2;
			this.chkFax.Text = "The fax";
			this.chkFax.CheckedChanged += new System.EventHandler(this.chkEditor_CheckedChanged);
			// 
			// chkLetter
			// 
			this.chkLetter.Location = new System.Drawing.Point(24, 80);
			this.chkLetter.Name = "chkLetter";
			this.chkLetter.Size = new System.Drawing.Size(200, 20);
			this.chkLetter.TabIndex = 3;
			this.chkLetter.Text = "The letter";
			this.chkLetter.CheckedChanged += new System.EventHandler(this.chkEditor_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(96, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(181, 112);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// SelectDocumentEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 144);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.chkLetter);
			this.Controls.Add(this.chkFax);
			this.Controls.Add(this.chkEmail);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectDocumentEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Load text";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
