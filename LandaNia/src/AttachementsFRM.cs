/*
 * Lists the attachments of one collection in a details view and edits that collection in place, so
 * changes reach the caller with no separate save step. FillAttachements rebuilds both the rows and
 * their icon image list from the collection. The add and remove handlers change the collection
 * first and then call it again, which keeps the rows, their Tag references and the icon indexes in
 * step. The Remove button is enabled only while rows are selected.
 */
using System;
using System.Windows.Forms;
using LandaNia.Data;

namespace LandaNia
{
	/// <summary>
	/// Shows the attachments of a mail; files are added to and removed from the given
	/// collection directly.
	/// </summary>
	public class AttachementsFRM : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.ListView lstAttachements;
		private System.Windows.Forms.ColumnHeader colFileName;
		private System.Windows.Forms.ColumnHeader colSize;
		private System.Windows.Forms.ColumnHeader colPath;
		private System.Windows.Forms.ImageList imgLstIcons;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Owned by the caller; the form works on it directly and never copies it.
		/// </summary>
		private Attachements m_Attachements;

		#endregion

		#region Constructor

		public AttachementsFRM(Attachements attachements)
		{
			InitializeComponent();
			m_Attachements = attachements;
			FillAttachements();
		}

		#endregion

		#region Methods

		private void FillAttachements()
		{
			lstAttachements.BeginUpdate();
			lstAttachements.Items.Clear();
			// Icons are cleared along with the rows, so each row's ImageIndex counts from zero
			// again.
			imgLstIcons.Images.Clear();
			foreach (Attachement att in m_Attachements)
			{
				ListViewItem item = new ListViewItem(new string[] { att.FileName, GetSizeText(att.FileSize), att.Path });
				// The row keeps its Attachement, so removal works on the object itself and not on
				// the displayed text.
				item.Tag = att;
				System.Drawing.Icon icon = att.IconOfFile;
				if (icon != null)
				{
					imgLstIcons.Images.Add(icon);
					// The icon just added is the last image; a row whose file has no icon gets no
					// image index.
					item.ImageIndex = imgLstIcons.Images.Count - 1;
				}
				lstAttachements.Items.Add(item);
			}
			lstAttachements.EndUpdate();
			// The refill drops the selection, so Remove starts disabled until a row is picked.
			btnRemove.Enabled = false;
		}

		/// <summary>
		/// The size in kilobytes, rounded up: 1500 bytes give "2 KB".
		/// </summary>
		private static string GetSizeText(long size)
		{
			// 0 bytes give "0 KB" and 1024 bytes give "1 KB"; one more byte gives "2 KB".
			return ((size + 1023) / 1024).ToString() + " KB";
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

		private void lstAttachements_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnRemove.Enabled = lstAttachements.SelectedItems.Count > 0;
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = true;
			dlg.Filter = "All files (*.*)|*.*";
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				foreach (string file in dlg.FileNames)
				{
					Attachement att = new Attachement(file);
					// A file already in the collection, as Attachement's own equality judges it,
					// is skipped.
					if (!m_Attachements.Contains(att))
						m_Attachements.Add(att);
				}
				FillAttachements();
			}
			// The dialog is released whether or not the user confirmed.
			dlg.Dispose();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in lstAttachements.SelectedItems)
				m_Attachements.Remove((Attachement)item.Tag);
			FillAttachements();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lstAttachements = new System.Windows.Forms.ListView();
			this.colFileName = new System.Windows.Forms.ColumnHeader();
			this.colSize = new System.Windows.Forms.ColumnHeader();
			this.colPath = new System.Windows.Forms.ColumnHeader();
			this.imgLstIcons = new System.Windows.Forms.ImageList(this.components);
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstAttachements
			// 
			this.lstAttachements.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.colFileName,
																							  this.colSize,
																							  this.colPath});
			this.lstAttachements.FullRowSelect = true;
			this.lstAttachements.HideSelection = false;
			this.lstAttachements.Location = new System.Drawing.Point(8, 8);
			this.lstAttachements.Name = "lstAttachements";
			this.lstAttachements.Size = new System.Drawing.Size(424, 224);
			this.lstAttachements.SmallImageList = this.imgLstIcons;
			this.lstAttachements.TabIndex = 0;
			this.lstAttachements.View = System.Windows.Forms.View.Details;
			this.lstAttachements.SelectedIndexChanged += new System.EventHandler(this.lstAttachements_SelectedIndexChanged);
			// 
			// colFileName
			// 
			this.colFileName.Text = "File";
			this.colFileName.Width = 140;
			// 
			// colSize
			// 
			this.colSize.Text = "Size";
			this.colSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.colSize.Width = 70;
			// 
			// colPath
			// 
			this.colPath.Text = "Path";
			this.colPath.Width = 200;
			// 
			// imgLstIcons
			// 
			this.imgLstIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imgLstIcons.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 240);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(88, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(104, 240);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(88, 23);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(344, 240);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			// 
			// AttachementsFRM
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 272);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lstAttachements);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AttachementsFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Attachments";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
