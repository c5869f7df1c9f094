/*
 * Shows the load profiles held by ApplicationDLAMProfiles.Instance in a list box and lets the user
 * add, edit and delete them, saving the collection right after each change. After every change,
 * FillProfiles rebuilds the list from SortedItems and reselects a given profile. UpdateButtons
 * enables Edit, Delete and OK only while something is selected. The profile to hand back lives in
 * m_SelectedAppDLAMProfile: it starts as the constructor argument, is cleared when that profile is
 * deleted and is overwritten by OK.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.UI.DataLoadeFRMS;

namespace LandaNia.UI
{
	/// <summary>
	/// Lists the application's data load profiles. Profiles are created and edited through the
	/// ApplicationDLAMWizard, and every change is saved at once. OK returns the selected profile.
	/// </summary>
	public class AppDLAMProfilesOverview : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblProfiles;
		private System.Windows.Forms.ListBox lstProfiles;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Result of the dialog; compared with Equals on delete so that a removed profile is not
		/// handed back.
		/// </summary>
		private ApplicationDLAMProfile m_SelectedAppDLAMProfile;

		#endregion

		#region Constructor

		/// <param name="profile">The profile selected at the start, or null.</param>
		public AppDLAMProfilesOverview(ApplicationDLAMProfile profile)
		{
			InitializeComponent();
			m_SelectedAppDLAMProfile = profile;
			// Runs after InitializeComponent has created lstProfiles; a null profile or one not in
			// the collection leaves nothing selected, so Edit, Delete and OK start disabled.
			FillProfiles(profile);
		}

		#endregion

		#region Properties

		/// <summary>
		/// The profile chosen with OK (before that, the one given to the constructor).
		/// </summary>
		public ApplicationDLAMProfile SelectedAppDLAMProfile
		{
			get { return m_SelectedAppDLAMProfile; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Lets the user set up a new profile in the wizard. A finished profile is added to the
		/// profiles and saved; null is returned when the wizard is cancelled.
		/// </summary>
		public ApplicationDLAMProfile MakeNewAppDLAMProfile()
		{
			// Add and Save are reached only when the wizard ends with OK, so a cancelled wizard
			// leads to neither call here.
			ApplicationDLAMProfile profile = ApplicationDLAMProfiles.Instance.CreateNewProfile();
			ApplicationDLAMWizard wizard = new ApplicationDLAMWizard(profile);
			DialogResult result = wizard.ShowDialog();
			// Disposed before the result is checked, so the wizard is released on both the OK and
			// the cancel path; only the DialogResult is used afterwards.
			wizard.Dispose();
			if (result != DialogResult.OK)
				return null;
			ApplicationDLAMProfiles.Instance.Add(profile);
			ApplicationDLAMProfiles.Instance.Save();
			FillProfiles(profile);
			return profile;
		}

		private void FillProfiles(ApplicationDLAMProfile selected)
		{
			lstProfiles.Items.Clear();
			// The list takes its order from SortedItems; the list box's own Sorted is off, so that
			// order is kept as given.
			IList profiles = ApplicationDLAMProfiles.Instance.SortedItems;
			foreach (ApplicationDLAMProfile profile in profiles)
				lstProfiles.Items.Add(profile);
			// Contains keeps a profile that is not in the collection from being selected; in that
			// case nothing is selected.
			if (selected != null && lstProfiles.Items.Contains(selected))
				lstProfiles.SelectedItem = selected;
			// Called directly because the buttons must match the new state even when nothing ends
			// up selected.
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			// Edit, Delete and OK all cast and use SelectedItem, so they are enabled only while it
			// is not null.
			btnEdit.Enabled = btnDelete.Enabled = btnOK.Enabled = lstProfiles.SelectedItem != null;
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

		private void lstProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateButtons();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			MakeNewAppDLAMProfile();
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is not null here, because UpdateButtons enables Edit only while there
			// is a selection.
			ApplicationDLAMProfile profile = (ApplicationDLAMProfile)lstProfiles.SelectedItem;
			ApplicationDLAMWizard wizard = new ApplicationDLAMWizard(profile);
			// The wizard writes into the profile only when it is finished.
			if (wizard.ShowDialog() == DialogResult.OK)
			{
				// Saved only on OK; the refill then re-sorts the list, since an edit may change
				// the profile's place in SortedItems.
				ApplicationDLAMProfiles.Instance.Save();
				FillProfiles(profile);
			}
			wizard.Dispose();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ApplicationDLAMProfile profile = (ApplicationDLAMProfile)lstProfiles.SelectedItem;
			if (MessageBox.Show(this, "Delete the profile \"" + profile.Name + "\"?", "IxsaRex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				ApplicationDLAMProfiles.Instance.Remove(profile);
				ApplicationDLAMProfiles.Instance.Save();
				// If the deleted profile was the one to be returned, it is cleared so that
				// SelectedAppDLAMProfile gives null after Cancel instead of a removed profile.
				if (profile.Equals(m_SelectedAppDLAMProfile))
					m_SelectedAppDLAMProfile = null;
				// Refilled with null, so nothing is selected and Edit, Delete and OK become
				// disabled.
				FillProfiles(null);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_SelectedAppDLAMProfile = (ApplicationDLAMProfile)lstProfiles.SelectedItem;
			// btnOK has no DialogResult of its own, so this assignment is what closes the modal
			// dialog with OK.
			this.DialogResult = DialogResult.OK;
		}

		private void lstProfiles_DoubleClick(object sender, System.EventArgs e)
		{
			// A double-click on empty space can leave no selection; the check keeps btnOK_Click
			// from storing null and closing with OK.
			if (lstProfiles.SelectedItem != null)
				btnOK_Click(sender, e);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProfiles = new System.Windows.Forms.Label();
			this.lstProfiles = new System.Windows.Forms.ListBox();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProfiles
			// 
			this.lblProfiles.Location = new System.Drawing.Point(8, 8);
			this.lblProfiles.Name = "lblProfiles";
			this.lblProfiles.Size = new System.Drawing.Size(240, 16);
			this.lblProfiles.TabIndex = 0;
			this.lblProfiles.Text = "Data load profiles:";
			// 
			// lstProfiles
			// 
			this.lstProfiles.IntegralHeight = false;
			this.lstProfiles.Location = new System.Drawing.Point(8, 28);
			this.lstProfiles.Name = "lstProfiles";
			this.lstProfiles.Size = new System.Drawing.Size(240, 200);
			this.lstProfiles.Sorted = false;
			this.lstProfiles.TabIndex = 1;
			this.lstProfiles.DoubleClick += new System.EventHandler(this.lstProfiles_DoubleClick);
			this.lstProfiles.SelectedIndexChanged += new System.EventHandler(this.lstProfiles_SelectedIndexChanged);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(256, 28);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(88, 23);
			this.btnNew.TabIndex = 2;
			this.btnNew.Text = "New...";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(256, 60);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(88, 23);
			this.btnEdit.TabIndex = 3;
			this.btnEdit.Text = "Edit...";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(256, 92);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(88, 23);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(176, 240);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(264, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// AppDLAMProfilesOverview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(352, 272);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.lstProfiles);
			this.Controls.Add(this.lblProfiles);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppDLAMProfilesOverview";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data load profiles";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
