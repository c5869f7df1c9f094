using System;
using System.Windows.Forms;
using IxsaRex.OUTLOOK9.Interop;
using LandaNia.DataLoadeFRMS;
using LandaNia.Logic;

namespace LandaNia.UI
{
	/// <summary>
	/// Shows the Outlook mail folders as a tree to choose the folder in which bounced e-mails
	/// are searched. The inbox is chosen at the start.
	/// </summary>
	public class OutlookInboxFolderChooser : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.TreeView treeFolders;
		private System.Windows.Forms.Button btnOK;
		private System.ComponentModel.Container components = null;

		private TreeNodeOutlookFolder m_InboxNode = null;
		private MAPIFolder m_ChosenFolder = null;

		#endregion

		#region Constructor

		public OutlookInboxFolderChooser()
		{
			InitializeComponent();
			FillTree();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The folder selected when the dialog closed (at the start the inbox), or null when there is none.
		/// </summary>
		public MAPIFolder ChosenFolder
		{
			get { return m_ChosenFolder; }
		}

		#endregion

		#region Methods

		private void FillTree()
		{
			treeFolders.BeginUpdate();
			treeFolders.Nodes.Clear();
			NameSpace nameSpace = OutlookFunctions.MapiNameSpace;
			if (nameSpace != null)
			{
				m_InboxNode = new TreeNodeOutlookFolder(nameSpace.GetDefaultFolder(OlDefaultFolders.olFolderInbox));
				Folders stores = nameSpace.Folders;
				for (MAPIFolder store = stores.GetFirst(); store != null; store = stores.GetNext())
				{
					if (store.DefaultItemType == OlItemType.olMailItem)
						treeFolders.Nodes.Add(CreateFolderNode(store));
				}
			}
			treeFolders.ExpandAll();
			treeFolders.EndUpdate();
			if (m_InboxNode != null && m_InboxNode.TreeView == treeFolders)
				treeFolders.SelectedNode = m_InboxNode;
		}

		/// <summary>
		/// The node of a mail folder with its mail sub-folders. The inbox's node replaces
		/// m_InboxNode, so that it can be selected.
		/// </summary>
		private TreeNode CreateFolderNode(MAPIFolder folder)
		{
			TreeNodeOutlookFolder node = new TreeNodeOutlookFolder(folder);
			Folders subFolders = folder.Folders;
			for (MAPIFolder subFolder = subFolders.GetFirst(); subFolder != null; subFolder = subFolders.GetNext())
			{
				if (subFolder.DefaultItemType == OlItemType.olMailItem)
					node.Nodes.Add(CreateFolderNode(subFolder));
			}
			if (node.Equals(m_InboxNode))
				m_InboxNode = node;
			return node;
		}

		/// <summary>
		/// Keeps the selected folder: once the dialog has closed, its tree no longer holds the selection.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			TreeNodeOutlookFolder node = treeFolders.SelectedNode as TreeNodeOutlookFolder;
			m_ChosenFolder = node != null ? node.Folder : null;
			base.OnClosed(e);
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
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(304, 32);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Choose the folder in which the bounced e-mails are searched:";
			// 
			// treeFolders
			// 
			this.treeFolders.HideSelection = false;
			this.treeFolders.Location = new System.Drawing.Point(8, 44);
			this.treeFolders.Name = "treeFolders";
			this.treeFolders.Size = new System.Drawing.Size(304, 256);
			this.treeFolders.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(237, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// OutlookInboxFolderChooser
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 344);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.treeFolders);
			this.Controls.Add(this.lblInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OutlookInboxFolderChooser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Outlook folder";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
