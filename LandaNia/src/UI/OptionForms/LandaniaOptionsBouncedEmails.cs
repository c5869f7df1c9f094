/*
 * Shows and edits the bounced-email preferences as one page of the options form. The constructor
 * builds the controls from localized resources and then copies Preferences into them. Two
 * checkboxes each enable a panel of dependent controls through their CheckedChanged handlers. Most
 * settings are written back to Preferences only when the page loses focus. The invalid-email
 * parameter list and the chosen parameter are written at once, by the edit button and the combo
 * handler. The combo is refilled on construction, after editing and whenever the page becomes
 * visible, and each selection rewrites the data-source checkbox text from the template in its Tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Logic;
using LandaNia.UI;
using System.Collections.Specialized;

using Microsoft.Win32;

namespace LandaNia.UI.OptionForms
{
	/// <summary>
	/// Summary description for LandaniaOptionsBouncedEmails.
	/// </summary>
	public class LandaniaOptionsBouncedEmails : OptionPage
	{
		#region Events Declaration 
		/// <summary>
		/// Raised only through OnControlInfoChanged, which skips the call when nobody has
		/// subscribed.
		/// </summary>
		public event ControlInfoChangedDelegate ControlInfoChanged;
		#endregion

		#region Windows Controls
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rdBtnOperationDelete;
		private System.Windows.Forms.RadioButton rdBtnOperationMarkAsRead;
		private System.Windows.Forms.Button btnRestoreFNHFolder;
		private System.Windows.Forms.RadioButton rdBtnOperationDoNoting;
		/// <summary>
		/// Holds the fax and print checkboxes; its Enabled state follows
		/// chkStartOptimalSendingAfterBEH.
		/// </summary>
		private System.Windows.Forms.Panel pnlWhatToDoAfterHBE;
		private System.Windows.Forms.CheckBox chkStartOptimalSendingAfterBEH;
		private System.Windows.Forms.CheckBox chkFaxAfterBEH;
		private System.Windows.Forms.CheckBox chkPrintAfterBEH;
		/// <summary>
		/// Holds btnEdit, label1 and the parameter combo; its Enabled state follows
		/// chkCanModifyEmailInDataSource.
		/// </summary>
		private System.Windows.Forms.Panel pnlSignToAddBeforeEmail;

		private System.Windows.Forms.CheckBox chkCanModifyEmailInDataSource;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.ComboBox cmbBEHInvalidEmailParameter;
		private System.Windows.Forms.Label label1;
		#endregion

		#region Variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Initialize ResourceManager instance with specified assembly and base name.
		/// </summary>
		private System.Resources.ResourceManager OptionsBouncedEmailsresources = new System.Resources.ResourceManager(typeof(LandaniaOptionsBouncedEmails));
		#endregion

		/// <summary>
		/// InitializeComponent must run before ShowConfiguration, because ShowConfiguration reads
		/// and sets the controls it creates.
		/// </summary>
		public LandaniaOptionsBouncedEmails(LandaniaOptionsFRM baseForm) : base(baseForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//control initializings 
			ShowConfiguration();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The owned components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LandaniaOptionsBouncedEmails));
			this.rdBtnOperationDelete = new System.Windows.Forms.RadioButton();
			this.rdBtnOperationMarkAsRead = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.btnRestoreFNHFolder = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.rdBtnOperationDoNoting = new System.Windows.Forms.RadioButton();
			this.chkStartOptimalSendingAfterBEH = new System.Windows.Forms.CheckBox();
			this.chkFaxAfterBEH = new System.Windows.Forms.CheckBox();
			this.chkPrintAfterBEH = new System.Windows.Forms.CheckBox();
			this.pnlWhatToDoAfterHBE = new System.Windows.Forms.Panel();
			this.pnlSignToAddBeforeEmail = new System.Windows.Forms.Panel();
			this.btnEdit = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbBEHInvalidEmailParameter = new System.Windows.Forms.ComboBox();
			this.chkCanModifyEmailInDataSource = new System.Windows.Forms.CheckBox();
			this.pnlWhatToDoAfterHBE.SuspendLayout();
			this.pnlSignToAddBeforeEmail.SuspendLayout();
			this.SuspendLayout();
			// 
			// rdBtnOperationDelete
			// 
			this.rdBtnOperationDelete.AccessibleDescription = resources.GetString("rdBtnOperationDelete.AccessibleDescription");
			this.rdBtnOperationDelete.AccessibleName = resources.GetString("rdBtnOperationDelete.AccessibleName");
			this.rdBtnOperationDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnOperationDelete.Anchor")));
			this.rdBtnOperationDelete.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnOperationDelete.Appearance")));
			this.rdBtnOperationDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationDelete.BackgroundImage")));
			this.rdBtnOperationDelete.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDelete.CheckAlign")));
			this.rdBtnOperationDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnOperationDelete.Dock")));
			this.rdBtnOperationDelete.Enabled = ((bool)(resources.GetObject("rdBtnOperationDelete.Enabled")));
			this.rdBtnOperationDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnOperationDelete.FlatStyle")));
			this.rdBtnOperationDelete.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnOperationDelete.Font")));
			this.rdBtnOperationDelete.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationDelete.Image")));
			this.rdBtnOperationDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDelete.ImageAlign")));
			this.rdBtnOperationDelete.ImageIndex = ((int)(resources.GetObject("rdBtnOperationDelete.ImageIndex")));
			this.rdBtnOperationDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnOperationDelete.ImeMode")));
			this.rdBtnOperationDelete.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnOperationDelete.Location")));
			this.rdBtnOperationDelete.Name = "rdBtnOperationDelete";
			this.rdBtnOperationDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnOperationDelete.RightToLeft")));
			this.rdBtnOperationDelete.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnOperationDelete.Size")));
			this.rdBtnOperationDelete.TabIndex = ((int)(resources.GetObject("rdBtnOperationDelete.TabIndex")));
			this.rdBtnOperationDelete.Text = resources.GetString("rdBtnOperationDelete.Text");
			this.rdBtnOperationDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDelete.TextAlign")));
			this.rdBtnOperationDelete.Visible = ((bool)(resources.GetObject("rdBtnOperationDelete.Visible")));
			// 
			// rdBtnOperationMarkAsRead
			// 
			this.rdBtnOperationMarkAsRead.AccessibleDescription = resources.GetString("rdBtnOperationMarkAsRead.AccessibleDescription");
			this.rdBtnOperationMarkAsRead.AccessibleName = resources.GetString("rdBtnOperationMarkAsRead.AccessibleName");
			this.rdBtnOperationMarkAsRead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnOperationMarkAsRead.Anchor")));
			this.rdBtnOperationMarkAsRead.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnOperationMarkAsRead.Appearance")));
			this.rdBtnOperationMarkAsRead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationMarkAsRead.BackgroundImage")));
			this.rdBtnOperationMarkAsRead.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationMarkAsRead.CheckAlign")));
			this.rdBtnOperationMarkAsRead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnOperationMarkAsRead.Dock")));
			this.rdBtnOperationMarkAsRead.Enabled = ((bool)(resources.GetObject("rdBtnOperationMarkAsRead.Enabled")));
			this.rdBtnOperationMarkAsRead.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnOperationMarkAsRead.FlatStyle")));
			this.rdBtnOperationMarkAsRead.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnOperationMarkAsRead.Font")));
			this.rdBtnOperationMarkAsRead.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationMarkAsRead.Image")));
			this.rdBtnOperationMarkAsRead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationMarkAsRead.ImageAlign")));
			this.rdBtnOperationMarkAsRead.ImageIndex = ((int)(resources.GetObject("rdBtnOperationMarkAsRead.ImageIndex")));
			this.rdBtnOperationMarkAsRead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnOperationMarkAsRead.ImeMode")));
			this.rdBtnOperationMarkAsRead.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnOperationMarkAsRead.Location")));
			this.rdBtnOperationMarkAsRead.Name = "rdBtnOperationMarkAsRead";
			this.rdBtnOperationMarkAsRead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnOperationMarkAsRead.RightToLeft")));
			this.rdBtnOperationMarkAsRead.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnOperationMarkAsRead.Size")));
			this.rdBtnOperationMarkAsRead.TabIndex = ((int)(resources.GetObject("rdBtnOperationMarkAsRead.TabIndex")));
			this.rdBtnOperationMarkAsRead.Text = resources.GetString("rdBtnOperationMarkAsRead.Text");
			this.rdBtnOperationMarkAsRead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationMarkAsRead.TextAlign")));
			this.rdBtnOperationMarkAsRead.Visible = ((bool)(resources.GetObject("rdBtnOperationMarkAsRead.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// btnRestoreFNHFolder
			// 
			this.btnRestoreFNHFolder.AccessibleDescription = resources.GetString("btnRestoreFNHFolder.AccessibleDescription");
			this.btnRestoreFNHFolder.AccessibleName = resources.GetString("btnRestoreFNHFolder.AccessibleName");
			this.btnRestoreFNHFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRestoreFNHFolder.Anchor")));
			this.btnRestoreFNHFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRestoreFNHFolder.BackgroundImage")));
			this.btnRestoreFNHFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRestoreFNHFolder.Dock")));
			this.btnRestoreFNHFolder.Enabled = ((bool)(resources.GetObject("btnRestoreFNHFolder.Enabled")));
			this.btnRestoreFNHFolder.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRestoreFNHFolder.FlatStyle")));
			this.btnRestoreFNHFolder.Font = ((System.Drawing.Font)(resources.GetObject("btnRestoreFNHFolder.Font")));
			this.btnRestoreFNHFolder.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreFNHFolder.Image")));
			this.btnRestoreFNHFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRestoreFNHFolder.ImageAlign")));
			this.btnRestoreFNHFolder.ImageIndex = ((int)(resources.GetObject("btnRestoreFNHFolder.ImageIndex")));
			this.btnRestoreFNHFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRestoreFNHFolder.ImeMode")));
			this.btnRestoreFNHFolder.Location = ((System.Drawing.Point)(resources.GetObject("btnRestoreFNHFolder.Location")));
			this.btnRestoreFNHFolder.Name = "btnRestoreFNHFolder";
			this.btnRestoreFNHFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRestoreFNHFolder.RightToLeft")));
			this.btnRestoreFNHFolder.Size = ((System.Drawing.Size)(resources.GetObject("btnRestoreFNHFolder.Size")));
			this.btnRestoreFNHFolder.TabIndex = ((int)(resources.GetObject("btnRestoreFNHFolder.TabIndex")));
			this.btnRestoreFNHFolder.Text = resources.GetString("btnRestoreFNHFolder.Text");
			this.btnRestoreFNHFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRestoreFNHFolder.TextAlign")));
			this.btnRestoreFNHFolder.Visible = ((bool)(resources.GetObject("btnRestoreFNHFolder.Visible")));
			this.btnRestoreFNHFolder.Click += new System.EventHandler(this.btnRestoreFNHFolder_Click);
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// rdBtnOperationDoNoting
			// 
			this.rdBtnOperationDoNoting.AccessibleDescription = resources.GetString("rdBtnOperationDoNoting.AccessibleDescription");
			this.rdBtnOperationDoNoting.AccessibleName = resources.GetString("rdBtnOperationDoNoting.AccessibleName");
			this.rdBtnOperationDoNoting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnOperationDoNoting.Anchor")));
			this.rdBtnOperationDoNoting.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnOperationDoNoting.Appearance")));
			this.rdBtnOperationDoNoting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationDoNoting.BackgroundImage")));
			this.rdBtnOperationDoNoting.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDoNoting.CheckAlign")));
			this.rdBtnOperationDoNoting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnOperationDoNoting.Dock")));
			this.rdBtnOperationDoNoting.Enabled = ((bool)(resources.GetObject("rdBtnOperationDoNoting.Enabled")));
			this.rdBtnOperationDoNoting.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnOperationDoNoting.FlatStyle")));
			this.rdBtnOperationDoNoting.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnOperationDoNoting.Font")));
			this.rdBtnOperationDoNoting.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnOperationDoNoting.Image")));
			this.rdBtnOperationDoNoting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDoNoting.ImageAlign")));
			this.rdBtnOperationDoNoting.ImageIndex = ((int)(resources.GetObject("rdBtnOperationDoNoting.ImageIndex")));
			this.rdBtnOperationDoNoting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnOperationDoNoting.ImeMode")));
			this.rdBtnOperationDoNoting.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnOperationDoNoting.Location")));
			this.rdBtnOperationDoNoting.Name = "rdBtnOperationDoNoting";
			this.rdBtnOperationDoNoting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnOperationDoNoting.RightToLeft")));
			this.rdBtnOperationDoNoting.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnOperationDoNoting.Size")));
			this.rdBtnOperationDoNoting.TabIndex = ((int)(resources.GetObject("rdBtnOperationDoNoting.TabIndex")));
			this.rdBtnOperationDoNoting.Text = resources.GetString("rdBtnOperationDoNoting.Text");
			this.rdBtnOperationDoNoting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnOperationDoNoting.TextAlign")));
			this.rdBtnOperationDoNoting.Visible = ((bool)(resources.GetObject("rdBtnOperationDoNoting.Visible")));
			// 
			// chkStartOptimalSendingAfterBEH
			// 
			this.chkStartOptimalSendingAfterBEH.AccessibleDescription = resources.GetString("chkStartOptimalSendingAfterBEH.AccessibleDescription");
			this.chkStartOptimalSendingAfterBEH.AccessibleName = resources.GetString("chkStartOptimalSendingAfterBEH.AccessibleName");
			this.chkStartOptimalSendingAfterBEH.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkStartOptimalSendingAfterBEH.Anchor")));
			this.chkStartOptimalSendingAfterBEH.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkStartOptimalSendingAfterBEH.Appearance")));
			this.chkStartOptimalSendingAfterBEH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkStartOptimalSendingAfterBEH.BackgroundImage")));
			this.chkStartOptimalSendingAfterBEH.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkStartOptimalSendingAfterBEH.CheckAlign")));
			this.chkStartOptimalSendingAfterBEH.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkStartOptimalSendingAfterBEH.Dock")));
			this.chkStartOptimalSendingAfterBEH.Enabled = ((bool)(resources.GetObject("chkStartOptimalSendingAfterBEH.Enabled")));
			this.chkStartOptimalSendingAfterBEH.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkStartOptimalSendingAfterBEH.FlatStyle")));
			this.chkStartOptimalSendingAfterBEH.Font = ((System.Drawing.Font)(resources.GetObject("chkStartOptimalSendingAfterBEH.Font")));
			this.chkStartOptimalSendingAfterBEH.Image = ((System.Drawing.Image)(resources.GetObject("chkStartOptimalSendingAfterBEH.Image")));
			this.chkStartOptimalSendingAfterBEH.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkStartOptimalSendingAfterBEH.ImageAlign")));
			this.chkStartOptimalSendingAfterBEH.ImageIndex = ((int)(resources.GetObject("chkStartOptimalSendingAfterBEH.ImageIndex")));
			this.chkStartOptimalSendingAfterBEH.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkStartOptimalSendingAfterBEH.ImeMode")));
			this.chkStartOptimalSendingAfterBEH.Location = ((System.Drawing.Point)(resources.GetObject("chkStartOptimalSendingAfterBEH.Location")));
			this.chkStartOptimalSendingAfterBEH.Name = "chkStartOptimalSendingAfterBEH";
			this.chkStartOptimalSendingAfterBEH.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkStartOptimalSendingAfterBEH.RightToLeft")));
			this.chkStartOptimalSendingAfterBEH.Size = ((System.Drawing.Size)(resources.GetObject("chkStartOptimalSendingAfterBEH.Size")));
			this.chkStartOptimalSendingAfterBEH.TabIndex = ((int)(resources.GetObject("chkStartOptimalSendingAfterBEH.TabIndex")));
			this.chkStartOptimalSendingAfterBEH.Text = resources.GetString("chkStartOptimalSendingAfterBEH.Text");
			this.chkStartOptimalSendingAfterBEH.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkStartOptimalSendingAfterBEH.TextAlign")));
			this.chkStartOptimalSendingAfterBEH.Visible = ((bool)(resources.GetObject("chkStartOptimalSendingAfterBEH.Visible")));
			this.chkStartOptimalSendingAfterBEH.CheckedChanged += new System.EventHandler(this.chkStartOptimalSendingAfterBEH_CheckedChanged);
			// 
			// chkFaxAfterBEH
			// 
			this.chkFaxAfterBEH.AccessibleDescription = resources.GetString("chkFaxAfterBEH.AccessibleDescription");
			this.chkFaxAfterBEH.AccessibleName = resources.GetString("chkFaxAfterBEH.AccessibleName");
			this.chkFaxAfterBEH.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkFaxAfterBEH.Anchor")));
			this.chkFaxAfterBEH.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkFaxAfterBEH.Appearance")));
			this.chkFaxAfterBEH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFaxAfterBEH.BackgroundImage")));
			this.chkFaxAfterBEH.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFaxAfterBEH.CheckAlign")));
			this.chkFaxAfterBEH.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkFaxAfterBEH.Dock")));
			this.chkFaxAfterBEH.Enabled = ((bool)(resources.GetObject("chkFaxAfterBEH.Enabled")));
			this.chkFaxAfterBEH.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkFaxAfterBEH.FlatStyle")));
			this.chkFaxAfterBEH.Font = ((System.Drawing.Font)(resources.GetObject("chkFaxAfterBEH.Font")));
			this.chkFaxAfterBEH.Image = ((System.Drawing.Image)(resources.GetObject("chkFaxAfterBEH.Image")));
			this.chkFaxAfterBEH.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFaxAfterBEH.ImageAlign")));
			this.chkFaxAfterBEH.ImageIndex = ((int)(resources.GetObject("chkFaxAfterBEH.ImageIndex")));
			this.chkFaxAfterBEH.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkFaxAfterBEH.ImeMode")));
			this.chkFaxAfterBEH.Location = ((System.Drawing.Point)(resources.GetObject("chkFaxAfterBEH.Location")));
			this.chkFaxAfterBEH.Name = "chkFaxAfterBEH";
			this.chkFaxAfterBEH.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkFaxAfterBEH.RightToLeft")));
			this.chkFaxAfterBEH.Size = ((System.Drawing.Size)(resources.GetObject("chkFaxAfterBEH.Size")));
			this.chkFaxAfterBEH.TabIndex = ((int)(resources.GetObject("chkFaxAfterBEH.TabIndex")));
			this.chkFaxAfterBEH.Text = resources.GetString("chkFaxAfterBEH.Text");
			this.chkFaxAfterBEH.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFaxAfterBEH.TextAlign")));
			this.chkFaxAfterBEH.Visible = ((bool)(resources.GetObject("chkFaxAfterBEH.Visible")));
			// 
			// chkPrintAfterBEH
			// 
			this.chkPrintAfterBEH.AccessibleDescription = resources.GetString("chkPrintAfterBEH.AccessibleDescription");
			this.chkPrintAfterBEH.AccessibleName = resources.GetString("chkPrintAfterBEH.AccessibleName");
			this.chkPrintAfterBEH.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPrintAfterBEH.Anchor")));
			this.chkPrintAfterBEH.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPrintAfterBEH.Appearance")));
			this.chkPrintAfterBEH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPrintAfterBEH.BackgroundImage")));
			this.chkPrintAfterBEH.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPrintAfterBEH.CheckAlign")));
			this.chkPrintAfterBEH.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPrintAfterBEH.Dock")));
			this.chkPrintAfterBEH.Enabled = ((bool)(resources.GetObject("chkPrintAfterBEH.Enabled")));
			this.chkPrintAfterBEH.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPrintAfterBEH.FlatStyle")));
			this.chkPrintAfterBEH.Font = ((System.Drawing.Font)(resources.GetObject("chkPrintAfterBEH.Font")));
			this.chkPrintAfterBEH.Image = ((System.Drawing.Image)(resources.GetObject("chkPrintAfterBEH.Image")));
			this.chkPrintAfterBEH.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPrintAfterBEH.ImageAlign")));
			this.chkPrintAfterBEH.ImageIndex = ((int)(resources.GetObject("chkPrintAfterBEH.ImageIndex")));
			this.chkPrintAfterBEH.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPrintAfterBEH.ImeMode")));
			this.chkPrintAfterBEH.Location = ((System.Drawing.Point)(resources.GetObject("chkPrintAfterBEH.Location")));
			this.chkPrintAfterBEH.Name = "chkPrintAfterBEH";
			this.chkPrintAfterBEH.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPrintAfterBEH.RightToLeft")));
			this.chkPrintAfterBEH.Size = ((System.Drawing.Size)(resources.GetObject("chkPrintAfterBEH.Size")));
			this.chkPrintAfterBEH.TabIndex = ((int)(resources.GetObject("chkPrintAfterBEH.TabIndex")));
			this.chkPrintAfterBEH.Text = resources.GetString("chkPrintAfterBEH.Text");
			this.chkPrintAfterBEH.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPrintAfterBEH.TextAlign")));
			this.chkPrintAfterBEH.Visible = ((bool)(resources.GetObject("chkPrintAfterBEH.Visible")));
			// 
			// pnlWhatToDoAfterHBE
			// 
			this.pnlWhatToDoAfterHBE.AccessibleDescription = resources.GetString("pnlWhatToDoAfterHBE.AccessibleDescription");
			this.pnlWhatToDoAfterHBE.AccessibleName = resources.GetString("pnlWhatToDoAfterHBE.AccessibleName");
			this.pnlWhatToDoAfterHBE.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlWhatToDoAfterHBE.Anchor")));
			this.pnlWhatToDoAfterHBE.AutoScroll = ((bool)(resources.GetObject("pnlWhatToDoAfterHBE.AutoScroll")));
			this.pnlWhatToDoAfterHBE.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlWhatToDoAfterHBE.AutoScrollMargin")));
			this.pnlWhatToDoAfterHBE.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlWhatToDoAfterHBE.AutoScrollMinSize")));
			this.pnlWhatToDoAfterHBE.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlWhatToDoAfterHBE.BackgroundImage")));
			this.pnlWhatToDoAfterHBE.Controls.Add(this.chkFaxAfterBEH);
			this.pnlWhatToDoAfterHBE.Controls.Add(this.chkPrintAfterBEH);
			this.pnlWhatToDoAfterHBE.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlWhatToDoAfterHBE.Dock")));
			this.pnlWhatToDoAfterHBE.Enabled = ((bool)(resources.GetObject("pnlWhatToDoAfterHBE.Enabled")));
			this.pnlWhatToDoAfterHBE.Font = ((System.Drawing.Font)(resources.GetObject("pnlWhatToDoAfterHBE.Font")));
			this.pnlWhatToDoAfterHBE.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlWhatToDoAfterHBE.ImeMode")));
			this.pnlWhatToDoAfterHBE.Location = ((System.Drawing.Point)(resources.GetObject("pnlWhatToDoAfterHBE.Location")));
			this.pnlWhatToDoAfterHBE.Name = "pnlWhatToDoAfterHBE";
			this.pnlWhatToDoAfterHBE.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlWhatToDoAfterHBE.RightToLeft")));
			this.pnlWhatToDoAfterHBE.Size = ((System.Drawing.Size)(resources.GetObject("pnlWhatToDoAfterHBE.Size")));
			this.pnlWhatToDoAfterHBE.TabIndex = ((int)(resources.GetObject("pnlWhatToDoAfterHBE.TabIndex")));
			this.pnlWhatToDoAfterHBE.Text = resources.GetString("pnlWhatToDoAfterHBE.Text");
			this.pnlWhatToDoAfterHBE.Visible = ((bool)(resources.GetObject("pnlWhatToDoAfterHBE.Visible")));
			// 
			// pnlSignToAddBeforeEmail
			// 
			this.pnlSignToAddBeforeEmail.AccessibleDescription = resources.GetString("pnlSignToAddBeforeEmail.AccessibleDescription");
			this.pnlSignToAddBeforeEmail.AccessibleName = resources.GetString("pnlSignToAddBeforeEmail.AccessibleName");
			this.pnlSignToAddBeforeEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSignToAddBeforeEmail.Anchor")));
			this.pnlSignToAddBeforeEmail.AutoScroll = ((bool)(resources.GetObject("pnlSignToAddBeforeEmail.AutoScroll")));
			this.pnlSignToAddBeforeEmail.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSignToAddBeforeEmail.AutoScrollMargin")));
			this.pnlSignToAddBeforeEmail.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSignToAddBeforeEmail.AutoScrollMinSize")));
			this.pnlSignToAddBeforeEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSignToAddBeforeEmail.BackgroundImage")));
			this.pnlSignToAddBeforeEmail.Controls.Add(this.btnEdit);
			this.pnlSignToAddBeforeEmail.Controls.Add(this.label1);
			this.pnlSignToAddBeforeEmail.Controls.Add(this.cmbBEHInvalidEmailParameter);
			this.pnlSignToAddBeforeEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSignToAddBeforeEmail.Dock")));
			this.pnlSignToAddBeforeEmail.Enabled = ((bool)(resources.GetObject("pnlSignToAddBeforeEmail.Enabled")));
			this.pnlSignToAddBeforeEmail.Font = ((System.Drawing.Font)(resources.GetObject("pnlSignToAddBeforeEmail.Font")));
			this.pnlSignToAddBeforeEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSignToAddBeforeEmail.ImeMode")));
			this.pnlSignToAddBeforeEmail.Location = ((System.Drawing.Point)(resources.GetObject("pnlSignToAddBeforeEmail.Location")));
			this.pnlSignToAddBeforeEmail.Name = "pnlSignToAddBeforeEmail";
			this.pnlSignToAddBeforeEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSignToAddBeforeEmail.RightToLeft")));
			this.pnlSignToAddBeforeEmail.Size = ((System.Drawing.Size)(resources.GetObject("pnlSignToAddBeforeEmail.Size")));
			this.pnlSignToAddBeforeEmail.TabIndex = ((int)(resources.GetObject("pnlSignToAddBeforeEmail.TabIndex")));
			this.pnlSignToAddBeforeEmail.Text = resources.GetString("pnlSignToAddBeforeEmail.Text");
			this.pnlSignToAddBeforeEmail.Visible = ((bool)(resources.GetObject("pnlSignToAddBeforeEmail.Visible")));
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
			this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
			this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
			this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
			this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
			this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
			this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
			this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
			this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
			this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
			this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
			this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
			this.btnEdit.Text = resources.GetString("btnEdit.Text");
			this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
			this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// cmbBEHInvalidEmailParameter
			// 
			this.cmbBEHInvalidEmailParameter.AccessibleDescription = resources.GetString("cmbBEHInvalidEmailParameter.AccessibleDescription");
			this.cmbBEHInvalidEmailParameter.AccessibleName = resources.GetString("cmbBEHInvalidEmailParameter.AccessibleName");
			this.cmbBEHInvalidEmailParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbBEHInvalidEmailParameter.Anchor")));
			this.cmbBEHInvalidEmailParameter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbBEHInvalidEmailParameter.BackgroundImage")));
			this.cmbBEHInvalidEmailParameter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbBEHInvalidEmailParameter.Dock")));
			this.cmbBEHInvalidEmailParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBEHInvalidEmailParameter.Enabled = ((bool)(resources.GetObject("cmbBEHInvalidEmailParameter.Enabled")));
			this.cmbBEHInvalidEmailParameter.Font = ((System.Drawing.Font)(resources.GetObject("cmbBEHInvalidEmailParameter.Font")));
			this.cmbBEHInvalidEmailParameter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbBEHInvalidEmailParameter.ImeMode")));
			this.cmbBEHInvalidEmailParameter.IntegralHeight = ((bool)(resources.GetObject("cmbBEHInvalidEmailParameter.IntegralHeight")));
			this.cmbBEHInvalidEmailParameter.Location = ((System.Drawing.Point)(resources.GetObject("cmbBEHInvalidEmailParameter.Location")));
			this.cmbBEHInvalidEmailParameter.MaxDropDownItems = ((int)(resources.GetObject("cmbBEHInvalidEmailParameter.MaxDropDownItems")));
			this.cmbBEHInvalidEmailParameter.MaxLength = ((int)(resources.GetObject("cmbBEHInvalidEmailParameter.MaxLength")));
			this.cmbBEHInvalidEmailParameter.Name = "cmbBEHInvalidEmailParameter";
			this.cmbBEHInvalidEmailParameter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbBEHInvalidEmailParameter.RightToLeft")));
			this.cmbBEHInvalidEmailParameter.Size = ((System.Drawing.Size)(resources.GetObject("cmbBEHInvalidEmailParameter.Size")));
			this.cmbBEHInvalidEmailParameter.TabIndex = ((int)(resources.GetObject("cmbBEHInvalidEmailParameter.TabIndex")));
			this.cmbBEHInvalidEmailParameter.Text = resources.GetString("cmbBEHInvalidEmailParameter.Text");
			this.cmbBEHInvalidEmailParameter.Visible = ((bool)(resources.GetObject("cmbBEHInvalidEmailParameter.Visible")));
			this.cmbBEHInvalidEmailParameter.SelectedIndexChanged += new System.EventHandler(this.cmbBEHInvalidEmailParameter_SelectedIndexChanged);
			// 
			// chkCanModifyEmailInDataSource
			// 
			this.chkCanModifyEmailInDataSource.AccessibleDescription = resources.GetString("chkCanModifyEmailInDataSource.AccessibleDescription");
			this.chkCanModifyEmailInDataSource.AccessibleName = resources.GetString("chkCanModifyEmailInDataSource.AccessibleName");
			this.chkCanModifyEmailInDataSource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCanModifyEmailInDataSource.Anchor")));
			this.chkCanModifyEmailInDataSource.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCanModifyEmailInDataSource.Appearance")));
			this.chkCanModifyEmailInDataSource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCanModifyEmailInDataSource.BackgroundImage")));
			this.chkCanModifyEmailInDataSource.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCanModifyEmailInDataSource.CheckAlign")));
			this.chkCanModifyEmailInDataSource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCanModifyEmailInDataSource.Dock")));
			this.chkCanModifyEmailInDataSource.Enabled = ((bool)(resources.GetObject("chkCanModifyEmailInDataSource.Enabled")));
			this.chkCanModifyEmailInDataSource.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCanModifyEmailInDataSource.FlatStyle")));
			this.chkCanModifyEmailInDataSource.Font = ((System.Drawing.Font)(resources.GetObject("chkCanModifyEmailInDataSource.Font")));
			this.chkCanModifyEmailInDataSource.Image = ((System.Drawing.Image)(resources.GetObject("chkCanModifyEmailInDataSource.Image")));
			this.chkCanModifyEmailInDataSource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCanModifyEmailInDataSource.ImageAlign")));
			this.chkCanModifyEmailInDataSource.ImageIndex = ((int)(resources.GetObject("chkCanModifyEmailInDataSource.ImageIndex")));
			this.chkCanModifyEmailInDataSource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCanModifyEmailInDataSource.ImeMode")));
			this.chkCanModifyEmailInDataSource.Location = ((System.Drawing.Point)(resources.GetObject("chkCanModifyEmailInDataSource.Location")));
			this.chkCanModifyEmailInDataSource.Name = "chkCanModifyEmailInDataSource";
			this.chkCanModifyEmailInDataSource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCanModifyEmailInDataSource.RightToLeft")));
			this.chkCanModifyEmailInDataSource.Size = ((System.Drawing.Size)(resources.GetObject("chkCanModifyEmailInDataSource.Size")));
			this.chkCanModifyEmailInDataSource.TabIndex = ((int)(resources.GetObject("chkCanModifyEmailInDataSource.TabIndex")));
			this.chkCanModifyEmailInDataSource.Text = resources.GetString("chkCanModifyEmailInDataSource.Text");
			this.chkCanModifyEmailInDataSource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCanModifyEmailInDataSource.TextAlign")));
			this.chkCanModifyEmailInDataSource.Visible = ((bool)(resources.GetObject("chkCanModifyEmailInDataSource.Visible")));
			this.chkCanModifyEmailInDataSource.CheckedChanged += new System.EventHandler(this.chkCanModifyEmailInDataSource_CheckedChanged);
			// 
			// LandaniaOptionsBouncedEmails
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlSignToAddBeforeEmail);
			this.Controls.Add(this.chkCanModifyEmailInDataSource);
			this.Controls.Add(this.btnRestoreFNHFolder);
			this.Controls.Add(this.pnlWhatToDoAfterHBE);
			this.Controls.Add(this.chkStartOptimalSendingAfterBEH);
			this.Controls.Add(this.rdBtnOperationDoNoting);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.rdBtnOperationMarkAsRead);
			this.Controls.Add(this.rdBtnOperationDelete);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "LandaniaOptionsBouncedEmails";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlWhatToDoAfterHBE.ResumeLayout(false);
			this.pnlSignToAddBeforeEmail.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Methodes

		private void ShowConfiguration()
		{
			// The original checkbox text is kept in Tag as a format template, since the combo
			// handler later overwrites Text. It must be set before FillCMBParameters below,
			// because filling the combo raises SelectedIndexChanged, which reads Tag.
			chkCanModifyEmailInDataSource.Tag = chkCanModifyEmailInDataSource.Text;

			// Picks the radio button that matches the stored operation.
			SetOperationOnBouncedEmail(Preferences.OperationOnBouncedEmails);
			// The restore button works through Outlook, so it stays disabled when Outlook is not
			// installed.
			btnRestoreFNHFolder.Enabled = OutlookFunctions.IsOutlookInstalled;
			// Setting Checked raises CheckedChanged only when the value actually differs. If it
			// does not, the panel keeps its designer Enabled state.
			chkStartOptimalSendingAfterBEH.Checked = Preferences.StartOptimalSendingAfterBEH;
			chkFaxAfterBEH.Checked = Preferences.FaxAfterBEH;
			chkPrintAfterBEH.Checked = Preferences.PrinterAfterBEH;
			chkCanModifyEmailInDataSource.Checked = Preferences.BEHCanModifyEmailInDataSource;
			// Selecting the stored name raises the combo handler, which formats the checkbox text
			// from the Tag set above.
			FillCMBParameters(Preferences.InvalidEmailParameters, Preferences.BEHParameterToAddAfterInvalidEmail);
		}
		/// <summary>
		/// Store control info in the preferences
		/// </summary>
		private void SaveConfiguration()
		{
			// Any exception here is swallowed, so OnLeave always reaches base.OnLeave. The combo
			// parameter and parameter list are not stored here; their handlers store them right
			// away.
			try
			{
				// A null or unmatched radio state is written back as DoNothing, as
				// GetOperationOnBouncedEmail returns it.
				Preferences.OperationOnBouncedEmails = GetOperationOnBouncedEmail();
				Preferences.StartOptimalSendingAfterBEH = chkStartOptimalSendingAfterBEH.Checked;
				Preferences.FaxAfterBEH = chkFaxAfterBEH.Checked;
				Preferences.PrinterAfterBEH = chkPrintAfterBEH.Checked;
				Preferences.BEHCanModifyEmailInDataSource = chkCanModifyEmailInDataSource.Checked;
			}
			catch{}
		}
		/// <summary>
		/// An operation not listed here leaves all radio buttons as they were.
		/// </summary>
		private void SetOperationOnBouncedEmail(OperationOnFoundEmails operation )
		{
			switch (operation)
			{
				case OperationOnFoundEmails.DeleteEmails:
					rdBtnOperationDelete.Checked = true;
					break;
				case OperationOnFoundEmails.DoNothing:
					rdBtnOperationDoNoting.Checked = true;
					break;
				case OperationOnFoundEmails.SetAsRead:
					rdBtnOperationMarkAsRead.Checked = true;
					break;
			}
		}

		/// <summary>
		/// DoNothing is returned when no radio button is checked.
		/// </summary>
		private OperationOnFoundEmails GetOperationOnBouncedEmail()
		{
			// The three radio buttons share this page as parent, so checking one clears the
			// others; the tests below then find at most one match.
			OperationOnFoundEmails operation = OperationOnFoundEmails.DoNothing;
			if (rdBtnOperationDelete.Checked)
			{
				operation = OperationOnFoundEmails.DeleteEmails;
			}
			else if (rdBtnOperationDoNoting.Checked)
			{
				operation = OperationOnFoundEmails.DoNothing;
			}
			else if (rdBtnOperationMarkAsRead.Checked)
			{
				operation = OperationOnFoundEmails.SetAsRead;
			}
			return operation;
		}
		#endregion

		protected override void OnLeave(EventArgs e)
		{
			// Saving comes before the base call, so the preferences are already stored when
			// handlers of the Leave event run.
			SaveConfiguration();	
			base.OnLeave (e);
		}

		private void btnRestoreFNHFolder_Click(object sender, System.EventArgs e)
		{
			try
            {
				// On success a localized confirmation is shown; any exception is turned into a
				// message box instead of propagating.
				OutlookBouncedEmailsSearcher.CreateFNHFolder(true);
				MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FNHFolderCreated"));
			}
			catch(Exception xp)
			{
				// The message is formatted with the exception's InnerException, not with the
				// exception itself.
				MessageBox.Show(string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ErrorCreatingFNHFolder"), xp.InnerException));				
			}
		}

		private void OnControlInfoChanged(string message)
		{
			if (ControlInfoChanged != null)
			{
				ControlInfoChanged(this, message);
			}
		}

		private void chkStartOptimalSendingAfterBEH_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking disables the fax and print options but keeps their checked values, which
			// are still saved on leave.
			pnlWhatToDoAfterHBE.Enabled = chkStartOptimalSendingAfterBEH.Checked;
		}

		private void chkCanModifyEmailInDataSource_CheckedChanged(object sender, System.EventArgs e)
		{
			pnlSignToAddBeforeEmail.Enabled = chkCanModifyEmailInDataSource.Checked;
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// Cancelling the editor leaves the stored list and the combo untouched.
			ParameterEditor newParameter = new ParameterEditor("Invalid E-mail parameters", Preferences.InvalidEmailParameters);
			if (DialogResult.OK == newParameter.ShowDialog())
			{
				// The edited list is stored at once, without waiting for OnLeave.
				Preferences.InvalidEmailParameters = newParameter.Parameters;
				// Shows the mark that is added: the chosen one if the edited list still contains it,
				// else the list's first.
				FillCMBParameters(Preferences.InvalidEmailParameters, Preferences.BEHParameterToAddAfterInvalidEmail);
			}
		}

		/// <summary>
		/// Clears the combo first, so repeated calls never duplicate items.
		/// </summary>
		private void FillCMBParameters(StringCollection parameters, string selectedItem)
		{
			cmbBEHInvalidEmailParameter.Items.Clear();
			// parameters must not be null, since foreach over null throws a
			// NullReferenceException.
			foreach(string itemName in parameters)
			{
				cmbBEHInvalidEmailParameter.Items.Add(itemName);
			}
			// When the name is found, this raises SelectedIndexChanged, so the choice is saved
			// again and the checkbox text is refreshed.
			cmbBEHInvalidEmailParameter.SelectedItem = selectedItem;
		}

		private void cmbBEHInvalidEmailParameter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A null or empty selection leaves the stored parameter and the checkbox text
			// unchanged. This also happens when the combo is refilled and the stored name is not
			// among the items.
			if (null != cmbBEHInvalidEmailParameter.SelectedItem && 
				string.Empty != cmbBEHInvalidEmailParameter.SelectedItem.ToString())
			{
				// The choice is saved at once, not on leave. For example, a Tag template "Mark
				// with {0}" and the item "BAD" give the checkbox text "Mark with BAD".
				Preferences.BEHParameterToAddAfterInvalidEmail = cmbBEHInvalidEmailParameter.SelectedItem.ToString();
				// Formats from Tag rather than Text, so every selection starts again from the
				// unformatted template.
				chkCanModifyEmailInDataSource.Text = string.Format(chkCanModifyEmailInDataSource.Tag.ToString(), cmbBEHInvalidEmailParameter.SelectedItem);
			}
		}

		/// <summary>
		/// Refills the combo from the preferences each time the page is shown.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			// The base call runs first so VisibleChanged subscribers are notified before the combo
			// is rebuilt.
			base.OnVisibleChanged (e);
			// Hiding the page does nothing here; only becoming visible refills the combo and
			// reruns the selection handler.
			if (Visible)
			{
				FillCMBParameters(Preferences.InvalidEmailParameters, Preferences.BEHParameterToAddAfterInvalidEmail);
			}
		}
	}
}
