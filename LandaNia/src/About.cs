/*
 * Fills an About dialog when it is built, with the program name, the assembly version, the
 * registration state and the website. A click on the website link opens that site through the
 * shell.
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
	/// Shows the program's name, version, website and the edition it is registered for.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblRegistration;
		private System.Windows.Forms.LinkLabel lnkLblWebsite;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public About()
		{
			InitializeComponent();
			lblProgramName.Text = GlobalVariables.PROGRAM_NAME;
			lblVersion.Text = "Version " + typeof(About).Assembly.GetName().Version.ToString();
			// The edition is shown only for a general registration; otherwise the label reads "Not
			// registered".
			if (Registration.IsRegisteredInGeneral)
				lblRegistration.Text = "Registered edition: " + Registration.GeneralRegistratedVersion.ToString();
			else
				lblRegistration.Text = "Not registered";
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
			// Passing a URL to Process.Start hands it to the shell, which opens it in the default
			// browser.
			Process.Start("http://" + GlobalVariables.LANDANIA_WEBSITE);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProgramName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblRegistration = new System.Windows.Forms.Label();
			this.lnkLblWebsite = new System.Windows.Forms.LinkLabel();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProgramName
			// 
			this.lblProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.lblProgramName.Location = new System.Drawing.Point(12, 12);
			this.lblProgramName.Name = "lblProgramName";
			this.lblProgramName.Size = new System.Drawing.Size(280, 24);
			this.lblProgramName.TabIndex = 0;
			this.lblProgramName.Text = "";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(12, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(280, 16);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "";
			// 
			// lblRegistration
			// 
			this.lblRegistration.Location = new System.Drawing.Point(12, 64);
			this.lblRegistration.Name = "lblRegistration";
			this.lblRegistration.Size = new System.Drawing.Size(280, 16);
			this.lblRegistration.TabIndex = 2;
			this.lblRegistration.Text = "";
			// 
			// lnkLblWebsite
			// 
			this.lnkLblWebsite.Location = new System.Drawing.Point(12, 84);
			this.lnkLblWebsite.Name = "lnkLblWebsite";
			this.lnkLblWebsite.Size = new System.Drawing.Size(280, 16);
			this.lnkLblWebsite.TabIndex = 3;
			this.lnkLblWebsite.TabStop = true;
			this.lnkLblWebsite.Text = "";
			this.lnkLblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLblWebsite_LinkClicked);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(217, 112);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// About
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(304, 147);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lnkLblWebsite);
			this.Controls.Add(this.lblRegistration);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProgramName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
