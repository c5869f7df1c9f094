/*
 * Modal dialog in which the user picks where recipients are loaded from. The constructor builds
 * the controls, fills the profile combo from the ApplicationDLAMProfiles singleton, then greys out
 * options whose install or feature checks fail. Next maps the checked radio button to a
 * RecipientsSource and closes with OK, while Cancel stores None. Picking the combo's trailing text
 * entry creates a profile at once and selects it, and the overview button lets profiles be edited
 * before the combo is refilled.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaNia.Editors;
using LandaNia.Data;
using LandaNia.Logic;
using LandaNia.UI;

namespace LandaNia
{
    /// <summary>
    /// Dialog that records which recipient source the user picked. Read RecipientsSource and
    /// ExtraInformation after ShowDialog returns.
    /// </summary>
    public class ChooseLocationWhereToLoadRecipientsFRM : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdBtnLoadFromOutlook;
        private System.Windows.Forms.GroupBox groupBox1;
        private GroupBoxLine groupBoxLine1;
        private GroupBoxLine groupBoxLine2;
        private System.Windows.Forms.RadioButton rdBtnLoadFromWinkin;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdBtnLoadFromMySQL;
        private System.Windows.Forms.RadioButton rdBtnLoadFromSQL;
        private System.Windows.Forms.CheckBox chkFileFromWeb;
        private System.Windows.Forms.RadioButton rdBtnLoadFromFile;
        private System.Windows.Forms.ComboBox cmbAppDLAMProfiles;
        private System.Windows.Forms.Button btnOverviewDLAMProfiles;
        private System.Windows.Forms.RadioButton rdBtnDLAMProfiles;
        /// <summary>
        /// Set only by the Next and Cancel handlers, so its value before either runs is the enum
        /// default.
        /// </summary>
        private RecipientsSource m_RecipientsSource;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ChooseLocationWhereToLoadRecipientsFRM()
        {
            // Must run first because Init and DisableUnavailableOptions touch controls that
            // InitializeComponent creates.
            InitializeComponent();
            Init();

            // Runs after InitializeComponent so these checks override the Enabled values loaded
            // from resources.
            DisableUnavailableOptions();
        }

        /// <summary>
        /// Meaningful only after the dialog has closed through Next or Cancel.
        /// </summary>
        public RecipientsSource RecipientsSource
        {
            get { return m_RecipientsSource; }
        }

        public string ExtraInformation
        {
            get 
            { 
                // Null unless the profile option is chosen and an item is selected.
                if (rdBtnDLAMProfiles.Checked && cmbAppDLAMProfiles.SelectedItem != null)
                {
                    // Returns the display text of the profile object, not the object, so callers
                    // get a name string.
                    return cmbAppDLAMProfiles.SelectedItem.ToString();
                }
                return null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Init()
        {
            // Kept as a separate step so setup beyond the combo can be added without crowding the
            // constructor.
            FillCMBDAppLAMProfilesUp();
        }

        private void FillCMBDAppLAMProfilesUp()
        {
            // Clearing first lets this method be called again after profiles change without
            // duplicating entries.
            cmbAppDLAMProfiles.Items.Clear();

            // Profiles are added in the order SortedItems returns, so the combo shows that
            // ordering.
            IList appDLAMProfiles = ApplicationDLAMProfiles.Instance.SortedItems;
            foreach (ApplicationDLAMProfile appDLAMProfile in appDLAMProfiles)
            {
                cmbAppDLAMProfiles.Items.Add(appDLAMProfile);
            }

            // The trailing entry is a plain string, not a profile.
            // cmbAppDLAMProfiles_SelectedIndexChanged tells it apart by type, so it must stay a
            // string and stay after the profiles.
            cmbAppDLAMProfiles.Items.Add(ResLocator.GetResStr(ResLocator.UIResManager, "RES_Info_CreateNewAppDLAMProfile"));
        }

        /// <summary>
        /// Only these four options are checked here; the file and profile options keep whatever
        /// Enabled value the resources give them.
        /// </summary>
        private void DisableUnavailableOptions()
        {
            // Outlook needs both an installation and the feature flag; either one missing disables
            // it.
            rdBtnLoadFromOutlook.Enabled = OutlookFunctions.IsOutlookInstalled && AvailableFeatures.IsFeatureAvailable(Feature.GetRcpntsFromOutlook);
            // The Lorlelio option also needs an open active document, not just an installation.
            rdBtnLoadFromWinkin.Enabled = LorlelioInformation.CurrentActiveDocument != null && 
                AvailableFeatures.IsFeatureAvailable(Feature.GetRcpntsFromLorlelio) && LorlelioInformation.IsLorlelioInstalled;

            // The database options depend only on the feature flag, with no installation test.
            rdBtnLoadFromMySQL.Enabled = AvailableFeatures.IsFeatureAvailable(Feature.GetRcpntsFromMySql);
            rdBtnLoadFromSQL.Enabled = AvailableFeatures.IsFeatureAvailable(Feature.GetRcpntsFromSql);
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            // All radio buttons share groupBox1, so at most one is checked and the order of these
            // tests does not change the result. In the designer the file option starts checked.
            if (rdBtnLoadFromOutlook.Checked)
            {
                m_RecipientsSource = RecipientsSource.Outlook;
            }
            else if (rdBtnLoadFromFile.Checked)
            {
                // The web check box counts only under the file option.
                if (chkFileFromWeb.Checked)
                {
                    m_RecipientsSource = RecipientsSource.FileFromWeb;
                }
                else
                {
                    m_RecipientsSource = RecipientsSource.FileFromLocal;
                }
            }
            else if (rdBtnLoadFromWinkin.Checked)
            {
                m_RecipientsSource = RecipientsSource.Lorlelio;
            }
            else if (rdBtnLoadFromMySQL.Checked)
            {
                m_RecipientsSource = RecipientsSource.MySQL;
            }
            else if (rdBtnLoadFromSQL.Checked)
            {
                m_RecipientsSource = RecipientsSource.SQL;
            }
            else if (rdBtnDLAMProfiles.Checked)
            {
                m_RecipientsSource = RecipientsSource.DLAMProfile;
            }

            // Callers should read RecipientsSource and ExtraInformation only after seeing OK here.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Also used as a way to reset the result: any earlier choice is overwritten with None.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // None lets callers reading RecipientsSource tell a cancel from a choice.
            m_RecipientsSource = RecipientsSource.None;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOverviewDLAMProfiles_Click(object sender, System.EventArgs e)
        {
            ApplicationDLAMProfile appDLAMProfile = null;
            // With nothing selected, null is passed, so the overview opens with no profile
            // preselected.
            if (cmbAppDLAMProfiles.SelectedItem != null)
            {
                // This cast relies on the string entry having been replaced as the selection as
                // soon as it was picked.
                appDLAMProfile = (ApplicationDLAMProfile)cmbAppDLAMProfiles.SelectedItem;
            }

            AppDLAMProfilesOverview appDLAMProfileOverview = new AppDLAMProfilesOverview(appDLAMProfile);
            // The overview is modal; the code below runs only after it closes.
            appDLAMProfileOverview.ShowDialog();
            // Refill only on OK, since profiles may have been added or removed in the overview.
            // Then reselect the one chosen there.
            if (appDLAMProfileOverview.DialogResult == DialogResult.OK)
            {
                FillCMBDAppLAMProfilesUp();
                // Selecting a profile raises SelectedIndexChanged, but the item is not a string,
                // so no new profile is made.
                cmbAppDLAMProfiles.SelectedItem = appDLAMProfileOverview.SelectedAppDLAMProfile;
            }
        }

        /// <summary>
        /// The same handler fires when the option is unchecked, so turning to another source also
        /// disables the combo and button.
        /// </summary>
        private void rdBtnDLAMProfiles_CheckedChanged(object sender, System.EventArgs e)
        {
            // The combo and overview button are usable only while the profile option is checked.
            cmbAppDLAMProfiles.Enabled = btnOverviewDLAMProfiles.Enabled = rdBtnDLAMProfiles.Checked;
        }

        private void cmbAppDLAMProfiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Refilling and reselecting below raise this event again with null or a profile. The
            // type test keeps those calls from creating another profile.
            if (cmbAppDLAMProfiles.SelectedItem is string)
            {
                AppDLAMProfilesOverview appDLAMProfilesOverview = new AppDLAMProfilesOverview(null);
                // Creates and returns the new profile without user interaction in this dialog.
                ApplicationDLAMProfile appDLAMProfile = appDLAMProfilesOverview.MakeNewAppDLAMProfile();
                // The overview form is never shown here. It is used only to make the new profile
                // and is closed straight after.
                appDLAMProfilesOverview.Close();

                // Refilling brings the new profile into the list, and the next line moves the
                // selection off the string entry onto that profile.
                FillCMBDAppLAMProfilesUp();
                cmbAppDLAMProfiles.SelectedItem = appDLAMProfile;
            }
        }
        #region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChooseLocationWhereToLoadRecipientsFRM));
            this.rdBtnLoadFromOutlook = new System.Windows.Forms.RadioButton();
            this.rdBtnLoadFromFile = new System.Windows.Forms.RadioButton();
            this.btnNext = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdBtnLoadFromWinkin = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdBtnDLAMProfiles = new System.Windows.Forms.RadioButton();
            this.chkFileFromWeb = new System.Windows.Forms.CheckBox();
            this.rdBtnLoadFromSQL = new System.Windows.Forms.RadioButton();
            this.rdBtnLoadFromMySQL = new System.Windows.Forms.RadioButton();
            this.groupBoxLine2 = new LandaNia.Editors.GroupBoxLine();
            this.groupBoxLine1 = new LandaNia.Editors.GroupBoxLine();
            this.cmbAppDLAMProfiles = new System.Windows.Forms.ComboBox();
            this.btnOverviewDLAMProfiles = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdBtnLoadFromOutlook
            // 
            this.rdBtnLoadFromOutlook.AccessibleDescription = resources.GetString("rdBtnLoadFromOutlook.AccessibleDescription");
            this.rdBtnLoadFromOutlook.AccessibleName = resources.GetString("rdBtnLoadFromOutlook.AccessibleName");
            this.rdBtnLoadFromOutlook.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnLoadFromOutlook.Anchor")));
            this.rdBtnLoadFromOutlook.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnLoadFromOutlook.Appearance")));
            this.rdBtnLoadFromOutlook.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromOutlook.BackgroundImage")));
            this.rdBtnLoadFromOutlook.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromOutlook.CheckAlign")));
            this.rdBtnLoadFromOutlook.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnLoadFromOutlook.Dock")));
            this.rdBtnLoadFromOutlook.Enabled = ((bool)(resources.GetObject("rdBtnLoadFromOutlook.Enabled")));
            this.rdBtnLoadFromOutlook.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnLoadFromOutlook.FlatStyle")));
            this.rdBtnLoadFromOutlook.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnLoadFromOutlook.Font")));
            this.rdBtnLoadFromOutlook.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromOutlook.Image")));
            this.rdBtnLoadFromOutlook.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromOutlook.ImageAlign")));
            this.rdBtnLoadFromOutlook.ImageIndex = ((int)(resources.GetObject("rdBtnLoadFromOutlook.ImageIndex")));
            this.rdBtnLoadFromOutlook.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnLoadFromOutlook.ImeMode")));
            this.rdBtnLoadFromOutlook.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnLoadFromOutlook.Location")));
            this.rdBtnLoadFromOutlook.Name = "rdBtnLoadFromOutlook";
            this.rdBtnLoadFromOutlook.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnLoadFromOutlook.RightToLeft")));
            this.rdBtnLoadFromOutlook.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnLoadFromOutlook.Size")));
            this.rdBtnLoadFromOutlook.TabIndex = ((int)(resources.GetObject("rdBtnLoadFromOutlook.TabIndex")));
            this.rdBtnLoadFromOutlook.Text = resources.GetString("rdBtnLoadFromOutlook.Text");
            this.rdBtnLoadFromOutlook.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromOutlook.TextAlign")));
            this.rdBtnLoadFromOutlook.Visible = ((bool)(resources.GetObject("rdBtnLoadFromOutlook.Visible")));
            // 
            // rdBtnLoadFromFile
            // 
            this.rdBtnLoadFromFile.AccessibleDescription = resources.GetString("rdBtnLoadFromFile.AccessibleDescription");
            this.rdBtnLoadFromFile.AccessibleName = resources.GetString("rdBtnLoadFromFile.AccessibleName");
            this.rdBtnLoadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnLoadFromFile.Anchor")));
            this.rdBtnLoadFromFile.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnLoadFromFile.Appearance")));
            this.rdBtnLoadFromFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromFile.BackgroundImage")));
            this.rdBtnLoadFromFile.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromFile.CheckAlign")));
            this.rdBtnLoadFromFile.Checked = true;
            this.rdBtnLoadFromFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnLoadFromFile.Dock")));
            this.rdBtnLoadFromFile.Enabled = ((bool)(resources.GetObject("rdBtnLoadFromFile.Enabled")));
            this.rdBtnLoadFromFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnLoadFromFile.FlatStyle")));
            this.rdBtnLoadFromFile.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnLoadFromFile.Font")));
            this.rdBtnLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromFile.Image")));
            this.rdBtnLoadFromFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromFile.ImageAlign")));
            this.rdBtnLoadFromFile.ImageIndex = ((int)(resources.GetObject("rdBtnLoadFromFile.ImageIndex")));
            this.rdBtnLoadFromFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnLoadFromFile.ImeMode")));
            this.rdBtnLoadFromFile.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnLoadFromFile.Location")));
            this.rdBtnLoadFromFile.Name = "rdBtnLoadFromFile";
            this.rdBtnLoadFromFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnLoadFromFile.RightToLeft")));
            this.rdBtnLoadFromFile.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnLoadFromFile.Size")));
            this.rdBtnLoadFromFile.TabIndex = ((int)(resources.GetObject("rdBtnLoadFromFile.TabIndex")));
            this.rdBtnLoadFromFile.TabStop = true;
            this.rdBtnLoadFromFile.Text = resources.GetString("rdBtnLoadFromFile.Text");
            this.rdBtnLoadFromFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromFile.TextAlign")));
            this.rdBtnLoadFromFile.Visible = ((bool)(resources.GetObject("rdBtnLoadFromFile.Visible")));
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = resources.GetString("btnNext.AccessibleDescription");
            this.btnNext.AccessibleName = resources.GetString("btnNext.AccessibleName");
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNext.Dock")));
            this.btnNext.Enabled = ((bool)(resources.GetObject("btnNext.Enabled")));
            this.btnNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNext.FlatStyle")));
            this.btnNext.Font = ((System.Drawing.Font)(resources.GetObject("btnNext.Font")));
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.ImageAlign")));
            this.btnNext.ImageIndex = ((int)(resources.GetObject("btnNext.ImageIndex")));
            this.btnNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNext.ImeMode")));
            this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
            this.btnNext.Name = "btnNext";
            this.btnNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNext.RightToLeft")));
            this.btnNext.Size = ((System.Drawing.Size)(resources.GetObject("btnNext.Size")));
            this.btnNext.TabIndex = ((int)(resources.GetObject("btnNext.TabIndex")));
            this.btnNext.Text = resources.GetString("btnNext.Text");
            this.btnNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.TextAlign")));
            this.btnNext.Visible = ((bool)(resources.GetObject("btnNext.Visible")));
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // rdBtnLoadFromWinkin
            // 
            this.rdBtnLoadFromWinkin.AccessibleDescription = resources.GetString("rdBtnLoadFromWinkin.AccessibleDescription");
            this.rdBtnLoadFromWinkin.AccessibleName = resources.GetString("rdBtnLoadFromWinkin.AccessibleName");
            this.rdBtnLoadFromWinkin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnLoadFromWinkin.Anchor")));
            this.rdBtnLoadFromWinkin.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnLoadFromWinkin.Appearance")));
            this.rdBtnLoadFromWinkin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromWinkin.BackgroundImage")));
            this.rdBtnLoadFromWinkin.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromWinkin.CheckAlign")));
            this.rdBtnLoadFromWinkin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnLoadFromWinkin.Dock")));
            this.rdBtnLoadFromWinkin.Enabled = ((bool)(resources.GetObject("rdBtnLoadFromWinkin.Enabled")));
            this.rdBtnLoadFromWinkin.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnLoadFromWinkin.FlatStyle")));
            this.rdBtnLoadFromWinkin.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnLoadFromWinkin.Font")));
            this.rdBtnLoadFromWinkin.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromWinkin.Image")));
            this.rdBtnLoadFromWinkin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromWinkin.ImageAlign")));
            this.rdBtnLoadFromWinkin.ImageIndex = ((int)(resources.GetObject("rdBtnLoadFromWinkin.ImageIndex")));
            this.rdBtnLoadFromWinkin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnLoadFromWinkin.ImeMode")));
            this.rdBtnLoadFromWinkin.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnLoadFromWinkin.Location")));
            this.rdBtnLoadFromWinkin.Name = "rdBtnLoadFromWinkin";
            this.rdBtnLoadFromWinkin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnLoadFromWinkin.RightToLeft")));
            this.rdBtnLoadFromWinkin.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnLoadFromWinkin.Size")));
            this.rdBtnLoadFromWinkin.TabIndex = ((int)(resources.GetObject("rdBtnLoadFromWinkin.TabIndex")));
            this.rdBtnLoadFromWinkin.Text = resources.GetString("rdBtnLoadFromWinkin.Text");
            this.rdBtnLoadFromWinkin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromWinkin.TextAlign")));
            this.rdBtnLoadFromWinkin.Visible = ((bool)(resources.GetObject("rdBtnLoadFromWinkin.Visible")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.rdBtnDLAMProfiles);
            this.groupBox1.Controls.Add(this.chkFileFromWeb);
            this.groupBox1.Controls.Add(this.rdBtnLoadFromSQL);
            this.groupBox1.Controls.Add(this.rdBtnLoadFromMySQL);
            this.groupBox1.Controls.Add(this.groupBoxLine2);
            this.groupBox1.Controls.Add(this.groupBoxLine1);
            this.groupBox1.Controls.Add(this.rdBtnLoadFromFile);
            this.groupBox1.Controls.Add(this.rdBtnLoadFromWinkin);
            this.groupBox1.Controls.Add(this.rdBtnLoadFromOutlook);
            this.groupBox1.Controls.Add(this.cmbAppDLAMProfiles);
            this.groupBox1.Controls.Add(this.btnOverviewDLAMProfiles);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // rdBtnDLAMProfiles
            // 
            this.rdBtnDLAMProfiles.AccessibleDescription = resources.GetString("rdBtnDLAMProfiles.AccessibleDescription");
            this.rdBtnDLAMProfiles.AccessibleName = resources.GetString("rdBtnDLAMProfiles.AccessibleName");
            this.rdBtnDLAMProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnDLAMProfiles.Anchor")));
            this.rdBtnDLAMProfiles.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnDLAMProfiles.Appearance")));
            this.rdBtnDLAMProfiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnDLAMProfiles.BackgroundImage")));
            this.rdBtnDLAMProfiles.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnDLAMProfiles.CheckAlign")));
            this.rdBtnDLAMProfiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnDLAMProfiles.Dock")));
            this.rdBtnDLAMProfiles.Enabled = ((bool)(resources.GetObject("rdBtnDLAMProfiles.Enabled")));
            this.rdBtnDLAMProfiles.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnDLAMProfiles.FlatStyle")));
            this.rdBtnDLAMProfiles.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnDLAMProfiles.Font")));
            this.rdBtnDLAMProfiles.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnDLAMProfiles.Image")));
            this.rdBtnDLAMProfiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnDLAMProfiles.ImageAlign")));
            this.rdBtnDLAMProfiles.ImageIndex = ((int)(resources.GetObject("rdBtnDLAMProfiles.ImageIndex")));
            this.rdBtnDLAMProfiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnDLAMProfiles.ImeMode")));
            this.rdBtnDLAMProfiles.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnDLAMProfiles.Location")));
            this.rdBtnDLAMProfiles.Name = "rdBtnDLAMProfiles";
            this.rdBtnDLAMProfiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnDLAMProfiles.RightToLeft")));
            this.rdBtnDLAMProfiles.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnDLAMProfiles.Size")));
            this.rdBtnDLAMProfiles.TabIndex = ((int)(resources.GetObject("rdBtnDLAMProfiles.TabIndex")));
            this.rdBtnDLAMProfiles.Text = resources.GetString("rdBtnDLAMProfiles.Text");
            this.rdBtnDLAMProfiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnDLAMProfiles.TextAlign")));
            this.rdBtnDLAMProfiles.Visible = ((bool)(resources.GetObject("rdBtnDLAMProfiles.Visible")));
            this.rdBtnDLAMProfiles.CheckedChanged += new System.EventHandler(this.rdBtnDLAMProfiles_CheckedChanged);
            // 
            // chkFileFromWeb
            // 
            this.chkFileFromWeb.AccessibleDescription = resources.GetString("chkFileFromWeb.AccessibleDescription");
            this.chkFileFromWeb.AccessibleName = resources.GetString("chkFileFromWeb.AccessibleName");
            this.chkFileFromWeb.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkFileFromWeb.Anchor")));
            this.chkFileFromWeb.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkFileFromWeb.Appearance")));
            this.chkFileFromWeb.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkFileFromWeb.BackgroundImage")));
            this.chkFileFromWeb.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFileFromWeb.CheckAlign")));
            this.chkFileFromWeb.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkFileFromWeb.Dock")));
            this.chkFileFromWeb.Enabled = ((bool)(resources.GetObject("chkFileFromWeb.Enabled")));
            this.chkFileFromWeb.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkFileFromWeb.FlatStyle")));
            this.chkFileFromWeb.Font = ((System.Drawing.Font)(resources.GetObject("chkFileFromWeb.Font")));
            this.chkFileFromWeb.Image = ((System.Drawing.Image)(resources.GetObject("chkFileFromWeb.Image")));
            this.chkFileFromWeb.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFileFromWeb.ImageAlign")));
            this.chkFileFromWeb.ImageIndex = ((int)(resources.GetObject("chkFileFromWeb.ImageIndex")));
            this.chkFileFromWeb.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkFileFromWeb.ImeMode")));
            this.chkFileFromWeb.Location = ((System.Drawing.Point)(resources.GetObject("chkFileFromWeb.Location")));
            this.chkFileFromWeb.Name = "chkFileFromWeb";
            this.chkFileFromWeb.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkFileFromWeb.RightToLeft")));
            this.chkFileFromWeb.Size = ((System.Drawing.Size)(resources.GetObject("chkFileFromWeb.Size")));
            this.chkFileFromWeb.TabIndex = ((int)(resources.GetObject("chkFileFromWeb.TabIndex")));
            this.chkFileFromWeb.Text = resources.GetString("chkFileFromWeb.Text");
            this.chkFileFromWeb.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkFileFromWeb.TextAlign")));
            this.chkFileFromWeb.Visible = ((bool)(resources.GetObject("chkFileFromWeb.Visible")));
            // 
            // rdBtnLoadFromSQL
            // 
            this.rdBtnLoadFromSQL.AccessibleDescription = resources.GetString("rdBtnLoadFromSQL.AccessibleDescription");
            this.rdBtnLoadFromSQL.AccessibleName = resources.GetString("rdBtnLoadFromSQL.AccessibleName");
            this.rdBtnLoadFromSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnLoadFromSQL.Anchor")));
            this.rdBtnLoadFromSQL.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnLoadFromSQL.Appearance")));
            this.rdBtnLoadFromSQL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromSQL.BackgroundImage")));
            this.rdBtnLoadFromSQL.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromSQL.CheckAlign")));
            this.rdBtnLoadFromSQL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnLoadFromSQL.Dock")));
            this.rdBtnLoadFromSQL.Enabled = ((bool)(resources.GetObject("rdBtnLoadFromSQL.Enabled")));
            this.rdBtnLoadFromSQL.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnLoadFromSQL.FlatStyle")));
            this.rdBtnLoadFromSQL.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnLoadFromSQL.Font")));
            this.rdBtnLoadFromSQL.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromSQL.Image")));
            this.rdBtnLoadFromSQL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromSQL.ImageAlign")));
            this.rdBtnLoadFromSQL.ImageIndex = ((int)(resources.GetObject("rdBtnLoadFromSQL.ImageIndex")));
            this.rdBtnLoadFromSQL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnLoadFromSQL.ImeMode")));
            this.rdBtnLoadFromSQL.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnLoadFromSQL.Location")));
            this.rdBtnLoadFromSQL.Name = "rdBtnLoadFromSQL";
            this.rdBtnLoadFromSQL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnLoadFromSQL.RightToLeft")));
            this.rdBtnLoadFromSQL.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnLoadFromSQL.Size")));
            this.rdBtnLoadFromSQL.TabIndex = ((int)(resources.GetObject("rdBtnLoadFromSQL.TabIndex")));
            this.rdBtnLoadFromSQL.Text = resources.GetString("rdBtnLoadFromSQL.Text");
            this.rdBtnLoadFromSQL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromSQL.TextAlign")));
            this.rdBtnLoadFromSQL.Visible = ((bool)(resources.GetObject("rdBtnLoadFromSQL.Visible")));
            // 
            // rdBtnLoadFromMySQL
            // 
            this.rdBtnLoadFromMySQL.AccessibleDescription = resources.GetString("rdBtnLoadFromMySQL.AccessibleDescription");
            this.rdBtnLoadFromMySQL.AccessibleName = resources.GetString("rdBtnLoadFromMySQL.AccessibleName");
            this.rdBtnLoadFromMySQL.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdBtnLoadFromMySQL.Anchor")));
            this.rdBtnLoadFromMySQL.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdBtnLoadFromMySQL.Appearance")));
            this.rdBtnLoadFromMySQL.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromMySQL.BackgroundImage")));
            this.rdBtnLoadFromMySQL.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromMySQL.CheckAlign")));
            this.rdBtnLoadFromMySQL.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdBtnLoadFromMySQL.Dock")));
            this.rdBtnLoadFromMySQL.Enabled = ((bool)(resources.GetObject("rdBtnLoadFromMySQL.Enabled")));
            this.rdBtnLoadFromMySQL.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdBtnLoadFromMySQL.FlatStyle")));
            this.rdBtnLoadFromMySQL.Font = ((System.Drawing.Font)(resources.GetObject("rdBtnLoadFromMySQL.Font")));
            this.rdBtnLoadFromMySQL.Image = ((System.Drawing.Image)(resources.GetObject("rdBtnLoadFromMySQL.Image")));
            this.rdBtnLoadFromMySQL.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromMySQL.ImageAlign")));
            this.rdBtnLoadFromMySQL.ImageIndex = ((int)(resources.GetObject("rdBtnLoadFromMySQL.ImageIndex")));
            this.rdBtnLoadFromMySQL.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdBtnLoadFromMySQL.ImeMode")));
            this.rdBtnLoadFromMySQL.Location = ((System.Drawing.Point)(resources.GetObject("rdBtnLoadFromMySQL.Location")));
            this.rdBtnLoadFromMySQL.Name = "rdBtnLoadFromMySQL";
            this.rdBtnLoadFromMySQL.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdBtnLoadFromMySQL.RightToLeft")));
            this.rdBtnLoadFromMySQL.Size = ((System.Drawing.Size)(resources.GetObject("rdBtnLoadFromMySQL.Size")));
            this.rdBtnLoadFromMySQL.TabIndex = ((int)(resources.GetObject("rdBtnLoadFromMySQL.TabIndex")));
            this.rdBtnLoadFromMySQL.Text = resources.GetString("rdBtnLoadFromMySQL.Text");
            this.rdBtnLoadFromMySQL.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdBtnLoadFromMySQL.TextAlign")));
            this.rdBtnLoadFromMySQL.Visible = ((bool)(resources.GetObject("rdBtnLoadFromMySQL.Visible")));
            // 
            // groupBoxLine2
            // 
            this.groupBoxLine2.AccessibleDescription = resources.GetString("groupBoxLine2.AccessibleDescription");
            this.groupBoxLine2.AccessibleName = resources.GetString("groupBoxLine2.AccessibleName");
            this.groupBoxLine2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxLine2.Anchor")));
            this.groupBoxLine2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxLine2.BackgroundImage")));
            this.groupBoxLine2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxLine2.Dock")));
            this.groupBoxLine2.Enabled = ((bool)(resources.GetObject("groupBoxLine2.Enabled")));
            this.groupBoxLine2.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxLine2.Font")));
            this.groupBoxLine2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxLine2.ImeMode")));
            this.groupBoxLine2.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupBoxLine2.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxLine2.Location")));
            this.groupBoxLine2.Name = "groupBoxLine2";
            this.groupBoxLine2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxLine2.RightToLeft")));
            this.groupBoxLine2.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxLine2.Size")));
            this.groupBoxLine2.TabIndex = ((int)(resources.GetObject("groupBoxLine2.TabIndex")));
            this.groupBoxLine2.TabStop = false;
            this.groupBoxLine2.Text = resources.GetString("groupBoxLine2.Text");
            this.groupBoxLine2.Visible = ((bool)(resources.GetObject("groupBoxLine2.Visible")));
            // 
            // groupBoxLine1
            // 
            this.groupBoxLine1.AccessibleDescription = resources.GetString("groupBoxLine1.AccessibleDescription");
            this.groupBoxLine1.AccessibleName = resources.GetString("groupBoxLine1.AccessibleName");
            this.groupBoxLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxLine1.Anchor")));
            this.groupBoxLine1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxLine1.BackgroundImage")));
            this.groupBoxLine1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxLine1.Dock")));
            this.groupBoxLine1.Enabled = ((bool)(resources.GetObject("groupBoxLine1.Enabled")));
            this.groupBoxLine1.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxLine1.Font")));
            this.groupBoxLine1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxLine1.ImeMode")));
            this.groupBoxLine1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.groupBoxLine1.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxLine1.Location")));
            this.groupBoxLine1.Name = "groupBoxLine1";
            this.groupBoxLine1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxLine1.RightToLeft")));
            this.groupBoxLine1.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxLine1.Size")));
            this.groupBoxLine1.TabIndex = ((int)(resources.GetObject("groupBoxLine1.TabIndex")));
            this.groupBoxLine1.TabStop = false;
            this.groupBoxLine1.Text = resources.GetString("groupBoxLine1.Text");
            this.groupBoxLine1.Visible = ((bool)(resources.GetObject("groupBoxLine1.Visible")));
            // 
            // cmbAppDLAMProfiles
            // 
            this.cmbAppDLAMProfiles.AccessibleDescription = resources.GetString("cmbAppDLAMProfiles.AccessibleDescription");
            this.cmbAppDLAMProfiles.AccessibleName = resources.GetString("cmbAppDLAMProfiles.AccessibleName");
            this.cmbAppDLAMProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAppDLAMProfiles.Anchor")));
            this.cmbAppDLAMProfiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAppDLAMProfiles.BackgroundImage")));
            this.cmbAppDLAMProfiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAppDLAMProfiles.Dock")));
            this.cmbAppDLAMProfiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAppDLAMProfiles.Enabled = ((bool)(resources.GetObject("cmbAppDLAMProfiles.Enabled")));
            this.cmbAppDLAMProfiles.Font = ((System.Drawing.Font)(resources.GetObject("cmbAppDLAMProfiles.Font")));
            this.cmbAppDLAMProfiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAppDLAMProfiles.ImeMode")));
            this.cmbAppDLAMProfiles.IntegralHeight = ((bool)(resources.GetObject("cmbAppDLAMProfiles.IntegralHeight")));
            this.cmbAppDLAMProfiles.Location = ((System.Drawing.Point)(resources.GetObject("cmbAppDLAMProfiles.Location")));
            this.cmbAppDLAMProfiles.MaxDropDownItems = ((int)(resources.GetObject("cmbAppDLAMProfiles.MaxDropDownItems")));
            this.cmbAppDLAMProfiles.MaxLength = ((int)(resources.GetObject("cmbAppDLAMProfiles.MaxLength")));
            this.cmbAppDLAMProfiles.Name = "cmbAppDLAMProfiles";
            this.cmbAppDLAMProfiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAppDLAMProfiles.RightToLeft")));
            this.cmbAppDLAMProfiles.Size = ((System.Drawing.Size)(resources.GetObject("cmbAppDLAMProfiles.Size")));
            this.cmbAppDLAMProfiles.TabIndex = ((int)(resources.GetObject("cmbAppDLAMProfiles.TabIndex")));
            this.cmbAppDLAMProfiles.Text = resources.GetString("cmbAppDLAMProfiles.Text");
            this.cmbAppDLAMProfiles.Visible = ((bool)(resources.GetObject("cmbAppDLAMProfiles.Visible")));
            this.cmbAppDLAMProfiles.SelectedIndexChanged += new System.EventHandler(this.cmbAppDLAMProfiles_SelectedIndexChanged);
            // 
            // btnOverviewDLAMProfiles
            // 
            this.btnOverviewDLAMProfiles.AccessibleDescription = resources.GetString("btnOverviewDLAMProfiles.AccessibleDescription");
            this.btnOverviewDLAMProfiles.AccessibleName = resources.GetString("btnOverviewDLAMProfiles.AccessibleName");
            this.btnOverviewDLAMProfiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOverviewDLAMProfiles.Anchor")));
            this.btnOverviewDLAMProfiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOverviewDLAMProfiles.BackgroundImage")));
            this.btnOverviewDLAMProfiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOverviewDLAMProfiles.Dock")));
            this.btnOverviewDLAMProfiles.Enabled = ((bool)(resources.GetObject("btnOverviewDLAMProfiles.Enabled")));
            this.btnOverviewDLAMProfiles.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOverviewDLAMProfiles.FlatStyle")));
            this.btnOverviewDLAMProfiles.Font = ((System.Drawing.Font)(resources.GetObject("btnOverviewDLAMProfiles.Font")));
            this.btnOverviewDLAMProfiles.Image = ((System.Drawing.Image)(resources.GetObject("btnOverviewDLAMProfiles.Image")));
            this.btnOverviewDLAMProfiles.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOverviewDLAMProfiles.ImageAlign")));
            this.btnOverviewDLAMProfiles.ImageIndex = ((int)(resources.GetObject("btnOverviewDLAMProfiles.ImageIndex")));
            this.btnOverviewDLAMProfiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOverviewDLAMProfiles.ImeMode")));
            this.btnOverviewDLAMProfiles.Location = ((System.Drawing.Point)(resources.GetObject("btnOverviewDLAMProfiles.Location")));
            this.btnOverviewDLAMProfiles.Name = "btnOverviewDLAMProfiles";
            this.btnOverviewDLAMProfiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOverviewDLAMProfiles.RightToLeft")));
            this.btnOverviewDLAMProfiles.Size = ((System.Drawing.Size)(resources.GetObject("btnOverviewDLAMProfiles.Size")));
            this.btnOverviewDLAMProfiles.TabIndex = ((int)(resources.GetObject("btnOverviewDLAMProfiles.TabIndex")));
            this.btnOverviewDLAMProfiles.Text = resources.GetString("btnOverviewDLAMProfiles.Text");
            this.btnOverviewDLAMProfiles.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOverviewDLAMProfiles.TextAlign")));
            this.btnOverviewDLAMProfiles.Visible = ((bool)(resources.GetObject("btnOverviewDLAMProfiles.Visible")));
            this.btnOverviewDLAMProfiles.Click += new System.EventHandler(this.btnOverviewDLAMProfiles_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ChooseLocationWhereToLoadRecipientsFRM
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnNext);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ChooseLocationWhereToLoadRecipientsFRM";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
