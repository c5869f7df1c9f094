/*
 * Builds a tree of the Outlook stores and folders and lets the user pick one contact folder or
 * distribution list. The constructor fills the tree once by walking each store recursively through
 * CreateFolderNode. Each selection change re-runs UpdateOK, so OK is enabled only on a usable
 * node. OK stores that node's folder or list and closes the dialog. Cancel leaves both results
 * null.
 */
using System;
using System.Windows.Forms;
using IxsaRex.OUTLOOK9.Interop;
using LandaNia.Logic;

namespace LandaNia.DataLoadeFRMS
{
	/// <summary>
	/// Shows the Outlook folders as a tree, with the distribution lists under the contact folder
	/// that holds them. OK takes the chosen contact folder or distribution list.
	/// </summary>
	public class OutlookContactFolderChooser : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TreeView treeFolders;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// At most one of these two is set by OK; the other stays null, so callers check both.
		/// </summary>
		private MAPIFolder m_ChosenFolder = null;
		private DistListItem m_ChosenDistributionList = null;

		#endregion

		#region Constructor

		public OutlookContactFolderChooser()
		{
			InitializeComponent();
			// FillTree runs before UpdateOK, which reads the selection; with no node selected, OK
			// starts disabled.
			FillTree();
			UpdateOK();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The contact folder chosen with OK, or null.
		/// </summary>
		public MAPIFolder ChosenFolder
		{
			get { return m_ChosenFolder; }
		}

		/// <summary>
		/// The distribution list chosen with OK, or null.
		/// </summary>
		public DistListItem ChosenDistributionList
		{
			get { return m_ChosenDistributionList; }
		}

		#endregion

		#region Methods

		private void FillTree()
		{
			treeFolders.BeginUpdate();
			treeFolders.Nodes.Clear();
			NameSpace nameSpace = OutlookFunctions.MapiNameSpace;
			// Without a MAPI namespace the tree stays empty, so OK can never be enabled.
			if (nameSpace != null)
			{
				Folders stores = nameSpace.Folders;
				// GetFirst and GetNext step through the collection until they return null.
				for (MAPIFolder store = stores.GetFirst(); store != null; store = stores.GetNext())
					treeFolders.Nodes.Add(CreateFolderNode(store));
			}
			treeFolders.ExpandAll();
			treeFolders.EndUpdate();
		}

		/// <summary>
		/// The node of a folder with its sub-folders, and for a contact folder its distribution
		/// lists.
		/// </summary>
		private TreeNode CreateFolderNode(MAPIFolder folder)
		{
			TreeNodeOutlookFolder node = new TreeNodeOutlookFolder(folder);
			Folders subFolders = folder.Folders;
			// Sub-folders are added before distribution lists, so under a contact folder the lists
			// appear after its sub-folders.
			for (MAPIFolder subFolder = subFolders.GetFirst(); subFolder != null; subFolder = subFolders.GetNext())
				node.Nodes.Add(CreateFolderNode(subFolder));
			if (folder.DefaultItemType == OlItemType.olContactItem)
			{
				Items items = folder.Items;
				// Outlook collections are indexed from 1.
				for (int i = 1; i <= items.Count; i++)
				{
					// The "as" cast yields null for contacts and other items, which are then
					// skipped.
					DistListItem distList = items.Item(i) as DistListItem;
					if (distList != null)
						node.Nodes.Add(new TreeNodeOutlookDisList(distList));
				}
			}
			return node;
		}

		private void UpdateOK()
		{
			TreeNode node = treeFolders.SelectedNode;
			// A folder node counts only when its default item type is contact.
			btnOK.Enabled = node is TreeNodeOutlookDisList ||
				(node is TreeNodeOutlookFolder && ((TreeNodeOutlookFolder)node).Folder.DefaultItemType == OlItemType.olContactItem);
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
			UpdateOK();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			TreeNode node = treeFolders.SelectedNode;
			// The else cast holds because UpdateOK enables OK only for these two node types.
			if (node is TreeNodeOutlookDisList)
				m_ChosenDistributionList = ((TreeNodeOutlookDisList)node).DistributionList;
			else
				m_ChosenFolder = ((TreeNodeOutlookFolder)node).Folder;
			// Setting DialogResult on a modal form closes it.
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.treeFolders = new System.Windows.Forms.TreeView();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(304, 32);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Choose the contact folder or the distribution list to load the recipients from:";
			// 
			// treeFolders
			// 
			this.treeFolders.HideSelection = false;
			this.treeFolders.Location = new System.Drawing.Point(8, 44);
			this.treeFolders.Name = "treeFolders";
			this.treeFolders.Size = new System.Drawing.Size(304, 256);
			this.treeFolders.TabIndex = 1;
			this.treeFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeFolders_AfterSelect);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(152, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(237, 312);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// OutlookContactFolderChooser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 344);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.treeFolders);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OutlookContactFolderChooser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Outlook contacts";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
