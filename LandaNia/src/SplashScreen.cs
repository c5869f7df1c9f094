/*
 * Borderless white window, centred and kept out of the taskbar, that shows the program name, the
 * version of its own assembly and a fixed loading text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// The borderless window shown while the main window is being built.
	/// </summary>
	public class SplashScreen : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProgramName;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblLoading;
		private System.ComponentModel.Container components = null;

		public SplashScreen()
		{
			InitializeComponent();
			lblProgramName.Text = GlobalVariables.PROGRAM_NAME;
			// The version is read from the assembly that holds this class, so it follows that
			// assembly's version number.
			lblVersion.Text = "Version " + typeof(SplashScreen).Assembly.GetName().Version.ToString();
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
			this.lblProgramName = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblProgramName
			// 
			this.lblProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
			this.lblProgramName.Location = new System.Drawing.Point(16, 40);
			this.lblProgramName.Name = "lblProgramName";
			this.lblProgramName.Size = new System.Drawing.Size(328, 36);
			this.lblProgramName.TabIndex = 0;
			this.lblProgramName.Text = "";
			this.lblProgramName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 84);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(328, 16);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLoading
			// 
			this.lblLoading.Location = new System.Drawing.Point(16, 140);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(328, 16);
			this.lblLoading.TabIndex = 2;
			this.lblLoading.Text = "Loading...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// SplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(360, 180);
			this.Controls.Add(this.lblLoading);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblProgramName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SplashScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SplashScreen";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
