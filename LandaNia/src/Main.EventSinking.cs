/*
 * Turns events from the background document sender, the log files, the menus and the send options
 * into updates of the main window. Progress events from the sender set the mail, fax and letter
 * labels and advance the progress bar they share. Log messages are sent to one rich text box per
 * channel and written on the window's thread. Menu popups enable items by checking whether the
 * real active control is a plain text box or an IEditor, and the click handlers pass the command
 * to that same control. Changes to the send options and the address list re-run
 * CheckIfSendIsAvailable.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Redemption;
using System.IO;
using Microsoft.Office.Interop.Publisher;
using LandaNia.Logic;
using LandaNia.Editors;
using LandaNia.UI;
using LandaNia.Data;
using LandaNia.Data.LogFiles;
using System.Runtime.Remoting;

namespace LandaNia
{
    /// <summary>
    /// Main Form requested when LandaNia is started. This class appears as single instance but
    /// acts as a shell to manage all necessary components.
    /// </summary>
    public partial class Main : System.Windows.Forms.Form
    {
        #region Event Sinking

        #region Background Document Sender

        /// <summary>
        /// A null Recipient marks one BCC mail sent to many recipients at once, so only its process
        /// number is shown. Otherwise the label shows the process number, the total from
        /// NumOfMailsToBeSend and a display name.
        /// </summary>
        private void m_DocumentSender_MailBeginRecipientProcessing(object sender, LandaNia.Logic.BeginRecipientProcessingEventArgs e)
        {
            if (e.Recipient == null)
            {
                this.lblCurProgressMail.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginMailingBCCMailToRcpts"), e.ProcessNumber.ToString());
            }
            else
            {
                // A name that is blank after trimming falls back to the mail address, e.g. Name "
                // " trims to length 0, so the Mail value is shown.
                string displayName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.Mail : e.Recipient.Name;
                this.lblCurProgressMail.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginMailingToRcpt"), e.ProcessNumber.ToString(), this.m_DocumentSender.NumOfMailsToBeSend.ToString(), displayName);
            }
        }

        /// <summary>
        /// Shows the result for one fax recipient and falls back to the fax number when the name is
        /// blank.
        /// </summary>
        private void documentSender_FaxRecipientProcessed(object sender, RecipientProcessedEventArgs e)
        {
            string displayName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.Fax : e.Recipient.Name;
            // Three cases: a success takes this branch; a failure that was not handed to another
            // process queue also takes it and shows the finished text; only a failure passed to
            // another queue shows the failed text and leaves the progress bar where it is.
            if (e.Suceeded || !e.AddedToOtherProcessQueue)
            {
                this.lblPrevProgressFax.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FinishedFaxingToRcpt"), displayName);
                // The bar is shared by all channels, and ProgressBar.Value throws when set above
                // Maximum, so the step is skipped once the bar is full.
                if (this.progressBarSend.Value < this.progressBarSend.Maximum) this.progressBarSend.Value += 1;
            }
            else
            {
                this.lblPrevProgressFax.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FailedFaxingToRcpt"), displayName);
            }
            // The recipient is done, so the label for the recipient in progress is emptied.
            this.lblCurProgressFax.Text = "";
        }

        /// <summary>
        /// Same rule as the fax handler, but for printed letters, where a blank name falls back to
        /// the zip code.
        /// </summary>
        private void documentSender_LetterRecipientProcessed(object sender, RecipientProcessedEventArgs e)
        {
            string displayName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.ZipCode : e.Recipient.Name;
            if (e.Suceeded || !e.AddedToOtherProcessQueue)
            {
                this.lblPrevProgressPrinting.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FinishedPrintingForRcpt"), displayName);
                if (this.progressBarSend.Value < this.progressBarSend.Maximum) this.progressBarSend.Value += 1;
            }
            else
            {
                this.lblPrevProgressPrinting.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FailedPrintingForRcpt"), displayName);
            }
            this.lblCurProgressPrinting.Text = "";
        }

        /// <summary>
        /// A null Recipient again stands for the BCC batch mail, which is reported by process
        /// number and advances the bar by one step for the whole batch.
        /// </summary>
        private void documentSender_MailRecipientProcessed(object sender, RecipientProcessedEventArgs e)
        {
            if (e.Recipient == null)
            {
                this.lblPrevProgressMail.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FinishedMailingBCCMailToRcpts"), e.ProcessNumber.ToString());
                this.progressBarSend.Value += 1;
            }
            else
            {
                string displayName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.Mail : e.Recipient.Name;
                // As for fax and letter, only a failure that moved to another process queue shows
                // the failed text and leaves the bar unchanged.
                if (e.Suceeded || !e.AddedToOtherProcessQueue)
                {
                    this.lblPrevProgressMail.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FinishedMailingToRcpt"), displayName);
                    if (this.progressBarSend.Value < this.progressBarSend.Maximum) this.progressBarSend.Value += 1;
                }
                else
                {
                    this.lblPrevProgressMail.Text = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FailedMailingToRcpt"), displayName);
                }
            }
            // Cleared in both branches, so the label for the current mail never keeps a finished
            // recipient.
            this.lblCurProgressMail.Text = "";
        }

        #endregion //Background Document Sender

        #region LogFile Handling

        /// <summary>
        /// Maps the selected log tab to its text box, for the main, e-mail, fax and letter logs.
        /// Any other tab gives null.
        /// </summary>
        private System.Windows.Forms.RichTextBox GetCurActiveLog()
        {
            if (tbCrlLogFiles.SelectedTab == tabPageMainLog) return txtLog;
            else if (tbCrlLogFiles.SelectedTab == tabPageEMailLog) return txtEmailLog;
            else if (tbCrlLogFiles.SelectedTab == tabPageFaxLog) return txtFaxLog;
            else if (tbCrlLogFiles.SelectedTab == tabPageLetterLog) return txtPrinterLog;
            else return null;
        }

        /// <summary>
        /// Prints the log of the selected tab, and the tab caption becomes the print job's document
        /// name.
        /// </summary>
        private void btnPrintLog_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Printing.PrintDocument pD = new System.Drawing.Printing.PrintDocument();
            pD.DocumentName = this.tbCrlLogFiles.SelectedTab.Text;
            System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog();
            // Print to file is turned off in the dialog, so the user can only choose a printer.
            dlg.AllowPrintToFile = false;
            dlg.Document = pD;
            // Printing happens only after the user confirms the dialog. TextPrinter then writes
            // the active box's text to the document, which carries the printer chosen in the
            // dialog.
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                TextPrinter tp = new TextPrinter();
                tp.Print(pD, this.GetCurActiveLog());
            }
        }

        /// <summary>
        /// Appends one log message to the given box, red for warnings and black for every other
        /// message type. Any exception is swallowed, so a failing log write never reaches the code
        /// that raised the message.
        /// </summary>
        private void WriteMessageToRTCtrl(System.Windows.Forms.RichTextBox txtBox, MessageAddedEventArgs e)
        {
            try
            {
                // Messages also come from the sending threads; the box is written on the window's thread.
                if (txtBox.InvokeRequired)
                {
                    // BeginInvoke posts the same call to the window's thread without waiting and
                    // returns. The second pass then finds InvokeRequired false and writes the
                    // text.
                    txtBox.BeginInvoke((MethodInvoker)delegate { WriteMessageToRTCtrl(txtBox, e); });
                    return;
                }

                // Calls that lock the same box run one at a time, so the caret position, the
                // colour and the appended text of one message are not mixed with another's.
                lock (txtBox)
                {
                    // Append messages from log file.
                    txtBox.SelectionStart = txtBox.Text.Length;

                    if (e.MessageType == MessageType.Warning)
                    {
                        // The colour is set on the empty selection at the end of the text, so only
                        // the text appended next gets it and earlier lines keep their colours.
                        txtBox.SelectionColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        txtBox.SelectionColor = System.Drawing.Color.Black;
                    }

                    txtBox.AppendText(e.Message);
                }
            }
            catch { }

        }

        /// <summary>
        /// Each of the following handlers ties one log source to one box. The main log goes to
        /// txtLog.
        /// </summary>
        private void MainInstance_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            WriteMessageToRTCtrl(this.txtLog, e);
        }

        private void MailInstance_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            WriteMessageToRTCtrl(this.txtEmailLog, e);
        }

        private void FaxInstance_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            WriteMessageToRTCtrl(this.txtFaxLog, e);
        }

        private void LetterInstance_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            WriteMessageToRTCtrl(this.txtPrinterLog, e);
        }

        /// <summary>
        /// Messages from mail address checking share the e-mail box with the mail sending log, so
        /// both appear there in the order they arrive.
        /// </summary>
        private void MailCheckingInstance_MessageAdded(object sender, MessageAddedEventArgs e)
        {
            WriteMessageToRTCtrl(this.txtEmailLog, e);
        }

        #endregion LogFile Handling
        #region Project

        /// <summary>
        /// Saves the project without asking when its last save path still exists on disk. Otherwise
        /// it asks for a file name first.
        /// </summary>
        private void SaveProject()
        {
            if (m_ProjectFile != null && System.IO.File.Exists(m_ProjectFile.LastSavePath))
            {
                try
                {
                    m_ProjectFile.Save(m_ProjectFile.LastSavePath);
                    // Every save, or failed save, is written to the main log. Exceptions are
                    // logged as warnings and shown to the user, and nothing is thrown on to the
                    // caller.
                    MainLogFile.Instance.WriteMessage(String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_ProjectSaved"), m_ProjectFile.LastSavePath));
                }
                catch (System.Exception exp)
                {
                    MainLogFile.Instance.WriteMessage(exp.Message, MessageType.Warning);
                    MessageBox.Show(exp.Message);
                }
            }
            else
            {
                // The filter pattern is "*" followed by ProjectFile.EXTENSION, so the dialog lists
                // only files with the project extension.
                this.saveFileAs.Filter = "sendable document files|*" + LandaNia.Data.ProjectFile.EXTENSION;
                // If the dialog is cancelled nothing is saved and nothing is logged.
                if (DialogResult.OK == this.saveFileAs.ShowDialog(this))
                {
                    try
                    {
                        m_ProjectFile.Save(this.saveFileAs.FileName);
                        MainLogFile.Instance.WriteMessage(String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_ProjectSavedAs"), this.saveFileAs.FileName));
                    }
                    catch (System.Exception exp)
                    {
                        MainLogFile.Instance.WriteMessage(exp.Message, MessageType.Warning);
                        MessageBox.Show(exp.Message);
                    }
                }
            }
        }

        #endregion //Project

        #region SendableDocument
        /// <summary>
        /// The save request from the fax, letter and mail document controls all lead to
        /// SaveProject, so saving from any channel saves the whole project.
        /// </summary>
        private void sendableDocUCFax_SaveDocument(object sender, System.EventArgs e)
        {
            this.SaveProject();
        }

        private void sendableDocUCLetter_SaveDocument(object sender, System.EventArgs e)
        {
            this.SaveProject();
        }

        private void sendableDocUCMail_SaveDocument(object sender, System.EventArgs e)
        {
            this.SaveProject();
        }
        #endregion //SendableDocument

        #region Menu

        /// <summary>
        /// Uses GetRealActiveControl(this), while the other handlers read the RealActiveControl
        /// property.
        /// </summary>
        private void mnuInsert_Popup(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = GetRealActiveControl(this);
            // Templates and banner pages can't be inserted while the send tab is selected.
            this.mnuInsertTemplate.Enabled = this.tabCtrl.SelectedTab != this.tabPageSendDocuments;
            this.mnuBannerPage.Enabled = this.tabCtrl.SelectedTab != this.tabPageSendDocuments;
            // Enabled only when the preferences hold a custom banner.
            this.mnuOpenDefaultBannerPage.Enabled = !(LandaniaPreferences.Instance.CustomBanner.Banner == null);
            // The `is` tests come first and && stops early, so the cast to IEditor is evaluated
            // only for FullHTMLEditor and WordEditor. Pictures and tables can then be inserted
            // only while that editor is in design mode.
            this.mnuInsertPicture.Enabled = this.mnuInsertTable.Enabled = ((ctrl is LandaNia.FullHTMLEditor) || (ctrl is LandaNia.WordEditor)) && ((LandaNia.Logic.IEditor)ctrl).IsDesignMode;
        }

        /// <summary>
        /// Does nothing when the real active control is not an IEditor.
        /// </summary>
        private void mnuInsertPicture_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                LandaNia.Logic.IEditor editor = (LandaNia.Logic.IEditor)ctrl;
                editor.AddImage();
            }
        }

        private void mnuInsertTable_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                LandaNia.Logic.IEditor editor = (LandaNia.Logic.IEditor)ctrl;
                editor.InsertOrChangeSelectedTable();
            }
        }

        /// <summary>
        /// If the gallery dialog is confirmed, a banner page is built from the chosen banner and
        /// replaces the HTML of the focused document. Without a logo, null is passed as the second
        /// argument of CreatePage.
        /// </summary>
        private void mnuOpenBannerGallery_Click(object sender, System.EventArgs e)
        {
            BannerGalery banDlg = new BannerGalery();
            DialogResult dlgRes = banDlg.ShowDialog();
            if (dlgRes == DialogResult.OK)
            {
                try
                {
                    String htmlText = "";
                    if (banDlg.IncludeLogo == true)
                    {
                        htmlText = BannerPageCreator.CreatePage(banDlg.ChosenBanner, banDlg.LogoAlignment);
                    }
                    else
                    {
                        htmlText = BannerPageCreator.CreatePage(banDlg.ChosenBanner, null, banDlg.LogoAlignment);
                    }
                    this.m_FocusedSendableDocument.HTML = htmlText;
                }
                catch (System.Exception exp)
                {
                    // Any failure while building or assigning the page is reported with the
                    // can't-open-file text plus the exception message.
                    String message = String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_ERR_CantOpenFile"), exp.Message);
                    System.Windows.Forms.MessageBox.Show(message, "IxsaRex", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Replaces the focused document's HTML with the default banner page. Exceptions are
        /// swallowed, so a failure leaves the document as it was and tells the user nothing.
        /// </summary>
        private void mnuOpenDefaultBannerPage_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.m_FocusedSendableDocument.HTML = BannerPageCreator.CreateDefaultPage();
            }
            catch { }
        }

        /// <summary>
        /// TextBoxBase is tested before IEditor, so a plain text box always gets the text box
        /// rules.
        /// </summary>
        private void mnuEdit_Popup(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                System.Windows.Forms.TextBoxBase textCtrl = (System.Windows.Forms.TextBoxBase)ctrl;
                this.mnuUndo.Enabled = textCtrl.CanUndo;
                // Redo stays off for text boxes, since mnuRedo_Click only sends Redo to an
                // IEditor.
                this.mnuRedo.Enabled = false;
                // Cut only checks that the box can be selected and is not read only; it does not
                // check for a selection, while Copy needs at least one selected character.
                this.mnuCut.Enabled = textCtrl.CanSelect && !textCtrl.ReadOnly;
                this.mnuCopy.Enabled = textCtrl.CanSelect && textCtrl.SelectionLength > 0;
                // Paste is enabled only when the clipboard holds data that can be read as a
                // string.
                this.mnuPaste.Enabled = System.Windows.Forms.Clipboard.GetDataObject() != null && System.Windows.Forms.Clipboard.GetDataObject().GetData(typeof(System.String)) != null;
            }
            else if (ctrl is LandaNia.Logic.IEditor)
            {
                // For editors, each item follows the editor's own answer.
                LandaNia.Logic.IEditor editor = (LandaNia.Logic.IEditor)ctrl;
                this.mnuUndo.Enabled = editor.CanUndo();
                this.mnuRedo.Enabled = editor.CanRedo();
                this.mnuCut.Enabled = editor.CanCut();
                this.mnuCopy.Enabled = editor.CanCopy();
                this.mnuPaste.Enabled = editor.CanPaste();
            }
            else
            {
                // Any other control disables all five items.
                this.mnuUndo.Enabled = false;
                this.mnuRedo.Enabled = false;
                this.mnuCut.Enabled = false;
                this.mnuCopy.Enabled = false;
                this.mnuPaste.Enabled = false;
            }
        }

        /// <summary>
        /// Undo, Cut, Copy and Paste all follow the same order of checks as mnuEdit_Popup, so a
        /// command reaches the control the popup checked.
        /// </summary>
        private void mnuUndo_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                ((System.Windows.Forms.TextBoxBase)ctrl).Undo();
            }
            else if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).Undo();
            }
        }

        /// <summary>
        /// Only an IEditor is asked to redo, which matches the popup keeping Redo off for text
        /// boxes.
        /// </summary>
        private void mnuRedo_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).Redo();
            }
        }

        private void mnuCut_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                ((System.Windows.Forms.TextBoxBase)ctrl).Cut();
            }
            else if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).Cut();
            }
        }

        private void mnuCopy_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                ((System.Windows.Forms.TextBoxBase)ctrl).Copy();
            }
            else if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).Copy();
            }
        }

        private void mnuPaste_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                ((System.Windows.Forms.TextBoxBase)ctrl).Paste();
            }
            else if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).Paste();
            }
        }

        /// <summary>
        /// Lists work only in the full HTML editor, and font changes are off in the Publisher editor.
        /// </summary>
        private void mnuFormat_Popup(object sender, System.EventArgs e)
        {
            // If the control is neither an IEditor nor a text box, no branch runs and the items
            // keep the state they had at the last popup.
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                // The check marks show the bullet and numbering state of the editor's current
                // selection.
                this.mnuUnorderedList.Checked = ((LandaNia.Logic.IEditor)ctrl).SelectionBullets;
                this.mnuOrderedList.Checked = ((LandaNia.Logic.IEditor)ctrl).SelectionNumbering;
                this.mnuUnorderedList.Enabled = this.mnuOrderedList.Enabled = (ctrl is LandaNia.FullHTMLEditor) && ((LandaNia.Logic.IEditor)ctrl).IsDesignMode;
                // The font item needs design mode and is off for the Publisher editor even in
                // design mode.
                this.mnuFont.Enabled = (((LandaNia.Logic.IEditor)ctrl).IsDesignMode) && (!(ctrl is LandaNia.PublisherEditor));
            }
            else if (ctrl is System.Windows.Forms.TextBoxBase)
            {
                this.mnuFont.Enabled = false;
                this.mnuUnorderedList.Enabled = false;
                this.mnuOrderedList.Enabled = false;
            }
        }

        private void mnuFont_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                ((LandaNia.Logic.IEditor)ctrl).CallChangeFontDialog();
            }
        }

        /// <summary>
        /// The check mark is flipped first, and its new value is written to the editor, e.g.
        /// unchecked becomes checked and SelectionNumbering is set to true.
        /// </summary>
        private void mnuOrderedList_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                this.mnuOrderedList.Checked = !(this.mnuOrderedList.Checked);
                ((LandaNia.Logic.IEditor)ctrl).SelectionNumbering = this.mnuOrderedList.Checked;
            }
        }

        /// <summary>
        /// Same flip-then-apply order for bullets: the new check state becomes SelectionBullets.
        /// </summary>
        private void mnuUnorderedList_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control ctrl = this.RealActiveControl;
            if (ctrl is LandaNia.Logic.IEditor)
            {
                this.mnuUnorderedList.Checked = !(this.mnuUnorderedList.Checked);
                ((LandaNia.Logic.IEditor)ctrl).SelectionBullets = this.mnuUnorderedList.Checked;
            }
        }

        /// <summary>
        /// Reloads the recipient data and sets the project's filters to null before
        /// OnRecipientsLoaderChanged runs, so that step runs with no filters set.
        /// </summary>
        private void mnuReloadRecipientFile_Click(object sender, System.EventArgs e)
        {
            this.RecipientsLoader.ReloadData();
            if (m_ProjectFile != null)
            {
                m_ProjectFile.Filters = null;
            }
            OnRecipientsLoaderChanged();
        }

        private void mnuOpenRecipientFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the recipient source file with the shell open verb, no parameters and a
                // restored window, with this form's handle passed as the owner.
                LandaNia.Logic.FileExecuter.ExecuteDocumentFile(this.Handle, this.RecipientsLoader.SourceFile,
                    LandaNia.Logic.FileExecuter.OperationOnFile.open, "", LandaNia.Logic.FileExecuter.WindowState.Restore);
            }
            catch (System.Exception exp)
            {
                // A failure to open the file is only shown in a message box.
                System.Windows.Forms.MessageBox.Show(exp.Message);
                return;
            }
        }

        private void contextMnuOnRecipientFile_Popup(object sender, System.EventArgs e)
        {
            // The null test short-circuits before SourceFile is read, and the item is shown only
            // when the file still exists on disk.
            this.mnuOpenRecipientFile.Visible = this.RecipientsLoader != null && System.IO.File.Exists(this.RecipientsLoader.SourceFile);
            // Reload and clear need a loaded recipient source but not an existing file.
            this.mnuReloadRecipientFile.Enabled = this.RecipientsLoader != null;
            mnuClear.Enabled = this.RecipientsLoader != null;
        }

        private void mnuClear_Click(object sender, System.EventArgs e)
        {
            // Setting the RecipientsLoader property to null is the whole clear action.
            this.RecipientsLoader = null;
        }

        #endregion //Menu

        #region Interface Events

        /// <summary>
        /// The panel with the optimal delivery overview follows the radio button in both
        /// directions. Sending is checked again only when this option becomes selected.
        /// </summary>
        private void rdBtnOptimalDelivery_CheckedChanged(object sender, System.EventArgs e)
        {
            this.pnlLandaniaSendingOverview.Enabled = this.rdBtnOptimalDelivery.Checked;

            if (this.rdBtnOptimalDelivery.Checked)
            {
                CheckIfSendIsAvailable();
            }
        }

        /// <summary>
        /// The send button text switches between the analyse text and the normal mailing text.
        /// Availability is checked only when this mode is selected.
        /// </summary>
        private void rdBtnCheckEMailAddresses_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdBtnCheckEMailAddresses.Checked == true)
            {
                this.btnSend.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_StartAnalysing");
                CheckIfSendIsAvailable();
            }
            else
            {
                this.btnSend.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_StartMailing");
            }
        }

        /// <summary>
        /// Same pattern for handling bounced e-mails. Leaving this mode puts the mailing text back
        /// on the button.
        /// </summary>
        private void rdBtnRecoverBouncedEmails_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdBtnRecoverBouncedEmails.Checked == true)
            {
                this.btnSend.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_HandleBouncedEmails");
                CheckIfSendIsAvailable();
            }
            else
            {
                this.btnSend.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_StartMailing");
            }
        }

        /// <summary>
        /// CheckedChanged fires on both the radio button losing and the one gaining the check, so
        /// the check runs only for the one that became selected, once per switch.
        /// </summary>
        private void rdBtnOnlyLetter_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdBtnOnlyLetter.Checked)
            {
                CheckIfSendIsAvailable();
            }
        }

        private void rdBtnOnlyFax_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdBtnOnlyFax.Checked)
            {
                CheckIfSendIsAvailable();
            }
        }

        private void rdBtnOnlyMail_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.rdBtnOnlyMail.Checked)
            {
                CheckIfSendIsAvailable();
            }
        }

        /// <summary>
        /// The optimal delivery check boxes re-run the availability check when they are set and
        /// when they are cleared.
        /// </summary>
        private void chkOptimalMail_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckIfSendIsAvailable();
        }

        private void chkOptimalFax_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckIfSendIsAvailable();
        }

        private void chkOptimalLetter_CheckedChanged(object sender, System.EventArgs e)
        {
            CheckIfSendIsAvailable();
        }
        /// <summary>
        /// A change to the send-one-copy option updates the user's own e-mail address through
        /// UpdateUserEmailAddress.
        /// </summary>
        private void SendOneCopyToUserEmailChanged(object sender, EventArgs e)
        {
            UpdateUserEmailAddress();
        }
        #endregion //Interface Events

        #region Listener

        /// <summary>
        /// Adding or removing addresses can change whether sending is possible, so availability is
        /// checked again.
        /// </summary>
        private void EmailAddresses_CollectionChanged(object sender, EventArgs e)
        {
            CheckIfSendIsAvailable();
        }

        /// <summary>
        /// Runs when a document's editor is replaced. It gives the new editor its field menus and
        /// rebuilds the main Document Fields menu.
        /// </summary>
        private void SendableDocument_EditorChanged(object sender, LandaNia.Data.EditorChangedEventArgs e)
        {
            //Abort if nothings changed (i.e. nothing is going on)
            if (e.ChangedEditor == null) return;

            // A WinForms MenuItem can belong to one menu only, so the editor gets copies of the
            // company and recipient field menus.
            e.ChangedEditor.MenuCompanyFields = this.mnuCompanyFields.CloneMenu();
            e.ChangedEditor.MenuRecipientFields = this.mnuWinkinFields.CloneMenu();

            LandaNia.Data.SendableDocument sDoc = null;
            // The owning document is found by comparing editor references. If no document matches,
            // sDoc stays null and is passed as null.
            if (this.m_ProjectFile.Mail.Editor == e.ChangedEditor)
            {
                sDoc = this.m_ProjectFile.Mail;
            }
            else if (this.m_ProjectFile.Fax.Editor == e.ChangedEditor)
            {
                sDoc = this.m_ProjectFile.Fax;
            }
            else if (this.m_ProjectFile.Letter.Editor == e.ChangedEditor)
            {
                sDoc = this.m_ProjectFile.Letter;
            }
            //Update the Document-Fields menu
            this.UpdateDocumentFields(e.ChangedEditor, sDoc);

            //It has to be called after the document fields are updated to include custom fields
            e.ChangedEditor.UpdateContextMenu();

            //Change the Menu of Document Fields, depending on which editor is in operation
            if (this.m_FocusedSendableDocument != null)
            {
                // The old entries are removed first, so items from a previous editor don't pile
                // up. The menu is rebuilt from the focused document's editor, which need not be
                // the editor that changed.
                this.mnuDocumentFields.MenuItems.Clear();

                MenuItem docFieldMenu = this.m_FocusedSendableDocument.Editor.MenuDocumentFields;
                foreach (System.Windows.Forms.MenuItem subMnu in docFieldMenu.MenuItems)
                {
                    // Each item is cloned, because adding the editor's own items would take them
                    // out of the editor's menu.
                    this.mnuDocumentFields.MenuItems.Add(subMnu.CloneMenu());
                }
            }
        }

        /// <summary>
        /// Any sender that is not a Label gives null from `as` and is ignored. For a label, the
        /// tooltip is set to its current text.
        /// </summary>
        void Monitoring_UpdateToolTip(object sender, EventArgs e)
        {
            System.Windows.Forms.Label curLbl = sender as System.Windows.Forms.Label;
            if (curLbl != null)
            {
                this.toolTip.SetToolTip(curLbl, curLbl.Text);
            }
        }

        #endregion //Listener

        #endregion //Event Sinking
    }
}
