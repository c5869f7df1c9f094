using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace LandaNia.Logic.EMail
{
	/// <summary>
	/// Validates an e-mail address up to the chosen validation level.
	/// </summary>
	public class eMailChecker
	{
		/// <summary>
		/// These are numeric SMTP reply codes, compared with the first three characters of a reply
		/// line.
		/// </summary>
		private enum SMTPResponse
		{
			CONNECT_SUCCESS = 220,
			GENERIC_SUCCESS = 250,
			DATA_SUCCESS = 354,        
			QUIT_SUCCESS = 221
		}

		private EMailValidationType m_ValidationLevelReached = null;
		private MxRecordCollection m_MXRecords = null;
		private MxRecord m_ValidRecord =null;
		private EMailValidationType m_ValidationType = EMailValidationType.RegulareExpression;
		private string m_Err = "";

		public eMailChecker()
		{
		}

		public EMailValidationType ValidationType
		{
			get
			{
				return m_ValidationType;
			}
			set
			{
				m_ValidationType = value;
			}
		}
		
		public bool Validated
		{
			get
			{
				return m_ValidationLevelReached!=null && m_ValidationLevelReached.Value >= m_ValidationType.Value;
			}
		}

		public EMailValidationType ValidationLevelReached
		{
			get
			{
				return m_ValidationLevelReached;
			}
		}

		public MxRecordCollection MXRecords
		{
			get
			{
				return m_MXRecords;
			}
		}

		public MxRecord ValidRecord
		{
			get
			{
				return m_ValidRecord;
			}
		}

		public bool CanSendMail
		{
			get
			{
				// == compares references. The level is only ever set to the static instances, so
				// this holds only after the mailbox stage passes.
				return m_ValidationLevelReached==EMailValidationType.MailBox;
			}
		}

		public bool IsDomainValid
		{
			get
			{
				return m_ValidationLevelReached!=null && m_ValidationLevelReached.Value >= EMailValidationType.Domain.Value;
			}
		}

		public bool HasDomainValidARecord
		{
			get
			{
				return m_ValidationLevelReached!=null && m_ValidationLevelReached.Value >= EMailValidationType.SMTPServer.Value;
			}
		}

		public string Exception
		{
			get
			{
				return m_Err;
			}
		}

		/// <summary>
		/// Errors do not escape. The message is kept in Exception, and ValidationLevelReached shows
		/// the last stage that passed.
		/// </summary>
		public void ValidateEMail(string EMail)
		{
			try 
			{ 
				InternalValidateEMail(EMail); 
			}
			catch(System.Exception e) 
			{ 
				m_Err = e.Message; 
			} 
		}

		/// <summary>
		/// Stages run in order of Value. Each stage runs only if ValidationType reaches its level,
		/// otherwise it returns. A failing stage throws, which leaves the level at the previous
		/// stage.
		/// </summary>
		private void InternalValidateEMail(string EMail)
		{
			ResetAllVariables();

			bool bPassed = false;
			Regex checker;

			//are we checking email by regular expression
			if (ValidationType.Value >= EMailValidationType.RegulareExpression.Value && EMail!=null)
			{
                checker = new Regex(@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                               
				bPassed = checker.Match(EMail).Success;
			}
			else
			{
				return;
			}

			//does the email match with the regular expression
			if (!bPassed) throw new System.Exception(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_ERR_MailNotWelFormatted"));
			
			//set the validation level reached
			m_ValidationLevelReached = EMailValidationType.RegulareExpression;

			bPassed = false;
            IPHostEntry hostEntry = null;
            string tld = "";
            string domain = "";
            //does the domain exist
            if (ValidationType.Value >= EMailValidationType.Domain.Value)
            {
            string[] ss = EMail.Split('@');
            if(ss.Length == 2)
            {
            string lp = ss[0];
            domain = ss[1];
            String[] dd = ss[1].Split('.');
            // The regular expression requires a dot in the domain, so at least two labels exist
            // here. tld is the last two of them.
            tld = dd[dd.Length-2] + "." + dd[dd.Length-1];
            
              
            try
            {
              if (tld.Equals("sample.example")) throw new System.Exception();
               
                    hostEntry = Dns.Resolve(domain);
                    bPassed = hostEntry != null && hostEntry.AddressList.Length > 0;
                   
            }
            catch
            {
                hostEntry = Dns.Resolve("www."+domain);
                bPassed = hostEntry != null && hostEntry.AddressList.Length > 0;
                
                hostEntry.HostName = hostEntry.HostName.Replace("www.","");
            }

               
              
            }

            }
            else
            {
                return;
            }

            if (!bPassed) throw new System.Exception(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_ERR_DomainDoensnotExist"),domain));
			
			//set the validation level reached
			m_ValidationLevelReached = EMailValidationType.Domain;

			bPassed = false;
			ArrayList alMXRecords = null;
			//does the hostname have MX records
			if (ValidationType.Value >= EMailValidationType.MXRecords.Value)
			{
				MXRecordsResolver mxr = new MXRecordsResolver();

				//make sure the domain is fully qualified
				string domianName = (domain[domain.Length-1] == '.') ? domain : domain + "."; 

				m_MXRecords = mxr.GetMxRecords(domianName);
				alMXRecords = new ArrayList(m_MXRecords);
                bPassed = alMXRecords.Count > 0;
            
                
			}
			else
			{
				return;
			}

			if (!bPassed) throw new System.Exception(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_ERR_DomainDoensnotHaveMxRecords"),domain));

			//set the validation level reached
			m_ValidationLevelReached = EMailValidationType.MXRecords;

			bPassed = false;
            //do the smtp servers in the mxrecords resolve
            if (ValidationType.Value >= EMailValidationType.SMTPServer.Value)
            {
                // Passes as soon as one MX host with a non-empty name resolves.
                for (int i = 0; i < alMXRecords.Count && !bPassed; i++)
                {
                    MxRecord mx = (MxRecord)alMXRecords[i];
                    if (mx.SMPTServer.Length != 0)
                        bPassed =
                            Dns.Resolve(mx.SMPTServer) != null;
                }
            }
            else
            {
                return;
            }

			if (!bPassed) throw new System.Exception(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_ERR_SMTPServersNotAccessible"),domain));

			//set the validation level reached
			m_ValidationLevelReached = EMailValidationType.SMTPServer;

			bPassed = false;
			//does the mailbox exist in the email domain
			//if not then the email doesn't exist, also used for catch all domains
			if (ValidationType.Value == EMailValidationType.MailBox.Value)
			{
				StreamReader sr = null;
				NetworkStream nwStream = null;
				// The loop stops at the first server that answers 220, whether or not it accepts
				// the mailbox. Servers that fail to connect or answer are passed over.
				for (int i = 0; i < alMXRecords.Count ; i++)
				{
					MxRecord mx = (MxRecord) alMXRecords[i];
					if (mx.SMPTServer.Length != 0)
					{
						//open a connection to the server
						TcpClient tcpClient = null;

						try
						{ 
							tcpClient = new TcpClient(mx.SMPTServer, 25);
							tcpClient.NoDelay = true;
						}
						catch
						{}

						try
						{
							nwStream = tcpClient.GetStream();
				
							sr = new StreamReader(nwStream);

							//check the connect response
							if (CheckRecievedData(sr,SMTPResponse.CONNECT_SUCCESS))
							{
							
								//if we can talk to the server everything seems ok, now chekc if the mailbox exists
								if (CheckIfMailBoxExists(nwStream,sr,mx.SMPTServer,EMail))
								{
									m_ValidRecord = mx;
									bPassed = true;
								}
								i = alMXRecords.Count;
							}
						}
						catch
						{
						}
						finally
						{
							if (tcpClient != null)
							{
								tcpClient.Close();
								nwStream.Close();
								sr.Close();
							}
						}
					}
				}
			}
			else
			{
				return;
			}

			if (!bPassed) throw new System.Exception(string.Format(ResLocator.GetResStr(ResLocator.LogicResManager,"RES_ERR_MailBoxDoensnotExist"),EMail,domain));

			//set the validation level reached
			m_ValidationLevelReached = EMailValidationType.MailBox;
            
		}

		/// <summary>
		/// HELO, MAIL FROM and RCPT TO must each get a 250 reply. QUIT is sent without reading its
		/// reply.
		/// </summary>
		private bool CheckIfMailBoxExists(NetworkStream nwStream,StreamReader reader, string SMTPServer,string EMail)
		{
			//first send the helo domain name				
			SendData(nwStream, string.Format("HELO {0}\r\n",Dns.GetHostName()));

			//check the validate the answer
			if (!CheckRecievedData(reader,SMTPResponse.GENERIC_SUCCESS))
			{
				//probably a DNS error try minus domainname after helo
				SendData(nwStream, "HELO\r\n");
				if (!CheckRecievedData(reader,SMTPResponse.GENERIC_SUCCESS))
					return false;
			}

			//let them know where this command comes from
			SendData(nwStream,  string.Format("MAIL FROM:<{0}>\r\n",EMail));
					
			//check the validate the answer
			if (!CheckRecievedData(reader,SMTPResponse.GENERIC_SUCCESS))
				return false;

			//check if the mailBox exists
			SendData(nwStream, string.Format("RCPT TO:<{0}>\r\n", EMail));

			//check the validate the answer
			if (!CheckRecievedData(reader,SMTPResponse.GENERIC_SUCCESS))
				return false;

			//close the connection to the smtp server
			SendData(nwStream, "QUIT \r\n");
            


			return true;
		}

		private void SendData(NetworkStream stream, string msg)
		{
			byte [] byteData = Encoding.ASCII.GetBytes(msg);
			stream.Write(byteData,0,byteData.Length);
		}

		private bool CheckRecievedData(StreamReader reader,SMTPResponse expectedMSG)
		{		
			string buff = reader.ReadLine();
			while (buff != null && buff.Length > 3 && buff[3] == '-')
				buff = reader.ReadLine();
			// A line shorter than three characters or not numeric throws, and the caller's catch
			// absorbs it.
			return ((int.Parse(buff.Substring(0,3)) == (int) expectedMSG));
		}

		/// <summary>
		/// Clears the results of an earlier call, so one instance can validate again.
		/// </summary>
		private void ResetAllVariables()
		{
			m_Err = "";
			m_MXRecords = new MxRecordCollection();
			m_MXRecords = null;
			m_ValidationLevelReached = null;
		}

	}
}
