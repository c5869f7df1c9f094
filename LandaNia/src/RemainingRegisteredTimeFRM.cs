using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Tells how much time a temporary registration has left, or that it is over.
	/// </summary>
	public class RemainingRegisteredTimeFRM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRemainingTime;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		public RemainingRegisteredTimeFRM()
		{
			InitializeComponent();
			long remaining = Registration.RemainingTimeInTicks;
			if (remaining > 0)
			{
				TimeSpan left = TimeSpan.FromTicks(remaining);
				lblRemainingTime.Text = String.Format("Your temporary registration ends in {0} day(s) and {1} hour(s).", left.Days, left.Hours);
			}
			else
			{
				lblRemainingTime.Text = "Your temporary registration has ended. Please register to go on using the program.";
			}
		}

		/// <summary>
		/// True while the registration in force is a temporary one; only then there is a time to
		/// show.
		/// </summary>
		public static bool MustShowRemainingTime
		{
			get { return Registration.IsTemporaryActiveRegistered; }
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
			this.lblRemainingTime = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRemainingTime
			// 
			this.lblRemainingTime.Location = new System.Drawing.Point(12, 12);
			this.lblRemainingTime.Name = "lblRemainingTime";
			this.lblRemainingTime.Size = new System.Drawing.Size(300, 48);
			this.lblRemainingTime.TabIndex = 0;
			this.lblRemainingTime.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(237, 68);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// RemainingRegisteredTimeFRM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(324, 103);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblRemainingTime);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RemainingRegisteredTimeFRM";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Temporary registration";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
