namespace LandaNia.Data
{
	using System;
	using System.Collections;
	using LandaNia.Logic;
	using LandaNia.Logic.EMail;
	/// <summary>
	/// This class provides the necessary methods and properties
	/// to work with an EMail. It inherits from the abstract baseclass
	/// </summary>
	public class Mail: SendableDocument
	{
		#region Overrides:
		public override string DocumentName
		{
			get{return "Mail";}
		}
		public override SendableType SendableType
		{
			get{return SendableType.Mail;}
		}
		#endregion
		Attachements m_Attachements;
		EmailAccount m_EmailAccounts;
		/// <summary>
		/// Object used for checking wether an email exists
		/// </summary>
		private eMailChecker m_EMailChecker;
		/// <summary>
		/// Keeps track of all recipiants wich already have been checked
		/// </summary>
		System.Collections.Hashtable m_AllCheckedRecipients;
		/// <summary>
		/// Anoucement from LandaniaPreferences that the mail editor changed outside this class
		/// </summary>
		EventHandler m_MailEditorChanged;
		/// <summary>
		/// Structure for save store per recipiant which emailaddress we already checked
		/// And the error-message so que dont need to recheck => faster
		/// </summary>
		private struct CheckedRecipient
		{
			/// <summary>
			/// The cache is keyed by address, so a second customer with the same address gets the
			/// first customer's result.
			/// </summary>
			public Customer Recipient;
			public string ValidatedEmail;
			public string Exception;
			public CheckedRecipient(Customer recipient,string email,string exception )
			{
				Recipient = recipient;
				ValidatedEmail = email;
				Exception = exception;
			}
		}
		/// <summary>
		/// Creates a new object of type Mail
		/// </summary>
		public Mail()
		{
			m_AllCheckedRecipients = new System.Collections.Hashtable();
			this.m_Attachements = new Attachements();
			this.m_EmailAccounts = EmailAccountCollection.Instance.GetDefaultEmailAccount();
			m_MailEditorChanged = new EventHandler(LandaniaPreferences_MailEditorChanged);
			// Subscribes to a singleton, which keeps this mail alive until Dispose unsubscribes.
			LandaniaPreferences.Instance.MailEditorChanged += m_MailEditorChanged;
		}
		/// <summary>
		/// Gets a list of attachements to be send with the mail
		/// </summary>
		public Attachements Attachements
		{
			get{return this.m_Attachements;}
		}
		/// <summary>
		/// Gets or sets the email account used to send the mail
		/// </summary>
		public EmailAccount EmailAccount
		{
			get{return m_EmailAccounts;}
			set{m_EmailAccounts = value;}
		}
		protected new LandaNia.Data.SingleDocumentSenders.HTMLMailer InternalDocumentSender
		{
			get{return (LandaNia.Data.SingleDocumentSenders.HTMLMailer)base.InternalDocumentSender;}
		}
		/// <summary>
		/// Gets the fields used for the mail
		/// </summary>
		public override FieldCollection DocumentFields
		{
			get
			{
				if(m_DocumentFields == null)
				{

					// The base getter creates the collection with the date field before the
					// signature is added.
					m_DocumentFields = base.DocumentFields;
					Field f = new Field(LandaniaPreferences.Instance,"EMailSignature",
						Logic.ResLocator.GetResStr(Logic.ResLocator.DataResManager,"RES_EMailSignature"),
						"EMailSignature");
					m_DocumentFields.Add(f);
				}
				return m_DocumentFields;
			}
		}
		public override void Dispose()
		{
			base.Dispose();
			LandaniaPreferences.Instance.MailEditorChanged -= m_MailEditorChanged;
		}
		/// <summary>
		/// Checks if a document can be send to a recipiant
		/// takes sendEmail setting in account
		/// </summary>
		/// <param name="recipiant"></param>
		/// <param name="err"></param>
		/// <returns></returns>
		public override bool CanSendToRecipiant(Customer recipiant,ref string err)
		{
			// send to first entry in DataRow
			return this.CanSendToRecipiant(recipiant,ref err,0);
		}
		/// <param name="recipiant"></param>
		/// <param name="err"></param>
		/// <param name="EmailAddressToUse">
		/// Which email address to use for rec
		/// </param>
		/// <returns></returns>
		public bool CanSendToRecipiant(Customer recipiant,ref string err, int EmailAddressToUse)
		{
			string email;
			// email string is out of range
			if(EmailAddressToUse < 0 || EmailAddressToUse>=recipiant.AllEmailAddresses.Count)
				return false;
			email = (string)recipiant.AllEmailAddresses[EmailAddressToUse];
			if(email==null || email=="")
				return false;
			if(!m_AllCheckedRecipients.ContainsKey(email))
			{
				bool valid = false; err="";
				AdditionEmailParams emailParams = recipiant.GetEmailParameters(EmailAddressToUse);
				// Addresses flagged to ignore fail with a message and are cached as failed.
				if((emailParams  & AdditionEmailParams.IgnoreEmail) == AdditionEmailParams.IgnoreEmail)
				{
					err = string.Format(ResLocator.GetResStr(ResLocator.DataResManager,"RES_SENDING_IgnoreSignFound"),
						email);
				}
				else
				{
					// A list separated by semicolons is accepted without validation.
					if(email.IndexOf(";")>-1)
						valid = true;
					else
					{
						// m_EMailChecker is only created in StartSending, so this must run after
						// it.
						m_EMailChecker.ValidateEMail(email);
						err = m_EMailChecker.Exception;
						valid = m_EMailChecker.Validated;
					}
				}
				try
				{
					// Adding a key that exists would throw; the catch keeps the first result.
					m_AllCheckedRecipients.Add(email, new CheckedRecipient(recipiant,email,err));
				}
				catch
				{}
				return valid;
			}
			else 
			{
				err = ((CheckedRecipient)m_AllCheckedRecipients[email]).Exception;
				// A cached result counts as valid only when it stored no error message.
				return err.Length==0;
			}
		}
		/// <summary>
		/// Parse the documentFields in the mail 
		/// </summary>
		/// <param name="htmlBody"></param>
		/// <returns></returns>
		public override string ParseDocumentFieldsInHTMLBody(string htmlBody)
		{
			htmlBody = base.ParseDocumentFieldsInHTMLBody (htmlBody);
			if(LandaniaPreferences.Instance.SendEMailSignature)
			{
				htmlBody = DocumentParser.ParseDocumentFieldInHTMLText(htmlBody,
					this.DocumentFields["EMailSignature"].Title,
					"<BR><BR>" +
					Helpers.GetInnerBodyCode(this.DocumentFields["EMailSignature"].Value.ToString()));
			}
			if(LandaniaPreferences.Instance.SendEMailLegalInfo)
			{
				htmlBody = DocumentParser.InsertBeforeEndBody(htmlBody,
					"<BR><BR>" 
					+ Helpers.GetInnerBodyCode(LandaniaPreferences.Instance.EMailLegalInfo));
			}
			return htmlBody;
		}
		#region Implementation of ISenddoc


		/// <summary>
		/// <see cref="Data.SendableDocument.CreateInternalDocumentSender"/>
		/// </summary>
		/// <returns></returns>
		protected override SingleDocumentSender CreateInternalDocumentSender()
		{
			return new LandaNia.Data.SingleDocumentSenders.HTMLMailer(this);
		}
		#region documentsender

		/// <summary>
		/// <see cref="LandaNia.Data.SendableDocument.StartSending"/>
		/// </summary>
		public override void StartSending()
		{
			if( !this.InternalDocumentSender.CanSendDocument())
				return;
			// A fresh checker and an empty cache per sending run, so results from an earlier run
			// are not reused.
			this.m_EMailChecker = new eMailChecker();
			// In demo mode the checker keeps its default validation level.
			if(!LandaniaPreferences.Instance.RunInDemoMode)
				this.m_EMailChecker.ValidationType = LandaniaPreferences.Instance.ValidationLevel;
			this.m_AllCheckedRecipients.Clear();
			// Tries to connect once; sending goes on whether or not this works.
			if(!Internet.HasInternet())
				Internet.AttemptConnect();
			base.StartSending();
		}

		/// <summary>
		/// Sends an array of customers via email as specified in the sendEmail setting
		/// </summary>
		/// <param name="customers">Array of customers to send document to</param>
		/// <param name="err">Out param which gets an error description if an error occurred</param>
		/// <param name="sendEmailAsSpecifiedInUserConfig">Indicates wether the server should use
		/// the settings specified in the user's option file</param>
		/// <returns></returns>
		public bool Send(Customer[] customers, ref string err, bool sendEmailAsSpecifiedInUserConfig)
		{
			return this.InternalDocumentSender.Send(customers,ref err,sendEmailAsSpecifiedInUserConfig);
		}
		public bool Send(Customer recipiant,ref string err,int EmailAddressToUse)
		{
			return this.InternalDocumentSender.Send(recipiant,ref err,EmailAddressToUse);
		}
		#endregion


		void LandaniaPreferences_MailEditorChanged(object sender, EventArgs e)
		{
			// Goes through EditorType, so an unavailable editor from the preferences is ignored.
			this.EditorType = LandaniaPreferences.Instance.MailEditor;
		}

		#endregion Implementation of ISenddoc


	}
}
