/*
 * Edits the header of a mail document: the sending account, the subject and the attachment list,
 * above the body editor inherited from SendableDocumentEditor. DocumentChanged copies the mail's
 * values into the controls. Edits flow back by three routes: the subject when its box loses focus,
 * the account when the combo box selection changes, and the attachments through a dialog that
 * works on the mail's own collection. The account list is filled from the shared
 * EmailAccountCollection.Instance. The m_SelectedEmailUpdating flag keeps the selection handler
 * quiet while that list is rebuilt. The subject box's context menu carries copies of the document
 * editor's field menus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using SysDraw = System.Drawing;


namespace LandaNia
{
    /// <summary>
    /// Editor for mail documents: sender account, subject and attachments.
    /// </summary>
    public class MailEditor : LandaNia.SendableDocumentEditor
    {
        private System.Windows.Forms.Button btnAttachements;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label lblSubject;
        private System.Windows.Forms.Button btnChangeAccounts;
        private System.Windows.Forms.ComboBox cmbAccounts;
        /// <summary>
        /// Context menu of the subject box; UpdateSubjectContextMenu replaces or removes its extra
        /// items.
        /// </summary>
        private StandardTextBoxContextMenu m_StdCnxtMnu;
        /// <summary>
        /// True only for the duration of MailEditor_AccountNameChanged.
        /// </summary>
        private bool m_SelectedEmailUpdating = false;
        /// <summary>
        /// A label, not a text box: it shows the attachment file names joined by "; ".
        /// </summary>
        private System.Windows.Forms.Label txtAttachements;
        /// <summary>
        /// Re-pointed at the shared collection on each fill of the accounts box.
        /// </summary>
        private LandaNia.Data.EmailAccountCollection m_Acountcollection;
        private System.Windows.Forms.Panel pnlMailheader;
        private System.EventHandler m_ContextMenusUpdated;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public MailEditor()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // Needs txtSubject, so it has to run after InitializeComponent has created the
            // controls.
            InitializeOtherComponent();

            // Kept in a field so the same delegate instance is the one subscribed to each document
            // editor.
            m_ContextMenusUpdated = new EventHandler(Editor_ContextMnusUpdated);
            // Lets the selection follow the shared default account while this editor exists.
            Data.EmailAccountCollection.Instance.DefaultEmailAccountChanged +=
                new LandaNia.Data.DefaultEmailAccountDelegate(Instance_DefaultEmailAccountChanged);
            // Null fills the accounts box.
            FillComboBoxesUp(null);
            // Only disables the attachments button; AdjustLayout later also hides it on each
            // document change.
            DisableUnavailableOptions();
        }
        /// <summary>
        /// Only the controls change here; nothing is written to the Document.
        /// </summary>
        public override void ResetDocument()
        {
            // Only the subject and attachment texts are cleared; the account selection is kept.
            this.txtSubject.Text = "";
            this.txtAttachements.Text = "";
        }
  
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void DisableUnavailableOptions()
        {
            btnAttachements.Enabled = Logic.AvailableFeatures.IsFeatureAvailable(Logic.Feature.EmailAttachments);

        }

        /// <summary>
        /// Reloads every header control from the new document, after the base class has handled it.
        /// The casts require the document to be a Data.Mail; any other document type throws
        /// InvalidCastException.
        /// </summary>
        protected override void DocumentChanged()
        {
            base.DocumentChanged();
            this.AdjustLayout();
            // Setting the selection raises SelectedValueChanged, which writes the account back to
            // the mail.
            cmbAccounts.SelectedItem = (Data.EmailAccount)((LandaNia.Data.Mail)this.Document).EmailAccount;
            this.txtSubject.Text = this.Document.Subject;
            // The attachment collection is passed straight to ShowAttachements, which iterates it
            // without a null check.
            ShowAttachements(((Data.Mail)this.Document).Attachements);
        }

        protected override void OnDocumentEditorChanged()
        {
            base.OnDocumentEditorChanged();
            if (DocumentEditor != null)
            {
                // Lets the subject menu follow later changes to the editor's field menus.
                DocumentEditor.ContextMenusUpdated += m_ContextMenusUpdated;
            }
            // Also runs when the editor was set to null, so stale field menus are taken off the
            // subject menu.
            UpdateSubjectContextMenu();
        }

        private void UpdateSubjectContextMenu()
        {
            if (DocumentEditor == null)
            {
                // Without a document editor, field menus added earlier are removed from the
                // subject menu.
                m_StdCnxtMnu.RemoveAdditionalMenuItems();
                return;
            }
            // Clones are added because a MenuItem belongs to one parent menu, so the editor's own
            // company and recipient field menus stay where they are.
            m_StdCnxtMnu.AdditionalMenuItems = new MenuItem[] { DocumentEditor.MenuCompanyFields.CloneMenu(), DocumentEditor.MenuRecipientFields.CloneMenu() };
        }

        /// <summary>
        /// Shows or hides the attachment row and sizes the header to match. The feature check is
        /// repeated for each setting.
        /// </summary>
        private void AdjustLayout()
        {
            btnAttachements.Visible = Logic.AvailableFeatures.IsFeatureAvailable(Logic.Feature.EmailAttachments);
            txtAttachements.Visible = Logic.AvailableFeatures.IsFeatureAvailable(Logic.Feature.EmailAttachments);
            if (Logic.AvailableFeatures.IsFeatureAvailable(Logic.Feature.EmailAttachments))
            {
                // The header is taller when the attachment row is shown.
                pnlMailheader.Height = 72;
            }
            else
            {
                // Height without the attachment row.
                pnlMailheader.Height = 51;
            }

        }
            

        /// <summary>
        ///    Fills the email accounts box with email accounts when it is
        /// requested or when no combobox is given.
        /// </summary>
        protected virtual void FillComboBoxesUp(System.Windows.Forms.ComboBox cmbToFill)
        {
            // Null or cmbAccounts refills the accounts box; any other combo box is left to
            // overriding classes.
            if (cmbToFill == null || cmbToFill == cmbAccounts)
            {
                m_Acountcollection = Data.EmailAccountCollection.Instance;

                // Clearing also drops the current selection, so each caller restores the selection
                // itself.
                cmbAccounts.Items.Clear();
                foreach (Data.EmailAccount clsAccount in m_Acountcollection)
                    cmbAccounts.Items.Add(clsAccount);
            }
        }



        /// <summary>
        /// Builds the label text as "name; " for each attachment, then trims the last separator.
        /// For example, one attachment "x.txt" gives "x.txt; " and then "x.txt".
        /// </summary>
        private void ShowAttachements(Data.Attachements atts)
        {
            txtAttachements.Text = "";
            foreach (Data.Attachement att in atts)
            {
                txtAttachements.Text += att.FileName + "; ";
            }
            // Drops the trailing separator, e.g. "a.pdf; b.doc; " becomes "a.pdf; b.doc". With no
            // attachments the text stays empty and nothing is removed.
            if (txtAttachements.Text.Length > 2)
            {
                txtAttachements.Text = txtAttachements.Text.Remove(txtAttachements.Text.Length - 2, 2);
            }
        }


        private void btnAttachements_Click(object sender, System.EventArgs e)
        {
            // The dialog works on the mail's own attachment collection, so the label is rebuilt
            // from it after the modal dialog closes.
            AttachementsFRM attFrm = new AttachementsFRM(((Data.Mail)this.Document).Attachements);
            // Modal and owned by this editor, so the label refresh below runs only after the
            // dialog closes.
            attFrm.ShowDialog(this);
            ShowAttachements(((Data.Mail)this.Document).Attachements);
        }



        private void txtSubject_Leave(object sender, System.EventArgs e)
        {
            // The subject reaches the document only when the box loses focus.
            this.Document.Subject = this.txtSubject.Text;
        }



        private void btnChangeAccounts_Click(object sender, System.EventArgs e)
        {
            // Read before the dialog opens, because the refill below clears the selection.
            Data.EmailAccount activeAcoount = (Data.EmailAccount)this.cmbAccounts.SelectedItem;

            // The dialog receives the current account and the document's Sender.
            EmailAccountsOverviewFRM frmEmailAccounts = new EmailAccountsOverviewFRM(activeAcoount, this.Document.Sender);
            // Opened modally with no owner window.
            frmEmailAccounts.ShowDialog();

            FillComboBoxesUp(cmbAccounts);
            // Refilling clears the list and its selection, so this restores the previously
            // selected account when the dialog returns no selection.
            this.cmbAccounts.SelectedItem = frmEmailAccounts.SelectedEmailAccount == null ? activeAcoount : frmEmailAccounts.SelectedEmailAccount;
        }


        /// <summary>
        ///    Assigns the newly selected email account to the mail and
        /// listens for changes of its account name.
        /// </summary>
        /// <param name="sender">    Sending object.           </param>
        /// <param name="e">         Event arguments.          </param>
        private void cmbAccounts_SelectedValueChanged(object sender, System.EventArgs e)
        {
            //  Do nothing if nothing is being changed.

            if (cmbAccounts.SelectedItem == null || m_SelectedEmailUpdating || !(cmbAccounts.SelectedItem is Data.EmailAccount))
            {
                // The flag is set only while MailEditor_AccountNameChanged refills the list, so
                // those reselections neither reassign the account nor subscribe to it again.
                return;
            }
            ((Data.Mail)this.Document).EmailAccount = (LandaNia.Data.EmailAccount)this.cmbAccounts.SelectedItem;
            ((Data.EmailAccount)this.cmbAccounts.SelectedItem).AccountNameChanged += 
                new EventHandler(MailEditor_AccountNameChanged);

        }

        /// <summary>
        /// Designer code. Every control's layout and text are read from the MailEditor resource
        /// set, and pnlEditor, inherited from the base class, is only repositioned here. The two
        /// SetChildIndex calls leave pnlEditor at index 0 and pnlMailheader at index 1 in this
        /// control's collection.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MailEditor));
            this.txtAttachements = new System.Windows.Forms.Label();
            this.btnAttachements = new System.Windows.Forms.Button();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.lblSubject = new System.Windows.Forms.Label();
            this.cmbAccounts = new System.Windows.Forms.ComboBox();
            this.btnChangeAccounts = new System.Windows.Forms.Button();
            this.pnlMailheader = new System.Windows.Forms.Panel();
            this.pnlMailheader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEditor
            // 
            this.pnlEditor.Location = ((System.Drawing.Point)(resources.GetObject("pnlEditor.Location")));
            this.pnlEditor.Name = "pnlEditor";
            this.pnlEditor.Size = ((System.Drawing.Size)(resources.GetObject("pnlEditor.Size")));
            // 
            // txtAttachements
            // 
            this.txtAttachements.AccessibleDescription = resources.GetString("txtAttachements.AccessibleDescription");
            this.txtAttachements.AccessibleName = resources.GetString("txtAttachements.AccessibleName");
            this.txtAttachements.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAttachements.Anchor")));
            this.txtAttachements.AutoSize = ((bool)(resources.GetObject("txtAttachements.AutoSize")));
            this.txtAttachements.BackColor = System.Drawing.SystemColors.Control;
            this.txtAttachements.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtAttachements.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAttachements.Dock")));
            this.txtAttachements.Enabled = ((bool)(resources.GetObject("txtAttachements.Enabled")));
            this.txtAttachements.Font = ((System.Drawing.Font)(resources.GetObject("txtAttachements.Font")));
            this.txtAttachements.Image = ((System.Drawing.Image)(resources.GetObject("txtAttachements.Image")));
            this.txtAttachements.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAttachements.ImageAlign")));
            this.txtAttachements.ImageIndex = ((int)(resources.GetObject("txtAttachements.ImageIndex")));
            this.txtAttachements.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAttachements.ImeMode")));
            this.txtAttachements.Location = ((System.Drawing.Point)(resources.GetObject("txtAttachements.Location")));
            this.txtAttachements.Name = "txtAttachements";
            this.txtAttachements.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAttachements.RightToLeft")));
            this.txtAttachements.Size = ((System.Drawing.Size)(resources.GetObject("txtAttachements.Size")));
            this.txtAttachements.TabIndex = ((int)(resources.GetObject("txtAttachements.TabIndex")));
            this.txtAttachements.Text = resources.GetString("txtAttachements.Text");
            this.txtAttachements.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAttachements.TextAlign")));
            this.txtAttachements.Visible = ((bool)(resources.GetObject("txtAttachements.Visible")));
            // 
            // btnAttachements
            // 
            this.btnAttachements.AccessibleDescription = resources.GetString("btnAttachements.AccessibleDescription");
            this.btnAttachements.AccessibleName = resources.GetString("btnAttachements.AccessibleName");
            this.btnAttachements.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAttachements.Anchor")));
            this.btnAttachements.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAttachements.BackgroundImage")));
            this.btnAttachements.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAttachements.Dock")));
            this.btnAttachements.Enabled = ((bool)(resources.GetObject("btnAttachements.Enabled")));
            this.btnAttachements.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAttachements.FlatStyle")));
            this.btnAttachements.Font = ((System.Drawing.Font)(resources.GetObject("btnAttachements.Font")));
            this.btnAttachements.Image = ((System.Drawing.Image)(resources.GetObject("btnAttachements.Image")));
            this.btnAttachements.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAttachements.ImageAlign")));
            this.btnAttachements.ImageIndex = ((int)(resources.GetObject("btnAttachements.ImageIndex")));
            this.btnAttachements.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAttachements.ImeMode")));
            this.btnAttachements.Location = ((System.Drawing.Point)(resources.GetObject("btnAttachements.Location")));
            this.btnAttachements.Name = "btnAttachements";
            this.btnAttachements.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAttachements.RightToLeft")));
            this.btnAttachements.Size = ((System.Drawing.Size)(resources.GetObject("btnAttachements.Size")));
            this.btnAttachements.TabIndex = ((int)(resources.GetObject("btnAttachements.TabIndex")));
            this.btnAttachements.Text = resources.GetString("btnAttachements.Text");
            this.btnAttachements.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAttachements.TextAlign")));
            this.btnAttachements.Visible = ((bool)(resources.GetObject("btnAttachements.Visible")));
            this.btnAttachements.Click += new System.EventHandler(this.btnAttachements_Click);
            // 
            // txtSubject
            // 
            this.txtSubject.AccessibleDescription = resources.GetString("txtSubject.AccessibleDescription");
            this.txtSubject.AccessibleName = resources.GetString("txtSubject.AccessibleName");
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSubject.Anchor")));
            this.txtSubject.AutoSize = ((bool)(resources.GetObject("txtSubject.AutoSize")));
            this.txtSubject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSubject.BackgroundImage")));
            this.txtSubject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSubject.Dock")));
            this.txtSubject.Enabled = ((bool)(resources.GetObject("txtSubject.Enabled")));
            this.txtSubject.Font = ((System.Drawing.Font)(resources.GetObject("txtSubject.Font")));
            this.txtSubject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSubject.ImeMode")));
            this.txtSubject.Location = ((System.Drawing.Point)(resources.GetObject("txtSubject.Location")));
            this.txtSubject.MaxLength = ((int)(resources.GetObject("txtSubject.MaxLength")));
            this.txtSubject.Multiline = ((bool)(resources.GetObject("txtSubject.Multiline")));
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.PasswordChar = ((char)(resources.GetObject("txtSubject.PasswordChar")));
            this.txtSubject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSubject.RightToLeft")));
            this.txtSubject.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSubject.ScrollBars")));
            this.txtSubject.Size = ((System.Drawing.Size)(resources.GetObject("txtSubject.Size")));
            this.txtSubject.TabIndex = ((int)(resources.GetObject("txtSubject.TabIndex")));
            this.txtSubject.Text = resources.GetString("txtSubject.Text");
            this.txtSubject.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSubject.TextAlign")));
            this.txtSubject.Visible = ((bool)(resources.GetObject("txtSubject.Visible")));
            this.txtSubject.WordWrap = ((bool)(resources.GetObject("txtSubject.WordWrap")));
            this.txtSubject.Leave += new System.EventHandler(this.txtSubject_Leave);
            // 
            // lblSubject
            // 
            this.lblSubject.AccessibleDescription = resources.GetString("lblSubject.AccessibleDescription");
            this.lblSubject.AccessibleName = resources.GetString("lblSubject.AccessibleName");
            this.lblSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSubject.Anchor")));
            this.lblSubject.AutoSize = ((bool)(resources.GetObject("lblSubject.AutoSize")));
            this.lblSubject.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSubject.Dock")));
            this.lblSubject.Enabled = ((bool)(resources.GetObject("lblSubject.Enabled")));
            this.lblSubject.Font = ((System.Drawing.Font)(resources.GetObject("lblSubject.Font")));
            this.lblSubject.Image = ((System.Drawing.Image)(resources.GetObject("lblSubject.Image")));
            this.lblSubject.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubject.ImageAlign")));
            this.lblSubject.ImageIndex = ((int)(resources.GetObject("lblSubject.ImageIndex")));
            this.lblSubject.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSubject.ImeMode")));
            this.lblSubject.Location = ((System.Drawing.Point)(resources.GetObject("lblSubject.Location")));
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSubject.RightToLeft")));
            this.lblSubject.Size = ((System.Drawing.Size)(resources.GetObject("lblSubject.Size")));
            this.lblSubject.TabIndex = ((int)(resources.GetObject("lblSubject.TabIndex")));
            this.lblSubject.Text = resources.GetString("lblSubject.Text");
            this.lblSubject.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSubject.TextAlign")));
            this.lblSubject.Visible = ((bool)(resources.GetObject("lblSubject.Visible")));
            // 
            // cmbAccounts
            // 
            this.cmbAccounts.AccessibleDescription = resources.GetString("cmbAccounts.AccessibleDescription");
            this.cmbAccounts.AccessibleName = resources.GetString("cmbAccounts.AccessibleName");
            this.cmbAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAccounts.Anchor")));
            this.cmbAccounts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAccounts.BackgroundImage")));
            this.cmbAccounts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAccounts.Dock")));
            this.cmbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccounts.Enabled = ((bool)(resources.GetObject("cmbAccounts.Enabled")));
            this.cmbAccounts.Font = ((System.Drawing.Font)(resources.GetObject("cmbAccounts.Font")));
            this.cmbAccounts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAccounts.ImeMode")));
            this.cmbAccounts.IntegralHeight = ((bool)(resources.GetObject("cmbAccounts.IntegralHeight")));
            this.cmbAccounts.Location = ((System.Drawing.Point)(resources.GetObject("cmbAccounts.Location")));
            this.cmbAccounts.MaxDropDownItems = ((int)(resources.GetObject("cmbAccounts.MaxDropDownItems")));
            this.cmbAccounts.MaxLength = ((int)(resources.GetObject("cmbAccounts.MaxLength")));
            this.cmbAccounts.Name = "cmbAccounts";
            this.cmbAccounts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAccounts.RightToLeft")));
            this.cmbAccounts.Size = ((System.Drawing.Size)(resources.GetObject("cmbAccounts.Size")));
            this.cmbAccounts.TabIndex = ((int)(resources.GetObject("cmbAccounts.TabIndex")));
            this.cmbAccounts.Text = resources.GetString("cmbAccounts.Text");
            this.cmbAccounts.Visible = ((bool)(resources.GetObject("cmbAccounts.Visible")));
            this.cmbAccounts.SelectedValueChanged += new System.EventHandler(this.cmbAccounts_SelectedValueChanged);
            // 
            // btnChangeAccounts
            // 
            this.btnChangeAccounts.AccessibleDescription = resources.GetString("btnChangeAccounts.AccessibleDescription");
            this.btnChangeAccounts.AccessibleName = resources.GetString("btnChangeAccounts.AccessibleName");
            this.btnChangeAccounts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChangeAccounts.Anchor")));
            this.btnChangeAccounts.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChangeAccounts.BackgroundImage")));
            this.btnChangeAccounts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChangeAccounts.Dock")));
            this.btnChangeAccounts.Enabled = ((bool)(resources.GetObject("btnChangeAccounts.Enabled")));
            this.btnChangeAccounts.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChangeAccounts.FlatStyle")));
            this.btnChangeAccounts.Font = ((System.Drawing.Font)(resources.GetObject("btnChangeAccounts.Font")));
            this.btnChangeAccounts.Image = ((System.Drawing.Image)(resources.GetObject("btnChangeAccounts.Image")));
            this.btnChangeAccounts.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeAccounts.ImageAlign")));
            this.btnChangeAccounts.ImageIndex = ((int)(resources.GetObject("btnChangeAccounts.ImageIndex")));
            this.btnChangeAccounts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChangeAccounts.ImeMode")));
            this.btnChangeAccounts.Location = ((System.Drawing.Point)(resources.GetObject("btnChangeAccounts.Location")));
            this.btnChangeAccounts.Name = "btnChangeAccounts";
            this.btnChangeAccounts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChangeAccounts.RightToLeft")));
            this.btnChangeAccounts.Size = ((System.Drawing.Size)(resources.GetObject("btnChangeAccounts.Size")));
            this.btnChangeAccounts.TabIndex = ((int)(resources.GetObject("btnChangeAccounts.TabIndex")));
            this.btnChangeAccounts.Text = resources.GetString("btnChangeAccounts.Text");
            this.btnChangeAccounts.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChangeAccounts.TextAlign")));
            this.btnChangeAccounts.Visible = ((bool)(resources.GetObject("btnChangeAccounts.Visible")));
            this.btnChangeAccounts.Click += new System.EventHandler(this.btnChangeAccounts_Click);
            // 
            // pnlMailheader
            // 
            this.pnlMailheader.AccessibleDescription = resources.GetString("pnlMailheader.AccessibleDescription");
            this.pnlMailheader.AccessibleName = resources.GetString("pnlMailheader.AccessibleName");
            this.pnlMailheader.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMailheader.Anchor")));
            this.pnlMailheader.AutoScroll = ((bool)(resources.GetObject("pnlMailheader.AutoScroll")));
            this.pnlMailheader.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMailheader.AutoScrollMargin")));
            this.pnlMailheader.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMailheader.AutoScrollMinSize")));
            this.pnlMailheader.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMailheader.BackgroundImage")));
            this.pnlMailheader.Controls.Add(this.cmbAccounts);
            this.pnlMailheader.Controls.Add(this.btnChangeAccounts);
            this.pnlMailheader.Controls.Add(this.txtSubject);
            this.pnlMailheader.Controls.Add(this.lblSubject);
            this.pnlMailheader.Controls.Add(this.txtAttachements);
            this.pnlMailheader.Controls.Add(this.btnAttachements);
            this.pnlMailheader.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMailheader.Dock")));
            this.pnlMailheader.Enabled = ((bool)(resources.GetObject("pnlMailheader.Enabled")));
            this.pnlMailheader.Font = ((System.Drawing.Font)(resources.GetObject("pnlMailheader.Font")));
            this.pnlMailheader.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMailheader.ImeMode")));
            this.pnlMailheader.Location = ((System.Drawing.Point)(resources.GetObject("pnlMailheader.Location")));
            this.pnlMailheader.Name = "pnlMailheader";
            this.pnlMailheader.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMailheader.RightToLeft")));
            this.pnlMailheader.Size = ((System.Drawing.Size)(resources.GetObject("pnlMailheader.Size")));
            this.pnlMailheader.TabIndex = ((int)(resources.GetObject("pnlMailheader.TabIndex")));
            this.pnlMailheader.Text = resources.GetString("pnlMailheader.Text");
            this.pnlMailheader.Visible = ((bool)(resources.GetObject("pnlMailheader.Visible")));
            // 
            // MailEditor
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlMailheader);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MailEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.pnlMailheader, 0);
            this.Controls.SetChildIndex(this.pnlEditor, 0);
            this.pnlMailheader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Attaches the shared text-box context menu to the subject box. UpdateSubjectContextMenu
        /// later adds the field menus to it.
        /// </summary>
        private void InitializeOtherComponent()
        {
            m_StdCnxtMnu = new StandardTextBoxContextMenu();
            txtSubject.ContextMenu = m_StdCnxtMnu;
        }

        /// <summary>
        /// Runs whenever the shared collection reports a new default account, whichever document is
        /// open.
        /// </summary>
        private void Instance_DefaultEmailAccountChanged(object sender, LandaNia.Data.DefaultEmailAccountChangedEventArgs e)
        {
            // Refill only when the new default is not listed yet; the selection moves to it either
            // way.
            if (!cmbAccounts.Items.Contains(e.NewDefaultAccount))
            {
                FillComboBoxesUp(cmbAccounts);
            }
            // Setting the selection raises SelectedValueChanged, which assigns the new default
            // account to the mail. If the account is still not listed after the refill, the
            // selection is not changed.
            cmbAccounts.SelectedItem = e.NewDefaultAccount;
        }

        /// <summary>
        /// Runs when a selected account's name changes. It refills the list so the box shows the
        /// new name. The same account stays selected, and the flag stops the handler from
        /// reassigning it or subscribing to it again.
        /// </summary>
        private void MailEditor_AccountNameChanged(object sender, EventArgs e)
        {
            //  We set m_SelectedEmailUpdating to True to ensure that the SelectedValueChanged
            //   handler ignores the selection changes caused by refreshing the combobox.
            m_SelectedEmailUpdating = true;
            // Capture the selection before refilling, since clearing the items drops it.
            object curSelectedItem = cmbAccounts.SelectedItem;

            //  Refill the combobox and reselect the account so that the
            //   changed account name is displayed.
         
            FillComboBoxesUp(cmbAccounts);
            // Reselects the object captured before the refill. This only works if the refilled
            // list holds that same account object.
            cmbAccounts.SelectedItem = curSelectedItem;
            // Cleared after the reselection so that the user's later choices are handled normally.
            m_SelectedEmailUpdating = false;
        }

        /// <summary>
        /// Rebuilds the subject menu's copies whenever the document editor reports that its field
        /// menus have changed.
        /// </summary>
        private void Editor_ContextMnusUpdated(object sender, EventArgs e)
        {
            UpdateSubjectContextMenu();
        }
    }
}
