/*
 * Collects a web address and a DataStorageFileType for a recipients file. Each change of the text
 * runs GetFileTypeOfURL, which parses the trimmed text as an absolute URI and maps its last path
 * segment to a file type. When a type is found, it is selected in the combo; an unknown extension
 * leaves the current choice as it is. UpdateOK enables OK only while the trimmed address is not
 * empty and a type is chosen.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI
{
	/// <summary>
	/// Asks for the web address of a recipients file and its file type. The type follows the
	/// extension of the address while the user types, and can be changed by hand.
	/// </summary>
	public class ChooseWebLocationOfDBFile : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.TextBox txtURL;
		private System.Windows.Forms.Label lblFileType;
		private System.Windows.Forms.ComboBox cmbFileType;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor

		public ChooseWebLocationOfDBFile()
		{
			InitializeComponent();
			ArrayList fileTypes = DataStorageFileType.GetAllFileTypes();
			foreach (DataStorageFileType fileType in fileTypes)
				cmbFileType.Items.Add(fileType);
			UpdateOK();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The address of the file.
		/// </summary>
		public string URLOfDBFile
		{
			// Trimmed, so an address of only spaces counts as empty for UpdateOK.
			get { return txtURL.Text.Trim(); }
		}

		/// <summary>
		/// The chosen file type, or null.
		/// </summary>
		public DataStorageFileType FileType
		{
			get { return (DataStorageFileType)cmbFileType.SelectedItem; }
		}

		#endregion

		#region Methods

		private void UpdateOK()
		{
			btnOK.Enabled = URLOfDBFile != "" && FileType != null;
		}

		/// <summary>
		/// The file type of the file the address ends in, or null.
		/// </summary>
		private static DataStorageFileType GetFileTypeOfURL(string url)
		{
			Uri uri;
			// Text that is not an absolute URI, as while the user is still typing, gives no type
			// instead of an exception.
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
				return null;
			string fileName = uri.Segments[uri.Segments.Length - 1];
			if (fileName == "/")
				return null;
			// Unescaped so that an address ending in "my%20list.csv" is matched as "my list.csv".
			return DataStorageFileType.GetFileTypeForFile(Uri.UnescapeDataString(fileName));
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

		private void txtURL_TextChanged(object sender, System.EventArgs e)
		{
			DataStorageFileType fileType = GetFileTypeOfURL(URLOfDBFile);
			// With no type found, the current selection stays, so a type picked by hand is not
			// reset while typing.
			if (fileType != null)
				cmbFileType.SelectedItem = fileType;
			UpdateOK();
		}

		private void cmbFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateOK();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblURL = new System.Windows.Forms.Label();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.lblFileType = new System.Windows.Forms.Label();
			this.cmbFileType = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblURL
			// 
			this.lblURL.Location = new System.Drawing.Point(8, 8);
			this.lblURL.Name = "lblURL";
			this.lblURL.Size = new System.Drawing.Size(384, 16);
			this.lblURL.TabIndex = 0;
			this.lblURL.Text = "Web address of the file (http:// or ftp://):";
			// 
			// txtURL
			// 
			this.txtURL.Location = new System.Drawing.Point(8, 28);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(384, 20);
			this.txtURL.TabIndex = 1;
			this.txtURL.Text = "http://";
			this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
			// 
			// lblFileType
			// 
			this.lblFileType.Location = new System.Drawing.Point(8, 60);
			this.lblFileType.Name = "lblFileType";
			this.lblFileType.Size = new System.Drawing.Size(80, 21);
			this.lblFileType.TabIndex = 2;
			this.lblFileType.Text = "File type:";
			this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbFileType
			// 
			this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFileType.Location = new System.Drawing.Point(96, 60);
			this.cmbFileType.Name = "cmbFileType";
			this.cmbFileType.Size = new System.Drawing.Size(160, 21);
			this.cmbFileType.TabIndex = 3;
			this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(232, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(317, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// ChooseWebLocationOfDBFile
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 128);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbFileType);
			this.Controls.Add(this.lblFileType);
			this.Controls.Add(this.txtURL);
			this.Controls.Add(this.lblURL);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChooseWebLocationOfDBFile";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Recipients file on the web";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
