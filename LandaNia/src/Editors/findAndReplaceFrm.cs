/*
 * A dialog tied to the one RichTextBoxEx it is given, which every action works on for the dialog's
 * life. Find Next asks the box's Find for the next match after the current selection and does not
 * wrap to the start. A miss shows a localized message. The three action buttons are enabled only
 * while the search text is not empty. Enter runs Find Next and Escape closes the dialog.
 */
namespace LandaNia.Editors
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Finds and replaces text in a <see cref="RichTextBoxEx"/>, such as the HTML source view.
	/// Find Next selects the next match after the selection; Replace and Replace All go through
	/// the box's FindAndReplace.
	/// </summary>
	public class findAndReplaceFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFind;
		private System.Windows.Forms.TextBox txtFind;
		private System.Windows.Forms.Label lblReplace;
		private System.Windows.Forms.TextBox txtReplace;
		private System.Windows.Forms.CheckBox chkMatchCase;
		private System.Windows.Forms.CheckBox chkWholeWord;
		private System.Windows.Forms.Button btnFindNext;
		private System.Windows.Forms.Button btnReplace;
		private System.Windows.Forms.Button btnReplaceAll;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The box every search and replace works on. It is set once in the constructor and never
		/// changed.
		/// </summary>
		private RichTextBoxEx m_TextBox;

		public findAndReplaceFrm(RichTextBoxEx textBox)
		{
			InitializeComponent();
			m_TextBox = textBox;
			// A selection is the likely text to look for.
			txtFind.Text = m_TextBox.SelectedText;
			// Called directly because when the selection is empty the text stays empty and
			// TextChanged may not fire.
			UpdateButtons();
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

		/// <summary>
		/// Turns the two check boxes into the flags that Find takes. With neither checked, case is
		/// ignored and matches may sit inside words.
		/// </summary>
		private RichTextBoxFinds FindOptions
		{
			get
			{
				RichTextBoxFinds options = RichTextBoxFinds.None;
				if (chkMatchCase.Checked)
					options |= RichTextBoxFinds.MatchCase;
				if (chkWholeWord.Checked)
					options |= RichTextBoxFinds.WholeWord;
				return options;
			}
		}

		private void UpdateButtons()
		{
			btnFindNext.Enabled = btnReplace.Enabled = btnReplaceAll.Enabled = txtFind.Text.Length > 0;
		}

		private void btnFindNext_Click(object sender, System.EventArgs e)
		{
			// The search starts just past the current selection, so each click moves on. For
			// example, a match selected at 10 with length 3 makes the next search begin at 13.
			int start = m_TextBox.SelectionStart + m_TextBox.SelectionLength;
			// At or past the end of the text no search is made and this counts as not found.
			int found = start < m_TextBox.TextLength ? m_TextBox.Find(txtFind.Text, start, FindOptions) : -1;
			if (found < 0)
			{
				MessageBox.Show(string.Format(LandaNia.Logic.ResLocator.GetResStr
					(LandaNia.Logic.ResLocator.EditorsResManager,"Res_Err_TextNotFound"),
					txtFind.Text));
			}
			else
			{
				// Find has already selected the match, so this only scrolls it into view.
				m_TextBox.ScrollToCaret();
			}
		}

		private void btnReplace_Click(object sender, System.EventArgs e)
		{
			// Passing false here and true in Replace All is the only difference between the two
			// buttons.
			m_TextBox.FindAndReplace(txtFind.Text, txtReplace.Text, false, chkMatchCase.Checked, chkWholeWord.Checked);
		}

		private void btnReplaceAll_Click(object sender, System.EventArgs e)
		{
			m_TextBox.FindAndReplace(txtFind.Text, txtReplace.Text, true, chkMatchCase.Checked, chkWholeWord.Checked);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txtFind_TextChanged(object sender, System.EventArgs e)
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
			this.lblFind = new System.Windows.Forms.Label();
			this.txtFind = new System.Windows.Forms.TextBox();
			this.lblReplace = new System.Windows.Forms.Label();
			this.txtReplace = new System.Windows.Forms.TextBox();
			this.chkMatchCase = new System.Windows.Forms.CheckBox();
			this.chkWholeWord = new System.Windows.Forms.CheckBox();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.btnReplace = new System.Windows.Forms.Button();
			this.btnReplaceAll = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFind
			// 
			this.lblFind.Location = new System.Drawing.Point(12, 15);
			this.lblFind.Name = "lblFind";
			this.lblFind.Size = new System.Drawing.Size(80, 16);
			this.lblFind.TabIndex = 0;
			this.lblFind.Text = "Find what:";
			// 
			// txtFind
			// 
			this.txtFind.Location = new System.Drawing.Point(96, 12);
			this.txtFind.Name = "txtFind";
			this.txtFind.Size = new System.Drawing.Size(200, 20);
			this.txtFind.TabIndex = 1;
			this.txtFind.Text = "";
			this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
			// 
			// lblReplace
			// 
			this.lblReplace.Location = new System.Drawing.Point(12, 43);
			this.lblReplace.Name = "lblReplace";
			this.lblReplace.Size = new System.Drawing.Size(80, 16);
			this.lblReplace.TabIndex = 2;
			this.lblReplace.Text = "Replace with:";
			// 
			// txtReplace
			// 
			this.txtReplace.Location = new System.Drawing.Point(96, 40);
			this.txtReplace.Name = "txtReplace";
			this.txtReplace.Size = new System.Drawing.Size(200, 20);
			this.txtReplace.TabIndex = 3;
			this.txtReplace.Text = "";
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkMatchCase.Location = new System.Drawing.Point(12, 72);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Size = new System.Drawing.Size(140, 20);
			this.chkMatchCase.TabIndex = 4;
			this.chkMatchCase.Text = "Match &case";
			// 
			// chkWholeWord
			// 
			this.chkWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkWholeWord.Location = new System.Drawing.Point(12, 94);
			this.chkWholeWord.Name = "chkWholeWord";
			this.chkWholeWord.Size = new System.Drawing.Size(140, 20);
			this.chkWholeWord.TabIndex = 5;
			this.chkWholeWord.Text = "Match &whole word only";
			// 
			// btnFindNext
			// 
			this.btnFindNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFindNext.Location = new System.Drawing.Point(308, 10);
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.Size = new System.Drawing.Size(85, 23);
			this.btnFindNext.TabIndex = 6;
			this.btnFindNext.Text = "&Find Next";
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnReplace.Location = new System.Drawing.Point(308, 38);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(85, 23);
			this.btnReplace.TabIndex = 7;
			this.btnReplace.Text = "&Replace";
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnReplaceAll.Location = new System.Drawing.Point(308, 66);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(85, 23);
			this.btnReplaceAll.TabIndex = 8;
			this.btnReplaceAll.Text = "Replace &All";
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// btnClose
			// 
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(308, 94);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 23);
			this.btnClose.TabIndex = 9;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// findAndReplaceFrm
			// 
			this.AcceptButton = this.btnFindNext;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(405, 129);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnReplaceAll);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnFindNext);
			this.Controls.Add(this.chkWholeWord);
			this.Controls.Add(this.chkMatchCase);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.lblReplace);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.lblFind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "findAndReplaceFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find and Replace";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
