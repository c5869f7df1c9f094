using System;
using System.Xml.Serialization;

namespace LandaNia.Data
{
	/// <summary>
	/// An outgoing e-mail account: the sender shown on the mail and the SMTP server it is sent
	/// through. Accounts are equal by name; the collection keeps one of them default.
	/// </summary>
	public class EmailAccount
	{
		/// <summary>
		/// Occurs when the name of the account has been changed
		/// </summary>
		public event EventHandler AccountNameChanged;

		private string m_AccountName = "";
		private string m_FromName = "";
		private string m_FromAddress = "";
		private string m_ReplyToAddress = "";
		private string m_SMTPServer = "";
		private string m_SMTPAccountName = "";
		private string m_SMTPAcountPass = "";
		private bool m_Default = false;
		private EmailAccountCollection m_EmailAccounts = null;

		public EmailAccount() : this("", null)
		{
		}

		public EmailAccount(EmailAccountCollection emailAccounts) : this("", emailAccounts)
		{
		}

		public EmailAccount(string accountName, EmailAccountCollection emailAccounts)
		{
			m_AccountName = accountName;
			m_EmailAccounts = emailAccounts;
		}

		public string AccountName
		{
			get { return m_AccountName; }
			set
			{
				if (m_AccountName != value)
				{
					m_AccountName = value;
					OnAccountNameChanged();
				}
			}
		}

		public string FromName
		{
			get { return m_FromName; }
			set { m_FromName = value; }
		}

		public string FromAddress
		{
			get { return m_FromAddress; }
			set { m_FromAddress = value; }
		}

		public string ReplyToAddress
		{
			get { return m_ReplyToAddress; }
			set { m_ReplyToAddress = value; }
		}

		/// <summary>
		/// The SMTP server's host name, optionally followed by ":port", for example
		/// "smtp.example.com:587".
		/// </summary>
		public string SMTPServer
		{
			get { return m_SMTPServer; }
			set { m_SMTPServer = value; }
		}

		public string SMTPAccountName
		{
			get { return m_SMTPAccountName; }
			set { m_SMTPAccountName = value; }
		}

		public string SMTPAcountPass
		{
			get { return m_SMTPAcountPass; }
			set { m_SMTPAcountPass = value; }
		}

		/// <summary>
		/// Without a collection the flag is set directly; with one, the collection decides the
		/// resulting value, so clearing the only default account is refused.
		/// </summary>
		public bool Default
		{
			get { return m_Default; }
			set
			{
				if (m_Default != value)
				{
					if (m_EmailAccounts != null)
					{
						m_EmailAccounts.ChangeDefaultStateOfEmailAccount(this, value, ref m_Default);
					}
					else
					{
						m_Default = value;
					}
				}
			}
		}

		[XmlIgnore]
		public EmailAccountCollection EmailAccountCollection
		{
			get { return m_EmailAccounts; }
			set { m_EmailAccounts = value; }
		}

		/// <summary>
		/// Builds the CDO configuration that sends through this account's SMTP server, port 25
		/// unless SMTPServer names another, with basic authentication when an account name is
		/// set.
		/// </summary>
		public CDO.Configuration ConvertToCDOConfiguration()
		{
			string server = m_SMTPServer.Trim();
			int port = 25;
			int colon = server.LastIndexOf(':');
			if (colon > -1)
			{
				port = int.Parse(server.Substring(colon + 1).Trim());
				server = server.Substring(0, colon).Trim();
			}

			CDO.Configuration configuration = new CDO.ConfigurationClass();
			CDO.Fields fields = configuration.Fields;
			fields[CDO.CdoConfiguration.cdoSendUsingMethod].Value = (int)CDO.CdoSendUsing.cdoSendUsingPort;
			fields[CDO.CdoConfiguration.cdoSMTPServer].Value = server;
			fields[CDO.CdoConfiguration.cdoSMTPServerPort].Value = port;
			if (m_SMTPAccountName.Length > 0)
			{
				fields[CDO.CdoConfiguration.cdoSMTPAuthenticate].Value = (int)CDO.CdoProtocolsAuthentication.cdoBasic;
				fields[CDO.CdoConfiguration.cdoSendUserName].Value = m_SMTPAccountName;
				fields[CDO.CdoConfiguration.cdoSendPassword].Value = m_SMTPAcountPass;
			}
			else
			{
				fields[CDO.CdoConfiguration.cdoSMTPAuthenticate].Value = (int)CDO.CdoProtocolsAuthentication.cdoAnonymous;
			}
			fields.Update();
			return configuration;
		}

		public override bool Equals(object obj)
		{
			if (obj != null && obj is EmailAccount)
			{
				return AccountName == ((EmailAccount)obj).AccountName;
			}
			return base.Equals(obj);
		}

		public override string ToString()
		{
			return AccountName;
		}

		private void OnAccountNameChanged()
		{
			if (AccountNameChanged != null)
			{
				AccountNameChanged(this, new EventArgs());
			}
		}
	}
}
