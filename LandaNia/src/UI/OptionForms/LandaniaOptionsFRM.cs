using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;

namespace LandaNia.UI.OptionForms
{
	/// <summary>
	/// The options dialog: a list of option pages on the left, the chosen page on the right. The
	/// pages write straight into Preferences; OK saves them, Cancel restores the values they had
	/// when the dialog opened.
	/// </summary>
	public class LandaniaOptionsFRM : System.Windows.Forms.Form
	{
		/// <summary>
		/// The pages the dialog can open on. There is no fax page: Fax opens the first page, as
		/// does a page whose feature the registration lacks.
		/// </summary>
		public enum PossibleOptions
		{
			EMail,
			Fax,
			Letter,
			MailAnalyse,
			BouncedEmailsDetection
		}

		#region Fields

		private System.Windows.Forms.ListBox lstPages;
		private System.Windows.Forms.Panel pnlPage;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		private Main m_MainApplicationForm;
		private LandaniaPreferences m_Preferences;
		/// <summary>
		/// Copy taken when the dialog opens; Cancel writes it back.
		/// </summary>
		private LandaniaPreferences m_OriginalPreferences;
		/// <summary>
		/// One entry per list item; a page is built the first time it is shown.
		/// </summary>
		private OptionPage[] m_Pages;
		/// <summary>
		/// The option each list item shows.
		/// </summary>
		private ArrayList m_PageOptions = new ArrayList();
		private OptionPage m_ActivePage = null;
		private bool m_Closed = false;

		#endregion

		#region Constructors

		public LandaniaOptionsFRM(Main mainApplicationForm) : this(PossibleOptions.EMail, mainApplicationForm)
		{
		}

		public LandaniaOptionsFRM(PossibleOptions option, Main mainApplicationForm)
		{
			InitializeComponent();
			m_MainApplicationForm = mainApplicationForm;
			m_Preferences = LandaniaPreferences.Instance;
			m_OriginalPreferences = m_Preferences.DeepCopy();

			AddPage("E-mail", PossibleOptions.EMail);
			AddPage("Letter", PossibleOptions.Letter);
			// Pages of features the registration lacks are not offered.
			if (AvailableFeatures.IsFeatureAvailable(Feature.EmailAnalysis))
				AddPage("Mail analysis", PossibleOptions.MailAnalyse);
			if (AvailableFeatures.IsFeatureAvailable(Feature.BouncedEmailDetection))
				AddPage("Bounced e-mails", PossibleOptions.BouncedEmailsDetection);
			m_Pages = new OptionPage[lstPages.Items.Count];
			// Without its page (Fax has none) the dialog opens on the first page.
			lstPages.SelectedIndex = Math.Max(0, m_PageOptions.IndexOf(option));
		}

		#endregion

		#region Properties

		public LandaniaPreferences Preferences
		{
			get { return m_Preferences; }
		}

		public Main MainApplicationForm
		{
			get { return m_MainApplicationForm; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Closes the dialog as if OK had been pressed.
		/// </summary>
		public void CloseWithOK()
		{
			if (m_Closed)
				return;
			m_Closed = true;
			ReleasePages();
			m_Preferences.Save();
			bool mustRestart = false;
			foreach (OptionPage page in m_Pages)
			{
				if (page != null && page.MustRestartForOptionToTakeEffect)
					mustRestart = true;
			}
			if (mustRestart)
			{
				MessageBox.Show(this, "Restart the program for the changed options to take effect.", "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void CloseWithCancel()
		{
			if (m_Closed)
				return;
			m_Closed = true;
			ReleasePages();
			m_Preferences.Restore(m_OriginalPreferences);
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Takes the pages out of the dialog (Dispose disposes them). A page that holds the focus
		/// gets its Leave now and writes its values, so nothing a page writes can come after a
		/// save or a restore.
		/// </summary>
		private void ReleasePages()
		{
			m_ActivePage = null;
			pnlPage.Controls.Clear();
		}

		private void AddPage(string title, PossibleOptions option)
		{
			lstPages.Items.Add(title);
			m_PageOptions.Add(option);
		}

		private OptionPage CreatePage(PossibleOptions option)
		{
			switch (option)
			{
				case PossibleOptions.Letter:
					LandaniaOptionsLetter letter = new LandaniaOptionsLetter(this);
					letter.ControlInfoChanged += new ControlInfoChangedDelegate(Page_ControlInfoChanged);
					return letter;
				case PossibleOptions.MailAnalyse:
					LandaniaOptionsMailAnalyse mailAnalyse = new LandaniaOptionsMailAnalyse(this);
					mailAnalyse.ControlInfoChanged += new ControlInfoChangedDelegate(Page_ControlInfoChanged);
					return mailAnalyse;
				case PossibleOptions.BouncedEmailsDetection:
					LandaniaOptionsBouncedEmails bouncedEmails = new LandaniaOptionsBouncedEmails(this);
					bouncedEmails.ControlInfoChanged += new ControlInfoChangedDelegate(Page_ControlInfoChanged);
					return bouncedEmails;
				default:
					LandaniaOptionsEMail email = new LandaniaOptionsEMail(this);
					email.ControlInfoChanged += new ControlInfoChangedDelegate(Page_ControlInfoChanged);
					return email;
			}
		}

		private void ShowPage(int index)
		{
			if (m_Pages[index] == null)
			{
				m_Pages[index] = CreatePage((PossibleOptions)m_PageOptions[index]);
				m_Pages[index].Dock = DockStyle.Fill;
				m_Pages[index].Visible = false;
				pnlPage.Controls.Add(m_Pages[index]);
			}
			if (m_ActivePage == m_Pages[index])
				return;
			if (m_ActivePage != null)
				m_ActivePage.Visible = false;
			m_ActivePage = m_Pages[index];
			m_ActivePage.Visible = true;
			lblInfo.Text = "";
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Closing with the window's close box counts as Cancel.
			base.OnClosing(e);
			if (!e.Cancel && !m_Closed)
			{
				m_Closed = true;
				ReleasePages();
				m_Preferences.Restore(m_OriginalPreferences);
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
				foreach (OptionPage page in m_Pages)
				{
					if (page != null)
						page.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Event handlers

		private void lstPages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstPages.SelectedIndex >= 0)
				ShowPage(lstPages.SelectedIndex);
		}

		private void Page_ControlInfoChanged(object sender, string message)
		{
			lblInfo.Text = message;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			CloseWithOK();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			CloseWithCancel();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstPages = new System.Windows.Forms.ListBox();
			this.pnlPage = new System.Windows.Forms.Panel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstPages
			// 
			this.lstPages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.lstPages.IntegralHeight = false;
			this.lstPages.Location = new System.Drawing.Point(8, 8);
			this.lstPages.Name = "lstPages";
			this.lstPages.Size = new System.Drawing.Size(136, 440);
			this.lstPages.TabIndex = 0;
			this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
			// 
			// pnlPage
			// 
			this.pnlPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPage.Location = new System.Drawing.Point(152, 8);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new System.Drawing.Size(560, 440);
			this.pnlPage.TabIndex = 1;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Location = new System.Drawing.Point(8, 456);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(528, 32);
			this.lblInfo.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(552, 460);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(637, 460);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// LandaniaOptionsFRM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(720, 494);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.pnlPage);
			this.Controls.Add(this.lstPages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LandaniaOptionsFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
