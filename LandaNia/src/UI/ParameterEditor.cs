/*
 * Edits a list of strings in a modal dialog. The constructor copies the given collection into the
 * list box, Add appends the trimmed text, Remove deletes the selected item, and Parameters builds
 * a collection from the list box. UpdateButtons runs after every change, so Add needs non-blank
 * text and Remove needs a selection. OK and Cancel close the dialog only by their DialogResult.
 */
using System;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.UI
{
	/// <summary>
	/// Edits a list of parameters: one per line, added with Add and taken out with Remove.
	/// Parameters holds the list as it is shown.
	/// </summary>
	public class ParameterEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstParameters;
		private System.Windows.Forms.TextBox txtParameter;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The items are copied into the list box, so nothing here changes the given collection.
		/// </summary>
		public ParameterEditor(string title, StringCollection parameters)
		{
			InitializeComponent();
			this.Text = title;
			foreach (string parameter in parameters)
			{
				lstParameters.Items.Add(parameter);
			}
			UpdateButtons();
		}

		/// <summary>
		/// Builds a new collection on each read, keeping the shown order and any duplicates.
		/// </summary>
		public StringCollection Parameters
		{
			get
			{
				StringCollection parameters = new StringCollection();
				foreach (string parameter in lstParameters.Items)
				{
					parameters.Add(parameter);
				}
				return parameters;
			}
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

		private void UpdateButtons()
		{
			// Text that is empty or only whitespace disables Add, so no blank entry can be added.
			btnAdd.Enabled = txtParameter.Text.Trim().Length > 0;
			btnRemove.Enabled = lstParameters.SelectedIndex >= 0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			lstParameters.Items.Add(txtParameter.Text.Trim());
			txtParameter.Text = "";
			txtParameter.Focus();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			int index = lstParameters.SelectedIndex;
			// After removal the item that moved into this place is selected, or else the new last
			// one: removing index 2 of 3 items selects index 1.
			lstParameters.Items.RemoveAt(index);
			if (lstParameters.Items.Count > 0)
				lstParameters.SelectedIndex = Math.Min(index, lstParameters.Items.Count - 1);
			UpdateButtons();
		}

		private void txtParameter_TextChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void lstParameters_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstParameters = new System.Windows.Forms.ListBox();
			this.txtParameter = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtParameter
			// 
			this.txtParameter.Location = new System.Drawing.Point(12, 12);
			this.txtParameter.Name = "txtParameter";
			this.txtParameter.Size = new System.Drawing.Size(220, 20);
			this.txtParameter.TabIndex = 0;
			this.txtParameter.Text = "";
			this.txtParameter.TextChanged += new System.EventHandler(this.txtParameter_TextChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdd.Location = new System.Drawing.Point(240, 10);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lstParameters
			// 
			this.lstParameters.Location = new System.Drawing.Point(12, 40);
			this.lstParameters.Name = "lstParameters";
			this.lstParameters.Size = new System.Drawing.Size(220, 160);
			this.lstParameters.TabIndex = 2;
			this.lstParameters.SelectedIndexChanged += new System.EventHandler(this.lstParameters_SelectedIndexChanged);
			// 
			// btnRemove
			// 
			this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRemove.Location = new System.Drawing.Point(240, 40);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 23);
			this.btnRemove.TabIndex = 3;
			this.btnRemove.Text = "&Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(159, 212);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(240, 212);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// ParameterEditor
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(327, 247);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.lstParameters);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtParameter);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ParameterEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Parameters";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
