using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.UI.LoadingMessageForms
{
	/// <summary>
	/// Summary description for LoadingMessage.
	/// </summary>
	public class LoadingMessage : System.Windows.Forms.Form
	{
		/// <summary>
		/// Protected so derived forms can change the icon or text.
		/// </summary>
		protected System.Windows.Forms.PictureBox picLoadingProgram;
		protected System.Windows.Forms.Label lblDocumentThatIsLoading;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When using this constructor, the startPosition must be set for the form
		/// </summary>
		/// <param name="imgToShow"></param>
		/// <param name="messageToShow"></param>
		public LoadingMessage(Image imgToShow, String messageToShow)
		{
			//Windows forms required
			InitializeComponent();

			//Set the document to be shown
			lblDocumentThatIsLoading.Text = messageToShow;

			//Show the users that they need to wait
			Cursor.Current = Cursors.WaitCursor;
		}
		/// <summary>
		/// When using this constructor, the startPosition must be set for the form
		/// </summary>
		/// <param name="messageToShow"></param>
		public LoadingMessage(String messageToShow) : this(null,messageToShow)
		{
		}
		
		//Cleans up resoucres that is being used
		protected override void Dispose( bool disposing )
		{
			// Only true from an explicit Dispose; when finalizing, other managed objects must not
			// be touched.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the window handle is still released.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Undoes the wait cursor set in the constructor, so the arrow returns when this form
		/// closes.
		/// </summary>
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			//If the loadingMessage is closing, show arrow
			Cursor.Current = Cursors.Default;
			// Keeps the Closing event raised for any handlers of this form.
			base.OnClosing (e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoadingMessage));
			this.picLoadingProgram = new System.Windows.Forms.PictureBox();
			this.lblDocumentThatIsLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picLoadingProgram
			// 
			this.picLoadingProgram.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingProgram.Image")));
			this.picLoadingProgram.Location = new System.Drawing.Point(8, 8);
			this.picLoadingProgram.Name = "picLoadingProgram";
			this.picLoadingProgram.Size = new System.Drawing.Size(32, 32);
			this.picLoadingProgram.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picLoadingProgram.TabIndex = 3;
			this.picLoadingProgram.TabStop = false;
			// 
			// lblDocumentThatIsLoading
			// 
			this.lblDocumentThatIsLoading.Location = new System.Drawing.Point(72, 16);
			this.lblDocumentThatIsLoading.Name = "lblDocumentThatIsLoading";
			this.lblDocumentThatIsLoading.Size = new System.Drawing.Size(296, 23);
			this.lblDocumentThatIsLoading.TabIndex = 2;
			// 
			// LoadingMessage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(392, 46);
			this.ControlBox = false;
			this.Controls.Add(this.picLoadingProgram);
			this.Controls.Add(this.lblDocumentThatIsLoading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadingMessage";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "IxsaRex";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
