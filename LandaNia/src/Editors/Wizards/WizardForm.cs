using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.Editors.Wizards
{
	/// <summary>
	/// Hosts the pages of a wizard with a header band (title and description of the page shown)
	/// and the Back, Next, Finish and Cancel buttons. The buttons raise Back, Next, Finish and
	/// Cancel; the handlers decide through <see cref="EventNextArgs.Step"/> how many pages to
	/// move, where 0 keeps the current page.
	/// </summary>
	public class WizardForm : System.Windows.Forms.UserControl
	{
		#region Delegates and event arguments

		public delegate void WizardNextEventHandler(object sender, EventNextArgs e);
		public delegate void WizardCancelEventHandler(object sender, EventWizardCancelArgs e);

		/// <summary>
		/// Carries the page a button was pressed on and the number of pages to move. Step starts
		/// at 1; a handler sets 0 to stay on the page or a larger value to skip pages.
		/// </summary>
		public class EventNextArgs : EventArgs
		{
			private WizardPageBase m_CurrentPage;
			private int m_Step;

			public EventNextArgs(WizardPageBase currentPage, int step)
			{
				m_CurrentPage = currentPage;
				m_Step = step;
			}

			public WizardPageBase CurrentPage
			{
				get { return m_CurrentPage; }
			}

			public int Step
			{
				get { return m_Step; }
				set { m_Step = value; }
			}
		}

		/// <summary>
		/// Setting Cancel to true keeps the wizard open.
		/// </summary>
		public class EventWizardCancelArgs : CancelEventArgs
		{
			public EventWizardCancelArgs()
			{
			}
		}

		/// <summary>
		/// The wizard's pages in showing order. Adding a page puts it into the wizard; the first
		/// page added is shown.
		/// </summary>
		public class WizardPageCollection : CollectionBase
		{
			private WizardForm m_Owner;

			internal WizardPageCollection(WizardForm owner)
			{
				m_Owner = owner;
			}

			public WizardPageBase this[int index]
			{
				get { return (WizardPageBase)List[index]; }
			}

			public int Add(WizardPageBase page)
			{
				return List.Add(page);
			}

			public void AddRange(WizardPageBase[] pages)
			{
				foreach (WizardPageBase page in pages)
					Add(page);
			}

			public int IndexOf(WizardPageBase page)
			{
				return List.IndexOf(page);
			}

			protected override void OnInsertComplete(int index, object value)
			{
				base.OnInsertComplete(index, value);
				m_Owner.OnPageAdded((WizardPageBase)value, index);
			}

			protected override void OnRemoveComplete(int index, object value)
			{
				base.OnRemoveComplete(index, value);
				m_Owner.OnPageRemoved((WizardPageBase)value);
			}
		}

		#endregion

		#region Events

		public event WizardNextEventHandler Next;
		public event WizardNextEventHandler Back;
		public event WizardNextEventHandler Finish;
		public event WizardNextEventHandler PageShown;
		public event WizardCancelEventHandler Cancel;
		public event EventHandler WizardClosed;

		#endregion

		#region Members

		private WizardPageCollection m_Pages;
		private int m_PageIndex = -1;

		private System.Windows.Forms.Panel pnlHeader;
		private System.Windows.Forms.Panel pnlPages;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.Button btnCancel;

		#endregion

		public WizardForm()
		{
			m_Pages = new WizardPageCollection(this);
			InitializeComponent();
			UpdateButtons();
		}

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WizardPageCollection Pages
		{
			get { return m_Pages; }
		}

		/// <summary>
		/// The index of the page shown, -1 while there are no pages. Setting an index outside
		/// the pages is ignored.
		/// </summary>
		public int PageIndex
		{
			get { return m_PageIndex; }
			set
			{
				if (value >= 0 && value < m_Pages.Count)
					ActivatePage(value);
			}
		}

		private WizardPageBase CurrentPage
		{
			get { return (m_PageIndex >= 0 && m_PageIndex < m_Pages.Count) ? m_Pages[m_PageIndex] : null; }
		}

		#endregion

		#region Page handling

		private void OnPageAdded(WizardPageBase page, int index)
		{
			page.Index = index;
			page.WizardPageParent = this;
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			pnlPages.Controls.Add(page);
			if (m_PageIndex < 0)
				ActivatePage(index);
			else
				UpdateButtons();
		}

		private void OnPageRemoved(WizardPageBase page)
		{
			pnlPages.Controls.Remove(page);
			if (m_PageIndex >= m_Pages.Count)
				m_PageIndex = m_Pages.Count - 1;
			if (m_PageIndex >= 0)
				ActivatePage(m_PageIndex);
			else
				UpdateButtons();
		}

		/// <summary>
		/// Shows the page at index, hides the others and raises PageShown.
		/// </summary>
		private void ActivatePage(int index)
		{
			m_PageIndex = index;
			WizardPageBase page = m_Pages[index];
			page.Visible = true;
			page.BringToFront();
			foreach (WizardPageBase other in m_Pages)
			{
				if (other != page)
					other.Visible = false;
			}
			RefreshHeader(page);
			UpdateButtons();
			OnPageShown(new EventNextArgs(page, 0));
		}

		/// <summary>
		/// Shows the header of the page when it is the page shown. Welcome-style pages draw their
		/// own texts, so the header is hidden for them.
		/// </summary>
		internal void RefreshHeader(WizardPageBase page)
		{
			if (page == null || page != CurrentPage)
				return;
			pnlHeader.Visible = !(page is WizardWelcomePage && ((WizardWelcomePage)page).WelcomePage);
			pnlHeader.Invalidate();
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			WizardPageBase page = CurrentPage;
			btnBack.Enabled = m_PageIndex > 0;
			btnNext.Enabled = page != null && m_PageIndex < m_Pages.Count - 1;
			btnFinish.Enabled = page != null && (m_PageIndex == m_Pages.Count - 1 || (page is WizardFinalPage && ((WizardFinalPage)page).FinishPage));
		}

		/// <summary>
		/// Closes the form holding the wizard and raises WizardClosed. A modal form is closed
		/// through its DialogResult, unless a handler has set one already.
		/// </summary>
		private void CloseWizard(DialogResult result)
		{
			Form form = FindForm();
			if (form != null)
			{
				if (form.Modal)
				{
					if (form.DialogResult == DialogResult.None)
						form.DialogResult = result;
				}
				else
				{
					form.Close();
				}
			}
			OnWizardClosed(EventArgs.Empty);
		}

		/// <summary>
		/// Makes only the current page visible; pages may have been made visible by the form's
		/// designer code after they were added.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WizardPageBase page = CurrentPage;
			foreach (WizardPageBase other in m_Pages)
				other.Visible = (other == page);
			RefreshHeader(page);
		}

		#endregion

		#region Button handlers

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (CurrentPage == null)
				return;
			EventNextArgs args = new EventNextArgs(CurrentPage, 1);
			OnNext(args);
			if (args.Step != 0)
				ActivatePage(Math.Max(0, Math.Min(m_Pages.Count - 1, m_PageIndex + args.Step)));
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			if (CurrentPage == null)
				return;
			EventNextArgs args = new EventNextArgs(CurrentPage, 1);
			OnBack(args);
			if (args.Step != 0)
				ActivatePage(Math.Max(0, Math.Min(m_Pages.Count - 1, m_PageIndex - args.Step)));
		}

		/// <summary>
		/// Finish first raises Next for the page shown, so the checks a wizard makes when
		/// leaving a page also run on its last page; Step 0 from either event keeps the wizard
		/// open.
		/// </summary>
		private void btnFinish_Click(object sender, EventArgs e)
		{
			if (CurrentPage == null)
				return;
			EventNextArgs args = new EventNextArgs(CurrentPage, 1);
			OnNext(args);
			if (args.Step == 0)
				return;
			args = new EventNextArgs(CurrentPage, 1);
			OnFinish(args);
			if (args.Step == 0)
				return;
			CloseWizard(DialogResult.OK);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			EventWizardCancelArgs args = new EventWizardCancelArgs();
			OnCancel(args);
			if (!args.Cancel)
				CloseWizard(DialogResult.Cancel);
		}

		#endregion

		#region Event raisers

		protected virtual void OnNext(EventNextArgs e)
		{
			if (Next != null)
				Next(this, e);
		}

		protected virtual void OnBack(EventNextArgs e)
		{
			if (Back != null)
				Back(this, e);
		}

		protected virtual void OnFinish(EventNextArgs e)
		{
			if (Finish != null)
				Finish(this, e);
		}

		protected virtual void OnPageShown(EventNextArgs e)
		{
			if (PageShown != null)
				PageShown(this, e);
		}

		protected virtual void OnCancel(EventWizardCancelArgs e)
		{
			if (Cancel != null)
				Cancel(this, e);
		}

		protected virtual void OnWizardClosed(EventArgs e)
		{
			if (WizardClosed != null)
				WizardClosed(this, e);
		}

		#endregion

		#region Header painting

		private void pnlHeader_Paint(object sender, PaintEventArgs e)
		{
			WizardPageBase page = CurrentPage;
			if (page == null)
				return;
			int right = pnlHeader.ClientSize.Width - 8;
			if (page.HeaderImage != null)
			{
				int height = Math.Min(page.HeaderImage.Height, pnlHeader.ClientSize.Height - 8);
				int width = page.HeaderImage.Width * height / Math.Max(page.HeaderImage.Height, 1);
				right -= width;
				e.Graphics.DrawImage(page.HeaderImage, new Rectangle(right, 4, width, height));
				right -= 8;
			}
			int textWidth = Math.Max(right - 16, 1);
			using (Font titleFont = new Font(Font, FontStyle.Bold))
			using (Brush brush = new SolidBrush(ForeColor))
			{
				e.Graphics.DrawString(page.Title, titleFont, brush, new RectangleF(16, 8, textWidth, 18));
				e.Graphics.DrawString(page.Description, Font, brush, new RectangleF(32, 28, Math.Max(textWidth - 16, 1), pnlHeader.ClientSize.Height - 30));
			}
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, pnlHeader.ClientSize.Height - 1, pnlHeader.ClientSize.Width, pnlHeader.ClientSize.Height - 1);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.pnlPages = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.lblLine = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.White;
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(418, 64);
			this.pnlHeader.TabIndex = 0;
			this.pnlHeader.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHeader_Paint);
			this.pnlHeader.Resize += new System.EventHandler(this.pnlHeader_Resize);
			// 
			// pnlPages
			// 
			this.pnlPages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPages.Location = new System.Drawing.Point(0, 64);
			this.pnlPages.Name = "pnlPages";
			this.pnlPages.Size = new System.Drawing.Size(418, 257);
			this.pnlPages.TabIndex = 1;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.lblLine);
			this.pnlButtons.Controls.Add(this.btnBack);
			this.pnlButtons.Controls.Add(this.btnNext);
			this.pnlButtons.Controls.Add(this.btnFinish);
			this.pnlButtons.Controls.Add(this.btnCancel);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Location = new System.Drawing.Point(0, 321);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(418, 47);
			this.pnlButtons.TabIndex = 2;
			// 
			// lblLine
			// 
			this.lblLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblLine.Location = new System.Drawing.Point(0, 0);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new System.Drawing.Size(418, 2);
			this.lblLine.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBack.Location = new System.Drawing.Point(96, 12);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "< &Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNext.Location = new System.Drawing.Point(171, 12);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "&Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFinish.Location = new System.Drawing.Point(254, 12);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(75, 23);
			this.btnFinish.TabIndex = 3;
			this.btnFinish.Text = "&Finish";
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(335, 12);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// WizardForm
			// 
			this.Controls.Add(this.pnlPages);
			this.Controls.Add(this.pnlHeader);
			this.Controls.Add(this.pnlButtons);
			this.Name = "WizardForm";
			this.Size = new System.Drawing.Size(418, 368);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private void pnlHeader_Resize(object sender, EventArgs e)
		{
			pnlHeader.Invalidate();
		}
	}
}
