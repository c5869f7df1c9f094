/*
 * Event handlers and helpers for the main form: they react to clicks, timer ticks, mouse movement,
 * registration and preference changes, and rebuild the field-insertion menus shared by the mail,
 * fax and letter editors. Company, recipient and document field menus are built once on the form,
 * then cloned into each editor. Their click handlers find the chosen field by the clicked item's
 * position, so the clones must keep the same order. Account changes flow through
 * ActiveCompanyAccountChanged, which refills the company combo box under the
 * m_UpdatingCMBCompanies guard and then refreshes the user's own address and send availability.
 * The bounced-mail routine asks the user for an Outlook folder and a start time, scans that folder
 * for customer addresses and hands the matches to UpdateFailedEmailsInSource.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using LandaNia.Logic;
using LandaNia.Data;
using LogFiles = LandaNia.Data.LogFiles;
using LandaNia.UI.OptionForms;
using LandaNia.Editors;
using MAPIFolder = IxsaRex.OUTLOOK9.Interop.MAPIFolder;

namespace LandaNia
{
	public partial class Main : System.Windows.Forms.Form
	{
        #region Events

        #region Event handler

        private void btnChangeAccounts_Click(object sender, System.EventArgs e)
        {
            ChangeCompanyAccount();
        }

        /// <summary>
        /// Opens the registration dialog for the general account, or for the active account when
        /// there is no general account.
        /// </summary>
        private void mnuRegister_Click(object sender, System.EventArgs e)
        {
            Account account = Data.CompanyAccountCollection.GeneralAccount;
            if(account == null)
            {
                account = ActiveAccount;
            }
            RegisterFRM frm = new RegisterFRM(account);
            frm.ShowDialog(); 
            // Reassigning ActiveAccount to itself runs its setter again, so whatever the setter
            // refreshes picks up a registration the dialog may have changed. This only happens
            // when the registered account is the active one.
            if (account == ActiveAccount)
            {
                ActiveAccount = ActiveAccount; 
            }
        }

        /// <summary>
        /// Setting TopMost to true and then straight back to false raises the window to the front
        /// of the z-order without leaving it pinned above other windows.
        /// </summary>
        private void Main_Activated(object sender, System.EventArgs e)
        {
            this.TopMost = true;
            this.TopMost = false;
        }

        /// <summary>
        /// A change of registered version can change which send methods and options are allowed, so
        /// both are re-evaluated.
        /// </summary>
        private void Instance_RegistratedVersionChanged(object sender, System.EventArgs e)
        {
            CheckAvailableSendMethods();
            CheckAvailableSendOptions(false);
        }
        /// <summary>
        /// If different registration is also changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void  Registration_GeneralRegistrationChanged(object sender, EventArgs e)
        {
            // Unsubscribes from the old registration object before it is replaced. Otherwise the
            // stale instance would still call registeredVersionChanged, and the handler would pile
            // up each time the general registration changes.
            m_GeneralRegistration.RegistratedVersionChanged -= registeredVersionChanged; 
            m_GeneralRegistration = Logic.Registration.GeneralRegistration;
            m_GeneralRegistration.RegistratedVersionChanged += registeredVersionChanged;

        }

        private void linkCheckEmailOptions_MouseHover(object sender, System.EventArgs e)
        {
        }

        private void linkCheckEmailOptions_MouseLeave(object sender, System.EventArgs e)
        {
            if (lblProInfo.Visible)
            { 
                lblProInfo.Visible = false;
            }
        }

        private void linkMailOptions2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LandaniaOptionsFRM frm = new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.EMail, this);
            frm.ShowDialog();
        }

        private void linkFaxOptions2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LandaniaOptionsFRM frm = new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.Fax, this);
            frm.ShowDialog();
        }

        private void linkPrintOptions_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LandaniaOptionsFRM frm = new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.Letter, this);
            frm.ShowDialog();
        }


        #endregion

        /// <summary>
        /// The innermost focused control, found by descending through nested containers. See
        /// GetRealActiveControl.
        /// </summary>
        private Control RealActiveControl
        {
            get
            {
                return GetRealActiveControl(this);
            }
        }
        /// <summary>
        /// Follows ActiveControl down through nested ContainerControls and returns the deepest one.
        /// It stops early at a container that implements IEditor, so an editor user control is
        /// returned as a whole rather than its inner child. For example, form, then panel
        /// container, then an IEditor control: the IEditor control is returned. If a container has
        /// no active control, the container itself is returned.
        /// </summary>
        private Control GetRealActiveControl(ContainerControl controlToStartFrom)
        {
            if (controlToStartFrom.ActiveControl == null)
            {
                return controlToStartFrom;
            }
            if((controlToStartFrom.ActiveControl is ContainerControl)&&!(controlToStartFrom.ActiveControl is IEditor))
            {
                return GetRealActiveControl((ContainerControl)controlToStartFrom.ActiveControl);
            }
            return controlToStartFrom.ActiveControl;
        }
        /// <summary>
        /// After the startup wizard closes, settings it may have changed are checked again, so the
        /// send controls reflect them.
        /// </summary>
        private void mnuItemRunWizard_Click(object sender, System.EventArgs e)
        {
            Wizards.InitialStartupWizard i = new Wizards.InitialStartupWizard();
            i.ShowDialog();
            CheckIfSendIsAvailable();
        }

        /// <summary>
        /// Re-checks document usability on each tick, but not while a send is in progress. This
        /// avoids touching documents the sender is working on.
        /// </summary>
        private void m_TmrForCheckingUsabilityOfDocuments_Tick(object sender, System.EventArgs e)
        {
            if (m_DocumentSender == null || !m_DocumentSender.IsBusy)
            {
                CheckWhichDocumentsCanBeSend();
            }
        }
        /// <summary>
        /// Sets the enabled state and status text of the mail, fax and printing monitor groups.
        /// Each uses the same pattern: if the channel is in use, it shows "ready" or "empty"
        /// depending on whether the document has text. If not, it shows the document's own reason,
        /// or a generic "not in use" text when no reason is set.
        /// </summary>
        void UpdateMonitoring()
        {
            if (SendEMails())
            {
                grpBoxMonitoringEmail.Enabled = true;
                if (m_ProjectFile.Mail.HasInnterText)
                {
                    this.lblPrevProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ReadyToUse");
                }
                else
                {
                    this.lblPrevProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_DocIsEmpty");
                }
            }
            else
            {
                grpBoxMonitoringEmail.Enabled = false;
                // The mail branch alone has an extra case: with no reason text but no email
                // account, it reports the missing account instead of "not in use".
                if (m_ProjectFile.Mail.ReasonWhyDocumentCantBeUsed == "")
                {
                    if (m_ProjectFile.Mail.EmailAccount != null)
                    {
                        this.lblPrevProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NotInUse");
                    }
                    else
                    {
                        this.lblPrevProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NoEmailAccount");
                    }
                }
                else
                {
                    this.lblPrevProgressMail.Text = m_ProjectFile.Mail.ReasonWhyDocumentCantBeUsed;
                }
            }
            if (SendFaxes())
            {
                grpBoxMonitoringFax.Enabled = true;
                if (m_ProjectFile.Fax.HasInnterText)
                {
                    this.lblPrevProgressFax.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ReadyToUse");
                }
                else
                {
                    this.lblPrevProgressFax.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_DocIsEmpty");
                }
            }
            else
            {
                grpBoxMonitoringFax.Enabled = false;
                // Fax has no account check, so an empty reason always means "not in use".
                if (m_ProjectFile.Fax.ReasonWhyDocumentCantBeUsed == "")
                {
                    this.lblPrevProgressFax.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NotInUse");
                }
                else
                {
                    this.lblPrevProgressFax.Text = m_ProjectFile.Fax.ReasonWhyDocumentCantBeUsed;
                }
            }
            if (SendLetters())
            {
                grpBoxMonitoringPrinting.Enabled = true;
                if (m_ProjectFile.Letter.HasInnterText)
                {
                    this.lblPrevProgressPrinting.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ReadyToUse");
                }
                else
                {
                    this.lblPrevProgressPrinting.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_DocIsEmpty");
                }
            }
            else
            {
                grpBoxMonitoringPrinting.Enabled = false;
                if (m_ProjectFile.Letter.ReasonWhyDocumentCantBeUsed == "")
                {
                    this.lblPrevProgressPrinting.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NotInUse");
                }
                else
                {
                    this.lblPrevProgressPrinting.Text = m_ProjectFile.Letter.ReasonWhyDocumentCantBeUsed;
                }
            }
        }

        //one cursor is not enough. I had to switch always, when changing to another form, otherwise it wont work in Japan.
        private void tbCrlLogFiles_MouseEnter(object sender, System.EventArgs e)
        {
            m_NormalCursor = this.Cursor;
            this.Cursor = Cursors.Arrow;
        }
        private void tbCrlLogFiles_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = m_NormalCursor;
        }
        /// <summary>
        /// Same save-and-restore pattern as the log tab control. Both handlers share the single
        /// m_NormalCursor field, so entering one control after the other overwrites the saved
        /// cursor.
        /// </summary>
        private void btnAbort_MouseEnter(object sender, System.EventArgs e)
        {
            m_NormalCursor = this.Cursor;
            this.Cursor = Cursors.Arrow;
        }
        private void btnAbort_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = m_NormalCursor;
        }
        /// <summary>
        /// Resets to the arrow only when nothing is being sent. While the sender is busy, the
        /// current cursor is left as it is.
        /// </summary>
        private void Main_MouseEnter(object sender, System.EventArgs e)
        {
            if (m_DocumentSender == null || !m_DocumentSender.IsBusy)
            {
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// The guard flag is set while ActiveCompanyAccountChanged refills the list. Clearing the
        /// list, adding items and setting SelectedItem there raise this event, and without the
        /// guard they would write back to ActiveAccount in the middle of the refill.
        /// </summary>
        private void cmbCompanyNames_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!m_UpdatingCMBCompanies)
            {
                ActiveAccount = (Account)cmbCompanyNames.SelectedItem;
            }
        }

        /// <summary>
        /// Recipient field items are enabled or disabled according to the BCC preference, so the
        /// recipient menu is rebuilt when that preference changes.
        /// </summary>
        private void LandaniaPreferences_SendOnBCCMailChanged(object sender, System.EventArgs e)
        {
            UpdateMenuFieldsOfRecipients();
        }
        /// <summary>
        /// Brings the UI into line with m_Account. With an account, it refills the combo box from
        /// CompanyAccountCollection, selects the account and makes it the sender of all three
        /// documents. With no account, and once the form is fully initialized, it empties the combo
        /// box. Both paths then refresh the user's copy address and send availability.
        /// </summary>
        private void ActiveCompanyAccountChanged()
        {
            if (m_Account != null)
            {
                // The flag must stay set until EndUpdate and the selection are done, so the
                // index-change events raised here are ignored.
                m_UpdatingCMBCompanies = true;
                cmbCompanyNames.BeginUpdate();
                cmbCompanyNames.Items.Clear();
                foreach (Account acc in CompanyAccountCollection.Instance)
                {
                    cmbCompanyNames.Items.Add(acc);
                }
                cmbCompanyNames.SelectedItem = m_Account;
                cmbCompanyNames.EndUpdate();
                m_UpdatingCMBCompanies = false;

                // The project may not exist yet during start-up, so senders are assigned only when
                // it does.
                if (m_ProjectFile != null)
                {
                    m_ProjectFile.Mail.Sender = m_Account;
                    m_ProjectFile.Fax.Sender = m_Account;
                    m_ProjectFile.Letter.Sender = m_Account;
                }
            }
            else if(m_FullyInitialized)
            {
                m_UpdatingCMBCompanies = true;
                cmbCompanyNames.Items.Clear();
                cmbCompanyNames.Text = "";
                m_UpdatingCMBCompanies = false;
            }
            UpdateUserEmailAddress();
            CheckIfSendIsAvailable();
        }
        /// <summary>
        /// Removes every UserEmailAddress entry, then adds a fresh one at the top when all three
        /// conditions hold. Because it removes first, repeated calls never leave two copies of the
        /// user's address.
        /// </summary>
        private void UpdateUserEmailAddress()
        {
            this.emailAddressEditor.EmailAddresses.BeginUpdate();
            // Walks backwards so RemoveAt does not shift entries still to be visited. With three
            // entries where 0 and 2 are user addresses: i=2 is removed, i=1 is kept, and i=0 is
            // removed.
            for (int i = this.emailAddressEditor.EmailAddresses.Count - 1; i >= 0;i-- )
            {
                if (this.emailAddressEditor.EmailAddresses[i] is UserEmailAddress)
                {
                    this.emailAddressEditor.EmailAddresses.RemoveAt(i);
                }
            }

            // The copy is added only for an active account, with the SendOneCopyToUserEmail
            // preference on and a UserMail that passes EmailAddress.IsValidEmail.
            if (ActiveAccount != null && Data.LandaniaPreferences.Instance.SendOneCopyToUserEmail && EmailAddress.IsValidEmail(this.ActiveAccount.UserMail))
            {
                this.emailAddressEditor.EmailAddresses.Insert(0, new UserEmailAddress(this.ActiveAccount.UserMail, false));
            }
            this.emailAddressEditor.EmailAddresses.EndUpdate();
        }

        #region InitializeComponents

        /// <summary>
        /// Adjusts the print-log button's position and stacking and subscribes to collection and
        /// preference events. Each call adds another subscription, so each handler would run once
        /// per call.
        /// </summary>
        private void InitializeOtherComponents()
        {
            this.btnPrintLog.Left -= 32;
            this.btnPrintLog.BringToFront();
            emailAddressEditor.EmailAddresses.CollectionChanged += new EventHandler(EmailAddresses_CollectionChanged);
            LandaniaPreferences.Instance.SendOnBCCMailChanged += new EventHandler(LandaniaPreferences_SendOnBCCMailChanged);
            LandaniaPreferences.Instance.SendOneCopyToUserEmailChanged += new System.EventHandler(SendOneCopyToUserEmailChanged);
        }
        #endregion


        #endregion

        /// <summary>
        /// Offers to save unsaved changes and returns false only when the user picks Cancel. No,
        /// Yes, or no prompt at all all return true. A project that has never been saved goes to
        /// Save As. One that has been saved before and has changed goes to plain Save. Before full
        /// initialization, no prompt is shown and the result is true.
        /// </summary>
        private bool AskForSaveProject()
        {
            DialogResult result = DialogResult.No;
            if (m_FullyInitialized)
            {
                bool projectChanged = m_ProjectFile.IsProjectChangedSinceLastSave();
                if (m_ProjectFile != null && projectChanged && !m_ProjectFile.HasBeenSaved())
                {
                    result = MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_DocumentsHavenotBeenSaved"), "IxsaRex", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (DialogResult.Yes == result)
                    {
                        mnuSaveDocumentsAs_Click(null, new EventArgs());
                    }
                }
                else if (m_ProjectFile != null)
                {
                    if (projectChanged)
                    {
                        result = MessageBox.Show(ResLocator.GetResStr(ResLocator.UIResManager,"RES_INFO_SaveQuestion"), "IxsaRex", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (DialogResult.Yes == result)
                        {
                            mnuSaveDocuments_Click(null, new EventArgs());
                        }
                    }
                }
            }
            return result != DialogResult.Cancel;
        }
        /// <summary>
        /// Puts the given HTML into one or more documents. Targets come from a selection dialog
        /// when one is asked for or no document has focus; otherwise the focused document is used.
        /// Nothing is written if no target was chosen or the save prompt was cancelled.
        /// </summary>
        public void LoadTextIntoEditors(string text, bool askWhichEditor)
        {
            ArrayList destinationDocument = new ArrayList();
            if (askWhichEditor || this.m_FocusedSendableDocument == null)
            {
                SelectDocumentEditor sde = new SelectDocumentEditor();
                sde.ShowDialog();
                if (sde.DialogResult == DialogResult.OK)
                {
                    // SelectedEditors is a flag set, and each bit is tested on its own. For
                    // example, Email plus Letter adds Mail and Letter but not Fax.
                    if ((sde.SelectedEditors & DocumentEditors.Email) == DocumentEditors.Email)
                    {
                        destinationDocument.Add(m_ProjectFile.Mail);
                    }
                    if ((sde.SelectedEditors & DocumentEditors.Fax) == DocumentEditors.Fax)
                    {
                        destinationDocument.Add(m_ProjectFile.Fax);
                    }
                    if ((sde.SelectedEditors & DocumentEditors.Letter) == DocumentEditors.Letter)
                    {
                        destinationDocument.Add(m_ProjectFile.Letter);
                    }
                }
            }
            else
            {
                destinationDocument.Add(this.m_FocusedSendableDocument);
            }
            if (destinationDocument.Count > 0 && AskForSaveProject())
            {
                foreach (SendableDocument doc in destinationDocument)
                {
                    doc.HTML = text;
                }
                // The thumbnail preview is refreshed only when no document has focus.
                if (m_FocusedSendableDocument == null)
                {
                    UpdateThumbPreview();
                }
            }
        }

        #region create Menu items
        /// <summary>
        /// Reads the field from the item at the same index in mnuWinkinFields rather than from the
        /// clicked item. A click in any cloned copy of that menu therefore resolves correctly only
        /// while its items stay in the same order as the original.
        /// </summary>
        private void userField_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = mnuWinkinFields.MenuItems[((MenuItem)sender).Index];
            Field field = (Field)((MenuItemWithTag)((object)mi)).Tag;
            if (field != null)
            {
                ContextMenu parent = ((MenuItem)sender).GetContextMenu();
                // When the menu was opened on a plain text box, the field token replaces that
                // box's selected text; otherwise it goes into the focused document editor. The
                // optional trailing plain space follows the AppendSpaceAfterInsertingField
                // preference.
                if (parent != null && parent.SourceControl is TextBoxBase)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    ((TextBoxBase)parent.SourceControl).SelectedText = DocumentParser.FormatUserField(field) + spaceAfterField;
                }
                else if (this.m_FocusedSendableDocument != null)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    m_FocusedSendableDocument.Editor.WriteText(DocumentParser.FormatUserField(field) + spaceAfterField);
                }
            }
        }
        /// <summary>
        /// Same as userField_Click, but indexes into mnuCompanyFields and formats the token with
        /// DocumentParser.FormatCompanyField.
        /// </summary>
        private void companyField_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = mnuCompanyFields.MenuItems[((MenuItem)sender).Index];
            Field field = (Field)((MenuItemWithTag)((object)mi)).Tag;
            if (field != null)
            {
                ContextMenu parent = ((MenuItem)sender).GetContextMenu();
                if (parent != null && parent.SourceControl is TextBoxBase)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    ((TextBoxBase)parent.SourceControl).SelectedText = DocumentParser.FormatCompanyField(field) + spaceAfterField;
                }
                else if (this.m_FocusedSendableDocument != null)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    m_FocusedSendableDocument.Editor.WriteText(DocumentParser.FormatCompanyField(field) + spaceAfterField);
                }
            }
        }

        /// <summary>
        /// Resolves the field by index in the focused editor's own document field menu, which
        /// UpdateDocumentFields builds separately for each editor.
        /// </summary>
        private void documentField_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = m_FocusedSendableDocument.Editor.MenuDocumentFields.MenuItems[((MenuItem)sender).Index];
            Field field = (Field)((MenuItemWithTag)((object)mi)).Tag;
            if (field != null)
            {
                ContextMenu parent = ((MenuItem)sender).GetContextMenu();
                if (parent != null && parent.SourceControl is TextBoxBase)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    ((TextBoxBase)parent.SourceControl).SelectedText = DocumentParser.FormatDocumentField(field) + spaceAfterField;
                }
                else if (this.m_FocusedSendableDocument != null)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? " " : "";
                    m_FocusedSendableDocument.Editor.WriteText(DocumentParser.FormatDocumentField(field) + spaceAfterField);
                }
            }
        }

        /// <summary>
        /// Block fields carry HTML, so they are written only into a document editor and never into
        /// a plain text box. The optional trailing space is &amp;nbsp; so it is written as an HTML
        /// entity rather than a plain space.
        /// </summary>
        private void companyBlockField_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = mnuCompanyFields.MenuItems[((MenuItem)sender).Index];
            BlockField blockField = (BlockField)((MenuItemWithTag)((object)mi)).Tag;
            // GetContextMenu can be null when the item is not shown in a context menu, so the
            // source control is treated as null in that case.
            Control sourceControl = ((MenuItem)sender).GetContextMenu() == null ? null : ((MenuItem)sender).GetContextMenu().SourceControl;
            if (!(sourceControl is TextBoxBase))
            {
                if (this.m_FocusedSendableDocument != null)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? "&nbsp;" : "";
                    string content = Logic.Helpers.GetInnerBodyCode(blockField.Value) + spaceAfterField;
                    m_FocusedSendableDocument.Editor.WriteHTML(content);
                }
            }
        }

        /// <summary>
        /// Recipient counterpart of companyBlockField_Click, indexing into mnuWinkinFields.
        /// </summary>
        private void recipientBlockField_Click(object sender, System.EventArgs e)
        {
            MenuItem mi = mnuWinkinFields.MenuItems[((MenuItem)sender).Index];
            BlockField blockField = (BlockField)((MenuItemWithTag)((object)mi)).Tag;
            Control sourceControl = ((MenuItem)sender).GetContextMenu() == null ? null : ((MenuItem)sender).GetContextMenu().SourceControl;
            if (!(sourceControl is TextBoxBase))
            {
                if (this.m_FocusedSendableDocument != null)
                {
                    string spaceAfterField = LandaniaPreferences.Instance.AppendSpaceAfterInsertingField ? "&nbsp;" : "";
                    string content = Logic.Helpers.GetInnerBodyCode(blockField.Value) + spaceAfterField;
                    m_FocusedSendableDocument.Editor.WriteHTML(content);
                }
            }
        }

        /// <summary>
        /// Inserts an img element whose src is the company logo's load path and tags it as the
        /// logo. Like the block fields, it only goes into a document editor.
        /// </summary>
        private void CompanyLogoField_Click(object sender, System.EventArgs e)
        {
            Control sourceControl = ((MenuItem)sender).GetContextMenu() == null ? null : ((MenuItem)sender).GetContextMenu().SourceControl;
            if (!(sourceControl is TextBoxBase))
            {
                if (this.m_FocusedSendableDocument != null)
                {
                    try
                    {
                        string imgUrl = LandaniaPreferences.Instance.CompanyLogo.PathToLoadCompanyLogo;

                        string content = "<img src=\"" + imgUrl  +"\" tag=\"logo\"/>";
                        m_FocusedSendableDocument.Editor.WriteHTML(content);
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Rebuilds the company field menu from a blank Account created through its parameterless
        /// constructor, which is only used to list the available fields. The menu holds
        /// title-sorted fields, a separator, the block fields, and a logo item when a logo is set.
        /// Each editor then gets its own clone. The menu is enabled while it is built and its
        /// previous enabled state is restored at the end.
        /// </summary>
        private void InitCompanyFields()
        {
            bool enabled = mnuCompanyFields.Enabled;
            mnuCompanyFields.MenuItems.Clear();
            mnuCompanyFields.Enabled = true;
            Type accountType = typeof(Account);
            Account account = (Account)accountType.GetConstructor(new Type[0]).Invoke(null);
            ArrayList fields2 = new ArrayList();
            foreach (Field field in account.Fields)
            {
                fields2.Add(field);
            }
            // The sort order fixes the item positions that companyField_Click relies on when it
            // looks an item up by index.
            FieldComparer comparer = new FieldComparer(FieldComparer.Values2Compare.Title);
            fields2.Sort(comparer);
            foreach (Field field in fields2)
            {
                MenuItemWithTag mi = new MenuItemWithTag(field.Title);
                mi.Tag = field;
                mi.Click += new EventHandler(companyField_Click);
                mnuCompanyFields.MenuItems.Add(mi);
            }

            mnuCompanyFields.MenuItems.Add(new MenuItem("-"));
            foreach (BlockField blockField in account.BlockFields)
            {
                MenuItemWithTag mi = new MenuItemWithTag(blockField.BlockName);
                mi.Click += new EventHandler(companyBlockField_Click);
                mi.Tag = blockField;
                mnuCompanyFields.MenuItems.Add(mi);

            }

            CompanyLogo companyLogo = LandaniaPreferences.Instance.CompanyLogo;
            // The logo item comes last, so adding or removing it does not move the positions of
            // the field and block items above it.
            if (companyLogo.Logo != null)
            {
                MenuItem mi = new MenuItem(ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_DynamicCompanyLogo"));
                mi.Click += new EventHandler(CompanyLogoField_Click);
                mnuCompanyFields.MenuItems.Add(mi);
            }

            // Every editor receives a clone of the finished menu, so it must be fully built before
            // this point. UpdateContextMenu then applies the new menus to each editor's context
            // menu.
            faxEditor.DocumentEditor.MenuCompanyFields = mnuCompanyFields.CloneMenu();
            letterEditor.DocumentEditor.MenuCompanyFields = mnuCompanyFields.CloneMenu();
            mailEditor.DocumentEditor.MenuCompanyFields = mnuCompanyFields.CloneMenu();
            faxEditor.DocumentEditor.UpdateContextMenu();
            letterEditor.DocumentEditor.UpdateContextMenu();
            mailEditor.DocumentEditor.UpdateContextMenu();

            mnuCompanyFields.Enabled = enabled;
        }
        /// <summary>
        /// m_AllDocumentMnuItems is cleared first so that, after the three calls, it holds exactly
        /// the current items of all three editors.
        /// </summary>
        private void InitDocumentFields()
        {
            m_AllDocumentMnuItems.Clear();
            UpdateDocumentFields(mailEditor.DocumentEditor, m_ProjectFile.Mail);
            UpdateDocumentFields(faxEditor.DocumentEditor, m_ProjectFile.Fax);
            UpdateDocumentFields(letterEditor.DocumentEditor, m_ProjectFile.Letter);
        }
        /// <summary>
        /// Fills one editor's document field menu with the document's fields sorted by title. It
        /// also records each item in m_AllDocumentMnuItems.
        /// </summary>
        private void UpdateDocumentFields(IEditor editor, SendableDocument doc)
        {
            editor.MenuDocumentFields.MenuItems.Clear();
            ArrayList fields2 = new ArrayList();
            foreach (Field field in doc.DocumentFields)
            {
                fields2.Add(field);
            }
            FieldComparer comparer = new FieldComparer(FieldComparer.Values2Compare.Title);
            fields2.Sort(comparer);
            foreach (Field field in fields2)
            {
                MenuItemWithTag mi = new MenuItemWithTag(field.Title);
                mi.Tag = field;
                mi.Click += new EventHandler(documentField_Click);
                m_AllDocumentMnuItems.Add(mi);
                editor.MenuDocumentFields.MenuItems.Add(mi);
            }
        }
        /// <summary>
        /// Rebuilds the recipient field menu from the current recipients source and clones it into
        /// all three editors. When the InsertRecepientFields feature is unavailable, nothing is
        /// changed at all. Without a recipients loader, the menu holds a single disabled
        /// placeholder item.
        /// </summary>
        private void UpdateMenuFieldsOfRecipients()
        {

            bool enabled = mnuWinkinFields.Enabled;
            if (AvailableFeatures.IsFeatureAvailable(Feature.InsertRecepientFields))
            {
                this.mnuWinkinFields.MenuItems.Clear();
                mnuWinkinFields.Enabled = true;

                if (RecipientsLoader != null)
                {
                    ArrayList fields2 = new ArrayList();

                    foreach (Field field in RecipientsLoader.FieldsAvailableInSource)
                    {
                        fields2.Add(field);
                    }
                    FieldComparer comparer = new FieldComparer(FieldComparer.Values2Compare.Title);
                    fields2.Sort(comparer);


                    foreach (Field field in fields2)
                    {
                        string fieldTitle;
                        // For Outlook customers, the field title is used as the label; for any
                        // other source, the field's ToString text is used.
                        if (RecipientsLoader.TypeOfCustomer.Equals(typeof(OutlookCustomer)))
                        {
                            fieldTitle = field.Title;//this name describes Outlookfields better
                        }
                        else
                        {
                            fieldTitle = field.ToString();
                        }
                        MenuItemWithTag mi = new MenuItemWithTag(fieldTitle);
                        mi.Click += new EventHandler(userField_Click);
                        // Recipient field items are disabled while the SendOneBCCMail preference
                        // is on.
                        mi.Enabled = !Data.LandaniaPreferences.Instance.SendOneBCCMail;
                        mi.Tag = field;
                        this.mnuWinkinFields.MenuItems.Add(mi);
                    }
                    Type customerType = RecipientsLoader.TypeOfCustomer;
                    // A blank customer of the source's type is created only to read its block
                    // fields. Types without a parameterless constructor get no block field
                    // section.
                    ConstructorInfo customerConstructor = (customerType.GetConstructor(new Type[0]));
                    Customer o = null;
                    if (customerConstructor != null)
                    {
                        o = (Customer)customerConstructor.Invoke(new object[0]);
                    }
                    if (o != null && o.BlockFields.Count > 0)
                    {
                        mnuWinkinFields.MenuItems.Add(new MenuItem("-"));
                        foreach (BlockField blockField in o.BlockFields)
                        {
                            MenuItemWithTag mi = new MenuItemWithTag(blockField.BlockName);
                            mi.Click += new EventHandler(recipientBlockField_Click);
                            mi.Tag = blockField;
                            mnuWinkinFields.MenuItems.Add(mi);

                        }
                    }
                }
                else
                {
                    MenuItem mi = new MenuItem("[No Fields]");
                    mi.Enabled = false;
                    this.mnuWinkinFields.MenuItems.Add(mi);
                }
                faxEditor.DocumentEditor.MenuRecipientFields = mnuWinkinFields.CloneMenu();
                letterEditor.DocumentEditor.MenuRecipientFields = mnuWinkinFields.CloneMenu();
                mailEditor.DocumentEditor.MenuRecipientFields = mnuWinkinFields.CloneMenu();

                mailEditor.DocumentEditor.UpdateContextMenu();
                faxEditor.DocumentEditor.UpdateContextMenu();
                letterEditor.DocumentEditor.UpdateContextMenu();


                // Restores the enabled state saved on entry, which the rebuild temporarily forced
                // on.
                mnuWinkinFields.Enabled = enabled;
            }
        }
        #endregion

        /// <summary>
        /// Asks the user for the earliest receive time to search. The dialog is preset to the
        /// latest mailing time when this source has been mailed before, and to the current time
        /// otherwise. The user's choice is returned, not the preset.
        /// </summary>
        private DateTime GetMinMailRecieveTime()
        {
            DateTime dt = DateTime.Now;
            if (m_ProjectFile.HasMailedWithCurrentSource())
            {
                dt = m_ProjectFile.LatestMailTime;
            }
            MinReceiveTime mint = new MinReceiveTime(dt);
            mint.ShowDialog();
            Application.DoEvents();//tries to accelerate the repaint of the updated sendLog.
            return mint.MinRecieveTimeChosenByUser;
        }

        private IxsaRex.OUTLOOK9.Interop.MAPIFolder GetFolder2SearchBEmails()
        {
            UI.OutlookInboxFolderChooser chooser = new LandaNia.UI.OutlookInboxFolderChooser();
            chooser.ShowDialog();
            Application.DoEvents();//tries to accelerate the repaint of the updated sendLog.
            return chooser.ChosenFolder;
        }

        /// <summary>
        /// Collects every customer's mail address, then asks for the Outlook folder and the start
        /// time, in that order, before the loading screen appears. It then searches the folder's
        /// mails received since that time for bounced addresses and logs how many were found. The
        /// result is passed to UpdateFailedEmailsInSource, whose return value is returned.
        /// </summary>
        private CustomerCollection StartBouncedEmailHandling()
        {
            CustomerCollection allCustomer = RecipientsLoader.GetCustomers;
            
            ArrayList allEmails = new ArrayList();
            foreach(Customer cus in allCustomer)
            {
                allEmails.Add(cus.Mail);
            }
            
            // The searcher takes a string array, so the collected addresses are converted with an
            // explicit element type.
            string[] allEmailsA = (string[])allEmails.ToArray(typeof(string));
            MAPIFolder folder = this.GetFolder2SearchBEmails();
            DateTime earliestDateToCheck = this.GetMinMailRecieveTime();
            LoadingScreenNotifier lsn = new LoadingScreenNotifier();
            lsn.CreateLoadingScreen(null, ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_LookingThroughAllEmails"));
            LogFiles.MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_StartSearchingBouncedEmails"));
            
            OutlookBouncedEmailsSearcher searcher = new OutlookBouncedEmailsSearcher(allEmailsA);
            // The OperationOnBouncedEmails preference is passed along with the folder's mails from
            // the chosen start time.
            string[] bouncedEmails = searcher.StartChecking(LandaniaPreferences.Instance.OperationOnBouncedEmails, OutlookBouncedEmailsSearcher.GetAllMailsFromFolder(folder, earliestDateToCheck));
            LogFiles.MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfBouncedEmailsFound"), bouncedEmails.Length.ToString()));
            lsn.HideLoadingScreen();
            return UpdateFailedEmailsInSource(bouncedEmails);
        }
    }
}
