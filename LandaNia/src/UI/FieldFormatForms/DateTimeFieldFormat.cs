/*
 * Lets the user pick a date format from a list, where each entry shows the current moment in that
 * format, or type one into a text box. Choosing an entry copies its format string into the text
 * box. Every text change redraws the example and enables OK only when DateTime.ToString accepts
 * the format. DateTimeFormat returns the text box content, so a typed format wins over the list
 * selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.UI.FieldFormatForms
{
	/// <summary>
	/// Lets the user pick how a date field is written into a document: one of the listed
	/// formats, shown with today's date, or a format typed in. DateTimeFormat is the format
	/// string chosen.
	/// </summary>
	public class DateTimeFieldFormat : System.Windows.Forms.Form
	{
		/// <summary>
		/// The formats offered in the list.
		/// </summary>
		private static readonly string[] m_Formats = new string[] {
			"d", "D", "dd/MM/yyyy", "MM/dd/yyyy", "yyyy-MM-dd", "dd.MM.yyyy", "d MMMM yyyy", "MMMM d, yyyy", "dddd d MMMM yyyy", "MMMM yyyy", "t", "g", "G" };

		private System.Windows.Forms.Label lblFormats;
		private System.Windows.Forms.ListBox lstFormats;
		private System.Windows.Forms.Label lblFormat;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.Label lblExample;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public DateTimeFieldFormat()
		{
			InitializeComponent();
			DateTime now = DateTime.Now;
			foreach (string format in m_Formats)
			{
				// Each item shows now.ToString(format) and carries the raw format string as its
				// value, which lstFormats_SelectedIndexChanged reads back.
				lstFormats.Items.Add(new LandaNia.Editors.ListItem(now.ToString(format), format));
			}
			// Moving the selection from none to the first entry raises SelectedIndexChanged. That
			// puts "d" into txtFormat, so the dialog opens with an example and OK enabled.
			lstFormats.SelectedIndex = 0;
		}

		public string DateTimeFormat
		{
			get { return txtFormat.Text; }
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

		private void lstFormats_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstFormats.SelectedItem != null)
				txtFormat.Text = (string)((LandaNia.Editors.ListItem)lstFormats.SelectedItem).Value;
		}

		/// <summary>
		/// Shows today's date in the typed format; a format that cannot be used disables OK.
		/// </summary>
		private void txtFormat_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A format such as "x", which is no standard specifier, throws FormatException. An
				// empty format is accepted and gives the default rendering.
				lblExample.Text = DateTime.Now.ToString(txtFormat.Text);
				btnOK.Enabled = true;
			}
			catch (FormatException)
			{
				lblExample.Text = "";
				btnOK.Enabled = false;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFormats = new System.Windows.Forms.Label();
			this.lstFormats = new System.Windows.Forms.ListBox();
			this.lblFormat = new System.Windows.Forms.Label();
			this.txtFormat = new System.Windows.Forms.TextBox();
			this.lblExample = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFormats
			// 
			this.lblFormats.Location = new System.Drawing.Point(12, 12);
			this.lblFormats.Name = "lblFormats";
			this.lblFormats.Size = new System.Drawing.Size(260, 16);
			this.lblFormats.TabIndex = 0;
			this.lblFormats.Text = "Date formats:";
			// 
			// lstFormats
			// 
			this.lstFormats.Location = new System.Drawing.Point(12, 30);
			this.lstFormats.Name = "lstFormats";
			this.lstFormats.Size = new System.Drawing.Size(260, 160);
			this.lstFormats.TabIndex = 1;
			this.lstFormats.SelectedIndexChanged += new System.EventHandler(this.lstFormats_SelectedIndexChanged);
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(12, 198);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(260, 16);
			this.lblFormat.TabIndex = 2;
			this.lblFormat.Text = "Format:";
			// 
			// txtFormat
			// 
			this.txtFormat.Location = new System.Drawing.Point(12, 216);
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.Size = new System.Drawing.Size(260, 20);
			this.txtFormat.TabIndex = 3;
			this.txtFormat.Text = "";
			this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
			// 
			// lblExample
			// 
			this.lblExample.Location = new System.Drawing.Point(12, 242);
			this.lblExample.Name = "lblExample";
			this.lblExample.Size = new System.Drawing.Size(260, 16);
			this.lblExample.TabIndex = 4;
			this.lblExample.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(116, 268);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(197, 268);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// DateTimeFieldFormat
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(284, 303);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblExample);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.lblFormat);
			this.Controls.Add(this.lstFormats);
			this.Controls.Add(this.lblFormats);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DateTimeFieldFormat";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Date format";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
