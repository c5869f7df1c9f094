/*
 * Emails a document through CDO, either to one customer address per call or to a batch of
 * customers in one run. StartSending checks the Internet connection and loads the CDO
 * configuration from the mail's account. Both Send paths parse the document and may render it as a
 * JPEG embedded in a template. They then convert the HTML to an MHTML message and hand it to
 * SendEmail. Each Send repeats the whole attempt up to three times when the error mentions a
 * server, waiting for connectivity between tries. SendEmail fills addressing and attachments and
 * retries the CDO send itself when the server answers "too many".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;
using LandaNia.Logic.EMail;
using LandaNia.Logic;
using LandaNia.Data.LogFiles;

using System.Collections;

using CDO;


namespace LandaNia.Data.SingleDocumentSenders
{
    public class HTMLMailer : SingleDocumentSender
    {
        private eMailChecker m_EMailChecker;

        private Attachements m_Attachements;
        private EmailAccount m_EmailAccounts;
        /// <summary>
        /// CDO configuration loaded by StartSending, reloaded by SendEmail after a "too many" error
        /// and cleared by EndSending.
        /// </summary>
        private Configuration m_EmailConfig;

        public HTMLMailer(Mail email)
            : base(email)
        {
            m_EMailChecker = new eMailChecker();
        }

        private Mail Email
        {
            get { return (Mail)Document; }
        }

        private Configuration EmailConfiguration
        {
            get { return m_EmailConfig; }
        }

        public override void StartSending()
        {
            if (!CanSendDocument()) { return; }
            base.StartSending();
            // Loaded only after the Internet check passed and ReadyToSend is on.
            m_EmailConfig = GetEmailConfiguration();
        }

        /// <summary>
        /// Per-address flags win over the global preference: Picture forces an image, HTML forces
        /// HTML, and with neither flag the preference decides. Example: preference on and the
        /// address flagged HTML gives false; preference off and the address flagged Picture gives
        /// true.
        /// </summary>
        private bool SendEmailAsImageForCus(Customer cus, int emailAddresToUse)
        {
            AdditionEmailParams aeParams = cus.GetEmailParameters(emailAddresToUse);

            bool sendUsingImageLayot = ((aeParams & AdditionEmailParams.SendMailAsPicture) == AdditionEmailParams.SendMailAsPicture) || (LandaniaPreferences.Instance.SendEmailsAsImage && !((aeParams & AdditionEmailParams.SendMailAsHTML) == AdditionEmailParams.SendMailAsHTML));
            return sendUsingImageLayot;
        }

        /// <summary>
        /// Splits the customers' deliverable addresses into an image list and an HTML list.
        /// Customers or addresses that fail CanSendToRecipiant are dropped silently, and their
        /// message is discarded. A repeated address is kept once for each time it occurs.
        /// </summary>
        private void GetAllEmailsFromCustomers(Customer[] customers, out string[] emailAddressesForImage, out string[] emailAddressesForHTML)
        {
            m_EMailChecker.ValidationType = EMailValidationType.RegulareExpression;

            string outMsg = "";
            ArrayList emailForImageSendingList = new ArrayList();
            ArrayList emailForHTMLSendingList = new ArrayList();

            foreach (Customer cus in customers)
            {
                // With alternative addresses enabled, each address index is validated and
                // classified on its own. Otherwise only the main address is used, classified with
                // the flags of index 0.
                if (LandaniaPreferences.Instance.SendToAlternativeEmailAddresses)
                {
                    for (int i = 0; i < cus.AllEmailAddresses.Count; i++)
                    {
                        if (Email.CanSendToRecipiant(cus, ref outMsg, i))
                        {
                            if (SendEmailAsImageForCus(cus, i))
                            {
                                emailForImageSendingList.Add(cus.AllEmailAddresses[i]);
                            }
                            else
                            {
                                emailForHTMLSendingList.Add(cus.AllEmailAddresses[i]);
                            }

                        }
                    }
                }
                else if (Email.CanSendToRecipiant(cus, ref outMsg))
                {
                    if (SendEmailAsImageForCus(cus, 0))
                    {
                        emailForImageSendingList.Add(cus.Mail);
                    }
                    else
                    {
                        emailForHTMLSendingList.Add(cus.Mail);
                    }
                }
            }
            emailAddressesForImage = (string[])emailForImageSendingList.ToArray(typeof(string));
            emailAddressesForHTML = (string[])emailForHTMLSendingList.ToArray(typeof(string));
        }

        /// <summary>
        /// Used for sending email. The boolean returnvalue states if the sending was 
        /// successfull or not.
        /// </summary>
        /// <param name="customers">The customers that should reciver the document</param>
        /// <param name="err">If there has been an error, the 'err' string contains a 
        /// description of error if there is/are any/have been any.</param>
        /// <returns></returns>
        public virtual bool Send(Customer[] customers, ref string err, bool sendEmailAsSpecifiedInUserConfig )
        {
            if (!ReadyToSend) { return false; }
            bool result = false;

            // retryTimes counts finished attempts; MustRetrySendingEmail allows a new one only
            // while it is below 3, so at most three attempts run.
            int retryTimes = 0;
            bool retry = false;
            bool imageMailSent = false;

            string templatedImageFileName = "";
            if (ReadyToSend)
            {
                do
                {
                    Message mail = null;

                    try
                    {
                        err = null;
                        mail = null;


                        string[] emailAddressesForImage;
                        string[] emailAddressesForHTML;
                        GetAllEmailsFromCustomers(customers, out emailAddressesForImage, out emailAddressesForHTML);

                        string[] tempOneSelectedString = { Email.Subject };

                        // Parsed once with an empty Customer, so the text is not personalized for
                        // anyone; the parsed subject is read back from element 0 of the array.
                        string email = DocumentParser.ParseDocument(Document, new Customer(), Document.FullHTML, ref tempOneSelectedString);

                        Configuration emailConfig = EmailConfiguration;
                        
                        // Combined mode: only the global image preference decides the format, and
                        // every address gets the same message.
                        if (sendEmailAsSpecifiedInUserConfig)
                        {                            
                            if (LandaniaPreferences.Instance.SendEmailsAsImage)
                            {
                                email = CreateImageOfHTML(email, out templatedImageFileName);
                            }

                            email = DocumentParser.AddAditionalHTML(Document, null, email);

                            string[] allEmailAddresses = new string[emailAddressesForImage.Length + emailAddressesForHTML.Length];
                            Array.Copy(emailAddressesForImage, allEmailAddresses, emailAddressesForImage.Length);
                            Array.Copy(emailAddressesForHTML, 0, allEmailAddresses, emailAddressesForImage.Length, emailAddressesForHTML.Length);
                            // The merged array, image addresses first, replaces the HTML list.
                            // Example: 2 image and 3 HTML addresses give one message to 5
                            // addresses, sent as BCC.
                            emailAddressesForHTML = allEmailAddresses;
                            mail = Conversion.ConvertHTML2MHTML(email, emailConfig, emailAddressesForHTML);
                            SendEmail(mail, emailAddressesForHTML, tempOneSelectedString[0]);
                        }
                        else
                        {
                            
                            string email2;

                            // Email with picture
                            email2 = "";
                            // Separate mode: the image version goes to the image list and the
                            // plain version to the HTML list. SendEmail returns without sending
                            // when a list is empty.
                            email2 = CreateImageOfHTML(email, out templatedImageFileName);
                            email2 = DocumentParser.AddAditionalHTML(Document, null, email2);


                            // imageMailSent stops a retry caused by a failed HTML send from
                            // mailing the image recipients again.
                            if (!imageMailSent)
                            {
                                mail = Conversion.ConvertHTML2MHTML(email2, emailConfig, emailAddressesForImage );
                                SendEmail(mail, emailAddressesForImage, tempOneSelectedString[0]);
                                imageMailSent = true;
                            }


                            // Email as HTML
                            email2 = DocumentParser.AddAditionalHTML(Document, null, email);
                            mail = Conversion.ConvertHTML2MHTML(email2, emailConfig, emailAddressesForHTML);
                            SendEmail(mail, emailAddressesForHTML, tempOneSelectedString[0]);


                        }
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        err = ex.Message;
                    }
                    finally
                    {
                        retryTimes++;
                        // The image file has to last through the send, because the message refers
                        // to it; it is removed only after the attempt.
                        if (File.Exists(templatedImageFileName))
                        {
                            File.Delete(templatedImageFileName);
                        }
                    }

                    // Example: a first attempt failing with "Server not responding" gives
                    // retryTimes 1 and a retry. A third such failure gives 3, and the loop ends
                    // with that error in err.
                    retry = this.MustRetrySendingEmail(err, retryTimes);

                    if (retry)
                    {
                        string tempString = ResLocator.GetResStr(ResLocator.DataResManager, "Res_Err_EmailConnTimeOut");

                        // Timeout diagnostics are logged only when the log preference includes the
                        // Diagnostics flag; the batch path has no single address, so it logs
                        // "...".
                        if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
                        {
                            MailLogFile.Instance.WriteMessage(String.Format(tempString, "..."));
                        }

                        err = ResLocator.GetResStr(ResLocator.DataResManager, "Res_Err_NoConnection2SMTP");
                    }
                }
                while (retry == true);
            }
            else
            {
                err = "Mail is not ready";
            }
            return result;
        }

        /// <summary>
        /// Used for sending email. The boolean returnvalue states if the sending was 
        /// successfull or not.
        /// </summary>
        /// <param name="recipiant">The customer that should reciver the document</param>
        /// <param name="err">If there has been an error, the 'err' string contains a 
        /// description of error if there is/are any/have been any.</param>
        /// <returns></returns>
        public override bool Send(Customer recipiant, ref string err)
        {
            // Uses the customer's first address, index 0.
            return Send(recipiant, ref err, 0);
        }

        /// <summary>
        /// Used for sending email. The boolean returnvalue states if the sending was 
        /// successfull or not.
        /// </summary>
        /// <param name="recipiant">The customer that should reciver the document</param>
        /// <param name="err">If there has been an error, the 'err' string contains a 
        /// description of error if there is/are any/have been any.</param>
        /// <returns></returns>
        public virtual bool Send(Customer recipiant, ref string err, int EmailAddressToUse)
        {
            if (!ReadyToSend) { return false; }
            bool result = false;

            string templatedImageFileName = "";
            int retryTimes = 0;
            bool retry = false;

            // The index is validated before the loop; a failing check leaves its message in err
            // and the method returns false.
            if (Email.CanSendToRecipiant(recipiant, ref err, EmailAddressToUse) && ReadyToSend)
            {
                do
                {

                    err = null;
                    string usedEmail = "";
                    Message mail = null;

                    try
                    {
                        // This one address is the only recipient, so SendEmail puts it in To.
                        usedEmail = recipiant.AllEmailAddresses[EmailAddressToUse];

                        string[] tempOneSelectedString = { Email.Subject };

                        // Unlike the batch path, the HTML is personalized for this recipient.
                        string email = DocumentParser.ParseDocument(Document, recipiant, Email.FullHTML, ref tempOneSelectedString);
                        if (SendEmailAsImageForCus(recipiant, EmailAddressToUse))
                        {
                            email = CreateImageOfHTML(email, out templatedImageFileName);
                        }

                        email = DocumentParser.AddAditionalHTML(Document, recipiant, email);

                        
                        mail = Conversion.ConvertHTML2MHTML(email, EmailConfiguration, new string[] { usedEmail });


                        SendEmail(mail, new string[] { usedEmail }, tempOneSelectedString[0]);
                        result = true;
                    }
                    catch (Exception ex)
                    {
                        err = ex.Message;
                    }
                    finally
                    {
                        retryTimes++;
                        if (File.Exists(templatedImageFileName))
                        {
                            File.Delete(templatedImageFileName);
                        }
                    }

                    retry = this.MustRetrySendingEmail(err, retryTimes);

                    if (retry)
                    {
                        string tempString = ResLocator.GetResStr(ResLocator.DataResManager, "Res_Err_EmailConnTimeOut");

                        if ((LandaniaPreferences.Instance.TypeOfInfoToWriteWhenEmailing & TypeOfInfoToWriteInLog.Diagnostics) == TypeOfInfoToWriteInLog.Diagnostics)
                        {
                            MailLogFile.Instance.WriteMessage(String.Format(tempString, usedEmail));
                        }

                        err = ResLocator.GetResStr(ResLocator.DataResManager, "Res_Err_NoConnection2SMTP");
                    }
                }
                while (retry == true);
            }
            else if (!ReadyToSend)
            {
                err = "Mail is not ready";
            }
            return result;
        }


        /// <summary>
        /// Retries only while fewer than 3 attempts have run and the error text contains "server"
        /// in any letter case. With Internet present it pauses 0.5 s. Without it, it polls every
        /// 500 ms for up to 12000 ms (24 polls) and returns true even if the connection never came
        /// back.
        /// </summary>
        private bool MustRetrySendingEmail(string exOfLastSending, int numOfTimesTriedAlready)
        {
            if ((numOfTimesTriedAlready < 3) && (exOfLastSending != null) && (exOfLastSending.ToLower().IndexOf("server") >= 0))
            {
                if (LandaNia.Logic.Internet.HasInternet())
                {
                    System.Threading.Thread.Sleep(500);
                }
                else
                {
                    int maxWaitInMilliSec = 12000;
                    int noOfMilSecWaitet = 0;

                    while (!LandaNia.Logic.Internet.HasInternet() && noOfMilSecWaitet < maxWaitInMilliSec)
                    {
                        noOfMilSecWaitet += 500;
                        System.Threading.Thread.Sleep(500);
                    }

                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the email account of the mail to determine the information needed to send emails
        /// </summary>
        /// <returns></returns>
        private Configuration GetEmailConfiguration()
        {
            return Email.EmailAccount.ConvertToCDOConfiguration();
        }

        /// <summary>
        /// Sends the message to the given emailaddresses using CDO
        /// </summary>
        public void SendEmail(Message message, string[] emailaddresses, string subject)
        {
            // Null or empty lists send nothing and raise no error, so a caller can pass an empty
            // image or HTML list.
            if (emailaddresses == null || emailaddresses.Length == 0) { return; }

            // A single address goes in To. Several go in BCC as one comma-separated string, so
            // recipients do not see each other.
            if (emailaddresses.Length == 1)
            {
                message.To = emailaddresses[0];
            }
            else
            {
                message.BCC = ConcatenateEmailAddressess(emailaddresses);
            }

            message.Subject = subject;

            if (Email.EmailAccount != null)
            {
                // From is the quoted display name followed by the address in angle brackets.
                message.From = "\"" + Email.EmailAccount.FromName + "\" <" + Email.EmailAccount.FromAddress + ">";
                message.ReplyTo = Email.EmailAccount.ReplyToAddress;

            }
            else
            {
                message.From = "\"" + Email.EmailAccount.FromName + "\" <" + Email.Sender.CompanyMail + ">";
                message.ReplyTo = "";
            }

            // Cleared first so the message carries exactly the Mail's attachments.
            message.Attachments.DeleteAll();
            foreach (Attachement att in Email.Attachements)
            {
                message.AddAttachment(att.Path, "", "");
            }

            // In demo mode the message is fully prepared but not sent.
            if (!LandaniaPreferences.Instance.RunInDemoMode)
            {

                int noOfTimesTriedToSend = 0;

                Exception ex = null;
                do
                {
                    try
                    {                        
                        message.Send();
                        ex = null;
                        noOfTimesTriedToSend = 0;
                    }
                    catch (Exception exc)
                    {
                        ex = exc;
                        // Only a "too many" error is retried, after reloading the configuration.
                        // The counter goes 1, 2, 3; on the fourth such failure it passes 3 and
                        // resets to 0, which ends the loop. So at most four sends run before the
                        // last exception is thrown.
                        if (exc.Message.ToLower().IndexOf("too many") > -1)
                        {
                            m_EmailConfig = GetEmailConfiguration();
                            message.Configuration = EmailConfiguration;


                            noOfTimesTriedToSend++;
                            if (noOfTimesTriedToSend > 3)
                            {
                                noOfTimesTriedToSend = 0;
                            }
                        }
                        else
                        {
                            // Any other error ends the loop at once and is rethrown below.
                            noOfTimesTriedToSend = 0;
                        }
                    }
                }
                while (noOfTimesTriedToSend > 0);

                if (ex != null)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Puts a bunch of emailaddresses together in one string
        /// The emailaddresses are separated by comma
        /// </summary>
        /// <param name="emailAddresses">the emailaddresses that should be put together</param>
        /// <returns></returns>
        private string ConcatenateEmailAddressess(string[] emailAddresses)
        {
            StringBuilder emailAddressBuilder = new StringBuilder();
            foreach (string emailAddress in emailAddresses)
            {
                emailAddressBuilder.Append(emailAddress + ", ");
            }

            // Drops the trailing ", ": ["a@x", "b@y"] builds "a@x, b@y, " and becomes "a@x, b@y".
            // An empty array stays "" and skips the removal.
            if (emailAddressBuilder.Length > 2)
            {
                emailAddressBuilder.Remove(emailAddressBuilder.Length - 2, 2);
            }

            return emailAddressBuilder.ToString();
        }

        /// <summary>
        /// Saves the HTML to a temp file and renders it to one JPEG. If the image exists, it
        /// returns the default email template with its "mailbody" placeholder replaced by the image
        /// path; otherwise it returns the original HTML. The HTML temp file is deleted here, but
        /// the image path goes out to the caller, which deletes it after sending.
        /// </summary>
        private string CreateImageOfHTML(string emailMessage, out string imageFile)
        {
            string path = Helpers.SaveHTMLCodeToTempFile(emailMessage);
            imageFile = Imaging.Html2Image.ConvertToOneImage(path, PathEx.GetTempFileName(".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            if (File.Exists(imageFile))
            {
                string imgText = ResLocator.GetDefaultEMail();
                emailMessage = imgText.Replace("mailbody", imageFile);
            }
            File.Delete(path);
            return emailMessage;
        }

        public override void EndSending()
        {
            // Does nothing when StartSending never passed its check.
            if (!ReadyToSend) { return; }
            base.EndSending();
            m_EmailConfig = null;
        }

        public override bool CanSendDocument(ref string err)
        {
            bool result = true;
            // Fails only when no connection is present and AttemptConnect also fails.
            if (!LandaNia.Logic.Internet.HasInternet() && !LandaNia.Logic.Internet.AttemptConnect())
            {
                result = false;
                err = ResLocator.GetResStr(ResLocator.DataResManager, "RES_ERR_NoInternetConnection");
            }
            return result;
        }

    }
}
