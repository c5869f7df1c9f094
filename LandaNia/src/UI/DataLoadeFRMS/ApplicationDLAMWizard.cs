/*
 * A four-page Windows Forms wizard that edits a data-loading profile: its name and source type,
 * the settings of its storage adapter, and the mapping of each field to a source column. The
 * constructor deep-copies the profile's fields, and the adjuster works on a copy of the adapter,
 * so the profile itself only changes when Finish writes everything back. Each page is filled
 * lazily in the PageShown handler, and the m_*Shown flags record which pages are current. Choosing
 * a different adapter type rebuilds the adjuster and clears the fields flag, so the mapping page
 * is rebuilt against the new columns. Next advances a page only when that page's check passes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using LandaNia;
using LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters;


namespace LandaNia.UI.DataLoadeFRMS
{
	public class ApplicationDLAMWizard : System.Windows.Forms.Form
	{
		#region Properties

		public ApplicationDLAMWizard( LandaNia.Data.ApplicationDLAMProfile profile )
		{
            m_Profile = profile;
			// Work on a copy so that cancelling leaves the caller's field list untouched.
			m_CurFields = (LandaNia.Data.FieldCollection) Logic.Helpers.DeepCopyObject( profile.Fields );
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Init();
			
			// PageShown returns early until this flag is set. Any page events raised while the
			// form is built are ignored, and the first page is filled by the explicit call below.
			m_Initialized = true;
			wizardFrm_PageShown( null, new LandaNia.Editors.Wizards.WizardForm.EventNextArgs(wizPageProfInit,0) );
		}

        /// <summary>
        /// The adapter Type stored as the Value of the selected list entry, or null when nothing is
        /// selected.
        /// </summary>
        private Type CurrentSelectedDSAType
		{
			get 
			{
				if( lstBoxDatasourceType.SelectedItem!=null )
					return (Type) ((LandaNia.Editors.ListItem)lstBoxDatasourceType.SelectedItem).Value;
				else
					return null;
			}
		}
		
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ApplicationDLAMWizard));
			this.wizardFrm = new LandaNia.Editors.Wizards.WizardForm();
			this.wizPageProfInit = new LandaNia.Editors.Wizards.WizardPageBase();
			this.label2 = new System.Windows.Forms.Label();
			this.lstBoxDatasourceType = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDLAMProfileName = new System.Windows.Forms.TextBox();
			this.wizPageProfDSA = new LandaNia.Editors.Wizards.WizardPageBase();
			this.wizPageProfFields = new LandaNia.Editors.Wizards.WizardPageBase();
			this.label3 = new System.Windows.Forms.Label();
			this.lstViewFields = new LandaNia.Editors.ListViewEx();
			this.columnHeaderField = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMappingField = new System.Windows.Forms.ColumnHeader();
			this.wizPageFinal = new LandaNia.Editors.Wizards.WizardFinalPage();
			this.errorProv = new System.Windows.Forms.ErrorProvider();
			this.wizPageProfInit.SuspendLayout();
			this.wizPageProfFields.SuspendLayout();
			this.SuspendLayout();
			// 
			// wizardFrm
			// 
			this.wizardFrm.AccessibleDescription = resources.GetString("wizardFrm.AccessibleDescription");
			this.wizardFrm.AccessibleName = resources.GetString("wizardFrm.AccessibleName");
			this.wizardFrm.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("wizardFrm.Anchor")));
			this.wizardFrm.AutoScroll = ((bool)(resources.GetObject("wizardFrm.AutoScroll")));
			this.wizardFrm.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("wizardFrm.AutoScrollMargin")));
			this.wizardFrm.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("wizardFrm.AutoScrollMinSize")));
			this.wizardFrm.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizardFrm.BackgroundImage")));
			this.wizardFrm.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("wizardFrm.Dock")));
			this.wizardFrm.Enabled = ((bool)(resources.GetObject("wizardFrm.Enabled")));
			this.errorProv.SetError(this.wizardFrm, resources.GetString("wizardFrm.Error"));
			this.wizardFrm.Font = ((System.Drawing.Font)(resources.GetObject("wizardFrm.Font")));
			this.errorProv.SetIconAlignment(this.wizardFrm, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizardFrm.IconAlignment"))));
			this.errorProv.SetIconPadding(this.wizardFrm, ((int)(resources.GetObject("wizardFrm.IconPadding"))));
			this.wizardFrm.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizardFrm.ImeMode")));
			this.wizardFrm.Location = ((System.Drawing.Point)(resources.GetObject("wizardFrm.Location")));
			this.wizardFrm.Name = "wizardFrm";
			this.wizardFrm.PageIndex = 0;
			this.wizardFrm.Pages.AddRange(new LandaNia.Editors.Wizards.WizardPageBase[] {
																						  this.wizPageProfInit,
																						  this.wizPageProfDSA,
																						  this.wizPageProfFields,
																						  this.wizPageFinal});
			this.wizardFrm.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizardFrm.RightToLeft")));
			this.wizardFrm.Size = ((System.Drawing.Size)(resources.GetObject("wizardFrm.Size")));
			this.wizardFrm.TabIndex = ((int)(resources.GetObject("wizardFrm.TabIndex")));
			this.wizardFrm.Visible = ((bool)(resources.GetObject("wizardFrm.Visible")));
			this.wizardFrm.Next += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFrm_Next);
			this.wizardFrm.Back += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFrm_Back);
			this.wizardFrm.Finish += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFrm_Finish);
			this.wizardFrm.Cancel += new LandaNia.Editors.Wizards.WizardForm.WizardCancelEventHandler(this.wizardFrm_Cancel);
			this.wizardFrm.PageShown += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardFrm_PageShown);
			// 
			// wizPageProfInit
			// 
			this.wizPageProfInit.AccessibleDescription = resources.GetString("wizPageProfInit.AccessibleDescription");
			this.wizPageProfInit.AccessibleName = resources.GetString("wizPageProfInit.AccessibleName");
			this.wizPageProfInit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfInit.BackgroundImage")));
			this.wizPageProfInit.Controls.Add(this.label2);
			this.wizPageProfInit.Controls.Add(this.lstBoxDatasourceType);
			this.wizPageProfInit.Controls.Add(this.label1);
			this.wizPageProfInit.Controls.Add(this.txtDLAMProfileName);
			this.wizPageProfInit.Description = "";
			this.wizPageProfInit.Enabled = ((bool)(resources.GetObject("wizPageProfInit.Enabled")));
			this.errorProv.SetError(this.wizPageProfInit, resources.GetString("wizPageProfInit.Error"));
			this.wizPageProfInit.Font = ((System.Drawing.Font)(resources.GetObject("wizPageProfInit.Font")));
			this.wizPageProfInit.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfInit.HeaderImage")));
			this.errorProv.SetIconAlignment(this.wizPageProfInit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizPageProfInit.IconAlignment"))));
			this.errorProv.SetIconPadding(this.wizPageProfInit, ((int)(resources.GetObject("wizPageProfInit.IconPadding"))));
			this.wizPageProfInit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizPageProfInit.ImeMode")));
			this.wizPageProfInit.Index = 0;
			this.wizPageProfInit.Name = "wizPageProfInit";
			this.wizPageProfInit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizPageProfInit.RightToLeft")));
			this.wizPageProfInit.Size = ((System.Drawing.Size)(resources.GetObject("wizPageProfInit.Size")));
			this.wizPageProfInit.TabIndex = ((int)(resources.GetObject("wizPageProfInit.TabIndex")));
			this.wizPageProfInit.Title = "";
			this.wizPageProfInit.Visible = ((bool)(resources.GetObject("wizPageProfInit.Visible")));
			this.wizPageProfInit.WizardPageParent = this.wizardFrm;
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.errorProv.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.errorProv.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProv.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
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
			// lstBoxDatasourceType
			// 
			this.lstBoxDatasourceType.AccessibleDescription = resources.GetString("lstBoxDatasourceType.AccessibleDescription");
			this.lstBoxDatasourceType.AccessibleName = resources.GetString("lstBoxDatasourceType.AccessibleName");
			this.lstBoxDatasourceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstBoxDatasourceType.Anchor")));
			this.lstBoxDatasourceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstBoxDatasourceType.BackgroundImage")));
			this.lstBoxDatasourceType.ColumnWidth = ((int)(resources.GetObject("lstBoxDatasourceType.ColumnWidth")));
			this.lstBoxDatasourceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstBoxDatasourceType.Dock")));
			this.lstBoxDatasourceType.Enabled = ((bool)(resources.GetObject("lstBoxDatasourceType.Enabled")));
			this.errorProv.SetError(this.lstBoxDatasourceType, resources.GetString("lstBoxDatasourceType.Error"));
			this.lstBoxDatasourceType.Font = ((System.Drawing.Font)(resources.GetObject("lstBoxDatasourceType.Font")));
			this.lstBoxDatasourceType.HorizontalExtent = ((int)(resources.GetObject("lstBoxDatasourceType.HorizontalExtent")));
			this.lstBoxDatasourceType.HorizontalScrollbar = ((bool)(resources.GetObject("lstBoxDatasourceType.HorizontalScrollbar")));
			this.errorProv.SetIconAlignment(this.lstBoxDatasourceType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstBoxDatasourceType.IconAlignment"))));
			this.errorProv.SetIconPadding(this.lstBoxDatasourceType, ((int)(resources.GetObject("lstBoxDatasourceType.IconPadding"))));
			this.lstBoxDatasourceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstBoxDatasourceType.ImeMode")));
			this.lstBoxDatasourceType.IntegralHeight = ((bool)(resources.GetObject("lstBoxDatasourceType.IntegralHeight")));
			this.lstBoxDatasourceType.ItemHeight = ((int)(resources.GetObject("lstBoxDatasourceType.ItemHeight")));
			this.lstBoxDatasourceType.Location = ((System.Drawing.Point)(resources.GetObject("lstBoxDatasourceType.Location")));
			this.lstBoxDatasourceType.Name = "lstBoxDatasourceType";
			this.lstBoxDatasourceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstBoxDatasourceType.RightToLeft")));
			this.lstBoxDatasourceType.ScrollAlwaysVisible = ((bool)(resources.GetObject("lstBoxDatasourceType.ScrollAlwaysVisible")));
			this.lstBoxDatasourceType.Size = ((System.Drawing.Size)(resources.GetObject("lstBoxDatasourceType.Size")));
			this.lstBoxDatasourceType.TabIndex = ((int)(resources.GetObject("lstBoxDatasourceType.TabIndex")));
			this.lstBoxDatasourceType.Visible = ((bool)(resources.GetObject("lstBoxDatasourceType.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.errorProv.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.errorProv.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProv.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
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
			// txtDLAMProfileName
			// 
			this.txtDLAMProfileName.AccessibleDescription = resources.GetString("txtDLAMProfileName.AccessibleDescription");
			this.txtDLAMProfileName.AccessibleName = resources.GetString("txtDLAMProfileName.AccessibleName");
			this.txtDLAMProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDLAMProfileName.Anchor")));
			this.txtDLAMProfileName.AutoSize = ((bool)(resources.GetObject("txtDLAMProfileName.AutoSize")));
			this.txtDLAMProfileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDLAMProfileName.BackgroundImage")));
			this.txtDLAMProfileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDLAMProfileName.Dock")));
			this.txtDLAMProfileName.Enabled = ((bool)(resources.GetObject("txtDLAMProfileName.Enabled")));
			this.errorProv.SetError(this.txtDLAMProfileName, resources.GetString("txtDLAMProfileName.Error"));
			this.txtDLAMProfileName.Font = ((System.Drawing.Font)(resources.GetObject("txtDLAMProfileName.Font")));
			this.errorProv.SetIconAlignment(this.txtDLAMProfileName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDLAMProfileName.IconAlignment"))));
			this.errorProv.SetIconPadding(this.txtDLAMProfileName, ((int)(resources.GetObject("txtDLAMProfileName.IconPadding"))));
			this.txtDLAMProfileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDLAMProfileName.ImeMode")));
			this.txtDLAMProfileName.Location = ((System.Drawing.Point)(resources.GetObject("txtDLAMProfileName.Location")));
			this.txtDLAMProfileName.MaxLength = ((int)(resources.GetObject("txtDLAMProfileName.MaxLength")));
			this.txtDLAMProfileName.Multiline = ((bool)(resources.GetObject("txtDLAMProfileName.Multiline")));
			this.txtDLAMProfileName.Name = "txtDLAMProfileName";
			this.txtDLAMProfileName.PasswordChar = ((char)(resources.GetObject("txtDLAMProfileName.PasswordChar")));
			this.txtDLAMProfileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDLAMProfileName.RightToLeft")));
			this.txtDLAMProfileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDLAMProfileName.ScrollBars")));
			this.txtDLAMProfileName.Size = ((System.Drawing.Size)(resources.GetObject("txtDLAMProfileName.Size")));
			this.txtDLAMProfileName.TabIndex = ((int)(resources.GetObject("txtDLAMProfileName.TabIndex")));
			this.txtDLAMProfileName.Text = resources.GetString("txtDLAMProfileName.Text");
			this.txtDLAMProfileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDLAMProfileName.TextAlign")));
			this.txtDLAMProfileName.Visible = ((bool)(resources.GetObject("txtDLAMProfileName.Visible")));
			this.txtDLAMProfileName.WordWrap = ((bool)(resources.GetObject("txtDLAMProfileName.WordWrap")));
			this.txtDLAMProfileName.Leave += new System.EventHandler(this.txtDLAMProfileName_Leave);
			// 
			// wizPageProfDSA
			// 
			this.wizPageProfDSA.AccessibleDescription = resources.GetString("wizPageProfDSA.AccessibleDescription");
			this.wizPageProfDSA.AccessibleName = resources.GetString("wizPageProfDSA.AccessibleName");
			this.wizPageProfDSA.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfDSA.BackgroundImage")));
			this.wizPageProfDSA.Description = "";
			this.wizPageProfDSA.Enabled = ((bool)(resources.GetObject("wizPageProfDSA.Enabled")));
			this.errorProv.SetError(this.wizPageProfDSA, resources.GetString("wizPageProfDSA.Error"));
			this.wizPageProfDSA.Font = ((System.Drawing.Font)(resources.GetObject("wizPageProfDSA.Font")));
			this.wizPageProfDSA.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfDSA.HeaderImage")));
			this.errorProv.SetIconAlignment(this.wizPageProfDSA, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizPageProfDSA.IconAlignment"))));
			this.errorProv.SetIconPadding(this.wizPageProfDSA, ((int)(resources.GetObject("wizPageProfDSA.IconPadding"))));
			this.wizPageProfDSA.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizPageProfDSA.ImeMode")));
			this.wizPageProfDSA.Index = 1;
			this.wizPageProfDSA.Name = "wizPageProfDSA";
			this.wizPageProfDSA.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizPageProfDSA.RightToLeft")));
			this.wizPageProfDSA.Size = ((System.Drawing.Size)(resources.GetObject("wizPageProfDSA.Size")));
			this.wizPageProfDSA.TabIndex = ((int)(resources.GetObject("wizPageProfDSA.TabIndex")));
			this.wizPageProfDSA.Title = "";
			this.wizPageProfDSA.Visible = ((bool)(resources.GetObject("wizPageProfDSA.Visible")));
			this.wizPageProfDSA.WizardPageParent = this.wizardFrm;
			// 
			// wizPageProfFields
			// 
			this.wizPageProfFields.AccessibleDescription = resources.GetString("wizPageProfFields.AccessibleDescription");
			this.wizPageProfFields.AccessibleName = resources.GetString("wizPageProfFields.AccessibleName");
			this.wizPageProfFields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfFields.BackgroundImage")));
			this.wizPageProfFields.Controls.Add(this.label3);
			this.wizPageProfFields.Controls.Add(this.lstViewFields);
			this.wizPageProfFields.Description = "";
			this.wizPageProfFields.Enabled = ((bool)(resources.GetObject("wizPageProfFields.Enabled")));
			this.errorProv.SetError(this.wizPageProfFields, resources.GetString("wizPageProfFields.Error"));
			this.wizPageProfFields.Font = ((System.Drawing.Font)(resources.GetObject("wizPageProfFields.Font")));
			this.wizPageProfFields.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPageProfFields.HeaderImage")));
			this.errorProv.SetIconAlignment(this.wizPageProfFields, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizPageProfFields.IconAlignment"))));
			this.errorProv.SetIconPadding(this.wizPageProfFields, ((int)(resources.GetObject("wizPageProfFields.IconPadding"))));
			this.wizPageProfFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizPageProfFields.ImeMode")));
			this.wizPageProfFields.Index = 2;
			this.wizPageProfFields.Name = "wizPageProfFields";
			this.wizPageProfFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizPageProfFields.RightToLeft")));
			this.wizPageProfFields.Size = ((System.Drawing.Size)(resources.GetObject("wizPageProfFields.Size")));
			this.wizPageProfFields.TabIndex = ((int)(resources.GetObject("wizPageProfFields.TabIndex")));
			this.wizPageProfFields.Title = "";
			this.wizPageProfFields.Visible = ((bool)(resources.GetObject("wizPageProfFields.Visible")));
			this.wizPageProfFields.WizardPageParent = this.wizardFrm;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.errorProv.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.errorProv.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProv.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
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
			// lstViewFields
			// 
			this.lstViewFields.AccessibleDescription = resources.GetString("lstViewFields.AccessibleDescription");
			this.lstViewFields.AccessibleName = resources.GetString("lstViewFields.AccessibleName");
			this.lstViewFields.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lstViewFields.Alignment")));
			this.lstViewFields.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstViewFields.Anchor")));
			this.lstViewFields.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstViewFields.BackgroundImage")));
			this.lstViewFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeaderField,
																							this.columnHeaderMappingField});
			this.lstViewFields.ComboBoxes = new System.Windows.Forms.ComboBox[] {
																					null,
																					null};
			this.lstViewFields.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstViewFields.Dock")));
			this.lstViewFields.Enabled = ((bool)(resources.GetObject("lstViewFields.Enabled")));
			this.errorProv.SetError(this.lstViewFields, resources.GetString("lstViewFields.Error"));
			this.lstViewFields.Font = ((System.Drawing.Font)(resources.GetObject("lstViewFields.Font")));
			this.lstViewFields.FullRowSelect = true;
			this.lstViewFields.GridLines = true;
			this.lstViewFields.HScrollPos = 0;
			this.errorProv.SetIconAlignment(this.lstViewFields, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lstViewFields.IconAlignment"))));
			this.errorProv.SetIconPadding(this.lstViewFields, ((int)(resources.GetObject("lstViewFields.IconPadding"))));
			this.lstViewFields.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstViewFields.ImeMode")));
			this.lstViewFields.LabelWrap = ((bool)(resources.GetObject("lstViewFields.LabelWrap")));
			this.lstViewFields.ListViewItemSorter = null;
			this.lstViewFields.Location = ((System.Drawing.Point)(resources.GetObject("lstViewFields.Location")));
			this.lstViewFields.Name = "lstViewFields";
			this.lstViewFields.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstViewFields.RightToLeft")));
			this.lstViewFields.Size = ((System.Drawing.Size)(resources.GetObject("lstViewFields.Size")));
			this.lstViewFields.TabIndex = ((int)(resources.GetObject("lstViewFields.TabIndex")));
			this.lstViewFields.Text = resources.GetString("lstViewFields.Text");
			this.lstViewFields.View = System.Windows.Forms.View.Details;
			this.lstViewFields.Visible = ((bool)(resources.GetObject("lstViewFields.Visible")));
			this.lstViewFields.VScrollPos = 0;
			// 
			// columnHeaderField
			// 
			this.columnHeaderField.Text = resources.GetString("columnHeaderField.Text");
			this.columnHeaderField.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderField.TextAlign")));
			this.columnHeaderField.Width = ((int)(resources.GetObject("columnHeaderField.Width")));
			// 
			// columnHeaderMappingField
			// 
			this.columnHeaderMappingField.Text = resources.GetString("columnHeaderMappingField.Text");
			this.columnHeaderMappingField.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderMappingField.TextAlign")));
			this.columnHeaderMappingField.Width = ((int)(resources.GetObject("columnHeaderMappingField.Width")));
			// 
			// wizPageFinal
			// 
			this.wizPageFinal.AccessibleDescription = resources.GetString("wizPageFinal.AccessibleDescription");
			this.wizPageFinal.AccessibleName = resources.GetString("wizPageFinal.AccessibleName");
			this.wizPageFinal.BackColor = System.Drawing.Color.White;
			this.wizPageFinal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("wizPageFinal.BackgroundImage")));
			this.wizPageFinal.Description = "";
			this.wizPageFinal.Description2 = "";
			this.wizPageFinal.Enabled = ((bool)(resources.GetObject("wizPageFinal.Enabled")));
			this.errorProv.SetError(this.wizPageFinal, resources.GetString("wizPageFinal.Error"));
			this.wizPageFinal.FinishHintMessage = "To close this Wizard, click Finish.";
			this.wizPageFinal.FinishPage = true;
			this.wizPageFinal.Font = ((System.Drawing.Font)(resources.GetObject("wizPageFinal.Font")));
			this.wizPageFinal.HeaderImage = ((System.Drawing.Image)(resources.GetObject("wizPageFinal.HeaderImage")));
			this.errorProv.SetIconAlignment(this.wizPageFinal, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("wizPageFinal.IconAlignment"))));
			this.errorProv.SetIconPadding(this.wizPageFinal, ((int)(resources.GetObject("wizPageFinal.IconPadding"))));
			this.wizPageFinal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("wizPageFinal.ImeMode")));
			this.wizPageFinal.Index = 3;
			this.wizPageFinal.Name = "wizPageFinal";
			this.wizPageFinal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("wizPageFinal.RightToLeft")));
			this.wizPageFinal.ShowWaterImage = false;
			this.wizPageFinal.Size = ((System.Drawing.Size)(resources.GetObject("wizPageFinal.Size")));
			this.wizPageFinal.TabIndex = ((int)(resources.GetObject("wizPageFinal.TabIndex")));
			this.wizPageFinal.Title = "";
			this.wizPageFinal.Visible = ((bool)(resources.GetObject("wizPageFinal.Visible")));
			this.wizPageFinal.WelcomePage = true;
			this.wizPageFinal.WizardPageParent = this.wizardFrm;
			// 
			// errorProv
			// 
			this.errorProv.ContainerControl = this;
			this.errorProv.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProv.Icon")));
			// 
			// ApplicationDLAMWizard
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.wizardFrm);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ApplicationDLAMWizard";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.wizPageProfInit.ResumeLayout(false);
			this.wizPageProfFields.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region private functions, events and fields
		
		/// <summary>
		/// Sets up the hidden combo box used to edit the mapping column, and lists the six adapter
		/// types the user can choose from.
		/// </summary>
		private void Init()
		{
			InitWizardPages();
			m_CMBAvailableColumns.Visible = false ;
			wizPageProfFields.Controls.Add( m_CMBAvailableColumns ) ;
			m_CMBAvailableColumns.DropDown += new EventHandler( m_CMBAvailableColumns_DropDown ) ;

			lstBoxDatasourceType.Items.Clear();
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("Access",
                typeof(LandaNia.Logic.MDBDataStorageAdapter)));
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("Foxpro",
                typeof(LandaNia.Logic.FOXPRODataStorageAdapter)));
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("Excel",
                typeof(LandaNia.Logic.XLSDataStorageAdapter)));
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("CSV",
                typeof(LandaNia.Logic.CSVDataStorageAdapter)));
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("SQL",
                typeof(LandaNia.Logic.SQLDataStorageAdapter)));
            lstBoxDatasourceType.Items.Add(new Editors.ListItem("MySQL",
                typeof(LandaNia.Logic.MySqlDataStorageAdapter)));

			// A profile with no fields starts from deep copies of the customer's required fields,
			// followed by the optional ones.
			if( m_CurFields == null || m_CurFields.Count==0 )
			{
				m_CurFields = new LandaNia.Data.FieldCollection();
				foreach( LandaNia.Data.Field field in LandaNia.Data.Customer.RequiredFields )
					m_CurFields.Add( (LandaNia.Data.Field) LandaNia.Logic.Helpers.DeepCopyObject( field ) );
				foreach( LandaNia.Data.Field field in LandaNia.Data.Customer.NotRequiredFields )
					m_CurFields.Add( (LandaNia.Data.Field) LandaNia.Logic.Helpers.DeepCopyObject( field ) );
			}
		}
		
		private void InitWizardPages()
		{
			wizPageProfInit.Title = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_InitPageTitle");
			wizPageProfInit.Description = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_InitPageDes");
			wizPageProfDSA.Title = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_DSAPageTitle");
			wizPageProfDSA.Description = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_DSAPageDes");
			wizPageProfFields.Title = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_FieldsPageTitle");
			wizPageProfFields.Description = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_FieldsPageDes");

            wizPageFinal.Title = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_FinalPageTitle");
            wizPageFinal.Description = LandaNia.Logic.ResLocator.GetResStr(LandaNia.Logic.ResLocator.UIResManager, "RES_AppDLAMWizard_FinalPageDes");
			wizPageFinal.Description2 = "";
		}
		
		/// <summary>
		/// Runs once per wizard instance, so returning to the first page keeps the user's edits.
		/// </summary>
		private void ShowGeneralInfoProfile()
		{
			if( !m_GeneralInfoProfileShown )
			{
				this.txtDLAMProfileName.Text = m_Profile.Name;
				if( m_Profile.DataAdapter!=null )
				{
                    // A new ListItem is passed, so whether an existing entry gets selected depends
                    // on how ListItem compares for equality. Its display text is left empty.
                    lstBoxDatasourceType.SelectedItem = new Editors.ListItem("", m_Profile.DataAdapter.GetType());
				}
				m_GeneralInfoProfileShown = true;
			}
		}
		
		/// <summary>
		/// Rebuilds the adjuster on the first visit, when none exists, or when the selected type
		/// differs from the type of the adjuster's adapter. Otherwise the existing adjuster and its
		/// edits are kept.
		/// </summary>
		private void ShowDSAInfoProfile()
		{
			Type curSelDSAType = CurrentSelectedDSAType;
			
			if( !m_DSAInfoProfileShown || 
            m_DSAAdjuster == null || (curSelDSAType != null && curSelDSAType != m_DSAAdjuster.DataStorageAdapter.GetType()) )
			{
				if( m_DSAAdjuster!=null )
				{
					// The old adjuster is removed from the page and disposed before it is
					// replaced, so only one adjuster sits on the page.
					m_DSAAdjuster.Parent.Controls.Remove( m_DSAAdjuster );
					m_DSAAdjuster.Dispose();
				}
                m_DSAAdjuster = DataStorageAdapterAdjusterCreater.CreateAdjuster(
                    curSelDSAType);
				m_DSAAdjuster.MustDBExist = false;
				wizPageProfDSA.Controls.Add( m_DSAAdjuster );
				m_DSAAdjuster.Dock = DockStyle.Fill;
				m_DSAAdjuster.InfoValidChanged += new EventHandler(this.m_DSAAdjuster_InfoValidChanged);
				// The profile's saved settings are reused only when its adapter is of the newly
				// selected type. A deep copy keeps the profile's adapter unchanged until Finish.
				if( m_Profile.DataAdapter != null && 
					m_Profile.DataAdapter.GetType() == curSelDSAType )
				{
					m_DSAAdjuster.DataStorageAdapter = 
						(LandaNia.Logic.DataStorageAdapter) LandaNia.Logic.Helpers.DeepCopyObject(m_Profile.DataAdapter);
				}
				// A new adapter may expose different columns, so the mapping page must be rebuilt
				// on its next visit.
				m_FieldInfoProfileShown = false;
				m_DSAInfoProfileShown = true;
			}
		}
		
		/// <summary>
		/// Builds one row per working field, holding the field name and its matched column. Nothing
		/// is rebuilt until a new adjuster clears m_FieldInfoProfileShown.
		/// </summary>
		private void ShowFieldInfoProfile()
		{
			if( !m_FieldInfoProfileShown )
			{
				System.Windows.Forms.ListView.ListViewItemCollection DLAMFields =
					lstViewFields.Items ;
				DLAMFields.Clear() ;
				m_AvailableColumns = null ;
				if( m_DSAAdjuster!=null )
				{
					m_AvailableColumns = m_DSAAdjuster.DataStorageAdapter.GetAllColumnsOfTable() ;
				}
                // An empty column set is treated like no columns, so FindMappedColumnName falls
                // back to the field's first mapping name.
                if (m_AvailableColumns.Count == 0)
                {
                    m_AvailableColumns = null;
                }
				foreach( LandaNia.Data.Field field in m_CurFields )
					DLAMFields.Add( new ListViewItem( new string[] {field.Name, FindMappedColumnName(field,m_AvailableColumns)} ) ) ;

				// When no columns are available, the combo box keeps whatever items it already
				// held.
				if( m_AvailableColumns!=null )
				{
					m_CMBAvailableColumns.Items.Clear();
					foreach( DataColumn column in m_AvailableColumns )
					{
						m_CMBAvailableColumns.Items.Add( column.ColumnName ) ;
					}
				}
				// The first column gets no editor and the second gets the shared combo box of
				// column names.
				lstViewFields.ComboBoxes =
					new ComboBox[]{null, m_CMBAvailableColumns} ;
				m_FieldInfoProfileShown = true;
			}
		}

		/// <summary>
		/// Tries the field's mapping names in order, and for each one scans every column with a
		/// case-insensitive match, returning the column's own spelling. The mapping-name order
		/// decides priority. For example, with names {"Phone","Tel"} and columns {"TEL","PHONE"},
		/// i=0 matches j=1 and the result is "PHONE". It returns "" when nothing matches. With no
		/// columns at all, it returns MappingFields[0], which requires at least one entry.
		/// </summary>
		private string FindMappedColumnName(LandaNia.Data.Field field, DataColumnCollection columns)
		{
			if( columns==null )
				return field.MappingFields[0];

			string res = null;
			CaseInsensitiveComparer compar = CaseInsensitiveComparer.Default;
			for( int i=0; i<field.MappingFields.Length && res==null; ++i )
			{
				for( int j=0; j<columns.Count && res==null; ++j )
				{
					if( compar.Compare( columns[j].ColumnName, field.MappingFields[i] ) == 0 )
						res = columns[j].ColumnName;
				}
			}

			if( res==null )
				return "";

			return res;
		}

		/// <summary>
		/// The page is valid when a source type is selected and the name is either unused or
		/// belongs to the profile being edited.
		/// </summary>
		private bool IsGeneralInfoProfileValid()
		{
			LandaNia.Data.ApplicationDLAMProfile existProfile =
				LandaNia.Data.ApplicationDLAMProfiles.Instance.FindProfileWithName( txtDLAMProfileName.Text );
			return CurrentSelectedDSAType!=null && 
				this.txtDLAMProfileName.Text!=null &&
				(existProfile==null || Object.ReferenceEquals( existProfile, m_Profile ));
		}

		private bool IsDSAInfoProfileValid()
		{
			return m_DSAAdjuster != null && m_DSAAdjuster.InfoValid ; 
		}
				
		private bool IsFieldInfoProfileValid()
		{
			return true;
		}
		
		/// <summary>
		/// Runs the same name check as IsGeneralInfoProfileValid, but only to show or clear the
		/// error icon. It does not block navigation.
		/// </summary>
		private void txtDLAMProfileName_Leave(object sender, System.EventArgs e)
		{
			LandaNia.Data.ApplicationDLAMProfile existProfile =
				LandaNia.Data.ApplicationDLAMProfiles.Instance.FindProfileWithName( txtDLAMProfileName.Text );
			if( existProfile!=null && !Object.ReferenceEquals( existProfile, m_Profile ) )
			{
				this.errorProv.SetError( txtDLAMProfileName, 
					LandaNia.Logic.ResLocator.GetResStr( LandaNia.Logic.ResLocator.UIResManager, 
                    "RES_Err_APPDLAMProfileNameExists"));
			}
			else
				this.errorProv.SetError( txtDLAMProfileName, null );
		}

		/// <summary>
		/// A Step of 1 moves to the next page and a Step of 0 keeps the current one. Pages not
		/// listed here leave Step unchanged.
		/// </summary>
		private void wizardFrm_Next(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
			if( e.CurrentPage == this.wizPageProfInit )
			{
				if( IsGeneralInfoProfileValid() )
					e.Step = 1;				
				else
					e.Step = 0;
			}
			else if( e.CurrentPage == this.wizPageProfDSA )
			{
				// The adjuster's settings are saved before the validity check, so the check sees
				// the user's latest input.
				if( m_DSAAdjuster!=null )
					m_DSAAdjuster.SaveDSAConfig();
				if( IsDSAInfoProfileValid() )
					e.Step = 1;
				else
					e.Step = 0;
			}
			else if( e.CurrentPage == this.wizPageProfFields )
			{
				if( IsFieldInfoProfileValid() )
					e.Step = 1;
				else
					e.Step = 0;
			}
		}

		private void wizardFrm_PageShown(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
			if( !m_Initialized )
				return;

			if( e.CurrentPage == this.wizPageProfInit )
				ShowGeneralInfoProfile();
			else if( e.CurrentPage == this.wizPageProfDSA )
				ShowDSAInfoProfile();
			else if( e.CurrentPage == this.wizPageProfFields )
				ShowFieldInfoProfile();
		}

		private void wizardFrm_Back(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{

		}

		/// <summary>
		/// Writes the wizard state back into the profile: its name, the adjuster's adapter, and
		/// each field's mapping. Each mapping becomes a single-element array holding the chosen
		/// column name, which is "" when no match was found. Rows are matched to fields by the name
		/// in the first column.
		/// </summary>
		private void wizardFrm_Finish(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
			m_Profile.Name = txtDLAMProfileName.Text;
			m_Profile.DataAdapter = m_DSAAdjuster.DataStorageAdapter;
			foreach( ListViewItem item in lstViewFields.Items )
			{
				if( m_CurFields.Contains( item.SubItems[0].Text ) )
				{
					LandaNia.Data.Field field =
						m_CurFields[ item.SubItems[0].Text ];
					field.MappingFields = new string[]{ item.SubItems[1].Text } ;
				}
			}
			// The profile takes the working collection itself, not a further copy.
			m_Profile.Fields = m_CurFields;

			this.DialogResult = DialogResult.OK;
		}

		private void wizardFrm_Cancel(object sender, LandaNia.Editors.Wizards.WizardForm.EventWizardCancelArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void m_DSAAdjuster_InfoValidChanged(object sender, System.EventArgs e)
		{
		}

		private void m_CMBAvailableColumns_DropDown(object sender, System.EventArgs e)
		{
			
		}

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox txtDLAMProfileName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstBoxDatasourceType;
        private System.Windows.Forms.Label label2;
        private LandaNia.Editors.Wizards.WizardForm wizardFrm;
        private LandaNia.Editors.Wizards.WizardPageBase wizPageProfInit;
        private LandaNia.Editors.Wizards.WizardPageBase wizPageProfDSA;
        private LandaNia.Editors.Wizards.WizardPageBase wizPageProfFields;
        private LandaNia.Editors.ListViewEx lstViewFields;
        private System.Windows.Forms.ColumnHeader columnHeaderField;
        private System.Windows.Forms.ColumnHeader columnHeaderMappingField;

		private LandaNia.Data.ApplicationDLAMProfile m_Profile ;
		private LandaNia.Data.FieldCollection m_CurFields;

		/// <summary>
		/// The adapter-settings control currently hosted on the adapter page, replaced whenever the
		/// selected adapter type changes.
		/// </summary>
		private LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters.DataStorageAdapterAdjuster  m_DSAAdjuster ;
		private bool m_GeneralInfoProfileShown;
		private bool m_DSAInfoProfileShown;
		private bool m_FieldInfoProfileShown ;
		private bool m_Initialized ;
		private DataColumnCollection m_AvailableColumns ;
		/// <summary>
		/// One combo box is created with the form and reused across every rebuild of the mapping
		/// page. Its items are replaced, not the control.
		/// </summary>
		private System.Windows.Forms.ComboBox m_CMBAvailableColumns = new ComboBox();

        private LandaNia.Editors.Wizards.WizardFinalPage wizPageFinal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ErrorProvider errorProv;
		#endregion

	}
}
