/*
 * Lets the user pick an image file from a folder tree rooted at GlobalVariables.BANNERS_FOLDER,
 * and choose whether and where a logo is placed on it. The constructor fills the alignment combo
 * with every ContentAlignment value, builds the tree recursively and selects a starting folder.
 * Selecting a tree node fills the image list with that folder's image files. After the dialog
 * closes, the caller reads ChosenBanner, IncludeLogo and LogoAlignment; UpdateControls keeps OK
 * disabled until an image is selected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI
{
	/// <summary>
	/// Shows the banners of the program's banner folder, folder by folder, to choose one, and
	/// whether and where the company logo is drawn on it.
	/// </summary>
	public class BannerGalery : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.TreeView treeFolders;
		private ImageListView imgLstBanners;
		private System.Windows.Forms.CheckBox chkIncludeLogo;
		private System.Windows.Forms.Label lblLogoAlignment;
		private System.Windows.Forms.ComboBox cmbLogoAlignment;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Compared after ToLower, so entries must be lower case and carry the leading dot that
		/// Path.GetExtension returns; "a.JPG" matches, "a.tiff" is skipped.
		/// </summary>
		private static readonly string[] BannerExtensions = new string[] { ".gif", ".jpg", ".jpeg", ".png", ".bmp" };

		#endregion

		#region Constructor

		public BannerGalery()
		{
			InitializeComponent();
			foreach (ContentAlignment alignment in Enum.GetValues(typeof(ContentAlignment)))
				cmbLogoAlignment.Items.Add(alignment);
			// Preselected so that LogoAlignment has a value to cast before the user picks one.
			cmbLogoAlignment.SelectedItem = ContentAlignment.TopLeft;
			// FillFolders sets SelectedNode, which raises AfterSelect and fills the image list;
			// UpdateControls then disables the alignment controls for the unchecked box.
			FillFolders();
			UpdateControls();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The path of the chosen banner, or null.
		/// </summary>
		public string ChosenBanner
		{
			// Null while no image is selected, which UpdateControls uses to disable OK.
			get { return imgLstBanners.SelectedItem != null ? imgLstBanners.SelectedItem.ImagePath : null; }
		}

		public bool IncludeLogo
		{
			get { return chkIncludeLogo.Checked; }
		}

		public ContentAlignment LogoAlignment
		{
			get { return (ContentAlignment)cmbLogoAlignment.SelectedItem; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The banner folder and its sub-folders; the default banner folder is selected.
		/// </summary>
		private void FillFolders()
		{
			treeFolders.BeginUpdate();
			// The whole tree is built between BeginUpdate and EndUpdate, so the control redraws
			// once; the selection is made after EndUpdate.
			DirTreeNode root = CreateFolderNode(GlobalVariables.BANNERS_FOLDER);
			treeFolders.Nodes.Add(root);
			treeFolders.ExpandAll();
			treeFolders.EndUpdate();
			TreeNode selected = root;
			// Only direct children of the root are compared, ignoring case; if none matches
			// BANNERS_FOLDER_DEFAULT, the root stays selected.
			foreach (TreeNode node in root.Nodes)
			{
				if (string.Compare(((DirTreeNode)node).Directory, GlobalVariables.BANNERS_FOLDER_DEFAULT, true) == 0)
					selected = node;
			}
			treeFolders.SelectedNode = selected;
		}

		private static DirTreeNode CreateFolderNode(string dir)
		{
			DirTreeNode node = new DirTreeNode(dir);
			// Recursion follows every sub-folder to any depth; sorting puts siblings in
			// alphabetical order rather than the order the file system returns.
			string[] subDirs = Directory.GetDirectories(dir);
			Array.Sort(subDirs);
			foreach (string subDir in subDirs)
				node.Nodes.Add(CreateFolderNode(subDir));
			return node;
		}

		/// <summary>
		/// Shows the banners (images) of the folder.
		/// </summary>
		private void ShowBanners(string dir)
		{
			imgLstBanners.Items.Clear();
			// Only the folder's own files are listed, not those of its sub-folders.
			string[] files = Directory.GetFiles(dir);
			Array.Sort(files);
			foreach (string file in files)
			{
				if (Array.IndexOf(BannerExtensions, Path.GetExtension(file).ToLower()) >= 0)
					imgLstBanners.Items.Add(new ImageListViewItem(file));
			}
		}

		private void UpdateControls()
		{
			cmbLogoAlignment.Enabled = lblLogoAlignment.Enabled = chkIncludeLogo.Checked;
			// OK closes the dialog through its designer-set DialogResult, so it must stay disabled
			// while ChosenBanner is null.
			btnOK.Enabled = ChosenBanner != null;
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

		private void treeFolders_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Every node is created by CreateFolderNode as a DirTreeNode, so the cast holds.
			ShowBanners(((DirTreeNode)e.Node).Directory);
			UpdateControls();
		}

		private void imgLstBanners_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		private void chkIncludeLogo_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.treeFolders = new System.Windows.Forms.TreeView();
			this.imgLstBanners = new LandaNia.UI.ImageListView();
			this.chkIncludeLogo = new System.Windows.Forms.CheckBox();
			this.lblLogoAlignment = new System.Windows.Forms.Label();
			this.cmbLogoAlignment = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// treeFolders
			// 
			this.treeFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.treeFolders.HideSelection = false;
			this.treeFolders.Location = new System.Drawing.Point(8, 8);
			this.treeFolders.Name = "treeFolders";
			this.treeFolders.Size = new System.Drawing.Size(176, 392);
			this.treeFolders.TabIndex = 0;
			this.treeFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterSelect);
			// 
			// imgLstBanners
			// 
			this.imgLstBanners.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.imgLstBanners.Location = new System.Drawing.Point(192, 8);
			this.imgLstBanners.Name = "imgLstBanners";
			this.imgLstBanners.Size = new System.Drawing.Size(416, 392);
			this.imgLstBanners.TabIndex = 1;
			this.imgLstBanners.SelectedIndexChanged += new System.EventHandler(this.imgLstBanners_SelectedIndexChanged);
			// 
			// chkIncludeLogo
			// 
			this.chkIncludeLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkIncludeLogo.Location = new System.Drawing.Point(8, 412);
			this.chkIncludeLogo.Name = "chkIncludeLogo";
			this.chkIncludeLogo.Size = new System.Drawing.Size(200, 20);
			this.chkIncludeLogo.TabIndex = 2;
			this.chkIncludeLogo.Text = "Draw the company logo on it";
			this.chkIncludeLogo.CheckedChanged += new System.EventHandler(this.chkIncludeLogo_CheckedChanged);
			// 
			// lblLogoAlignment
			// 
			this.lblLogoAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblLogoAlignment.Location = new System.Drawing.Point(216, 412);
			this.lblLogoAlignment.Name = "lblLogoAlignment";
			this.lblLogoAlignment.Size = new System.Drawing.Size(80, 21);
			this.lblLogoAlignment.TabIndex = 3;
			this.lblLogoAlignment.Text = "Logo position:";
			this.lblLogoAlignment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbLogoAlignment
			// 
			this.cmbLogoAlignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbLogoAlignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLogoAlignment.Location = new System.Drawing.Point(304, 412);
			this.cmbLogoAlignment.Name = "cmbLogoAlignment";
			this.cmbLogoAlignment.Size = new System.Drawing.Size(120, 21);
			this.cmbLogoAlignment.TabIndex = 4;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(448, 412);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(533, 412);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// BannerGalery
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(616, 444);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbLogoAlignment);
			this.Controls.Add(this.lblLogoAlignment);
			this.Controls.Add(this.chkIncludeLogo);
			this.Controls.Add(this.imgLstBanners);
			this.Controls.Add(this.treeFolders);
			this.MinimizeBox = false;
			this.Name = "BannerGalery";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Banner gallery";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
