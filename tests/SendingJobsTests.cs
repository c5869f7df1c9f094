using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Data.LogFiles;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>
    /// The sending jobs of the send tab, on recipients and documents made here, run through the
    /// DocumentSender as the main window's send button starts it (Main.StartDocumentSender: the
    /// channels of the chosen radio button, the BCC option, optimal delivery). The window itself is
    /// left out: its handlers of the sender's events write into its controls from the sending
    /// threads, which deadlocks Mono's X11 driver when the test's UI thread draws meanwhile.
    /// </summary>
    public class SendingJobsTests
    {
        [Fact]
        public void Email_EachRecipientGetsItsMergedMailThroughTheAccountsSmtpServer()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                string attachment = Path.Combine(support.Folder, "terms.txt");
                File.WriteAllText(attachment, "terms of trade");
                string image = Path.Combine(support.Folder, "logo.gif");
                new System.Drawing.Bitmap(4, 4).Save(image, System.Drawing.Imaging.ImageFormat.Gif);
                List<string> mailLog = new List<string>();
                support.Run(delegate
                {
                    ProjectFile project = NewProject();
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.Subject = "Offer for " + NameField;
                    project.Mail.HTML = "<html><body>Dear " + NameField + ",<img src=\"" + image + "\"></body></html>";
                    project.Mail.Attachements.Add(new Attachement(attachment));
                    MessageAddedDelegate logged = delegate (object s, MessageAddedEventArgs e) { lock (mailLog) mailLog.Add(e.Message); };
                    MailLogFile.Instance.MessageAdded += logged;
                    Send(project, true, false, false, false, Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""));
                    MailLogFile.Instance.MessageAdded -= logged;
                });
                Assert.Equal(2, smtp.Messages.Count);
                string anna = smtp.Messages.Find(m => m.Contains("RCPT TO:<anna@example.org>"));
                Assert.NotNull(anna);
                Assert.Contains("Subject: Offer for Anna", anna);
                Assert.Contains("Dear Anna,<img src=\"cid:", HtmlPart(anna));
                Assert.Contains("Reply-To: reply@example.com", anna);
                Assert.Contains("shop@example.com", anna);
                Assert.Contains("terms.txt", anna);
                Assert.Contains(mailLog, m => m.Contains("anna@example.org"));
            }
        }

        [Fact]
        public void Fax_TheMergedFaxReachesTheOutboxWithTheRecipientsNumber()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                List<string> faxLog = new List<string>();
                support.Run(delegate
                {
                    ProjectFile project = NewProject();
                    project.Fax.HTML = "<html><body>Fax for " + NameField + "</body></html>";
                    MessageAddedDelegate logged = delegate (object s, MessageAddedEventArgs e) { lock (faxLog) faxLog.Add(e.Message); };
                    FaxLogFile.Instance.MessageAdded += logged;
                    DocumentSender sender = Send(project, false, true, false, false, Recipient("Carl", "", "+49 (30) 123-45"));
                    FaxLogFile.Instance.MessageAdded -= logged;
                    Assert.Empty(sender.FailedFaxRecipients);
                });
                string outbox = Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX");
                string[] jobs = Directory.GetFiles(outbox, "*.job");
                Assert.Single(jobs);
                string job = File.ReadAllText(jobs[0]);
                Assert.Contains("FaxNumber=493012345", job);
                Assert.Contains("RecipientName=Carl", job);
                Assert.Contains("Fax for Carl", File.ReadAllText(Path.Combine(outbox, "1.html")));
                Assert.Contains(faxLog, m => m.Contains("Carl"));
            }
        }

        [Fact]
        public void Letter_TheMergedLetterIsPrintedThroughTheLettersPrinter()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                support.Run(delegate
                {
                    ProjectFile project = NewProject();
                    project.Letter.HTML = "<html><body>Letter for " + NameField + "</body></html>";
                    DocumentSender sender = Send(project, false, false, true, false, Recipient("Dora", "", ""));
                    Assert.Empty(sender.FailedLetterRecipients);
                });
                string[] printed = Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_PRINTOUT"));
                Assert.Single(printed);
                Assert.Contains("Letter for Dora", File.ReadAllText(printed[0]));
            }
        }

        [Fact]
        public void OptimalSending_FallsOverFromMailToFaxToLetterWithACoverPageBeforeTheAddedLetters()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                support.Run(delegate
                {
                    ProjectFile project = NewProject();
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>Mail for " + NameField + "</body></html>";
                    project.Fax.HTML = "<html><body>Fax for " + NameField + "</body></html>";
                    project.Letter.HTML = "<html><body>Letter for " + NameField + "</body></html>";
                    DocumentSender sender = Send(project, true, true, true, true,
                        Recipient("Emma", "emma@example.org", "0301234"),
                        Recipient("Finn", "finn(at)example", "0305678"),
                        Recipient("Gina", "gina(at)example", ""));
                    Assert.Equal(2, sender.FailedEmailsRecipients.Count);
                    Assert.Equal(1, sender.NumOfFaxesToBeSend);
                    Assert.Equal(1, sender.NumOfLettersToBePrinted);
                });
                Assert.Single(smtp.Messages);
                Assert.Contains("RCPT TO:<emma@example.org>", smtp.Messages[0]);
                Assert.Single(Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX"), "*.job"));
                Assert.Contains("Fax for Finn", File.ReadAllText(Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX", "1.html")));
                string[] printed = Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_PRINTOUT"));
                Array.Sort(printed);
                Assert.Equal(2, printed.Length);
                Assert.DoesNotContain("Letter for", File.ReadAllText(printed[0]));
                Assert.Contains("Letter for Gina", File.ReadAllText(printed[1]));
            }
        }

        [Fact]
        public void Email_BccBatchesOfTheOptionsSizeWaitForTheSendingTimeLimit()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                settings.MailOptions(true, 2, 1, 3);
                DateTime started = DateTime.Now;
                support.Run(delegate
                {
                                        ProjectFile project = NewProject();
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>News</body></html>";
                    DocumentSender sender = Send(project, true, false, false, false,
                        Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""), Recipient("Carl", "carl@example.org", ""));
                    Assert.Equal(2, sender.StartNumOfMailsToBeSend);
                });
                Assert.Equal(2, smtp.Messages.Count);
                Assert.Equal(2, CountOf(smtp.Messages[0], "RCPT TO:"));
                string data = smtp.Messages[0].Substring(smtp.Messages[0].IndexOf("\nDate:"));
                Assert.DoesNotContain("@example.org", data);
                Assert.Equal(1, CountOf(smtp.Messages[1], "RCPT TO:"));
                Assert.True(smtp.Times[1] - started >= TimeSpan.FromSeconds(2), "the second batch did not wait for the time limit");
            }
        }

        [Fact]
        public void PauseHoldsTheRunAndResumeGoesOn_AbortStopsIt()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                settings.MailOptions(false, 1, 1, 2);
                List<string> mainLog = new List<string>();
                support.Run(delegate
                {
                    ProjectFile project = NewProject();
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>News</body></html>";
                    DocumentSender sender = Start(project, true, false, false, false,
                        Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""), Recipient("Carl", "carl@example.org", ""));
                    Assert.True(ProgramTestSupport.Pump(() => smtp.Messages.Count == 1, 20000));
                    sender.Pause();
                    Thread.Sleep(3500);
                    Assert.Equal(1, smtp.Messages.Count);
                    Assert.True(sender.InPause);
                    sender.Resume();
                    Assert.True(ProgramTestSupport.Pump(() => smtp.Messages.Count == 2, 20000), "no mail after resuming");
                    MessageAddedDelegate logged = delegate (object s, MessageAddedEventArgs e) { lock (mainLog) mainLog.Add(e.Message); };
                    MainLogFile.Instance.MessageAdded += logged;
                    sender.Stop();
                    Assert.True(ProgramTestSupport.Pump(() => !sender.IsBusy, 10000), "the run did not stop");
                    MainLogFile.Instance.MessageAdded -= logged;
                });
                Thread.Sleep(2500);
                Assert.Equal(2, smtp.Messages.Count);
                Assert.NotEmpty(mainLog);
            }
        }

        [Fact]
        public void CheckEmailAddresses_EachAddressIsJudgedAtTheOptionsLevelAndLogged()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                List<string> mailLog = new List<string>();
                support.Run(delegate
                {
                    MessageAddedDelegate logged = delegate (object s, MessageAddedEventArgs e) { lock (mailLog) mailLog.Add(e.Message); };
                    MailLogFile.Instance.MessageAdded += logged;
                    LandaniaPreferences.Instance.TestMailingValidationLevel = LandaNia.Logic.EMail.EMailValidationType.Domain;
                    DocumentSender sender = Check(Recipient("Anna", "anna@127.0.0.1", ""), Recipient("Bert", "bert(at)example", ""));
                    Assert.Equal(1, sender.FailedEmailsRecipients.Count);
                    // The MX lookup is Windows' DNS API; where it is missing the check ends in the program's message.
                    LandaniaPreferences.Instance.TestMailingValidationLevel = LandaNia.Logic.EMail.EMailValidationType.MXRecords;
                    Check(Recipient("Anna", "anna@127.0.0.1", ""));
                    MailLogFile.Instance.MessageAdded -= logged;
                });
                Assert.Contains(mailLog, m => m.Contains("Valid e-mail address: anna@127.0.0.1"));
                Assert.Contains(mailLog, m => m.Contains("Invalid e-mail address: bert(at)example"));
                Assert.Contains(mailLog, m => m.Contains("The e-mail address is not well formatted."));
                Assert.Contains(mailLog, m => m.Contains("Reason: The domain 127.0.0.1 has no MX records."));
            }
        }

        [Fact]
        public void RecoverBouncedEmails_ReportsSinceTheChosenTimeGiveTheFailedAddressesWhichAreMarkedInTheSource()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                string store = Path.Combine(support.Folder, "LANDANIA_OUTLOOK_STORE");
                Directory.CreateDirectory(Path.Combine(store, "Contacts"));
                Directory.CreateDirectory(Path.Combine(store, "Inbox"));
                File.WriteAllText(Path.Combine(store, "Contacts", "1.contact"), "FirstName: Anna\nEmail1Address: anna@example.org\n");
                File.WriteAllText(Path.Combine(store, "Contacts", "2.contact"), "FirstName: Bert\nEmail1Address: bert@example.org\n");
                string report = Path.Combine(store, "Inbox", "1.eml");
                string oldReport = Path.Combine(store, "Inbox", "2.eml");
                File.WriteAllText(report, Report(DateTime.Now, "bert@example.org"));
                File.WriteAllText(oldReport, Report(DateTime.Now.AddDays(-3), "anna@example.org"));
                LandaniaPreferences.Instance.OperationOnBouncedEmails = OperationOnFoundEmails.DeleteEmails;
                support.OnDialog = ChooseContactsFolder;
                string[] bounced = null;
                support.Run(delegate
                {
                    // The steps of the main window's bounce recovery (Main.StartBouncedEmailHandling
                    // and UpdateFailedEmailsInSource), with the inbox and a time a day ago chosen.
                    OutlookDataLoader source = new OutlookDataLoader();
                    List<string> addresses = new List<string>();
                    foreach (Customer customer in source.GetCustomers)
                        addresses.Add(customer.Mail);
                    IxsaRex.OUTLOOK9.Interop.MAPIFolder inbox = OutlookFunctions.MapiNameSpace.GetDefaultFolder(IxsaRex.OUTLOOK9.Interop.OlDefaultFolders.olFolderInbox);
                    OutlookBouncedEmailsSearcher searcher = new OutlookBouncedEmailsSearcher(addresses.ToArray());
                    bounced = searcher.StartChecking(LandaniaPreferences.Instance.OperationOnBouncedEmails,
                        OutlookBouncedEmailsSearcher.GetAllMailsFromFolder(inbox, DateTime.Now.AddDays(-1)));
                    CustomerCollection updated = new BouncedEmailsUpdater(source).UpdateDataSourceOfBouncedEmails(bounced, "invalid");
                    Assert.Equal(1, updated.Count);
                });
                Assert.Equal(new string[] { "bert@example.org" }, bounced);
                Assert.False(File.Exists(report));
                Assert.True(File.Exists(oldReport));
                Assert.Contains("Email1Address: bert@example.org /invalid", File.ReadAllText(Path.Combine(store, "Contacts", "2.contact")));
                Assert.Contains("Email1Address: anna@example.org\n", File.ReadAllText(Path.Combine(store, "Contacts", "1.contact")));
            }
        }

        [Fact]
        public void Logs_TheLogOfATabIsPrintedOnThePrinter()
        {
            // The printer is CUPS' PDF queue (cups-pdf); its printouts land in $HOME/PDF.
            string output = Environment.GetEnvironmentVariable("LANDANIA_CUPS_PDF_DIR");
            if (string.IsNullOrEmpty(output))
                output = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(output);
            List<string> before = new List<string>(Directory.GetFiles(output, "*.pdf"));
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            {
                support.Run(delegate
                {
                    RichTextBox log = new RichTextBox();
                    log.AppendText("E-mail \"Mail\" was sent to Anna\n");
                    log.SelectionColor = System.Drawing.Color.Red;
                    log.AppendText("E-mail \"Mail\" could not be sent to Bert\n");
                    System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument();
                    document.DocumentName = "E-mail log";
                    document.PrinterSettings.PrinterName = LandaniaPreferences.Instance.STDPrinter;
                    new TextPrinter().Print(document, log);
                });
                string pdf = null;
                Assert.True(ProgramTestSupport.Pump(delegate
                {
                    foreach (string file in Directory.GetFiles(output, "*.pdf"))
                        if (!before.Contains(file) && new FileInfo(file).Length > 0)
                            pdf = file;
                    return pdf != null;
                }, 20000), "no printout of the log in " + output);
                File.Delete(pdf);
            }
        }

        [Fact]
        public void Thumbnails_ADocumentThatCannotBeDrawnLeavesTheThumbnailBlank()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            {
                support.Run(delegate
                {
                    LandaNia.Editors.htmlThumbNailViewer viewer = new LandaNia.Editors.htmlThumbNailViewer();
                    viewer.ShowThumbNailOfHtmlText("<html><body>Offer for you</body></html>");
                    Assert.Null(((PictureBox)Member(viewer, "picThumbNail")).Image);
                    viewer.Dispose();
                }, 30);
            }
        }

        #region Support

        /// <summary>A project with its three documents sent on behalf of one company.</summary>
        static ProjectFile NewProject()
        {
            ProjectFile project = new ProjectFile();
            project.Mail.Sender = project.Fax.Sender = project.Letter.Sender = new Account("Shop Ltd", null);
            return project;
        }

        /// <summary>The recipient's first-name field as the editors insert it.</summary>
        static readonly string NameField = DocumentParser.FormatUserField(new Customer().Fields["Name"]);

        /// <summary>The HTML part of a received mail, decoded.</summary>
        static string HtmlPart(string message)
        {
            int part = message.IndexOf("content-type: text/html", StringComparison.OrdinalIgnoreCase);
            int start = message.IndexOf("\n\n", part) + 2;
            int end = message.IndexOf("\n--", start);
            return Encoding.UTF8.GetString(Convert.FromBase64String(message.Substring(start, end - start)));
        }

        /// <summary>A delivery-failure report (as the store keeps it) for an address, received at a time.</summary>
        static string Report(DateTime received, string address)
        {
            return "From: Mail Delivery System <postmaster@example.net>\nTo: shop@example.com\nSubject: Undeliverable: Offer\n" +
                "Date: " + received.ToUniversalTime().ToString("r") + "\nX-Outlook-MessageClass: REPORT.IPM.Note.NDR\n\n" +
                "Delivery to the following recipient failed permanently: " + address + "\n";
        }

        /// <summary>Answers the contact folder dialog of an Outlook source: the "Contacts" folder, OK.</summary>
        static bool ChooseContactsFolder(Form form)
        {
            TreeView tree = (TreeView)Member(form, "treeFolders");
            if (tree == null)
                return false;
            foreach (TreeNode node in tree.Nodes)
                foreach (TreeNode child in node.Nodes)
                    if (child.Text == "Contacts")
                        tree.SelectedNode = child;
            ((Button)Member(form, "btnOK")).PerformClick();
            return true;
        }

        static object Member(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(owner);
        }

        static int CountOf(string text, string part)
        {
            return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
        }

        static EmailAccount Account(int port)
        {
            EmailAccount account = new EmailAccount("Loopback", null);
            account.FromName = "Shop";
            account.FromAddress = "shop@example.com";
            account.ReplyToAddress = "reply@example.com";
            account.SMTPServer = "127.0.0.1:" + port;
            return account;
        }

        static Customer Recipient(string name, string mail, string fax)
        {
            Customer customer = new Customer();
            customer.Fields["Name"].Value = name;
            customer.Fields["Mail"].Value = mail;
            customer.Fields["Fax"].Value = fax;
            return customer;
        }

        /// <summary>
        /// Starts a run as the main window's send button does (Main.StartDocumentSender) and waits,
        /// bounded, until it is over.
        /// </summary>
        static DocumentSender Send(ProjectFile project, bool mail, bool fax, bool letter, bool optimal, params Customer[] customers)
        {
            DocumentSender sender = Start(project, mail, fax, letter, optimal, customers);
            Assert.True(ProgramTestSupport.Pump(() => !sender.IsBusy, 40000), "sending did not end");
            return sender;
        }

        /// <summary>Checks the addresses as the main window's "check e-mail addresses" run does.</summary>
        static DocumentSender Check(params Customer[] customers)
        {
            CustomerCollection recipients = new CustomerCollection();
            foreach (Customer customer in customers)
                recipients.Add(customer);
            DocumentSender sender = new DocumentSender(recipients, NewProject(), true, true, true, false, false);
            sender.Initialize();
            sender.StartMailTesting(LandaniaPreferences.Instance.SendFaxWhenMailFails, false);
            Assert.True(ProgramTestSupport.Pump(() => !sender.IsBusy, 40000), "checking did not end");
            return sender;
        }

        static DocumentSender Start(ProjectFile project, bool mail, bool fax, bool letter, bool optimal, params Customer[] customers)
        {
            CustomerCollection recipients = new CustomerCollection();
            foreach (Customer customer in customers)
                recipients.Add(customer);
            DocumentSender sender = new DocumentSender(recipients, project, mail, fax, letter, LandaniaPreferences.Instance.SendOneBCCMail, optimal);
            sender.Initialize();
            sender.StartSending();
            return sender;
        }

        /// <summary>
        /// The settings a sending run reads: every kind of log line on, and the browser that prints
        /// letters registered (App Paths\IEXPLORE.EXE names the stand-in's file, as Windows names
        /// iexplore.exe). Dispose puts the old values back.
        /// </summary>
        sealed class SendingSettings : IDisposable
        {
            const string BrowserKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";
            const string OutlookKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
            readonly TypeOfInfoToWriteInLog m_Mail, m_Fax, m_Analyze;
            readonly LandaNia.Logic.EMail.EMailValidationType m_CheckLevel;
            readonly object m_Browser, m_Outlook;
            readonly OperationOnFoundEmails m_Bounced;
            readonly bool m_Bcc;
            readonly int m_BccSize;
            readonly long m_MaxInTime, m_Time;

            public SendingSettings()
            {
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                m_Mail = preferences.TypeOfInfoToWriteWhenEmailing;
                m_Fax = preferences.TypeOfInfoToWriteWhenFaxing;
                m_Analyze = preferences.TypeOfInfoToWriteWhenAnalyzing;
                m_CheckLevel = preferences.TestMailingValidationLevel;
                m_Bcc = preferences.SendOneBCCMail;
                m_BccSize = preferences.MaxNumOfEmailsInBCC;
                m_MaxInTime = preferences.MaxEMailsSendInTime;
                m_Time = preferences.EMailsSendTime;
                MailOptions(false, 50, 0, 0);
                TypeOfInfoToWriteInLog all = TypeOfInfoToWriteInLog.ValidRecords | TypeOfInfoToWriteInLog.InvalidRecords | TypeOfInfoToWriteInLog.Diagnostics;
                preferences.TypeOfInfoToWriteWhenEmailing = preferences.TypeOfInfoToWriteWhenFaxing = preferences.TypeOfInfoToWriteWhenAnalyzing = all;
                m_Bounced = preferences.OperationOnBouncedEmails;
                m_Browser = Register(BrowserKey, typeof(SHDocVw.InternetExplorerClass).Assembly.Location);
                m_Outlook = Register(OutlookKey, typeof(SHDocVw.InternetExplorerClass).Assembly.Location);
            }

            /// <summary>
            /// The e-mail options: one BCC mail a batch of bccSize, and at most mailsInTime mails
            /// in seconds (set as stored: the options dialog's range check has minutes in mind).
            /// </summary>
            public void MailOptions(bool bcc, int bccSize, long mailsInTime, long seconds)
            {
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                preferences.SendOneBCCMail = bcc;
                preferences.MaxNumOfEmailsInBCC = bccSize;
                typeof(LandaniaPreferences).GetField("m_MaxEMailsSendInTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(preferences, mailsInTime);
                typeof(LandaniaPreferences).GetField("m_EMailsSendTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(preferences, seconds);
            }

            public void Dispose()
            {
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                preferences.TypeOfInfoToWriteWhenEmailing = m_Mail;
                preferences.TypeOfInfoToWriteWhenFaxing = m_Fax;
                preferences.TypeOfInfoToWriteWhenAnalyzing = m_Analyze;
                preferences.TestMailingValidationLevel = m_CheckLevel;
                MailOptions(m_Bcc, m_BccSize, m_MaxInTime, m_Time);
                preferences.OperationOnBouncedEmails = m_Bounced;
                Register(BrowserKey, m_Browser);
                Register(OutlookKey, m_Outlook);
            }

            /// <summary>Sets (or, for null, removes) the default value of a key; returns the old one.</summary>
            static object Register(string path, object value)
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(path))
                {
                    object old = key.GetValue("");
                    if (value == null)
                        key.DeleteValue("", false);
                    else
                        key.SetValue("", value);
                    return old;
                }
            }
        }

        /// <summary>
        /// A tiny SMTP server on 127.0.0.1 (free port) that accepts every mail; each mail is kept as
        /// its envelope lines followed by its data. Every read is bounded.
        /// </summary>
        sealed class SmtpReceiver : IDisposable
        {
            readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
            readonly Thread m_Thread;
            volatile bool m_Stop;
            public readonly List<string> Messages = new List<string>();
            public readonly List<DateTime> Times = new List<DateTime>();
            public readonly int Port;

            public SmtpReceiver()
            {
                m_Listener.Start();
                Port = ((IPEndPoint)m_Listener.LocalEndpoint).Port;
                m_Thread = new Thread(Serve);
                m_Thread.IsBackground = true;
                m_Thread.Start();
            }

            void Serve()
            {
                while (!m_Stop)
                {
                    if (!m_Listener.Pending())
                    {
                        Thread.Sleep(20);
                        continue;
                    }
                    using (TcpClient client = m_Listener.AcceptTcpClient())
                    {
                        try { Talk(client); }
                        catch (IOException) { }
                    }
                }
            }

            void Talk(TcpClient client)
            {
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII);
                writer.NewLine = "\r\n";
                writer.AutoFlush = true;
                writer.WriteLine("220 localhost");
                StringBuilder mail = new StringBuilder();
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        while ((line = reader.ReadLine()) != null && line != ".")
                            mail.AppendLine(line);
                        lock (Messages)
                        {
                            Times.Add(DateTime.Now);
                            Messages.Add(mail.ToString());
                        }
                        mail = new StringBuilder();
                        writer.WriteLine("250 queued");
                    }
                    else if (command.StartsWith("QUIT"))
                    {
                        writer.WriteLine("221 bye");
                        return;
                    }
                    else
                    {
                        if (command.StartsWith("MAIL") || command.StartsWith("RCPT"))
                            mail.AppendLine(line);
                        writer.WriteLine("250 ok");
                    }
                }
            }

            public void Dispose()
            {
                m_Stop = true;
                m_Thread.Join(5000);
                m_Listener.Stop();
            }
        }

        #endregion
    }
}
