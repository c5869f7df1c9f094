/*
 * Runs a bulk sending job from the main form over three channels: e-mail, fax and printed letters.
 * StartDocumentSender works out which channels are on from the radio buttons, checkboxes and
 * preferences, asks before sending empty bodies, then builds a DocumentSender, hooks its events
 * and starts either a real run or an address test. While the job runs, the sender's events update
 * the progress labels and log files. When it finishes, the form writes a summary, deletes the
 * converted files and may offer to write failed e-mail addresses back to the data source. Every
 * handler reads m_DocumentSender, so a sender must be assigned before any handler runs; the pause
 * and abort controls forward to that same instance.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

using LandaNia.Data;
using LogFiles = LandaNia.Data.LogFiles;
using LandaNia.Editors;
using LandaNia.Logic;


namespace LandaNia
{
	/// <summary>
	/// Summary description for Main.
	/// </summary>
	public partial class Main : System.Windows.Forms.Form
	{
        /// <summary>
        /// Writes the given bounced addresses back to the data source through a
        /// BouncedEmailsUpdater and returns the recipients it reports. The result is an empty
        /// collection when the preference forbids changes, when the array is empty, or when the
        /// update throws.
        /// </summary>
        private CustomerCollection UpdateFailedEmailsInSource(string[] emails)
        {
            // The Length check also keeps a zero-length array from starting an update; a null
            // array would throw here.
            if (LandaniaPreferences.Instance.BEHCanModifyEmailInDataSource &&
                emails.Length > 0)
            {
                // The preference value is passed through to the updater as the parameter to set on
                // each bounced record.
                string parameterToUpdate = LandaniaPreferences.Instance.BEHParameterToAddAfterInvalidEmail;

                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_UpdEmailRecords"));

                BouncedEmailsUpdater updater = new BouncedEmailsUpdater(RecipientsLoader);
                // Starts out empty so that a failed update still returns a collection, not null.
                CustomerCollection failedEmailRecipients = new CustomerCollection();

                try
                {
                    failedEmailRecipients = updater.UpdateDataSourceOfBouncedEmails(
                            emails, parameterToUpdate);
                    LogFiles.MainLogFile.Instance.WriteMessage(
                        ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmailRecordsUpdated"));
                }
                catch (Exception excep)
                {
                    // The failure is only logged and not rethrown, so the caller can't tell a
                    // failed update from an update that matched nobody.
                    LogFiles.MainLogFile.Instance.WriteMessage(excep.Message);
                }

                return failedEmailRecipients;
            }
            else
            {
                return new CustomerCollection();
            }
        }

		/// <summary>
		/// Adds the editor's extra addresses to the recipients, then decides the final channel
		/// flags, building and starting the sender. The addresses are added to the caller's
		/// collection, so that collection grows as a side effect.
		/// </summary>
		private void StartDocumentSender(CustomerCollection recipientsToSendTo)
		{
			 // These flags are read once here; the empty-body prompts below may turn each one off
			 // for this run only.
			 bool sendMail  = SendEMails();
            bool sendFax   = SendFaxes();
            bool sendLetter= SendLetters();

            // The extra addresses are added only when mail is on, and each becomes a Customer with
            // nothing set but its Mail field.
            if (sendMail)
            {
                // if Emailaddresses have been defined add them to the customer collection
                foreach (EmailAddress emailAddress in this.emailAddressEditor.EmailAddresses)
                {
                   Customer customer = new Customer();
                   customer.Fields["Mail"].Value = emailAddress.Email;
                   recipientsToSendTo.Add(customer);
                }
            }
            
            // The count is checked after the editor's addresses are added, so those addresses
            // alone can start a run. When there are none, the finished handler is called straight
            // away on this thread. It reads counts from m_DocumentSender, so a throwaway sender
            // with no recipients and no project is assigned first; without it the handler would
            // hit a null field or a previous run's sender.
            if (recipientsToSendTo.Count == 0)
            {
                // nothing to do
                m_DocumentSender = new DocumentSender(new CustomerCollection(), null,
                                                      false, false, false, false, false);
                documentSender_SendingFinished(null, 
                    new SendingFinishedEventArgs(0,0,0,0,0,0,0,0));
                return;
            }

            // The logging prompt runs only when there is something to send, before the cursor and
            // labels change.
            AskForDeletionOfLogging();
			#region UI update
			this.Cursor = Cursors.WaitCursor;

            // The "previous progress" labels mark each channel that is off as not in use, using
            // the flags as they stand before the prompts below.
            lblPrevProgressMail.Text     =  sendMail   ? "" : ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_DocumentNotInUse");
            lblPrevProgressFax.Text      =  sendFax    ? "" : ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_DocumentNotInUse");
            lblPrevProgressPrinting.Text =  sendLetter ? "" : ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_DocumentNotInUse");

			// In address-test mode nothing is delivered, so an empty body doesn't matter and no
			// prompt is shown.
			if (!this.rdBtnCheckEMailAddresses.Checked)
			{
                // Answering No turns off only this channel; the others go ahead.
                if (sendMail && !m_ProjectFile.Mail.HasInnterText)
                {
                    sendMail = DialogResult.Yes == MessageBox.Show(
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmailEmptyMailBody"),
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmptyMailBody"),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (sendFax && !m_ProjectFile.Fax.HasInnterText)
                {
                    sendFax = DialogResult.Yes == MessageBox.Show(
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FaxEmptyFaxBody"),
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmptyFaxBody"), 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                if (sendLetter && !m_ProjectFile.Letter.HasInnterText)
                {
                    sendLetter = DialogResult.Yes == MessageBox.Show(
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_PrintEmptyLetterBody"),
                                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmptyLetterBody"), 
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
			}

			// The image prompt appears only when mail survived the prompts, the preference is on
			// and the mail document has hyperlinks.
			if (sendMail && LandaniaPreferences.Instance.SendEmailsAsImage && AreThereHyperlinksInEmailDoc())
			{
				AskIfEmailMustBeSendAsImage();
			}

            // The "current progress" labels are set after the prompts, so a channel turned off by
            // the user shows a blank label.
            lblCurProgressMail.Text      = sendMail   ? ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_Initializing") : "";  
            lblCurProgressFax.Text       = sendFax    ? ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_Initializing") : "";  
            lblCurProgressPrinting.Text  = sendLetter ? ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_Initializing") : "";
			#endregion

            // The flags passed here are the final ones after the prompts; the last argument tells
            // the sender whether optimal delivery is selected.
            m_DocumentSender = new DocumentSender(recipientsToSendTo,
                                                  m_ProjectFile,
                                                  sendMail, sendFax, sendLetter, 
                                                  LandaniaPreferences.Instance.SendOneBCCMail,
												  this.rdBtnOptimalDelivery.Checked); 
            // Every handler is wrapped by OnWindowThread because the sender raises its events on
            // its own threads. All of them are attached before Initialize and the start call, so
            // events raised by either reach the form.
            m_DocumentSender.SendingFinished     += OnWindowThread(new SendingFinishedDelegate(documentSender_SendingFinished));
            m_DocumentSender.FaxRecipientProcessed     += OnWindowThread(new RecipientProcessedDelegate(this.documentSender_FaxRecipientProcessed));
            m_DocumentSender.LetterRecipientProcessed  += OnWindowThread(new RecipientProcessedDelegate(this.documentSender_LetterRecipientProcessed));
            m_DocumentSender.MailRecipientProcessed    += OnWindowThread(new RecipientProcessedDelegate(this.documentSender_MailRecipientProcessed));
			m_DocumentSender.FaxBeginRecipientProcessing     += OnWindowThread(new BeginRecipientProcessingDelegate(m_DocumentSender_FaxBeginRecipientProcessing));
            m_DocumentSender.LetterBeginRecipientProcessing  += OnWindowThread(new BeginRecipientProcessingDelegate(m_DocumentSender_LetterBeginRecipientProcessing));
            m_DocumentSender.MailBeginRecipientProcessing    += OnWindowThread(new BeginRecipientProcessingDelegate(m_DocumentSender_MailBeginRecipientProcessing));

			m_DocumentSender.MailProcessSuspended				+= OnWindowThread(new EventHandler(this.m_DocumentSender_MailProcessSuspended));
			m_DocumentSender.EmailProcessStarted				+= OnWindowThread(new EventHandler(this.m_DocumentSender_EmailProcessStarted));
			m_DocumentSender.EmailProcessStopped				+= OnWindowThread(new EventHandler(this.m_DocumentSender_EmailProcessStopped));
			m_DocumentSender.FaxProcessStarted					+= OnWindowThread(new EventHandler(this.m_DocumentSender_FaxProcessStarted));
			m_DocumentSender.FaxProcessStopped					+= OnWindowThread(new EventHandler(this.m_DocumentSender_FaxProcessStopped));
			m_DocumentSender.LetterProcessStarted				+= OnWindowThread(new EventHandler(this.m_DocumentSender_LetterProcessStarted));
			m_DocumentSender.LetterProcessStopped				+= OnWindowThread(new EventHandler(this.m_DocumentSender_LetterProcessStopped));

            // NumberOfDocumentsToSend is read only after Initialize, and the progress bar's
            // maximum is taken from it.
            m_DocumentSender.Initialize();

			this.progressBarSend.Maximum = m_DocumentSender.NumberOfDocumentsToSend;
			this.progressBarSend.Value = 0;

			// Test mode passes the fax-on-mail-failure preference to the sender; any other mode
			// runs a normal send.
			if (this.rdBtnCheckEMailAddresses.Checked)
			{
                m_DocumentSender.StartMailTesting(LandaniaPreferences.Instance.SendFaxWhenMailFails, false);
			}
			else
			{
                m_DocumentSender.StartSending();
			}
		}

        #region Sender events on the window's thread
        // The sender raises its events on its sending threads, and the handlers write into the
        // window's controls: they run on the window's thread, the sending thread waiting for them.

        private EventHandler OnWindowThread(EventHandler handler)
        {
            // Control.Invoke waits until the handler has run on the window's thread, so the
            // sending thread blocks for that time. Each call makes a new delegate, so removing a
            // handler with -= and a fresh wrapper would not detach the one added here.
            return delegate(object sender, EventArgs e) { Invoke(handler, sender, e); };
        }

        /// <summary>
        /// This and the overloads below do the same wrapping for each of the sender's delegate
        /// types, so the result can be added to an event of that type.
        /// </summary>
        private BeginRecipientProcessingDelegate OnWindowThread(BeginRecipientProcessingDelegate handler)
        {
            return delegate(object sender, BeginRecipientProcessingEventArgs e) { Invoke(handler, sender, e); };
        }

        private RecipientProcessedDelegate OnWindowThread(RecipientProcessedDelegate handler)
        {
            return delegate(object sender, RecipientProcessedEventArgs e) { Invoke(handler, sender, e); };
        }

        private SendingFinishedDelegate OnWindowThread(SendingFinishedDelegate handler)
        {
            return delegate(object sender, SendingFinishedEventArgs e) { Invoke(handler, sender, e); };
        }
        #endregion

        /// <summary>
        /// &amp;&amp; binds tighter than ||. Mail is on for optimal delivery with the mail box
        /// ticked, for mail-only, or for address testing. Even then it needs an e-mail account on
        /// the project and recovery mode off.
        /// </summary>
        private bool SendEMails()
        {
            return (rdBtnOptimalDelivery.Checked && chkOptimalMail.Checked
                    || rdBtnOnlyMail.Checked 
                    || rdBtnCheckEMailAddresses.Checked)
                   && m_ProjectFile.Mail.EmailAccount != null 
                   && !rdBtnRecoverBouncedEmails.Checked;
        }

        /// <summary>
        /// Unlike mail, fax needs no account check. Bounce recovery turns fax on when the
        /// fax-after-bounce preference is set; for example, with recovery selected and FaxAfterBEH
        /// true this returns true while SendEMails returns false.
        /// </summary>
        private bool SendFaxes()
        {
            return (rdBtnOptimalDelivery.Checked && chkOptimalFax.Checked
                    || rdBtnOnlyFax.Checked 
                    || rdBtnCheckEMailAddresses.Checked)
                   || (rdBtnRecoverBouncedEmails.Checked && LandaniaPreferences.Instance.FaxAfterBEH);            
        }

        /// <summary>
        /// Same rule as SendFaxes, using the letter box, the letter-only button and the
        /// printer-after-bounce preference.
        /// </summary>
        private bool SendLetters()
        {
            return (rdBtnOptimalDelivery.Checked && chkOptimalLetter.Checked
                    || rdBtnOnlyLetter.Checked 
                    || rdBtnCheckEMailAddresses.Checked)
                    || (rdBtnRecoverBouncedEmails.Checked && LandaniaPreferences.Instance.PrinterAfterBEH);
        }

		/// <summary>
		/// With no sender yet, clicking Abort does nothing.
		/// </summary>
		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			if (this.m_DocumentSender != null) m_DocumentSender.Stop();
		}

		/// <summary>
		/// The caption always follows the check state. The sender is paused or resumed only while
		/// the box is enabled and a sender exists, so changing the check in code while the box is
		/// disabled only changes the caption.
		/// </summary>
		private void chkPause_CheckedChanged(object sender, System.EventArgs e)
		{
			// update caption change
			if (chkPause.Checked)
			{
				this.chkPause.Text = ResLocator.GetResStr(ResLocator.UIResManager, "Res_UI_ResumeSending");
			}
			else
			{
				this.chkPause.Text = ResLocator.GetResStr(ResLocator.UIResManager, "Res_UI_PauseSending");
			}

			if ((m_DocumentSender != null) && this.chkPause.Enabled)
			{
				if (chkPause.Checked)
				{
					if (m_DocumentSender != null) m_DocumentSender.Pause();
				}
				else
				{
					if (m_DocumentSender != null) m_DocumentSender.Resume();
				}
			}
		}

		/// <summary>
		/// Runs on the window's thread, either through the wrapper or by a direct call from
		/// StartDocumentSender when there are no recipients. It resets the UI, writes the summary
		/// and cleans up.
		/// </summary>
		private void documentSender_SendingFinished(object sender, SendingFinishedEventArgs e)
		{
			this.Cursor           = Cursors.Arrow;
			this.progressBarSend.Value = 0;

			// Each channel's label shows "finished" only when that channel had work; otherwise it
			// is cleared.
			if (m_DocumentSender.NumOfFaxesToBeSend > 0)
			{
				lblCurProgressFax.Text       = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FaxingFinished");
			}
			else
			{
			   lblCurProgressFax.Text       = "";
			}
                
			if (m_DocumentSender.NumOfLettersToBePrinted > 0)
			{
                lblCurProgressPrinting.Text  = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_PrintingFinished");
            }
			else
			{
                lblCurProgressPrinting.Text  = "";
			}

			if (m_DocumentSender.NumOfMailsToBeSend > 0)
			{
				lblCurProgressMail.Text      = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmailingFinished");
			}
			else
			{
				lblCurProgressMail.Text       = "";
			}

            // The summary kind follows the radio button at the time the run finishes.
            if (m_DocumentSender.NumOfRecipientsToSendTo > 0)
            {
                
                if (this.rdBtnCheckEMailAddresses.Checked)
                {
                    WriteAnalyseResult(e);
                }
                else
                {
                    WriteMailingResult(e);
                }
            }
            else
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NoRecipientsToSendTo"));
            }

            // Converted files are deleted before the update prompt, so they are gone even if that
            // prompt or the update takes a while.
            Conversion.DeleteCreatedFiles();

			AskIfEmailsMustBeUpdated();

            // The sending state is cleared last, after any modal prompt and data-source update
            // have returned.
            FromInSendingState = false;
		}

		/// <summary>
		/// Offers to write failed addresses back to the data source after a real send. It is
		/// skipped in test or recovery mode, when one BCC mail was sent, when nothing failed, or
		/// when the feature is unavailable.
		/// </summary>
		private void AskIfEmailsMustBeUpdated()
		{
			if (false == rdBtnCheckEMailAddresses.Checked &&
				false == rdBtnRecoverBouncedEmails.Checked &&
                false == LandaniaPreferences.Instance.SendOneBCCMail &&
				this.m_DocumentSender.FailedEmailsRecipients.Count > 0 &&
				AvailableFeatures.IsFeatureAvailable(Feature.UpdateFailedEmailAddresses))
			{
				// Collects the Mail of each failed recipient, leaving out those whose first e-mail
				// parameter carries the IgnoreEmail flag.
				ArrayList emailsToModify = new ArrayList();
				foreach(Customer custm in this.m_DocumentSender.FailedEmailsRecipients)
				{
					// Bit test: if the parameter holds IgnoreEmail plus other flags, masking
					// leaves exactly IgnoreEmail and the recipient is skipped; with flags that
					// lack it, the mask gives zero and the address is kept.
					if ((custm.GetEmailParameters(0) & AdditionEmailParams.IgnoreEmail) != 
						AdditionEmailParams.IgnoreEmail)
					{
						emailsToModify.Add(custm.Mail);
					}
				}

				// When every failed recipient is ignored, the list is empty and no prompt is
				// shown.
				if (emailsToModify.Count > 0 && 
					DialogResult.Yes == MessageBox.Show(
						"Do you want to update the e-mail fields in the datasource of the failed recipients?",
						"IxsaRex", 
						MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
				{
					// ToArray(typeof(string)) builds the typed array that the update method takes.
					UpdateFailedEmailsInSource((string[])emailsToModify.ToArray(typeof(string)));
				}
			}
		}

		/// <summary>
		/// Writes the address-test summary to the main log: the recipient total, then one block for
		/// each channel that still has a count above zero.
		/// </summary>
		private void WriteAnalyseResult(SendingFinishedEventArgs e)
		{
			LogFiles.MainLogFile.Instance.WriteMessage( 
				ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginMailingResult") );
			
			// Each block logs the starting count from the sender, then the results carried in the
			// event arguments.
			LogFiles.MainLogFile.Instance.WriteMessage(
				string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalContactToAnalyse"), 
					m_DocumentSender.NumOfRecipientsToSendTo.ToString() ));

			// Blocks are gated on the current count, not the starting one, so a channel that began
			// at zero but gained items during the run still gets a block.
			if (m_DocumentSender.NumOfMailsToBeSend > 0) 
			{
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultEmail"));
				LogFiles.MainLogFile.Instance.WriteMessage(
					string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMails2BeSend"), 
						m_DocumentSender.StartNumOfMailsToBeSend.ToString()));
				LogFiles.MainLogFile.Instance.WriteMessage(
					string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMailsPassed"), 
						e.NumOfSendEmails.ToString() ));
				LogFiles.MainLogFile.Instance.WriteMessage(
					string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMailsFailed"), 
						e.NumOfFailedEmails.ToString() ));
			}

            if (m_DocumentSender.NumOfFaxesToBeSend > 0) 
            {				
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultFax"));       
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxes2BeSend"), 
                    m_DocumentSender.StartNumOfFaxesToBeSend.ToString()));
                // The added count is logged between the starting count and the current total, for
                // items taken on during the run.
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesTransfert"), 
                    e.NumOfFaxesAdded.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalNumOfFaxes2BeSend"), 
                    m_DocumentSender.NumOfFaxesToBeSend.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesPassed"), 
                    e.NumOfSendFaxes.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesFailed"), 
                    e.NumOfFailedFaxes.ToString() ));
            }

            if (m_DocumentSender.NumOfLettersToBePrinted > 0)
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
                ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultPrinting"));                
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLetters2BeSend"), 
                    m_DocumentSender.StartNumOfLettersToBePrinted.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersTransfert"), 
						e.NumOfLettersAdded.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalNumOfLetters2BeSend"), 
                    m_DocumentSender.NumOfLettersToBePrinted.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersPassed"), 
						e.NumOfPrintedLetters.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersFailed"), 
						e.NumOfFailedLetters.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EndMailingResult"));
            }
		}
        
		/// <summary>
		/// Has the same structure and numbers as WriteAnalyseResult but uses the "handle" resource
		/// texts of a real send.
		/// </summary>
		private void WriteMailingResult(SendingFinishedEventArgs e)
		{
			LogFiles.MainLogFile.Instance.WriteMessage(
				ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginMailingResult"));
			
			LogFiles.MainLogFile.Instance.WriteMessage(
				string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalContactToHandle"), 
				m_DocumentSender.NumOfRecipientsToSendTo.ToString()));

			// As in the test summary, the starting count comes from the sender and the sent and
			// failed counts come from the event arguments.
			if (m_DocumentSender.NumOfMailsToBeSend > 0)
			{			
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultEmail"));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMails2Handle"), 
						m_DocumentSender.StartNumOfMailsToBeSend.ToString()));
				LogFiles.MainLogFile.Instance.WriteMessage(
					string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMailsPassed"), 
						e.NumOfSendEmails.ToString() ));
				LogFiles.MainLogFile.Instance.WriteMessage(
					string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMailsFailed"), 
						e.NumOfFailedEmails.ToString()));
			}

            if (m_DocumentSender.NumOfFaxesToBeSend > 0) 
            {				
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultFax"));            
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxes2Handle"), 
                    m_DocumentSender.StartNumOfFaxesToBeSend.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesTransfert"), 
                    e.NumOfFaxesAdded.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalNumOfFaxes2Handle"), 
                    m_DocumentSender.NumOfFaxesToBeSend.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesPassed"), 
                    e.NumOfSendFaxes.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfFaxesFailed"), 
                    e.NumOfFailedFaxes.ToString() ));
            }
			
            if (m_DocumentSender.NumOfLettersToBePrinted > 0)
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_ResultPrinting"));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLetters2Handle"), 
						m_DocumentSender.StartNumOfLettersToBePrinted.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersTransfert"), 
						e.NumOfLettersAdded.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_TotalNumOfLetters2Handle"), 
						m_DocumentSender.NumOfLettersToBePrinted.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersPassed"), 
						e.NumOfPrintedLetters.ToString() ));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfLettersFailed"), 
						e.NumOfFailedLetters.ToString()));
                LogFiles.MainLogFile.Instance.WriteMessage(
                    ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EndMailingResult"));            
            }
		}

		/// <summary>
		/// Shown while the mail channel waits before its next message.
		/// </summary>
		void m_DocumentSender_MailProcessSuspended(object sender, EventArgs e)
		{
			lblCurProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_WaitingToSendNextMail");
		}

        /// <summary>
        /// The dashed line goes to the mail log to separate runs; the start message goes to the
        /// main log, worded for testing or for sending.
        /// </summary>
        void m_DocumentSender_EmailProcessStarted(object sender, EventArgs e)
        {
            LogFiles.MailLogFile.Instance.WriteMessage("----------------------------------------------");
            if (m_DocumentSender.IsTesting)
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailTestingStarted"));
            }
            else
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailingStarted"));
            }
        }

        /// <summary>
        /// Sets the mail label to finished as soon as the mail channel stops, before the whole job
        /// ends.
        /// </summary>
        void m_DocumentSender_EmailProcessStopped(object sender, EventArgs e)
        {
            lblCurProgressMail.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_EmailingFinished");
            if (m_DocumentSender.IsTesting)
			{           
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailTestingEnded"));
			}
			else
			{
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailingStopped"));
			}
        }

        /// <summary>
        /// The fax counterpart of the mail start handler, writing its separator to the fax log.
        /// </summary>
        void m_DocumentSender_FaxProcessStarted(object sender, EventArgs e)
        {
            LogFiles.FaxLogFile.Instance.WriteMessage("----------------------------------------------");
            if (m_DocumentSender.IsTesting)
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxTestingStarted"));
            }
            else
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxingStarted"));
            }
        }

        /// <summary>
        /// The fax counterpart of the mail stop handler.
        /// </summary>
        void m_DocumentSender_FaxProcessStopped(object sender, EventArgs e)
        {
            lblCurProgressFax.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_FaxingFinished");
            if (m_DocumentSender.IsTesting)
			{                    
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxTestingEnded"));
			}
			else
			{
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxingStopped"));
			}
        }

        /// <summary>
        /// The letter counterpart, writing its separator to the letter log.
        /// </summary>
        void m_DocumentSender_LetterProcessStarted(object sender, EventArgs e)
        {
            LogFiles.LetterLogFile.Instance.WriteMessage("----------------------------------------------");
            if (m_DocumentSender.IsTesting)
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintTestingStarted"));
            }
            else
            {
                LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintingStarted"));
            }
        }

        /// <summary>
        /// The letter counterpart of the stop handler, updating the printing label.
        /// </summary>
        void m_DocumentSender_LetterProcessStopped(object sender, EventArgs e)
        {
            lblCurProgressPrinting.Text = ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_PrintingFinished");
            if (m_DocumentSender.IsTesting)
			{
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintTestingEnded"));
			}
			else
			{
				LogFiles.MainLogFile.Instance.WriteMessage(
					ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintingStopped"));
			}
        }

		/// <summary>
		/// Shows "item N of total" for the fax about to be sent, taking the total from the sender's
		/// current fax count.
		/// </summary>
		void m_DocumentSender_FaxBeginRecipientProcessing(object sender, BeginRecipientProcessingEventArgs e)
		{
			// A blank or whitespace-only name falls back to the fax number; Name must not be null
			// or Trim throws.
			string customerName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.Fax : e.Recipient.Name;
			
			lblCurProgressFax.Text = string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginFaxingToRcpt"), 
				e.ProcessNumber.ToString(), 
				m_DocumentSender.NumOfFaxesToBeSend.ToString(),
				customerName);			
		}

		void m_DocumentSender_LetterBeginRecipientProcessing(object sender, BeginRecipientProcessingEventArgs e)
		{
			// For letters the fallback is the zip code instead of a fax number.
			string customerName = e.Recipient.Name.Trim().Length == 0 ? e.Recipient.ZipCode : e.Recipient.Name;

			// The total comes from the sender's current letter count, so it can differ from the
			// starting count if letters were added during the run.
			lblCurProgressPrinting.Text = string.Format(
				ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_BeginPrintingForRcpt"), 
				e.ProcessNumber.ToString(), 
				m_DocumentSender.NumOfLettersToBePrinted.ToString(),
				customerName);			
		}
	}
}
