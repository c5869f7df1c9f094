/*
 * Faxes an HTML document through the Windows fax service, one recipient per Send call.
 * StartSending checks that faxing is possible, caches the document's full HTML and connects a
 * FAXCOMLib fax server on the local machine. When the preference asks for it, StartSending also
 * forces the user's MonitorOnSend registry value to 0. Each Send personalizes the HTML for the
 * recipient, saves it with a print-job file naming the program that renders it, and submits the
 * job file as a fax document. EndSending clears the cached HTML, disconnects the server and
 * disposes the WinFax object, so StartSending must run again before further sends.
 */
using System;
using System.IO;
using LandaNia.Logic;
using FAXCOMLib;

namespace LandaNia.Data.SingleDocumentSenders
{
    public partial class HTMLFaxer : SingleDocumentSender
    {
        /// <summary>
        /// Held as object and cast by the FaxServer property; it is null until CreateFaxServer
        /// succeeds and null again after DisconnectFaxServer.
        /// </summary>
        private object m_faxServer = null;
        /// <summary>
        /// MonitorOnSend value found before StartSending overwrote it, or 1 when the value did not
        /// exist yet.
        /// </summary>
        private int m_UserMonitorOnSend;
        private LandaNia.Logic.WinFax m_WinFax;
        /// <summary>
        /// Document HTML captured in StartSending; each Send parses this copy for its own
        /// recipient.
        /// </summary>
        private string m_AdjustedHTML = "";
        private bool m_hasTestedIfFaxIsInstalled = false;

        private string jobFilePath = "";


        public HTMLFaxer( Fax fax ) : base(fax)
        {
        }


        protected Fax Fax
        {
            // The constructor only accepts a Fax, so the cast of Document holds.
            get { return (Fax)Document; }
        }

        private FAXCOMLib.FaxServer FaxServer
        {
            get { return (FAXCOMLib.FaxServer)m_faxServer; }
            set { m_faxServer = value; }
        }

        
        public override void StartSending()
        {
            // Returning before base.StartSending leaves ReadyToSend false, so every later Send
            // returns false at once.
            if ( !CanSendDocument() ) { return; }

            m_AdjustedHTML = Fax.FullHTML;
            CreateFaxServer();
            m_WinFax = new WinFax();
            if (LandaniaPreferences.Instance.DisableFaxMonitor)
            {
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Fax\UserInfo", true);
                if (registryKey != null)
                {
                    if (registryKey.GetValue("MonitorOnSend") == null)
                    {
                        registryKey.SetValue("MonitorOnSend", 0);
                        m_UserMonitorOnSend = 1;
                    }
                    else
                    {
                        m_UserMonitorOnSend = (int)registryKey.GetValue("MonitorOnSend");
                    }
                    registryKey.SetValue("MonitorOnSend", 0);
                    registryKey.Close();
                }
            }

            base.StartSending();
        }

        public override void EndSending()
        {
            // Runs even when StartSending returned early; the disconnect and WinFax steps check
            // for null first.
            RestoreUserMonitorOnSend();
            m_AdjustedHTML = "";
            DisconnectFaxServer();
            if (m_WinFax != null) { m_WinFax.Dispose(); }
            base.EndSending();
        }

        private void CreateFaxServer()
        {
            try
            {
                if (FaxServer == null)
                {
                    // Any exception from creating or connecting is swallowed below; Send reports
                    // not ready only when the field is still null.
                    FaxServer = new FaxServerClass();
                    FaxServer.Connect(Environment.MachineName);
                    // Convert.ToInt32(false) is 0, so the server does not take the TSID from the
                    // device; FaxDocument sets one on each document instead.
                    FaxServer.UseDeviceTsid = Convert.ToInt32(false);
                }
            }
            catch
            {
            }
        }

        private void DisconnectFaxServer()
        {
            if (FaxServer != null)
            {
                FaxServer.Disconnect();
            }
            // Nulling lets the next StartSending create a fresh connection.
            FaxServer = null;
        }

        public override bool Send(Customer recipient, ref string err)
        {
            if ( !ReadyToSend ) { return false; }            

            bool sendOK = false;
            // The recipient check can fill err itself; only a missing server gets the fixed
            // message below.
            if (Document.CanSendToRecipiant(recipient, ref err) && FaxServer != null)
            {
                string tempFile = "";
                try
                {
                    // tempFile is the job file returned by GetFaxFile, and the finally block
                    // deletes it whether faxing worked or threw.
                    tempFile = this.GetFaxFile(recipient);

                    FaxDocument(tempFile, recipient, ref err);
                    sendOK = true;
                }
                catch (Exception ex)
                {
                    err = ex.Message;
                }
                finally
                {
                    if (tempFile != "")
                    {
                        File.Delete(tempFile);
                    }
                }
            }
            else if (FaxServer == null)
            {
                err = "Faxdocument is not ready";
            }

            return sendOK;
        }
        private string GetFaxFile(Customer recipient)
        {

            string docHTML = DocumentParser.ParseDocument(Document, recipient, m_AdjustedHTML);
            docHTML = DocumentParser.AddAditionalHTML(Document, recipient, docHTML);

            // The rendered HTML is saved on its own; the job file written below only points at it
            // through File2Print.
            string tempFileName = Helpers.SaveHTMLCodeToTempFile(docHTML);
             
            SilentHTMLPrinter.JobInfoSPFile jobInfo = new SilentHTMLPrinter.JobInfoSPFile();
            
            jobInfo.File2Print = tempFileName;

            // Picks the program that renders the HTML: Word when the preference is set, otherwise
            // Internet Explorer. CanSendDocument may already have switched Word off.
            if (LandaniaPreferences.Instance.FaxUsingMSWord)
            {
                jobInfo.PrintApp2Use = SilentHTMLPrinter.PrintApp2Use.MSWord;
            }
            else
            {
                jobInfo.PrintApp2Use = SilentHTMLPrinter.PrintApp2Use.IE;
            }

            // Uses the job-info extension; when Word is used, CanSendDocument checks that this
            // extension is registered.
            jobFilePath = PathEx.GetTempFileName(SilentHTMLPrinter.JobInfoSPFile.Extension);

            FileStream jobFile = new FileStream(jobFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            jobInfo.Save(jobFile);
            jobFile.Close();

            return jobFilePath;
        }


        private void FaxDocument( string file, Customer recipient, ref string err )
        {
            
            FaxDoc faxDoc = (FaxDoc)FaxServer.CreateDocument( file );

            // With Retries at 0 the server makes no redial attempts for a failed call.
            FaxServer.Retries = 0;
            faxDoc.Tsid = LandaniaPreferences.Instance.STDFax;
            faxDoc.RecipientName = recipient.Name;

            
            if (LandaniaPreferences.Instance.UseFaxPrefix)
            {
                // Example: prefix "0" and a GetPlainFaxNumber result of "5551234" give "05551234".
                faxDoc.FaxNumber = LandaniaPreferences.Instance.FaxPrefix + LandaNia.Data.Fax.GetPlainFaxNumber(recipient.Fax);
            }
            else
            {
                faxDoc.FaxNumber = LandaNia.Data.Fax.GetPlainFaxNumber(recipient.Fax);
            }

            faxDoc.SenderAddress = Fax.Sender.CompanyAddress;
            faxDoc.SenderFax = Fax.Sender.CompanyFax;
            faxDoc.SenderHomePhone = Fax.Sender.CompanyPhone;
            faxDoc.SenderName = Fax.Sender.UserName;
            // Falls back to the fax number when the name is empty.
            faxDoc.DisplayName = "Fax to " + ( recipient.Name != "" ? recipient.Name : recipient.Fax );

            // Sender company carries the company name only for an active registration; otherwise a
            // fixed notice string is sent.
            if ( Registration.CurrentRegistration.IsRegistrationActive )
            {
                faxDoc.SenderCompany = "Fax to " + Fax.Sender.CompanyName;
            }
            else
            {
                faxDoc.SenderCompany = "No registered copy of IxsaRex.";
            }

            
            // In demo mode the document is built but never submitted, and Send still reports
            // success.
            if ( !LandaniaPreferences.Instance.RunInDemoMode ) 
            {
                int faxID = faxDoc.Send();
                WinFax.FaxQueueStatus jobStatus = WinFax.FaxQueueStatus.JS_INPROGRESS;

                if (LandaniaPreferences.Instance.WaitTillFaxIsSend)
                {
                    // Blocks on this job ID when the preference asks for it; otherwise Send
                    // returns right after queuing.
                    WaitTillFaxJobIsComplete(faxID, ref jobStatus);
                }

            }
       }


        private bool IsFaxModemConnectedToLine()
        {
            return true;
        }

        /// <summary>
        /// Checks run in order, and a later failure overwrites err: with neither fax service nor
        /// fax printer, err names the printer. The two Word checks do not fail the result. They
        /// switch the preference back to Internet Explorer and leave a message in err, so a true
        /// result can come with a non-empty err. Any exception gives false with its message.
        /// </summary>
        public override bool CanSendDocument(ref string err)
        {
            bool result = true;

            try
            {
                if (!FaxInformation.FaxServiceAvailable)
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoFaxServiceInstalled");
                    result = false;
                }

                if (!FaxInformation.LocalFaxPrinterInstalled)
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoFaxPrinterInstalled");
                    result = false;
                }


                if (result)
                {
                    // A temporary WinFax only counts fax ports and is disposed right after; zero
                    // ports fails the check.
                    WinFax tempWinFax = new WinFax();
                    if (tempWinFax.GetFaxPorts().Length == 0)
                    {
                        err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoFaxesInstalled");
                        result = false;
                    }
                    tempWinFax.Dispose();
                }


                if ( result && LandaniaPreferences.Instance.FaxUsingMSWord && !SilentHTMLPrinter.PrintServer.CanPrint(SilentHTMLPrinter.PrintApp2Use.MSWord))
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_WordNotInstalled");
                    LandaniaPreferences.Instance.FaxUsingMSWord = false;
                }

                if (result && LandaniaPreferences.Instance.FaxUsingMSWord && !SilentHTMLPrinter.JobInfoSPFile.IsExtensionRegisteredInRegistry )
                {
                    err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERRExHTMLPrinterNotRegistered");
                    LandaniaPreferences.Instance.FaxUsingMSWord = false;
                }

                
                if (result)
                {
                    if (m_hasTestedIfFaxIsInstalled || ! IsFaxModemConnectedToLine() )
                    {
                        err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_FaxNotAvailable");
                        result = false;
                        m_hasTestedIfFaxIsInstalled = true;
                    }
                } 
            }                
            catch ( Exception ex )
            {
                result = false;
                err = ex.Message;
            }

            return result;
        }
    }
}
