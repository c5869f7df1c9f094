/*
 * Shows a fixed dialog saying the program is unregistered, with the trial line filled from the
 * Registration state and the link from a global website value. The constructor writes the labels
 * only after InitializeComponent, because they exist only from then on. OK is both the accept
 * button and the cancel button, so Enter and Escape both close the dialog with OK.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Reminds the user that the program is not registered, with the time left of the trial.
	/// </summary>
	public class RegistrationRemembererFRM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblTrial;
		private System.Windows.Forms.LinkLabel lnkLblWebsite;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public RegistrationRemembererFRM()
		{
			InitializeComponent();
			if (Registration.InTrial)
			{
				// TimeSpan.Days drops the partial day, so 36 hours of remaining ticks show as 1
				// day.
				lblTrial.Text = String.Format("The trial period ends in {0} day(s).", TimeSpan.FromTicks(Registration.RemainingTimeInTicks).Days);
			}
			else
			{
				lblTrial.Text = "The trial period has ended.";
			}
			lnkLblWebsite.Text = GlobalVariables.LANDANIA_WEBSITE;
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

		private void lnkLblWebsite_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://" + GlobalVariables.LANDANIA_WEBSITE);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblTrial = new System.Windows.Forms.Label();
			this.lnkLblWebsite = new System.Windows.Forms.LinkLabel();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(320, 44);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "This copy of the program is not registered. To register it, get a registration number on our website and enter it with Help, Register.";
			// 
			// lblTrial
			// 
			this.lblTrial.Location = new System.Drawing.Point(12, 60);
			this.lblTrial.Name = "lblTrial";
			this.lblTrial.Size = new System.Drawing.Size(320, 20);
			this.lblTrial.TabIndex = 1;
			this.lblTrial.Text = "";
			// 
			// lnkLblWebsite
			// 
			this.lnkLblWebsite.Location = new System.Drawing.Point(12, 84);
			this.lnkLblWebsite.Name = "lnkLblWebsite";
			this.lnkLblWebsite.Size = new System.Drawing.Size(320, 20);
			this.lnkLblWebsite.TabIndex = 2;
			this.lnkLblWebsite.TabStop = true;
			this.lnkLblWebsite.Text = "";
			this.lnkLblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblWebsite_LinkClicked);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(257, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			// 
			// RegistrationRemembererFRM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(344, 147);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lnkLblWebsite);
			this.Controls.Add(this.lblTrial);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegistrationRemembererFRM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Not registered";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
