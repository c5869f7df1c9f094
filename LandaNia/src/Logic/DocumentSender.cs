/*
 * Sends one document to a collection of customers by email, fax and printed letter, or only checks
 * whether each customer could be reached, with one worker thread per channel. Initialize sorts the
 * customers into per-channel queues of RecipientWrapper entries. StartSending or StartMailTesting
 * then runs a coordinator thread that starts the chosen workers, polls until they end and raises
 * SendingFinished. While a later channel's worker is alive, a recipient that fails by email moves
 * to the fax queue and one that fails by fax moves to the letter queue, so the fax and letter
 * workers keep polling until the queues feeding them are empty. Progress is reported through
 * events raised on the sending threads, and Pause, Resume and Stop act on those threads directly.
 */
using System;
using System.Collections;
using System.Threading;
using System.Collections.Specialized;

using LandaNia.Data;
using LandaNia.Data.LogFiles;

namespace LandaNia.Logic
{
	/// <summary>
	/// All run state sits in fields shared by the coordinator thread and up to three workers. Only
	/// adds to and removals from the fax and letter queues are made under a lock on that list; the
	/// counters and the mail queue are changed without one.
	/// </summary>
	public class DocumentSender
	{
		#region Events

		/// <summary>
		/// Raised by the mail worker when the per-window mail limit is reached, just before it
		/// starts waiting for the window to end.
		/// </summary>
		public event System.EventHandler MailProcessSuspended;
		public event System.EventHandler EmailProcessStarted;
		public event System.EventHandler EmailProcessStopped;
		public event System.EventHandler FaxProcessStarted;
		public event System.EventHandler FaxProcessStopped;
		public event System.EventHandler LetterProcessStarted;
		public event System.EventHandler LetterProcessStopped;
		/// <summary>
		/// Raised before each item is handled, with the channel's running 1-based position. The BCC
		/// mail path passes a null customer, since there one item is a whole batch.
		/// </summary>
		public event BeginRecipientProcessingDelegate MailBeginRecipientProcessing;
		public event BeginRecipientProcessingDelegate FaxBeginRecipientProcessing;
		public event BeginRecipientProcessingDelegate LetterBeginRecipientProcessing;
		/// <summary>
		/// Raised after each item with its success, whether the recipient was passed on to the next
		/// channel, and whether this is taken to be the last item.
		/// </summary>
		public event RecipientProcessedDelegate MailRecipientProcessed;
		public event RecipientProcessedDelegate FaxRecipientProcessed;
		public event RecipientProcessedDelegate LetterRecipientProcessed;
		/// <summary>
		/// Raised once by the coordinator thread after every started worker has ended. It carries
		/// the sent, unsent and rerouted counts.
		/// </summary>
		public event SendingFinishedDelegate SendingFinished;

		#endregion
		#region Fields

		/// <summary>
		/// Source customers. GetAllRecipients reads them from last to first, so every queue is
		/// filled in reverse collection order.
		/// </summary>
		CustomerCollection m_Recipients = null;
		ProjectFile m_Project = null;

		/// <summary>
		/// Channels chosen by the caller. A channel's worker is started only when its flag is set,
		/// and rerouting into fax or letters also needs the flag.
		/// </summary>
		bool m_SendMail = false;
		bool m_SendFax = false;
		bool m_SendLetter = false;

		/// <summary>
		/// Running 1-based position of the item being handled in each channel. It is passed in the
		/// progress events and summed across channels to detect the last item.
		/// </summary>
		int m_CurMailProcess = 0;
		int m_CurFaxProcess = 0;
		int m_CurLetterProcess = 0;

		/// <summary>
		/// Items still expected per channel. These start equal to the Start counts and rise as
		/// failed recipients are moved into the fax or letter queue. In BCC mode the mail value
		/// counts batches, not people.
		/// </summary>
		int m_NumOfMailsToBeSend = 0;
		int m_NumOfFaxesToBeSend = 0;
		int m_NumOfLettersToBePrinted = 0;

		/// <summary>
		/// Queue sizes fixed by GetAllRecipients. The fax and letter workers compare their position
		/// with these to tell entries queued at start from entries added during the run.
		/// </summary>
		int m_StartNumOfMailsToBeSend = 0;
		int m_StartNumOfFaxesToBeSend = 0;
		int m_StartNumOfLettersToBePrinted = 0;

		/// <summary>
		/// Successful items per channel. Send and MailTesting subtract these from the expected
		/// counts to report how many were not sent.
		/// </summary>
		int m_NumOfMailsSend = 0;
		int m_NumOfFaxesSend = 0;
		int m_NumOfLettersPrinted = 0;

		/// <summary>
		/// Number of recipients moved into the fax or letter queue from an earlier channel during
		/// the run.
		/// </summary>
		int m_CountAddedToFaxQueue = 0;
		int m_CountAddedToLetterQueue = 0;

		/// <summary>
		/// Work queues of RecipientWrapper. Workers remove each entry once it is handled. The fax
		/// and letter workers keep looping while an earlier queue still holds entries.
		/// </summary>
		ArrayList m_AllMailRecipients = new ArrayList();
		ArrayList m_AllFaxRecipients = new ArrayList();
		ArrayList m_AllLetterRecipients = new ArrayList();

		/// <summary>
		/// Failed Customer objects per channel, exposed through the Failed...Recipients properties.
		/// </summary>
		ArrayList m_AllFailedMails = new ArrayList();
		ArrayList m_AllFailedFaxes = new ArrayList();
		ArrayList m_AllFailedLetters = new ArrayList();

		/// <summary>
		/// Set by StartMailTesting. When true, a test run really faxes or prints the recipients
		/// added to those queues during the run, instead of only checking them.
		/// </summary>
		bool m_SendRealFaxWhenTesting = false;
		bool m_PrintRealLetterWhenTesting = false;

		/// <summary>
		/// Set when a run starts and cleared by OnSendingFinished. While it is set, StartSending
		/// and StartMailTesting do nothing.
		/// </summary>
		bool m_IsBusy = false;
		bool m_IsTesting = false;
		/// <summary>
		/// When set, GetAllRecipients assigns each customer to the first channel its data allows,
		/// even if that channel is switched off.
		/// </summary>
		bool m_OptimalSending = false;

		bool m_InPause = false;

		/// <summary>
		/// Coordinator thread. Each StartSending or StartMailTesting call creates it anew.
		/// </summary>
		Thread sendThread;
		/// <summary>
		/// Workers are built once in the constructor. A Thread can be started only once, so each
		/// instance carries out one sending or testing run. AddRecipientTo... read IsAlive on these
		/// objects to decide where a failed recipient can still go.
		/// </summary>
		Thread mailThread;
		Thread faxThread;
		Thread letterThread;
		Thread testMailThread;
		Thread testFaxThread;
		Thread testLetterThread;

		/// <summary>
		/// Selects the BCC batch path for mail and makes the mail counts refer to batches.
		/// </summary>
		bool m_SendOneMailToAllRecipients = false;

		#endregion
		#region Ctor

		/// <summary>
		/// Only stores settings and builds the threads. No queue is filled until Initialize is
		/// called. The body of the mail thread is fixed here by sendOneMailToAllRecipients.
		/// </summary>
		public DocumentSender(CustomerCollection recipients, ProjectFile project, bool sendMail, bool sendFax, bool sendLetter, 
			bool sendOneMailToAllRecipients, bool optimalSending)
		{
			m_Recipients = recipients;
			m_Project = project;

			m_SendMail = sendMail;
			m_SendFax = sendFax;
			m_SendLetter = sendLetter;
			m_OptimalSending = optimalSending;
			m_SendOneMailToAllRecipients = sendOneMailToAllRecipients;

			if (sendOneMailToAllRecipients)
                mailThread = new Thread(new ThreadStart(SendOneBCCMail));
            else
				mailThread = new Thread(new ThreadStart(SendMails));

            faxThread = new Thread(new ThreadStart(SendFaxes));
			letterThread = new Thread(new ThreadStart(SendLetters));

			// Every thread object exists from here on, and Pause, Resume, Stop and the IsAlive
			// checks read all of them without testing for null.
			testMailThread = new Thread(new ThreadStart(TestMails));
			testFaxThread = new Thread(new ThreadStart(TestFaxes));
			testLetterThread = new Thread(new ThreadStart(TestPrintingOfLetters));
		}

		#endregion
		#region Properties

		/// <summary>
		/// Returns the live list the workers append to, not a copy. The count settles only once
		/// SendingFinished has been raised.
		/// </summary>
		public System.Collections.ArrayList FailedEmailsRecipients
		{
			get{ return m_AllFailedMails; }
		}


		public System.Collections.ArrayList FailedFaxRecipients
		{
			get{ return m_AllFailedFaxes; }
		}


		public System.Collections.ArrayList FailedLetterRecipients
		{
			get{ return m_AllFailedLetters; }
		}


		/// <summary>
		/// Counts customers in the source collection, not queued items. A customer with several
		/// usable addresses can yield several mail entries.
		/// </summary>
		public int NumOfRecipientsToSendTo
		{
			get{ return m_Recipients.Count; }			
		}
		
		
		/// <summary>
		/// Grows during a run as recipients are moved into the fax or letter queues.
		/// </summary>
		public int NumberOfDocumentsToSend
		{
			get{ return TotalNumberOfItemsToBeSend; }
		}
		
		
		public int NumOfMailsToBeSend
		{
			get{ return m_NumOfMailsToBeSend; }
		}
		
		
		public int NumOfFaxesToBeSend
		{
			get{ return m_NumOfFaxesToBeSend; }
		}
		
		
		public int NumOfLettersToBePrinted
		{
			get{ return m_NumOfLettersToBePrinted; }
		}
		
		
		/// <summary>
		/// Fixed once Initialize has run. Unlike the NumOf... properties, these do not change when
		/// recipients are moved between channels.
		/// </summary>
		public int StartNumOfMailsToBeSend
		{
			get{ return m_StartNumOfMailsToBeSend; }
		}
		
		
		public int StartNumOfFaxesToBeSend
		{
			get{ return m_StartNumOfFaxesToBeSend; }
		}
		
		
		public int StartNumOfLettersToBePrinted
		{
			get{ return m_StartNumOfLettersToBePrinted; }
		}
		
		
		/// <summary>
		/// Sum of the three expected counts. The letter workers compare the sum of all three
		/// positions with it to flag the last item overall.
		/// </summary>
		public int TotalNumberOfItemsToBeSend
		{
			get{ return m_NumOfMailsToBeSend + m_NumOfLettersToBePrinted + m_NumOfFaxesToBeSend; }
		}
		
		
		public bool IsBusy
		{
			get{ return m_IsBusy; }
		}
		
		
		public bool IsTesting
		{
			get{ return m_IsTesting; }
		}
		
		
		public bool InPause
		{
			get{ return m_InPause; }
		}
		#endregion
		#region Methods

		/// <summary>
		/// Must be called before StartSending or StartMailTesting, because the workers only process
		/// the queues it fills.
		/// </summary>
		public void Initialize()
		{			
			GetAllRecipients();
		}
		
		
		/// <summary>
		/// Returns at once. The work runs on a new coordinator thread, and completion is signalled
		/// only by SendingFinished. A call made while a run is busy is ignored.
		/// </summary>
		public void StartSending()
		{
			if (!m_IsBusy)
			{
				m_IsBusy = true;
				sendThread = new Thread(new ThreadStart(Send));
				sendThread.Start();
			}
		}
		
		
		/// <summary>
		/// Works like StartSending but runs the test workers. The two flags decide whether
		/// recipients moved into the fax or letter queue get a real fax or printout, rather than
		/// only a check.
		/// </summary>
		public void StartMailTesting(bool sendRealFaxWhenMailNotValid, bool printRealLetterWhenFaxNotValid)
		{
			if (!m_IsBusy)
			{
				m_SendRealFaxWhenTesting	= sendRealFaxWhenMailNotValid;
				m_PrintRealLetterWhenTesting	= printRealLetterWhenFaxNotValid;

				m_IsBusy = true;					
				m_IsTesting = true;
				sendThread = new Thread(new ThreadStart(MailTesting));
				sendThread.Start();
			}
		}


		/// <summary>
		/// Precondition: a run has been started, since sendThread is created only by StartSending
		/// or StartMailTesting.
		/// </summary>
		public void Pause()
		{
			// Workers that run or wait (between two mails, faxes or letters) are suspended; a waiting
			// one stops when its wait ends. Threads that are finished or never started are left alone.
			sendThread.Suspend();
			
			if (testMailThread.ThreadState == ThreadState.Running || testMailThread.ThreadState == ThreadState.WaitSleepJoin)
				testMailThread.Suspend();

			if (testFaxThread.ThreadState == ThreadState.Running || testFaxThread.ThreadState == ThreadState.WaitSleepJoin)
				testFaxThread.Suspend();

			if (testLetterThread.ThreadState == ThreadState.Running || testLetterThread.ThreadState == ThreadState.WaitSleepJoin)
				testLetterThread.Suspend();
            
			if (mailThread.ThreadState == ThreadState.Running || mailThread.ThreadState == ThreadState.WaitSleepJoin)
				mailThread.Suspend();

			if (faxThread.ThreadState == ThreadState.Running || faxThread.ThreadState == ThreadState.WaitSleepJoin)
				faxThread.Suspend();

			if (letterThread.ThreadState == ThreadState.Running || letterThread.ThreadState == ThreadState.WaitSleepJoin)
				letterThread.Suspend();

			m_InPause = true;

		}


		public void Resume()
		{
			// SuspendRequested is resumed as well, since a thread may not yet have reached its
			// suspension point (a waiting one reads SuspendRequested and WaitSleepJoin until its wait ends).
			if (testMailThread.ThreadState == ThreadState.Suspended || 
				(testMailThread.ThreadState & ThreadState.SuspendRequested) != 0)
				testMailThread.Resume();

			if (testFaxThread.ThreadState == ThreadState.Suspended ||
				(testFaxThread.ThreadState & ThreadState.SuspendRequested) != 0)
				testFaxThread.Resume();

			if (testLetterThread.ThreadState == ThreadState.Suspended ||
				(testLetterThread.ThreadState & ThreadState.SuspendRequested) != 0)
				testLetterThread.Resume();

			if (mailThread.ThreadState == ThreadState.Suspended ||
				(mailThread.ThreadState & ThreadState.SuspendRequested) != 0)
				mailThread.Resume();

			if (faxThread.ThreadState == ThreadState.Suspended ||
				(faxThread.ThreadState & ThreadState.SuspendRequested) != 0)
				faxThread.Resume();

			if (letterThread.ThreadState == ThreadState.Suspended ||
				(letterThread.ThreadState & ThreadState.SuspendRequested) != 0)
				letterThread.Resume();
            
			sendThread.Resume();
			m_InPause = false;
		}


		/// <summary>
		/// Aborts all six worker threads but not the coordinator. Once they have ended, Send or
		/// MailTesting finds no live worker and still raises SendingFinished with the counts
		/// reached so far. The mail and fax workers' catch blocks test their own thread for
		/// AbortRequested and then leave their remaining entries alone.
		/// </summary>
		public void Stop()
		{
			testMailThread.Abort();
			testFaxThread.Abort();
			testLetterThread.Abort();

			mailThread.Abort();
			faxThread.Abort();
			letterThread.Abort();

			MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_Aborted"));
		}

		#endregion
		#region Sub help routines

		/// <summary>
		/// Routes each customer to one channel, checked in the order mail, fax, letter, and sets
		/// both the start counts and the expected counts.
		/// </summary>
		void GetAllRecipients()
		{
			bool recipientOK = false;
			StringCollection emails = null;
			int numOfEmailsToTest = 0;

			Customer customer = null;

			for(int i = m_Recipients.Count -1 ; i >= 0 ;i--)
			{
				customer = m_Recipients[i];
				recipientOK = false;
				emails = customer.AllEmailAddresses;

				// With alternative addresses enabled, every address of the customer is considered;
				// otherwise only the first. Example: addresses "a", "" and "c" with the option on
				// give mail entries with indexes 0 and 2.
				numOfEmailsToTest = LandaniaPreferences.Instance.SendToAlternativeEmailAddresses ? emails.Count : 1;
				

				// recipientOK becomes true at the first non-empty address among those considered,
				// and the loop stops there.
				for(int j = 0 ; j < numOfEmailsToTest && !recipientOK; j++)
				{					
					if (emails[j] != null && emails[j] != "")
						recipientOK = true;
				}
				
				// Mail
				if (recipientOK
					&& (m_OptimalSending || m_SendMail))
				{
					// With optimal sending on, a customer who reaches this branch stays out of the
					// fax and letter queues even when mail is off, so that customer is queued
					// nowhere. Without optimal sending, a customer whose mail branch is skipped
					// because mail is off falls through to the fax test, then to the letter test.
					if (m_SendMail)     
					{
						// One entry per usable address. SendsourceIndex records which address the
						// worker will use.
						for(int j = 0; j < numOfEmailsToTest; j++)
						{
							if (emails[j] != null && emails[j] != "")
								m_AllMailRecipients.Add(new RecipientWrapper(customer, false, j));
						}
					}

				}
				// fax
				else if (customer.Fax != ""
					&& (m_OptimalSending || m_SendFax))
				{
					// Used for customers with no usable address, or with mail skipped, who have a
					// fax number. As with mail, optimal sending keeps such a customer out of the
					// letter queue even when fax is off.
					if (m_SendFax)
						m_AllFaxRecipients.Add(new RecipientWrapper(customer));
				}
				// letter
				else if (m_SendLetter)
					m_AllLetterRecipients.Add(new RecipientWrapper(customer));			
			}

			// The fax and letter counts equal their queue sizes. In BCC mode the mail count is the
			// number of batches: 250 entries with MaxNumOfEmailsInBCC 100 give ceil(2.5) = 3. Each
			// start value and its current value receive the same number.
			m_StartNumOfFaxesToBeSend			= m_NumOfFaxesToBeSend				= m_AllFaxRecipients.Count;
			m_StartNumOfMailsToBeSend			= m_NumOfMailsToBeSend				= m_SendOneMailToAllRecipients && m_AllMailRecipients.Count > 0 ? (int) Math.Ceiling((double)m_AllMailRecipients.Count / (double)LandaniaPreferences.Instance.MaxNumOfEmailsInBCC) : m_AllMailRecipients.Count ;
			m_StartNumOfLettersToBePrinted		= m_NumOfLettersToBePrinted			= m_AllLetterRecipients.Count;
		}


		/// <summary>
		/// Coordinator body for a real run: it starts the workers whose channels are enabled, waits
		/// for them all, then reports.
		/// </summary>
		void Send()
		{
			MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_StartSending"));
			
			// With no customers at all, no worker starts and SendingFinished is raised at once.
			if (NumOfRecipientsToSendTo > 0)
			{
				if (m_SendMail)
					mailThread.Start();
				if (m_SendFax)
					faxThread.Start();
				if (m_SendLetter)
					letterThread.Start();

				// Polls until every started worker has ended. A worker that was never started
				// reports IsAlive as false. This thread has no window: it sleeps rather than pumping
				// messages, which under Mono would take the window thread's X events.
				while ((mailThread.IsAlive || faxThread.IsAlive || letterThread.IsAlive))
					Thread.Sleep(20);
			}

			MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_EndSending"));
			// Unsent counts are expected minus sent, and the expected counts include rerouted
			// entries. Example: 10 faxes queued at start, 3 moved in from mail and 11 sent give 2
			// unsent faxes.
			SendingFinishedEventArgs eArgs = new SendingFinishedEventArgs(m_NumOfMailsSend, m_NumOfFaxesSend, m_NumOfLettersPrinted,
				m_NumOfMailsToBeSend - m_NumOfMailsSend, m_NumOfFaxesToBeSend - m_NumOfFaxesSend, m_NumOfLettersToBePrinted - m_NumOfLettersPrinted,
				m_CountAddedToFaxQueue, m_CountAddedToLetterQueue);
            
			OnSendingFinished(eArgs);        
		}


		/// <summary>
		/// Coordinator for a test run. It mirrors Send but drives the three test workers and logs
		/// test start and end messages.
		/// </summary>
		void MailTesting()
		{
			MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_StartMailTesting"));
			
			if (NumOfRecipientsToSendTo > 0)
			{
				if (m_SendMail)
					testMailThread.Start();
				if (m_SendFax)
					testFaxThread.Start();
				if (m_SendLetter)
					testLetterThread.Start();

				while ((testMailThread.IsAlive || testFaxThread.IsAlive || testLetterThread.IsAlive))
					Thread.Sleep(20);
			}

			MainLogFile.Instance.WriteMessage(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_EndMailTesting"));
			SendingFinishedEventArgs eArgs = new SendingFinishedEventArgs(m_NumOfMailsSend, m_NumOfFaxesSend, m_NumOfLettersPrinted, 
				m_NumOfMailsToBeSend - m_NumOfMailsSend, m_NumOfFaxesToBeSend - m_NumOfFaxesSend, m_NumOfLettersToBePrinted - m_NumOfLettersPrinted,
				m_CountAddedToFaxQueue, m_CountAddedToLetterQueue);
            
			OnSendingFinished(eArgs);       
		}

		#endregion
		#region Testing Mails, Faxes and Letters

		/// <summary>
		/// Checks each queued address with eMailChecker instead of sending. A valid address counts
		/// as sent. An invalid one records the customer as failed once and passes it to fax, or to
		/// letters when fax cannot take it.
		/// </summary>
		void TestMails()
		{
			try
			{
				OnEmailProcessStarted();
				LandaNia.Logic.EMail.eMailChecker mailChecker = new LandaNia.Logic.EMail.eMailChecker();
				
				mailChecker.ValidationType = LandaniaPreferences.Instance.TestMailingValidationLevel;
				TypeOfInfoToWriteInLog diagnosticsInput = LandaniaPreferences.Instance.TypeOfInfoToWriteWhenAnalyzing;

				// i is never advanced: each pass handles entry 0 and then removes it, so the loop
				// ends when the queue is empty.
				for (int i = 0; i < m_AllMailRecipients.Count; )
				{
					m_CurMailProcess++;
					Customer curRecipient = ((RecipientWrapper) m_AllMailRecipients[i]).Recipient;
					// Picks the address this entry stands for through its SendsourceIndex.
					string curMail = curRecipient.AllEmailAddresses[((RecipientWrapper) m_AllMailRecipients[i]).SendsourceIndex];
					OnMailBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurMailProcess));

					// Log detail comes from bit flags in the analyzing preference. Each kind of
					// line is written only when its flag is set.
					if ((diagnosticsInput & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
						MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_TestEmail"),
							curMail, curRecipient.Name, curRecipient.LastName));


					//condition:  that delay in sending 1 email depends on mail server and connection
                    mailChecker.ValidateEMail(curMail);

					if (mailChecker.Validated)
					{
						if ((diagnosticsInput & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords)
							MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ValidMail"), 
								curMail));

						// The last-item flag is true when the position equals the expected count,
						// for example at item 5 of 5.
						OnMailRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurMailProcess, 
							m_CurMailProcess == m_NumOfMailsToBeSend));					
                        
						m_NumOfMailsSend++;
					}
					else
					{
						if ((diagnosticsInput & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords)
							MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_InvalidMail"), curMail), 
								MessageType.Warning);

						if ((diagnosticsInput & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
							MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonInvalidMail"), mailChecker.Exception), 
								MessageType.Warning);
                        
                        
						bool addedToFax = false;
						if (! m_AllFailedMails.Contains(curRecipient)) // test for each recipient only once
						{
							m_AllFailedMails.Add(curRecipient);
							// A customer with several addresses is passed to fax at most once,
							// through its first failing address. Later failing addresses only
							// raise the event, with addedToFax false.
							addedToFax = AddRecipientToFaxRecipients(curRecipient);
						}
						OnMailRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, addedToFax, m_CurMailProcess, 
							m_CurMailProcess == m_NumOfMailsToBeSend, mailChecker.Exception));
					}

					// Removal comes after the reroute. The fax and letter workers loop while this
					// queue is non-empty, so they cannot finish before the last rerouted customer
					// has been added.
					m_AllMailRecipients.RemoveAt(i);
				}
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExceptionTestingMail"), 
					exeption.Message), MessageType.Warning);
				
				// ThreadState reads AbortRequested while Stop's abort is being handled. Only for
				// other exceptions are the unhandled entries marked failed and passed on.
				if (testMailThread.ThreadState != ThreadState.AbortRequested)
				{
					foreach(RecipientWrapper recipient in m_AllMailRecipients)
					{
						if (! m_AllFailedMails.Contains(recipient.Recipient))
						{
							m_AllFailedMails.Add(recipient.Recipient);
							AddRecipientToFaxRecipients(recipient.Recipient);
						}
					}
				}
			}
			finally
			{
				OnEmailProcessStopped();	
				// Aborting the current thread ends this worker here, after the stopped event has
				// been raised.
				testMailThread.Abort();
			}
		}


		/// <summary>
		/// Checks faxes, and really sends those for entries added during the run when
		/// m_SendRealFaxWhenTesting is set. It polls in passes until both the mail and fax queues
		/// are empty, so recipients who fail the mail test while it runs are still picked up.
		/// </summary>
		void TestFaxes()
		{
			try
			{
				OnFaxProcessStarted();
				
				// Start faxing if we are required to sent real faxes
				if (m_SendRealFaxWhenTesting)
					m_Project.Fax.StartSending();
				
				string err = "";
				bool sendingOK = false;
				TypeOfInfoToWriteInLog diagnosticsInput = LandaniaPreferences.Instance.TypeOfInfoToWriteWhenAnalyzing;

				do
				{
					for (int i = 0 ; i < m_AllFaxRecipients.Count ; )
					{
						m_CurFaxProcess++;
						Customer curRecipient = ((RecipientWrapper) m_AllFaxRecipients[i]).Recipient;

						OnFaxBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurFaxProcess));

						if ((diagnosticsInput & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
							FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_TestFax"), 
								curRecipient.Fax, curRecipient.Name, curRecipient.LastName));

						// Positions above the start count belong to entries added during the run,
						// because they are appended at the end and the front is handled first.
						// Example: with 10 faxes queued at start, position 11 is the first
						// rerouted mail recipient, who is really faxed when the flag is set; the
						// first 10 are only checked.
						if (m_CurFaxProcess > m_StartNumOfFaxesToBeSend && m_SendRealFaxWhenTesting)
							sendingOK = SendSingleFax(curRecipient, ref err);							
						else
							sendingOK = m_Project.Fax.CanSendToRecipiant(curRecipient, ref err);


						if (sendingOK)
						{
							if ((diagnosticsInput & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ValidFax"), 
									curRecipient.Fax));
							OnFaxRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurFaxProcess, 
								m_CurMailProcess + m_CurFaxProcess == m_NumOfMailsToBeSend + m_NumOfFaxesToBeSend));
							m_NumOfFaxesSend++;
						}
						else
						{
							if ((diagnosticsInput & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_InvalidFax"), 
									curRecipient.Fax), MessageType.Warning);

							if ((diagnosticsInput & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonInvalidFax"), err), 
									MessageType.Warning);

							m_AllFailedFaxes.Add(curRecipient);
							bool addedToLetter = AddRecipientToLetterRecipients(curRecipient);
							OnFaxRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, addedToLetter, m_CurFaxProcess, 
								m_CurMailProcess + m_CurFaxProcess == m_NumOfMailsToBeSend + m_NumOfFaxesToBeSend, err));
						}

						// Locked because AddRecipientToFaxRecipients appends to this list from the
						// mail worker under the same lock.
						lock (m_AllFaxRecipients)
							m_AllFaxRecipients.RemoveAt(i);
					}
					// Short pause between passes while the mail worker may still add entries or
					// has not yet emptied its queue.
					Thread.Sleep(20);
				}
				while (m_AllMailRecipients.Count > 0 || m_AllFaxRecipients.Count > 0);
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionSendingFaxes"), 
					exeption.Message), MessageType.Warning);
				
				if (testFaxThread.ThreadState != ThreadState.AbortRequested)
				{
					foreach(RecipientWrapper recipient in m_AllFaxRecipients)
					{
						m_AllFailedFaxes.Add(recipient.Recipient);
						AddRecipientToLetterRecipients(recipient.Recipient);						
					}
				}
			}
			finally
			{
				// EndSending is paired with the StartSending above and runs only when real faxes
				// were being sent.
				if (m_SendRealFaxWhenTesting)
					m_Project.Fax.EndSending();

				OnFaxProcessStopped();
				faxThread.Abort();				
			}
		}
		
		
		/// <summary>
		/// Checks letters, and prints for real those added during the run when
		/// m_PrintRealLetterWhenTesting is set. It loops until all three queues are empty. A failed
		/// letter is only recorded, because no further channel exists.
		/// </summary>
		void TestPrintingOfLetters()
		{
			try
			{
				OnLetterProcessStarted();

				// start printing if we are required to print real letters
				if (m_PrintRealLetterWhenTesting)
					m_Project.Letter.StartSending();

				string err = "";
				bool sendingOK = false;
				TypeOfInfoToWriteInLog diagnosticsInput = LandaniaPreferences.Instance.TypeOfInfoToWriteWhenAnalyzing;

				do
				{
					for (int i = 0 ; i < m_AllLetterRecipients.Count ; )
					{
						m_CurLetterProcess++;
						Customer curRecipient = ((RecipientWrapper) m_AllLetterRecipients[i]).Recipient;

						OnLetterBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurLetterProcess));

						if ((diagnosticsInput & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
							LetterLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_TestLetter"), 
								curRecipient.Name, curRecipient.LastName));

						// As with faxes, a position above the start count marks an entry rerouted
						// from fax or mail during the run.
						if (m_CurLetterProcess > m_StartNumOfLettersToBePrinted && m_PrintRealLetterWhenTesting)
							sendingOK = SendSingleLetter(curRecipient, ref err);
						else
							sendingOK = m_Project.Letter.CanSendToRecipiant(curRecipient, ref err);


						if (sendingOK)
						{
							OnLetterRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurLetterProcess, 
								m_CurLetterProcess + m_CurFaxProcess + m_CurMailProcess == TotalNumberOfItemsToBeSend));
							m_NumOfLettersPrinted++;
						}
						else
						{
							m_AllFailedLetters.Add(curRecipient);
							OnLetterRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, false, m_CurLetterProcess, 
								m_CurLetterProcess + m_CurFaxProcess + m_CurMailProcess == TotalNumberOfItemsToBeSend, err));
						}
						lock (m_AllLetterRecipients)
							m_AllLetterRecipients.RemoveAt(i);
					}

					Thread.Sleep(20);
				}
				while (m_AllFaxRecipients.Count > 0 || m_AllMailRecipients.Count > 0 || m_AllLetterRecipients.Count > 0);
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionPrinting"), 
					exeption.Message),MessageType.Warning);
				
				if (testFaxThread.ThreadState != ThreadState.AbortRequested)
				{
					foreach(RecipientWrapper recipient in m_AllLetterRecipients)
					{
						m_AllFailedLetters.Add(recipient.Recipient);
					}
				}

			}
			finally
			{
				if (m_PrintRealLetterWhenTesting)
					m_Project.Letter.EndSending();

				OnLetterProcessStopped();
				letterThread.Abort();				
			}
		}

		#endregion
		#region Sending Mails, Faxes and Letters

		/// <summary>
		/// BCC path. It sends the document to batches of up to MaxNumOfEmailsInBCC customers per
		/// Send call and counts one item per batch. A failed batch is recorded as failed in full
		/// and passed to fax. The same time-window limit as SendMails applies, with n counting
		/// successful batches.
		/// </summary>
		void SendOneBCCMail() 
		{
			string msg = "";

			ArrayList emailBuffer = new ArrayList();
            ArrayList allRecipients = new ArrayList();
			int bufferCount;

			int n = 0;
            {
				// Copies the customers out of the wrappers. A customer with several address
				// entries appears once per entry.
				foreach(RecipientWrapper email in m_AllMailRecipients)
				{
					allRecipients.Add(email.Recipient);
				}

				long startTime = DateTime.Now.Ticks; 
				{
				
                    try
                    {
                        OnEmailProcessStarted();
                        m_Project.Mail.StartSending();

                        while (allRecipients.Count > 0)
                        {
                            // Example: 230 customers with a maximum of 100 give batches of 100,
                            // 100 and 30.
                            bufferCount = allRecipients.Count < LandaniaPreferences.Instance.MaxNumOfEmailsInBCC ? allRecipients.Count : LandaniaPreferences.Instance.MaxNumOfEmailsInBCC;
                            emailBuffer = allRecipients.GetRange(0, bufferCount);


                            m_CurMailProcess++;

                            // No single customer stands for a batch, so the event carries null.
                            OnMailBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(null, m_CurMailProcess));

                            if (m_Project.Mail.Send((Customer[])emailBuffer.ToArray(typeof(Customer)), ref msg, false))
                            {
                                if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
                                    MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_BCCMailSucces"),
                                        m_Project.Mail.DocumentName, bufferCount.ToString(), m_CurMailProcess.ToString()));


                                // On this path the last-item flag is always true.
                                OnMailRecipientProcessed(new RecipientProcessedEventArgs(true, null, false, m_CurMailProcess,
                                   true));
                                m_NumOfMailsSend++;
                                n++; // n is counter for sent emails of this 'drip'
                            }
                            else
                            {
                                if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
                                    MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonSendingFailed"), msg), MessageType.Warning);


                                // Every customer of a failed batch is added to the failed list. No
                                // duplicate check is made here, unlike the per-address path.
                                m_AllFailedMails.AddRange(emailBuffer);
                                // The returned flag reflects only the last customer of the batch;
                                // see the array overload.
                                bool addedToFax = AddRecipientToFaxRecipients((Customer[])emailBuffer.ToArray(typeof(Customer)));
                                OnMailRecipientProcessed(new RecipientProcessedEventArgs(false, null, addedToFax, m_CurMailProcess,
                                    true, msg));

                            }
                            // Drops the handled batch from the front, so the loop ends when no
                            // customer remains.
                            allRecipients.RemoveRange(0, bufferCount);

                            // if we have sent MaxEMailsSendInTime largest now, we must wait 
                            if (n >= LandaniaPreferences.Instance.MaxEMailsSendInTime)
                            {
                                // After the final batch the wait is skipped, unless
                                // SendOneCopyToUserEmail is set.
                                if (allRecipients.Count > 0 || LandaniaPreferences.Instance.SendOneCopyToUserEmail)
                                {                                     
									OnMailProcessSuspended();
                                    // Ticks are 100 ns units, so dividing by 10,000 gives
                                    // milliseconds. With MaxEMailsSendInTime 50 and
                                    // EMailsSendTime 60000, after 50 mails the thread waits until 60
                                    // s have passed since the window began, then starts a new
                                    // window.
                                    long StartTimeInMs = startTime / 10000;
									while (DateTime.Now.Ticks / 10000 - StartTimeInMs < LandaniaPreferences.Instance.EMailsSendTime)
									{                                        
                                        Thread.Sleep(20);
									}										
									
									n = 0;
									startTime = DateTime.Now.Ticks;                                    
                                }

                            }
                        }
                    }
                    catch (Exception exeption)
                    {
                        MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionSendingMails"),
                            exeption.Message), MessageType.Warning);

                        // Only for failures other than an abort from Stop are the customers not
                        // yet sent marked failed and passed on.
                        if (mailThread.ThreadState != ThreadState.AbortRequested)
                        {
                            m_AllFailedMails.AddRange(allRecipients);
                            AddRecipientToFaxRecipients((Customer[])allRecipients.ToArray(typeof(Customer)));

                        }
                    }
                    finally
					{
                        m_Project.Mail.EndSending();

						// Clearing the mail queue lets the fax and letter workers end, since they
						// loop while it is non-empty. This path never removes mail entries one by
						// one.
						m_AllMailRecipients.Clear();
						OnEmailProcessStopped();
						mailThread.Abort();
                    }
                }
            }
		}


		/// <summary>
		/// Per-address path. It sends one mail per queued entry, starting from the end of the
		/// queue, while a helper thread prepares sending parameters ahead of it. Failures are
		/// recorded once per customer and passed to fax. Entries flagged to skip are logged and
		/// dropped, counting as neither sent nor failed.
		/// </summary>
		void SendMails()
		{
			// The cache thread walks the queue in the same order as the loop below, so the sender
			// only ever waits on the entry it is about to handle.
			Thread cacheEmailParams = new Thread(new ThreadStart(CacheAllMails));
			int n = 0;
			long startTime;
			string msg = "";

			try
			{
				OnEmailProcessStarted();
				m_Project.Mail.StartSending();

				cacheEmailParams.Start();
                
				startTime = DateTime.Now.Ticks;
				int i;
				int sendIndex;
				Customer curRecipient;
				LandaNia.Data.AdditionEmailParams skipSetting;
                
				// Runs from the end, so RemoveAt(i) always removes the last entry and the indexes
				// still to be visited stay valid for this loop and for the cache thread.
				for (i = m_AllMailRecipients.Count - 1; i >= 0; i--)
				{						
					m_CurMailProcess++;
					// Sleeps until the cache thread has flagged this wrapper. A
					// customer is not sent before CanSendToRecipiant has prepared its parameters.
					while (!((RecipientWrapper)m_AllMailRecipients[i]).Value) // wait until all Emali sending parameters are cached
						Thread.Sleep(20);
                    sendIndex = ((RecipientWrapper)m_AllMailRecipients[i]).SendsourceIndex;
                    curRecipient = ((RecipientWrapper) m_AllMailRecipients[i]).Recipient;                           

					OnMailBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurMailProcess));

					// The skip bit is read from the parameters stored for this entry's address
					// index.
					skipSetting = AdditionEmailParams.SkipCommunicationToCustomer;
					
					// if option is enabled and the "skip" is set, skip sending
					if (LandaniaPreferences.Instance.EnableGeneralSkipParameter && 
						(curRecipient.GetEmailParameters(sendIndex) & skipSetting) == skipSetting)
					{
						// A skipped entry raises no processed event and leaves n and
						// m_NumOfMailsSend unchanged, although its position was counted.
						MailLogFile.Instance.WriteMessage(string.Format(
							ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_SkipSignFound"), new object[0] {}), 
							MessageType.Warning);
					}
					else
					{

						//condition:  that delay in sending 1 email depends on mail server and connection
						if (m_Project.Mail.CanSendToRecipiant(curRecipient, ref msg, sendIndex)
								&& SendSingleMail(curRecipient, ref msg, sendIndex))
						{
							// Reached only when both the parameter check and the send succeeded.
							// SendSingleMail turns an exception into a false result, with the
							// message in msg.
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords)
								MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailSucces"), 
									m_Project.Mail.DocumentName, curRecipient.Name, curRecipient.LastName, curRecipient.AllEmailAddresses[sendIndex]));
							
							OnMailRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurMailProcess, m_CurMailProcess == m_NumOfMailsToBeSend));
						    // n counts successful mails in the current window, which drives the
						    // rate limit below.
						    n++;
							m_NumOfMailsSend++;
						}
						else
						{
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords)
								MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailFailed"), 
									m_Project.Mail.DocumentName, curRecipient.Name, curRecipient.LastName, curRecipient.AllEmailAddresses[sendIndex]), MessageType.Warning);
															
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
								MailLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonSendingFailed"), msg), 
									MessageType.Warning);


							bool addedToFax = false;

							if (! m_AllFailedMails.Contains(curRecipient)) // test for each recipient only once
							{
								m_AllFailedMails.Add(curRecipient);
								addedToFax = AddRecipientToFaxRecipients(curRecipient);
							}

							OnMailRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, addedToFax, m_CurMailProcess,
								m_CurMailProcess == m_NumOfMailsToBeSend, msg));
						}
					}

					m_AllMailRecipients.RemoveAt(i);
                            
					// if we have sent MaxEMailsSendInTime largest now, we must wait 
					if (n >= LandaniaPreferences.Instance.MaxEMailsSendInTime && (m_AllMailRecipients.Count > 0 || LandaniaPreferences.Instance.SendOneCopyToUserEmail))
					{
                        // Example: with MaxEMailsSendInTime 50, the wait starts after the 50th
                        // success in a window. If that success came 20 s into a 60000 ms window,
                        // the thread sleeps about 40 s more.
                        OnMailProcessSuspended();
                        // Same window rule as the BCC path: n counts successful sends only, and
                        // the wait is measured in milliseconds from startTime.
                        long StartTimeInMs = startTime / 10000;
						while (DateTime.Now.Ticks / 10000 - StartTimeInMs < LandaniaPreferences.Instance.EMailsSendTime)
						{
                            Thread.Sleep(20);
						}
						n = 0;
						startTime = DateTime.Now.Ticks;
					}

				}
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionSendingMails"), 
					exeption.Message), MessageType.Warning);
				
				// As in the other workers, remaining entries are rerouted only when the exception
				// does not come from an abort requested by Stop.
				if (mailThread.ThreadState != ThreadState.AbortRequested)
				{				
					foreach(RecipientWrapper recipient in m_AllMailRecipients)
					{
						if (! m_AllFailedMails.Contains(recipient.Recipient))
						{
							m_AllFailedMails.Add(recipient.Recipient);
							AddRecipientToFaxRecipients(recipient.Recipient);
						}
					}
				}
			}
			finally
			{
				m_Project.Mail.EndSending();

				OnEmailProcessStopped();	
                mailThread.Abort();
			}
		}

		/// <summary>
		/// Runs alongside SendMails. For each entry from the end it calls CanSendToRecipiant and
		/// then sets the entry's Value flag, which is what SendMails waits for. The result is
		/// ignored here, and SendMails calls the check again before sending.
		/// </summary>
		void CacheAllMails() // caches sending params
		{
			// The count is taken once, at the start. The sender removes an entry only after this
			// loop has flagged it, and only from the end, so the indexes this loop still has to
			// visit stay valid.
			int len = m_AllMailRecipients.Count - 1;
			string err = "";
			Customer curEmail = null;
			for (int i = len ; i >= 0 ; i--)
			{
				curEmail = ((RecipientWrapper) m_AllMailRecipients[i]).Recipient;
				
				m_Project.Mail.CanSendToRecipiant(curEmail, ref err, ((RecipientWrapper) m_AllMailRecipients[i]).SendsourceIndex);
				
				((RecipientWrapper) m_AllMailRecipients[i]).Value = true; // mark email: we have all sending parameters

			}
		}


		/// <summary>
		/// Real fax worker. It sends to each queued entry from the front, then polls for entries
		/// the mail worker adds, until the mail and fax queues are both empty. A failure is
		/// recorded and passed to the letter queue when a letter worker is alive.
		/// </summary>
		void SendFaxes()
		{
			try
			{
				OnFaxProcessStarted();
				m_Project.Fax.StartSending();

				string err = "";

				do
				{
					for (int i = 0 ; i < m_AllFaxRecipients.Count ; )
					{
						m_CurFaxProcess++;
						Customer curRecipient = ((RecipientWrapper) m_AllFaxRecipients[i]).Recipient;

						OnFaxBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurFaxProcess));

						// The send runs only when CanSendToRecipiant passes. err carries the
						// reason from whichever step failed.
						if (m_Project.Fax.CanSendToRecipiant(curRecipient, ref err) && 
							SendSingleFax(curRecipient, ref err))
						{
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenFaxing & TypeOfInfoToWriteInLog.ValidRecords) == TypeOfInfoToWriteInLog.ValidRecords)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxSucces"), 
									m_Project.Fax.DocumentName, curRecipient.Name, curRecipient.LastName));
							
							OnFaxRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurFaxProcess,
								m_CurMailProcess + m_CurFaxProcess == m_NumOfMailsToBeSend + m_NumOfFaxesToBeSend));
							m_NumOfFaxesSend++;
						}
						else
						{
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenFaxing & TypeOfInfoToWriteInLog.InvalidRecords) == TypeOfInfoToWriteInLog.InvalidRecords)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxFailed"), 
									m_Project.Fax.DocumentName, curRecipient.Name, curRecipient.LastName), MessageType.Warning);
							
							if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenFaxing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
								FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonSendingFailed"), err), 
									MessageType.Warning);
                            
							m_AllFailedFaxes.Add(curRecipient);
							bool addedToAnyWay = AddRecipientToLetterRecipients(curRecipient);
							OnFaxRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, addedToAnyWay, m_CurFaxProcess,
								m_CurMailProcess + m_CurFaxProcess == m_NumOfMailsToBeSend + m_NumOfFaxesToBeSend, err));
						}

						// Locked for the same reason as in TestFaxes: the mail worker appends to
						// this list under that lock.
						lock (m_AllFaxRecipients)
							m_AllFaxRecipients.RemoveAt(i);
					}
					Thread.Sleep(20);
				}
				while (m_AllMailRecipients.Count > 0 || m_AllFaxRecipients.Count > 0);
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionSendingFaxes"), 
					exeption.Message), MessageType.Warning);
				
				if (faxThread.ThreadState != ThreadState.AbortRequested)
				{
					foreach(RecipientWrapper recipient in m_AllFaxRecipients)
					{
						m_AllFailedFaxes.Add(recipient.Recipient);
						AddRecipientToLetterRecipients(recipient.Recipient);						
					}
				}
			}
			finally
			{
				m_Project.Fax.EndSending();

				OnFaxProcessStopped();
				faxThread.Abort();				
			}
		}


		/// <summary>
		/// Real letter worker. It prints each queued entry and polls until all three queues are
		/// empty. Failures are only recorded.
		/// </summary>
		void SendLetters()
		{
			try
			{
				OnLetterProcessStarted();
				m_Project.Letter.StartSending();

				string err = "";

				do
				{					
					for (int i = 0 ; i < m_AllLetterRecipients.Count ; )
					{
						m_CurLetterProcess++;

						// Prints the unsorted cover page once, right before the first letter added
						// during the run. Example: with 5 letters queued at start it prints before
						// position 6. If no letter is rerouted, it is never printed.
						if (m_CurLetterProcess == 1 + m_StartNumOfLettersToBePrinted)
							m_Project.Letter.PrintUnsortedCoverPage();

						Customer curRecipient = ((RecipientWrapper) m_AllLetterRecipients[i]).Recipient;
						OnLetterBeginRecipientProcessing(new BeginRecipientProcessingEventArgs(curRecipient, m_CurLetterProcess));

						if (m_Project.Letter.CanSendToRecipiant(curRecipient, ref err) && 
							SendSingleLetter(curRecipient, ref err))
						{
							// Success and failure lines are written without checking a log
							// preference, unlike in the mail and fax workers.
							LetterLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintingSucces"), 
								curRecipient.Name, curRecipient.LastName));
							OnLetterRecipientProcessed(new RecipientProcessedEventArgs(true, curRecipient, false, m_CurLetterProcess,
								m_CurLetterProcess + m_CurFaxProcess + m_CurMailProcess == TotalNumberOfItemsToBeSend));
							m_NumOfLettersPrinted++;
						}
						else
						{
						    LetterLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_PrintingFailed"), 
								curRecipient.Name, curRecipient.LastName), MessageType.Warning);
							LetterLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ReasonSendingFailed"), err),
								MessageType.Warning);
                            
							m_AllFailedLetters.Add(curRecipient);
							OnLetterRecipientProcessed(new RecipientProcessedEventArgs(false, curRecipient, false, m_CurLetterProcess,
								m_CurLetterProcess + m_CurFaxProcess + m_CurMailProcess == TotalNumberOfItemsToBeSend, err));
						}
						lock (m_AllLetterRecipients)
							m_AllLetterRecipients.RemoveAt(i);
					}

					Thread.Sleep(20);
				}
				while (m_AllFaxRecipients.Count > 0 || m_AllMailRecipients.Count > 0 || m_AllLetterRecipients.Count > 0);
			}
			catch (Exception exeption)
			{
				MainLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_ExeptionPrinting"), 
					exeption.Message),MessageType.Warning);
				
				if (faxThread.ThreadState != ThreadState.AbortRequested)
				{
					foreach(RecipientWrapper recipient in m_AllLetterRecipients)
					{
						m_AllFailedLetters.Add(recipient.Recipient);
					}
				}

			}
			finally
			{
				m_Project.Letter.EndSending();

				OnLetterProcessStopped();
				letterThread.Abort();				
			}
		}
		#endregion
		#region Adding Addressees

		/// <summary>
		/// Passes each customer on in turn and returns the result for the last one only. An empty
		/// array returns false.
		/// </summary>
		bool AddRecipientToFaxRecipients(Customer[] recipients)
		{
            bool OK = false;
            foreach (Customer customer in recipients)
            {
                OK = AddRecipientToFaxRecipients(customer);
            }
            return OK;
		}

	    /// <summary>
	    /// Queues a failed-mail customer for fax when fax is enabled, the customer has a fax number
	    /// and a fax worker is still alive. Otherwise it tries the letter queue. Returns whether
	    /// the customer was queued in either place.
	    /// </summary>
	    bool AddRecipientToFaxRecipients(Customer recipient)
		{
			if (m_SendFax && recipient.Fax != null && recipient.Fax != "")
			{
				// A fax worker that has ended would never see a new entry, so in that case the
				// customer goes to letters instead.
				if (faxThread.IsAlive || testFaxThread.IsAlive)
				{
					if ((IsTesting && (LandaniaPreferences.Instance.TypeOfInfoToWriteWhenAnalyzing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics) ||
						(!IsTesting && (LandaniaPreferences.Instance.TypeOfInfoToWriteWhenFaxing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics))
						FaxLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_AddedToFaxRecipients"), 
							recipient.Name, recipient.LastName));

					lock (m_AllFaxRecipients)
						m_AllFaxRecipients.Add(new RecipientWrapper(recipient));
					// Raising the expected count keeps the last-item flags and the unsent totals
					// in step with the grown queue.
					m_NumOfFaxesToBeSend++;
					m_CountAddedToFaxQueue++;

					return true;
				}
			}
			return AddRecipientToLetterRecipients(recipient);
		}


		/// <summary>
		/// Queues a customer for a letter when letters are enabled and a letter worker is alive.
		/// Otherwise the customer is not passed on and false is returned.
		/// </summary>
		bool AddRecipientToLetterRecipients(Customer recipient)
		{
			if (m_SendLetter)
			{
				if (letterThread.IsAlive || testLetterThread.IsAlive)
				{
					if ((IsTesting && (LandaniaPreferences.Instance.TypeOfInfoToWriteWhenAnalyzing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics) ||
						(!IsTesting && (LandaniaPreferences.Instance.TypeOfInfoToWriteWhenFaxing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics))																				
						LetterLogFile.Instance.WriteMessage(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_AddedToLetterRecipients"), 
							recipient.Name, recipient.LastName));
						
					lock (m_AllLetterRecipients)
						m_AllLetterRecipients.Add(new RecipientWrapper(recipient));
					m_NumOfLettersToBePrinted++;
					m_CountAddedToLetterQueue++;

					return true;
				}
			}
			return false;
		}

		#endregion
		#region Sending Single Emails or Single Faxes/Letters To Customers

		/// <summary>
		/// Wraps Mail.Send so that an exception becomes false with its message in err. The worker
		/// loops then treat it as an ordinary failure and continue with the next entry.
		/// </summary>
		bool SendSingleMail(Customer recipient, ref string err, int sendSourceIndex)
		{
			bool retVal = false;
			try
			{
				retVal = m_Project.Mail.Send(recipient, ref err, sendSourceIndex);
			}
			catch (Exception exception)
			{
				err = exception.Message;
			}
			return retVal;
		}


		/// <summary>
		/// Same exception-to-false wrapping for a single fax.
		/// </summary>
		bool SendSingleFax(Customer recipient, ref string err)
		{
			bool retVal = false;
			try
			{
				retVal = m_Project.Fax.Send(recipient, ref err);
			}
			catch (Exception exception)
			{
				err = exception.Message;
			}
			return retVal;
		}


		/// <summary>
		/// Same exception-to-false wrapping for a single letter.
		/// </summary>
		bool SendSingleLetter(Customer recipient, ref string err)
		{
			bool retVal = false;
			try
			{
				retVal = m_Project.Letter.Send(recipient, ref err);
			}
			catch (Exception exception)
			{
				err = exception.Message;
			}
			return retVal;
		}

		#endregion
		#region Invoke all events

		/// <summary>
		/// Each raiser calls the handlers on the thread that raises it: a worker thread for channel
		/// events, the coordinator thread for SendingFinished.
		/// </summary>
		private void OnEmailProcessStarted()
		{
			if (EmailProcessStarted != null)
				EmailProcessStarted(this, new System.EventArgs());
		}


		private void OnEmailProcessStopped()
		{
			if (EmailProcessStopped != null)
				EmailProcessStopped(this, new System.EventArgs());
		}


		private void OnFaxProcessStarted()
		{
			if (FaxProcessStarted != null)
				FaxProcessStarted(this, new System.EventArgs());
		}


		private void OnFaxProcessStopped()
		{
			if (FaxProcessStopped != null)
				FaxProcessStopped(this, new System.EventArgs());
		}


		private void OnLetterProcessStarted()
		{
			if (LetterProcessStarted != null)
				LetterProcessStarted(this, new System.EventArgs());
		}


		private void OnLetterProcessStopped()
		{
			if (LetterProcessStopped != null)
				LetterProcessStopped(this, new System.EventArgs());
		}


		private void OnMailBeginRecipientProcessing(BeginRecipientProcessingEventArgs e)
		{
			if (MailBeginRecipientProcessing != null)
				MailBeginRecipientProcessing(this, e);
		}


		private void OnFaxBeginRecipientProcessing(BeginRecipientProcessingEventArgs e)
		{
			if (FaxBeginRecipientProcessing != null)
				FaxBeginRecipientProcessing(this, e);
		}


		private void OnLetterBeginRecipientProcessing(BeginRecipientProcessingEventArgs e)
		{
			if (LetterBeginRecipientProcessing != null)
				LetterBeginRecipientProcessing(this, e);
		}


		private void OnMailRecipientProcessed(RecipientProcessedEventArgs e)
		{
			if (MailRecipientProcessed != null)
				MailRecipientProcessed(this, e);
		}


		private void OnFaxRecipientProcessed(RecipientProcessedEventArgs e)
		{
			if (FaxRecipientProcessed != null)
				FaxRecipientProcessed(this, e);
		}


		private void OnLetterRecipientProcessed(RecipientProcessedEventArgs e)
		{
			if (LetterRecipientProcessed != null)
				LetterRecipientProcessed(this, e);
		}


		/// <summary>
		/// IsBusy and IsTesting are cleared before the handlers run, so a handler already sees the
		/// sender as idle.
		/// </summary>
		private void OnSendingFinished(SendingFinishedEventArgs e)
		{
			m_IsBusy = false;
			m_IsTesting = false;
			
			if (SendingFinished != null)
				SendingFinished(this, e);
		}
        /// <summary>
        /// Raised only by the two mail paths, when their time-window wait begins.
        /// </summary>
        private void OnMailProcessSuspended()
        {
            if (MailProcessSuspended != null)
                MailProcessSuspended(this, new System.EventArgs());
        }
        #endregion
    
        
        #region Helper classes

		/// <summary>
		/// Queue entry pairing a customer with the index of the address to use and a flag.
		/// CacheAllMails sets the flag once parameters are prepared. Fax and letter entries use
		/// index 0, and their flag is never read.
		/// </summary>
		class RecipientWrapper
		{
			private Customer m_MailRecipient;
			private bool m_Value;
            private int m_SendSourceIndex;

			public RecipientWrapper(Customer mailRecipient, bool value) : this(mailRecipient, value, 0)
			{}
            public RecipientWrapper(Customer mailRecipient, bool value, int sendSourceIndex)
            {                
                m_MailRecipient = mailRecipient;
				m_Value = value;
                m_SendSourceIndex = sendSourceIndex;
            }

			public RecipientWrapper(Customer mailRecipient) : this(mailRecipient, false, 0)
			{}

			public Customer Recipient
			{
				get{ return m_MailRecipient; }
			}

			/// <summary>
			/// Starts false for every entry GetAllRecipients creates; SendMails waits for it to
			/// become true.
			/// </summary>
			public bool Value
			{
				get{return m_Value;}
				set{m_Value = value;}
			}


			public int SendsourceIndex
			{
				get{ return m_SendSourceIndex; }
			}
		}

		#endregion
	}
}
