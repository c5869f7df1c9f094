/*
 * Seeds both the stored value and the text box from the constructor argument, and only the OK
 * click copies the box back, so Cancel, Escape or the close box leave EditValue unchanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.UI
{
	/// <summary>
	/// Edits a text, such as the HTML source of a signature, in a plain multi-line box.
	/// EditValue is the edited text after OK and the text passed in otherwise.
	/// </summary>
	public class TextEditorFRM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtEdit;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the constructor's text until OK replaces it with the box's contents.
		/// </summary>
		private string m_EditValue;

		public TextEditorFRM(string editValue)
		{
			// Must run first: it creates txtEdit, which is still null before this call.
			InitializeComponent();
			m_EditValue = editValue;
			txtEdit.Text = editValue;
		}

		public string EditValue
		{
			get { return m_EditValue; }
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

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Copies the box here, before the button's OK DialogResult closes a dialog shown with
			// ShowDialog.
			m_EditValue = txtEdit.Text;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtEdit = new System.Windows.Forms.TextBox();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtEdit
			// 
			this.txtEdit.AcceptsReturn = true;
			this.txtEdit.AcceptsTab = true;
			this.txtEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtEdit.Location = new System.Drawing.Point(0, 0);
			this.txtEdit.Multiline = true;
			this.txtEdit.Name = "txtEdit";
			this.txtEdit.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtEdit.Size = new System.Drawing.Size(492, 326);
			this.txtEdit.TabIndex = 0;
			this.txtEdit.Text = "";
			this.txtEdit.WordWrap = false;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 326);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(492, 40);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(324, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(405, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// TextEditorFRM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(492, 366);
			this.Controls.Add(this.txtEdit);
			this.Controls.Add(this.pnlButtons);
			this.MinimizeBox = false;
			this.Name = "TextEditorFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit text";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
