/*
 * Drives the main window's sending jobs end to end and checks what reaches the outside: mails at a
 * loopback SMTP receiver, fax jobs and printouts in folders under the support's folder, PDFs in
 * the CUPS PDF folder, log boxes and a file-based contact store. RunMainWindow opens Main on the
 * support's UI thread and hands each test the window and its project. Start loads a TestSource of
 * made recipients through Main's private RecipientsLoader property, ticks a radio button and
 * invokes btnSend_Click; Send then waits until the sender's thread ends. SendingSettings saves the
 * preferences and registry entries a run reads and restores them on Dispose, so it wraps the
 * window's whole run. Private members are reached by name through reflection, so renaming a
 * control or handler breaks these tests.
 */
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
    /// The sending jobs of the send tab, started as a user starts them: the main window, its radio
    /// buttons and its send button, on recipients and documents made here.
    /// </summary>
    public class SendingJobsTests
    {
        [Fact]
        public void Email_EachRecipientGetsItsMergedMailThroughTheAccountsSmtpServer()
        {
            // The receiver listens from its constructor on, so its port is known before the
            // account is built; the using blocks dispose in reverse, settings first and receiver
            // last.
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                // The attachment and image are written into the support's folder so their paths
                // can go into the project.
                string attachment = Path.Combine(support.Folder, "terms.txt");
                File.WriteAllText(attachment, "terms of trade");
                string image = Path.Combine(support.Folder, "logo.gif");
                new System.Drawing.Bitmap(4, 4).Save(image, System.Drawing.Imaging.ImageFormat.Gif);
                // Set inside the body while the window is open, read after it has closed.
                string mailLog = null;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.Subject = "Offer for " + NameField;
                    // The image is referenced by its file path; the assertion on the received HTML
                    // expects a cid: reference in its place.
                    project.Mail.HTML = "<html><body>Dear " + NameField + ",<img src=\"" + image + "\"></body></html>";
                    project.Mail.Attachements.Add(new Attachement(attachment));
                    // Two recipients without fax numbers, each expected to get one mail.
                    Send(main, "rdBtnOnlyMail", Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""));
                    mailLog = Log(main, "txtEmailLog");
                });
                Assert.Equal(2, smtp.Messages.Count);
                // Each stored message begins with its MAIL and RCPT lines, so a recipient's RCPT
                // line finds its message.
                string anna = smtp.Messages.Find(m => m.Contains("RCPT TO:<anna@example.org>"));
                Assert.NotNull(anna);
                Assert.Contains("Subject: Offer for Anna", anna);
                // The HTML part arrives Base64-encoded, so it is decoded before the merged name
                // and the cid: reference are looked for.
                Assert.Contains("Dear Anna,<img src=\"cid:", HtmlPart(anna));
                Assert.Contains("Reply-To: reply@example.com", anna);
                // The account's FromName and FromAddress together give the quoted From display
                // form; the attachment's file name must appear as well.
                Assert.Contains("\"Shop\" <shop@example.com>", anna);
                Assert.Contains("terms.txt", anna);
                Assert.Contains("(anna@example.org)", mailLog);
            }
        }

        [Fact]
        public void Email_BccBatchesOfTheOptionsSizeWaitForTheSendingTimeLimit()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                // BCC batches of 2 and at most 1 mail per 3000 ms: three recipients make 2 mails,
                // one with 2 recipients and one with 1.
                settings.MailOptions(true, 2, 1, 3000);
                DateTime started = DateTime.MinValue;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>News</body></html>";
                    // Taken just before the send so the time check below measures from the start
                    // of the run.
                    started = DateTime.Now;
                    DocumentSender sender = Send(main, "rdBtnOnlyMail",
                        Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""), Recipient("Carl", "carl@example.org", ""));
                    // 3 recipients in batches of 2 give 2 mails: 3 / 2 rounded up.
                    Assert.Equal(2, sender.StartNumOfMailsToBeSend);
                    // With faxes and letters in the run as well, the run ends once the batches are sent.
                    project.Fax.HTML = project.Letter.HTML = project.Mail.HTML;
                    // This run adds a third message; only the first two are examined below.
                    Send(main, "rdBtnOptimalDelivery", Recipient("Dora", "dora@example.org", ""));
                });
                Assert.Equal(3, smtp.Messages.Count);
                // The first batch's envelope names both recipients.
                Assert.Equal(2, CountOf(smtp.Messages[0], "RCPT TO:"));
                // Everything from the Date header on is the message data; no recipient address may
                // appear there, so the batch's addresses travel only in the envelope.
                string data = smtp.Messages[0].Substring(smtp.Messages[0].IndexOf("\nDate:"));
                Assert.DoesNotContain("@example.org", data);
                Assert.Equal(1, CountOf(smtp.Messages[1], "RCPT TO:"));
                // With 1 mail per 3000 ms the second batch has to wait; the check asks for 2 s of
                // those 3.
                Assert.True(smtp.Times[1] - started >= TimeSpan.FromSeconds(2), "the second batch did not wait for the time limit");
            }
        }

        [Fact]
        public void Fax_TheMergedFaxReachesTheOutboxWithTheRecipientsNumber()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                string faxLog = null;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Fax.HTML = "<html><body>Fax for " + NameField + "</body></html>";
                    // Fax-only run for one recipient with no e-mail address; the number has a
                    // plus, spaces, brackets and a dash.
                    DocumentSender sender = Send(main, "rdBtnOnlyFax", Recipient("Carl", "", "+49 (30) 123-45"));
                    Assert.Empty(sender.FailedFaxRecipients);
                    faxLog = Log(main, "txtFaxLog");
                });
                // Fax jobs are expected in LANDANIA_FAX_OUTBOX under the support's folder, one
                // .job file per fax.
                string outbox = Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX");
                string[] jobs = Directory.GetFiles(outbox, "*.job");
                Assert.Single(jobs);
                string job = File.ReadAllText(jobs[0]);
                // Only the digits of +49 (30) 123-45 remain: 493012345.
                Assert.Contains("FaxNumber=493012345", job);
                Assert.Contains("RecipientName=Carl", job);
                // The merged document lies beside the job as 1.html, with the name field filled
                // in.
                Assert.Contains("Fax for Carl", File.ReadAllText(Path.Combine(outbox, "1.html")));
                Assert.Contains("Carl", faxLog);
            }
        }

        [Fact]
        public void Letter_TheMergedLetterIsPrintedThroughTheLettersPrinter()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Letter.HTML = "<html><body>Letter for " + NameField + "</body></html>";
                    // Letter-only run for a recipient with neither address nor fax number;
                    // SendingSettings has set OnlyPrintWhenAddressAvailable to false for the run.
                    DocumentSender sender = Send(main, "rdBtnOnlyLetter", Recipient("Dora", "", ""));
                    Assert.Empty(sender.FailedLetterRecipients);
                    Assert.Contains("Dora", Log(main, "txtPrinterLog"));
                });
                // A copy of each printout lands in LANDANIA_PRINTOUT; its file name is what
                // RemoveCupsPdf matches the PDF printer's output on.
                string[] printed = Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_PRINTOUT"));
                Assert.Single(printed);
                Assert.Contains("Letter for Dora", File.ReadAllText(printed[0]));
                Assert.True(RemoveCupsPdf(printed[0]), "the letter did not reach the printer");
            }
        }

        [Fact]
        public void OptimalSending_FallsOverFromMailToFaxToLetterWithACoverPageBeforeTheAddedLetters()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>Mail for " + NameField + "</body></html>";
                    project.Fax.HTML = "<html><body>Fax for " + NameField + "</body></html>";
                    project.Letter.HTML = "<html><body>Letter for " + NameField + "</body></html>";
                    // The second run keeps the first run's log lines (the log question is answered No).
                    for (int run = 0; run < 2; run++)
                    {
                        // Per run: the first address is well formed and goes by mail, the other
                        // two use (at) and fail; the one of those with a fax number goes by fax,
                        // the one without falls to a letter. So 2 failed mails, 1 fax and 1
                        // letter.
                        DocumentSender sender = Send(main, "rdBtnOptimalDelivery",
                            Recipient("Emma", "emma@example.org", "0301234"),
                            Recipient("Finn", "finn(at)example", "0305678"),
                            Recipient("Gina", "gina(at)example", ""));
                        Assert.Equal(2, sender.FailedEmailsRecipients.Count);
                        Assert.Equal(1, sender.NumOfFaxesToBeSend);
                        Assert.Equal(1, sender.NumOfLettersToBePrinted);
                    }
                });
                // Each run sends one mail: 2 messages in all, the second run's at index 1.
                Assert.Equal(2, smtp.Messages.Count);
                Assert.Contains("RCPT TO:<emma@example.org>", smtp.Messages[1]);
                // One fax job per run, 2 in all; 1.html holds the first run's merged fax.
                Assert.Equal(2, Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX"), "*.job").Length);
                Assert.Contains("Fax for Finn", File.ReadAllText(Path.Combine(support.Folder, "LANDANIA_FAX_OUTBOX", "1.html")));
                string[] printed = Directory.GetFiles(Path.Combine(support.Folder, "LANDANIA_PRINTOUT"));
                // The test expects sorting by name to put each run's cover page just before its
                // letter: 4 files for 2 runs, even entries cover pages, odd entries letters.
                Array.Sort(printed);
                Assert.Equal(4, printed.Length);
                for (int i = 0; i < 4; i += 2)
                {
                    // The cover page holds no merged letter text.
                    Assert.DoesNotContain("Letter for", File.ReadAllText(printed[i]));
                    Assert.Contains("Letter for Gina", File.ReadAllText(printed[i + 1]));
                    // The non-short-circuit & makes both PDFs be waited for and deleted even when
                    // the first one is missing.
                    Assert.True(RemoveCupsPdf(printed[i]) & RemoveCupsPdf(printed[i + 1]), "a letter did not reach the printer");
                }
            }
        }

        [Fact]
        public void PauseHoldsTheRunAndResumeGoesOn_AbortStopsIt()
        {
            using (SmtpReceiver smtp = new SmtpReceiver())
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (SendingSettings settings = new SendingSettings())
            {
                // No BCC and one mail per 3000 ms, so the worker waits between mails; the pause is
                // set during such a wait.
                settings.MailOptions(false, 1, 1, 3000);
                string mainLog = null;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Mail.EmailAccount = Account(smtp.Port);
                    project.Mail.HTML = "<html><body>News</body></html>";
                    DocumentSender sender = Start(main, "rdBtnOnlyMail",
                        Recipient("Anna", "anna@example.org", ""), Recipient("Bert", "bert@example.org", ""), Recipient("Carl", "carl@example.org", ""));
                    // The first mail has arrived; the time limit holds the second back.
                    Assert.True(ProgramTestSupport.Pump(() => smtp.Messages.Count == 1, 20000));
                    // Paused while the worker waits between two mails.
                    Assert.True(ProgramTestSupport.Pump(() => ((Label)Member(main, "lblCurProgressMail")).Text == "Waiting to send the next e-mail...", 5000));
                    Thread.Sleep(200);
                    CheckBox pause = (CheckBox)Member(main, "chkPause");
                    // Setting Checked raises the box's CheckedChanged handler on this thread, so
                    // InPause and the button text are checked right after.
                    pause.Checked = true;
                    Assert.True(sender.InPause);
                    Assert.Equal("Resume", pause.Text);
                    // 4 s is longer than the 3 s limit, so the second mail would have come in this
                    // time without the pause.
                    Assert.False(ProgramTestSupport.Pump(() => smtp.Messages.Count > 1, 4000), "a mail went out in the pause");
                    pause.Checked = false;
                    Assert.Equal("Pause", pause.Text);
                    Assert.True(ProgramTestSupport.Pump(() => smtp.Messages.Count == 2, 20000), "no mail after resuming");
                    // Abort is clicked by invoking its handler directly; Ended then waits for the
                    // send thread to finish.
                    Click(main, "btnAbort_Click");
                    Assert.True(Ended(sender, 10000), "the run did not stop");
                    mainLog = Log(main, "txtLog");
                });
                // Waits 2.5 s more after the window has closed before counting, so a mail sent
                // late would still be counted.
                Thread.Sleep(2500);
                Assert.Equal(2, smtp.Messages.Count);
                Assert.Contains("Sending was aborted.", mainLog);
            }
        }

        [Fact]
        public void CheckEmailAddresses_EachAddressIsJudgedAtTheOptionsLevelAndLogged()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                string mailLog = null, faxLog = null;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    // Port 25 is given, and no SmtpReceiver is started in this test.
                    project.Mail.EmailAccount = Account(25);
                    // At the Domain level the first address is judged valid and the (at) address
                    // invalid, so FailedEmailsRecipients has 1 entry.
                    LandaniaPreferences.Instance.TestMailingValidationLevel = LandaNia.Logic.EMail.EMailValidationType.Domain;
                    DocumentSender sender = Send(main, "rdBtnCheckEMailAddresses", Recipient("Anna", "anna@127.0.0.1", ""), Recipient("Bert", "bert(at)example", ""),
                        Recipient("Carl", "", "0049 30 1234 5678 9012 34"));
                    Assert.Equal(1, sender.FailedEmailsRecipients.Count);
                    faxLog = Log(main, "txtFaxLog");
                    // The MX lookup is Windows' DNS API; where it is missing the check ends in the program's message.
                    LandaniaPreferences.Instance.TestMailingValidationLevel = LandaNia.Logic.EMail.EMailValidationType.MXRecords;
                    // A second run at the MX level; the mail log read after it holds the lines of
                    // both runs.
                    Send(main, "rdBtnCheckEMailAddresses", Recipient("Anna", "anna@127.0.0.1", ""));
                    mailLog = Log(main, "txtEmailLog");
                });
                Assert.Contains("Invalid fax number: 0049 30 1234 5678 9012 34", faxLog);
                Assert.Contains("Valid e-mail address: anna@127.0.0.1", mailLog);
                Assert.Contains("Invalid e-mail address: bert(at)example", mailLog);
                Assert.Contains("The e-mail address is not well formatted.", mailLog);
                Assert.Contains("Reason: The domain 127.0.0.1 has no MX records.", mailLog);
            }
        }

        [Fact]
        public void RecoverBouncedEmails_ReportsSinceTheChosenTimeGiveTheFailedAddressesWhichAreMarkedInTheSource()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                // A file-based store under the support's folder: one .contact file per contact,
                // one .eml file per received mail.
                string store = Path.Combine(support.Folder, "LANDANIA_OUTLOOK_STORE");
                Directory.CreateDirectory(Path.Combine(store, "Contacts"));
                Directory.CreateDirectory(Path.Combine(store, "Inbox"));
                File.WriteAllText(Path.Combine(store, "Contacts", "1.contact"), "FirstName: Anna\nEmail1Address: anna@example.org\n");
                File.WriteAllText(Path.Combine(store, "Contacts", "2.contact"), "FirstName: Bert\nEmail1Address: bert@example.org\n");
                string report = Path.Combine(store, "Inbox", "1.eml");
                string oldReport = Path.Combine(store, "Inbox", "2.eml");
                // One report received now, inside the last day the time dialog is answered with,
                // and one three days old, outside it.
                File.WriteAllText(report, Report(DateTime.Now, "bert@example.org"));
                File.WriteAllText(oldReport, Report(DateTime.Now.AddDays(-3), "anna@example.org"));
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                // Found reports are deleted, addresses may be changed in the source, and no
                // optimal send follows.
                preferences.OperationOnBouncedEmails = OperationOnFoundEmails.DeleteEmails;
                preferences.BEHCanModifyEmailInDataSource = true;
                preferences.StartOptimalSendingAfterBEH = false;
                // The first entry of the mark list; SendingSettings adds /invalid when the list is
                // empty, so an entry exists.
                preferences.BEHParameterToAddAfterInvalidEmail = preferences.InvalidEmailParameters[0];
                // AnswerBounceDialogs answers the folder choosers and the time dialog opened while
                // recovering.
                support.OnDialog = AnswerBounceDialogs;
                string mainLog = null;
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    // Outlook chosen as the recipients source, as the To button's chooser hands it on.
                    main.GetType().GetMethod("ChangeMailSelection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { RecipientsSource.Outlook, "" });
                    RadioButton recover = (RadioButton)Member(main, "rdBtnRecoverBouncedEmails");
                    recover.Checked = true;
                    Assert.True(recover.Enabled, "bounce recovery is not available");
                    Click(main, "btnSend_Click");
                    mainLog = Log(main, "txtLog");
                });
                // Only the recent report is deleted; the old one lies before the chosen time.
                Assert.False(File.Exists(report));
                Assert.True(File.Exists(oldReport));
                // The reported address gets a space and the mark appended; the other contact's
                // line is unchanged and still ends right after the address.
                Assert.Contains("Email1Address: bert@example.org /", File.ReadAllText(Path.Combine(store, "Contacts", "2.contact")));
                Assert.Contains("Email1Address: anna@example.org\n", File.ReadAllText(Path.Combine(store, "Contacts", "1.contact")));
                Assert.Contains("1", mainLog);
            }
        }

        [Fact]
        public void Logs_TheLogOfATabIsPrintedOnThePrinter()
        {
            // The printer is CUPS' PDF queue (cups-pdf).
            string output = ProgramTestSupport.CupsPdfFolder;
            // The folder is created so GetFiles works before any PDF exists; files already there
            // are listed so only a new one counts.
            Directory.CreateDirectory(output);
            List<string> before = new List<string>(Directory.GetFiles(output, "*.pdf"));
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    project.Fax.HTML = "<html><body>Fax for " + NameField + "</body></html>";
                    Send(main, "rdBtnOnlyFax", Recipient("Carl", "", "0301234"));
                    TabControl logs = (TabControl)Member(main, "tbCrlLogFiles");
                    logs.SelectedTab = (TabPage)Member(main, "tabPageFaxLog");
                    // A paragraph taller than a page is printed too.
                    ((RichTextBox)Member(main, "txtFaxLog")).AppendText("\n" + new StringBuilder().Insert(0, "word ", 3000));
                    // The print dialog is answered OK, on the default printer.
                    support.OnDialog = delegate (Form form)
                    {
                        // Setting DialogResult closes the modal print dialog with OK.
                        form.DialogResult = DialogResult.OK;
                        return true;
                    };
                    Click(main, "btnPrintLog_Click");
                    // Cleared after the click so later dialogs are not answered OK.
                    support.OnDialog = null;
                });
                string pdf = null;
                Assert.True(ProgramTestSupport.Pump(delegate
                {
                    // Only a file not listed before and longer than zero bytes counts as the
                    // printout.
                    foreach (string file in Directory.GetFiles(output, "*.pdf"))
                        if (!before.Contains(file) && new FileInfo(file).Length > 0)
                            pdf = file;
                    return pdf != null;
                }, 20000), "no printout of the log in " + output);
                File.Delete(pdf);
            }
        }

        [Fact]
        public void Thumbnails_DocumentsThatCannotBeDrawnLeaveTheSendTabsThumbnailsBlank()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            {
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    // The same plain HTML for all three documents; each thumbnail must still have
                    // no image.
                    project.Mail.HTML = project.Fax.HTML = project.Letter.HTML = "<html><body>Offer for you</body></html>";
                    TabControl tabs = (TabControl)Member(main, "tabCtrl");
                    tabs.SelectedTab = (TabPage)Member(main, "tabPageSendDocuments");
                    // Lets the tab switch and the thumbnail controls' handlers run before their
                    // images are read.
                    Application.DoEvents();
                    foreach (string thumbnail in new string[] { "htmlThumbCtlMail", "htmlThumbCtlFax", "htmlThumbCtlLetter" })
                        Assert.Null(((LandaNia.Editors.PictureBoxEx)Member(Member(main, thumbnail), "picThumbNail")).Image);
                });
            }
        }

        [Fact]
        public void OptimalSending_MergesRunningAtOnceEachKeepTheirOwnRecipientsValues()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                RunMainWindow(support, delegate (Main main, ProjectFile project)
                {
                    // The mail, fax and letter threads merge their documents at once, as here.
                    string html = "<html><body>" + NameField + " " + DocumentParser.FormatUserField(new Customer().Fields["Fax"]) + "</body></html>";
                    List<string> wrong = new List<string>();
                    List<Thread> threads = new List<Thread>();
                    foreach (string name in new string[] { "Dirk", "Frank", "Gina" })
                    {
                        Customer recipient = Recipient(name, "", "+32 2 111 00 0" + name.Length);
                        // Merged once on this thread to get the reference every concurrent merge
                        // must match.
                        string merged = DocumentParser.ParseDocument(project.Letter, recipient, html);
                        Assert.Contains(name + " +32 2 111 00 0" + name.Length, merged);
                        // Each thread merges its own recipient 300 times while the others merge
                        // theirs; a differing result or an exception is recorded under the list's
                        // lock.
                        Thread thread = new Thread(delegate ()
                        {
                            try
                            {
                                for (int i = 0; i < 300; i++)
                                    if (DocumentParser.ParseDocument(project.Letter, recipient, html) != merged)
                                        lock (wrong)
                                            wrong.Add(name);
                            }
                            catch (Exception e)
                            {
                                lock (wrong)
                                    wrong.Add(name + ": " + e);
                            }
                        });
                        threads.Add(thread);
                        thread.Start();
                    }
                    // Join waits for all three threads, so every recorded mismatch is in the list
                    // before it is checked.
                    foreach (Thread thread in threads)
                        thread.Join();
                    Assert.Empty(wrong);
                });
            }
        }

        [Fact]
        public void RecoverBouncedEmails_TheMarkAddedInTheOptionsReachesTheAddressesReportedInTheChosenFolder()
        {
            using (ProgramTestSupport support = new ProgramTestSupport(false))
            using (new SendingSettings())
            {
                string store = Path.Combine(support.Folder, "LANDANIA_OUTLOOK_STORE");
                // A subfolder of the inbox holds the report that should be processed; the other
                // report sits in the inbox itself.
                string notices = Path.Combine(store, "Inbox", "Failure Notices");
                Directory.CreateDirectory(Path.Combine(store, "Contacts"));
                Directory.CreateDirectory(notices);
                File.WriteAllText(Path.Combine(store, "Contacts", "1.contact"), "FirstName: Anna\nEmail1Address: anna@example.org\n");
                File.WriteAllText(Path.Combine(store, "Contacts", "2.contact"), "FirstName: Bert\nEmail1Address: bert@example.org\n");
                File.WriteAllText(Path.Combine(notices, "1.eml"), Report(DateTime.Now, "bert@example.org"));
                File.WriteAllText(Path.Combine(store, "Inbox", "1.eml"), Report(DateTime.Now, "anna@example.org"));
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                preferences.OperationOnBouncedEmails = OperationOnFoundEmails.DeleteEmails;
                preferences.BEHCanModifyEmailInDataSource = true;
                preferences.StartOptimalSendingAfterBEH = false;
                // A first start's empty mark list.
                System.Collections.Specialized.StringCollection oldMarks = preferences.InvalidEmailParameters;
                // The saved list is put back in the finally below, before SendingSettings' Dispose
                // removes /invalid from it.
                preferences.InvalidEmailParameters = new System.Collections.Specialized.StringCollection();
                // Answers, in turn, the options window, the parameter editor it opens and the
                // folder chooser; any other form goes to AnswerBounceDialogs.
                support.OnDialog = delegate (Form form)
                {
                    if (form is LandaNia.UI.OptionForms.LandaniaOptionsFRM)
                    {
                        // Edit > Add "/bounced" > OK on the bounced e-mails page: the mark box and the checkbox show the mark added.
                        Control page = (Control)Member(form, "m_ActivePage");
                        ((Button)Member(page, "btnEdit")).PerformClick();
                        Assert.Equal("/bounced", ((ComboBox)Member(page, "cmbBEHInvalidEmailParameter")).SelectedItem);
                        Assert.Contains("\"/bounced\"", ((CheckBox)Member(page, "chkCanModifyEmailInDataSource")).Text);
                        ((LandaNia.UI.OptionForms.LandaniaOptionsFRM)form).CloseWithOK();
                        return true;
                    }
                    if (form is LandaNia.UI.ParameterEditor)
                    {
                        ((TextBox)Member(form, "txtParameter")).Text = "/bounced";
                        ((Button)Member(form, "btnAdd")).PerformClick();
                        ((Button)Member(form, "btnOK")).PerformClick();
                        return true;
                    }
                    if (form is LandaNia.UI.OutlookInboxFolderChooser)
                    {
                        TreeView tree = (TreeView)Member(form, "treeFolders");
                        // The first node's first child's first child, the Failure Notices folder,
                        // as the next assertion checks.
                        tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
                        Assert.Equal("Failure Notices", tree.SelectedNode.Text);
                        ((Button)Member(form, "btnOK")).PerformClick();
                        return true;
                    }
                    return AnswerBounceDialogs(form);
                };
                try
                {
                    RunMainWindow(support, delegate (Main main, ProjectFile project)
                    {
                        // The recovery link opens the options window answered above; the mark
                        // added there must become the one added after invalid e-mails.
                        main.GetType().GetMethod("linkEmailRecovery_LinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, null });
                        Assert.Equal("/bounced", preferences.BEHParameterToAddAfterInvalidEmail);
                        main.GetType().GetMethod("ChangeMailSelection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { RecipientsSource.Outlook, "" });
                        ((RadioButton)Member(main, "rdBtnRecoverBouncedEmails")).Checked = true;
                        Click(main, "btnSend_Click");
                    });
                }
                finally
                {
                    // Restored even if the window's run failed, so the shared preferences get
                    // their list back.
                    preferences.InvalidEmailParameters = oldMarks;
                }
                // The report in the chosen folder is deleted and its address marked; the report in
                // the inbox itself is left, and its address unchanged.
                Assert.False(File.Exists(Path.Combine(notices, "1.eml")));
                Assert.True(File.Exists(Path.Combine(store, "Inbox", "1.eml")));
                Assert.Contains("Email1Address: bert@example.org /bounced", File.ReadAllText(Path.Combine(store, "Contacts", "2.contact")));
                Assert.Contains("Email1Address: anna@example.org\n", File.ReadAllText(Path.Combine(store, "Contacts", "1.contact")));
            }
        }

        #region Support

        /// <summary>The recipient's first-name field as the editors insert it.</summary>
        static readonly string NameField = DocumentParser.FormatUserField(new Customer().Fields["Name"]);

        /// <summary>
        /// Waits (bounded) for the PDF of a print-out's job on CUPS's PDF printer (cups-pdf names it
        /// after the job's title, the print-out's name) and deletes it; returns whether it came.
        /// </summary>
        static bool RemoveCupsPdf(string printOut)
        {
            string output = ProgramTestSupport.CupsPdfFolder;
            string[] pdfs = new string[0];
            // pdfs is assigned inside the condition, so once Pump succeeds it holds the matches of
            // the last check; the first is deleted.
            if (!ProgramTestSupport.Pump(() => Directory.Exists(output) && (pdfs = Directory.GetFiles(output, Path.GetFileName(printOut) + "*.pdf")).Length > 0, 20000))
                return false;
            File.Delete(pdfs[0]);
            return true;
        }

        /// <summary>The HTML part of a received mail, decoded.</summary>
        static string HtmlPart(string message)
        {
            // Finds the text/html part header, ignoring case; its body begins after the next blank
            // line and ends before the next line starting with --, the MIME boundary.
            int part = message.IndexOf("content-type: text/html", StringComparison.OrdinalIgnoreCase);
            int start = message.IndexOf("\n\n", part) + 2;
            int end = message.IndexOf("\n--", start);
            return Encoding.UTF8.GetString(Convert.FromBase64String(message.Substring(start, end - start)));
        }

        /// <summary>A delivery-failure report (as the store keeps it) for an address, received at a time.</summary>
        static string Report(DateTime received, string address)
        {
            // Headers, a blank line, then a body naming the failed address; Date is written in UTC
            // in RFC 1123 form, and the message class header marks the mail as a REPORT.
            return "From: Mail Delivery System <postmaster@example.net>\nTo: shop@example.com\nSubject: Undeliverable: Offer\n" +
                "Date: " + received.ToUniversalTime().ToString("r") + "\nX-Outlook-MessageClass: REPORT.IPM.Note.NDR\n\n" +
                "Delivery to the following recipient failed permanently: " + address + "\n";
        }

        /// <summary>
        /// Answers the dialogs of a bounce recovery: the Outlook source's contact folder
        /// ("Contacts"), the inbox (as offered) and the earliest time (a day ago).
        /// </summary>
        static bool AnswerBounceDialogs(Form form)
        {
            // The inbox chooser is accepted with the folder it preselects by setting DialogResult.
            if (form is LandaNia.UI.OutlookInboxFolderChooser)
            {
                form.DialogResult = DialogResult.OK;
                return true;
            }
            // Both the date and the time picker are set to a day ago, so reports received since
            // then count.
            if (form is MinReceiveTime)
            {
                ((DateTimePicker)Member(form, "dtpDate")).Value = DateTime.Now.AddDays(-1);
                ((DateTimePicker)Member(form, "dtpTime")).Value = DateTime.Now.AddDays(-1);
                form.DialogResult = DialogResult.OK;
                return true;
            }
            // Any other form is treated as the contact folder chooser; Member gives null when the
            // form has no treeFolders field, and false is returned then.
            TreeView tree = (TreeView)Member(form, "treeFolders");
            if (tree == null)
                return false;
            // Searches only the second tree level for a node named Contacts; if several match, the
            // last one stays selected.
            foreach (TreeNode node in tree.Nodes)
                foreach (TreeNode child in node.Nodes)
                    if (child.Text == "Contacts")
                        tree.SelectedNode = child;
            ((Button)Member(form, "btnOK")).PerformClick();
            return true;
        }

        /// <summary>
        /// Reads a private instance field by name from the object's runtime type; a missing name
        /// gives null, not an exception, and private fields of base classes are not found.
        /// </summary>
        static object Member(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : field.GetValue(owner);
        }

        static int CountOf(string text, string part)
        {
            // Counts occurrences by splitting on part: two occurrences split the text into 3
            // pieces, and 3 - 1 = 2.
            return text.Split(new string[] { part }, StringSplitOptions.None).Length - 1;
        }

        static EmailAccount Account(int port)
        {
            // The SMTP server is given as host:port, so mail goes to the loopback receiver; the
            // e-mail test checks the From name, From address and Reply-To in the headers.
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
            // Only the Name, Mail and Fax fields are set; an empty string stands for a missing
            // address or number.
            customer.Fields["Name"].Value = name;
            customer.Fields["Mail"].Value = mail;
            customer.Fields["Fax"].Value = fax;
            return customer;
        }

        /// <summary>
        /// Opens the main window as the program does and hands it and its project to body, on the
        /// support's UI thread; closes it afterwards.
        /// </summary>
        static void RunMainWindow(ProgramTestSupport support, Action<Main, ProjectFile> body)
        {
            // Creation, body and closing all run inside support.Run, bounded by 90.
            support.Run(delegate
            {
                Main main = new Main();
                main.Show();
                Application.DoEvents();
                try
                {
                    // body gets the window's own project from its private m_ProjectFile field, so
                    // document edits in body are what the send uses.
                    body(main, (ProjectFile)Member(main, "m_ProjectFile"));
                }
                finally
                {
                    // Closed in finally so a failed assertion in body still closes the window.
                    main.Close();
                }
            }, 90);
        }

        /// <summary>
        /// Gives the main window the recipients as its loaded source, checks the send tab's radio
        /// button (in optimal delivery all three channels) and clicks send.
        /// </summary>
        static DocumentSender Start(Main main, string radioButton, params Customer[] customers)
        {
            CustomerCollection recipients = new CustomerCollection();
            foreach (Customer customer in customers)
                recipients.Add(customer);
            // RecipientsLoader is a non-public property; setting it makes the made recipients the
            // loaded source.
            main.GetType().GetProperty("RecipientsLoader", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new TestSource(recipients), null);
            ((RadioButton)Member(main, radioButton)).Checked = true;
            // All three optimal channel boxes are ticked on every start, whichever radio button is
            // chosen.
            foreach (string channel in new string[] { "chkOptimalMail", "chkOptimalFax", "chkOptimalLetter" })
                ((CheckBox)Member(main, channel)).Checked = true;
            Click(main, "btnSend_Click");
            // The sender Main created for this run is read from its private field after the click.
            return (DocumentSender)Member(main, "m_DocumentSender");
        }

        /// <summary>Start, then waits (bounded) until the run is over.</summary>
        static DocumentSender Send(Main main, string radioButton, params Customer[] customers)
        {
            DocumentSender sender = Start(main, radioButton, customers);
            // Fails the test here if the run is still going after 40 s.
            Assert.True(Ended(sender, 40000), "sending did not end");
            return sender;
        }

        /// <summary>Pumps (bounded) until the run's thread is over, its finishing handlers included.</summary>
        static bool Ended(DocumentSender sender, int timeoutMs)
        {
            // The send thread is read once and then polled for IsAlive through Pump.
            Thread thread = (Thread)Member(sender, "sendThread");
            return ProgramTestSupport.Pump(() => !thread.IsAlive, timeoutMs);
        }

        static void Click(Main main, string handler)
        {
            // Invokes a private event handler directly with a null sender and empty event
            // arguments.
            main.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { null, EventArgs.Empty });
        }

        /// <summary>The text of one of the main window's log boxes.</summary>
        static string Log(Main main, string box)
        {
            // Pending messages are handled first, so queued updates reach the box before it is
            // read.
            Application.DoEvents();
            return ((RichTextBox)Member(main, box)).Text;
        }

        /// <summary>A recipients source holding the given customers.</summary>
        class TestSource : DataLoaderAndMapper
        {
            /// <summary>
            /// The customers handed in; GetCustomers returns this same collection.
            /// </summary>
            readonly CustomerCollection m_Customers;

            public TestSource(CustomerCollection customers)
            {
                m_Customers = customers;
            }

            public override string LoadedDatabaseInfo { get { return "test"; } }
            public override string SourceFile { get { return ""; } }
            /// <summary>
            /// Fields of a fresh Customer, matching the type TypeOfCustomer reports.
            /// </summary>
            public override FieldCollection FieldsAvailableInSource { get { return new Customer().Fields; } }
            public override Type TypeOfCustomer { get { return typeof(Customer); } }
            public override CustomerCollection GetCustomers { get { return m_Customers; } }
            public override DataStorageAdapter DataStorageAdapter { get { return null; } }
            public override string ProgramLoadedFrom { get { return "test"; } }
            public override void RemapData() { }
            public override void ReloadData() { }
            public override void TryToLoadData() { }
        }

        /// <summary>
        /// The settings a sending run reads: every kind of log line on, and the browser that prints
        /// letters registered (App Paths\IEXPLORE.EXE names the stand-in's file, as Windows names
        /// iexplore.exe). Dispose puts the old values back.
        /// </summary>
        sealed class SendingSettings : IDisposable
        {
            /// <summary>
            /// Registry keys under App Paths; the value Register returns for each is kept and
            /// passed back to it in Dispose.
            /// </summary>
            const string BrowserKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE";
            const string OutlookKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
            /// <summary>
            /// Preference values saved by the constructor and written back in Dispose.
            /// </summary>
            readonly TypeOfInfoToWriteInLog m_Mail, m_Fax, m_Analyze;
            readonly LandaNia.Logic.EMail.EMailValidationType m_CheckLevel;
            readonly object m_Browser, m_Outlook;
            readonly OperationOnFoundEmails m_Bounced;
            readonly bool m_BounceUpdates, m_BounceSending, m_OnlyWithAddress;
            readonly string m_BounceParameter;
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
                // Every test starts from no BCC, batches of 50 and zero limits; the tests that
                // need limits call MailOptions again.
                MailOptions(false, 50, 0, 0);
                // All three flags combined, so every kind of log line is written while mailing,
                // faxing and analysing.
                TypeOfInfoToWriteInLog all = TypeOfInfoToWriteInLog.ValidRecords | TypeOfInfoToWriteInLog.InvalidRecords | TypeOfInfoToWriteInLog.Diagnostics;
                preferences.TypeOfInfoToWriteWhenEmailing = preferences.TypeOfInfoToWriteWhenFaxing = preferences.TypeOfInfoToWriteWhenAnalyzing = all;
                m_Bounced = preferences.OperationOnBouncedEmails;
                m_BounceUpdates = preferences.BEHCanModifyEmailInDataSource;
                m_OnlyWithAddress = preferences.OnlyPrintWhenAddressAvailable;
                preferences.OnlyPrintWhenAddressAvailable = false;
                m_BounceSending = preferences.StartOptimalSendingAfterBEH;
                m_BounceParameter = preferences.BEHParameterToAddAfterInvalidEmail;
                // An empty mark list gets /invalid, so bounce recovery has a mark to add; Dispose
                // removes /invalid again.
                if (preferences.InvalidEmailParameters.Count == 0)
                    preferences.InvalidEmailParameters.Add("/invalid");
                // Both keys are pointed at the assembly file of SHDocVw.InternetExplorerClass.
                m_Browser = ProgramTestSupport.Register(BrowserKey, typeof(SHDocVw.InternetExplorerClass).Assembly.Location);
                m_Outlook = ProgramTestSupport.Register(OutlookKey, typeof(SHDocVw.InternetExplorerClass).Assembly.Location);
                // The program reads Outlook's entry once per process: read it again.
                typeof(OutlookFunctions).TypeInitializer.Invoke(null, null);
            }

            /// <summary>
            /// The e-mail options: one BCC mail a batch of bccSize, and at most mailsInTime mails
            /// in milliseconds (set as stored, past the options' check of at least 200 ms a mail).
            /// </summary>
            public void MailOptions(bool bcc, int bccSize, long mailsInTime, long milliseconds)
            {
                // The BCC values go through the public properties; the count and time limits go
                // straight into private fields by reflection.
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                preferences.SendOneBCCMail = bcc;
                preferences.MaxNumOfEmailsInBCC = bccSize;
                typeof(LandaniaPreferences).GetField("m_MaxEMailsSendInTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(preferences, mailsInTime);
                typeof(LandaniaPreferences).GetField("m_EMailsSendTime", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(preferences, milliseconds);
            }

            public void Dispose()
            {
                // Writes back each value the constructor saved, then re-runs OutlookFunctions'
                // type initializer so the restored registry value is read again.
                LandaniaPreferences preferences = LandaniaPreferences.Instance;
                preferences.TypeOfInfoToWriteWhenEmailing = m_Mail;
                preferences.TypeOfInfoToWriteWhenFaxing = m_Fax;
                preferences.TypeOfInfoToWriteWhenAnalyzing = m_Analyze;
                preferences.TestMailingValidationLevel = m_CheckLevel;
                MailOptions(m_Bcc, m_BccSize, m_MaxInTime, m_Time);
                preferences.OperationOnBouncedEmails = m_Bounced;
                preferences.BEHCanModifyEmailInDataSource = m_BounceUpdates;
                preferences.OnlyPrintWhenAddressAvailable = m_OnlyWithAddress;
                preferences.StartOptimalSendingAfterBEH = m_BounceSending;
                preferences.InvalidEmailParameters.Remove("/invalid");
                preferences.BEHParameterToAddAfterInvalidEmail = m_BounceParameter;
                ProgramTestSupport.Register(BrowserKey, m_Browser);
                ProgramTestSupport.Register(OutlookKey, m_Outlook);
                typeof(OutlookFunctions).TypeInitializer.Invoke(null, null);
            }
        }

        /// <summary>
        /// A tiny SMTP server on 127.0.0.1 (free port) that accepts every mail; each mail is kept as
        /// its envelope lines followed by its data. Every read is bounded.
        /// </summary>
        sealed class SmtpReceiver : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, read back after Start.
            /// </summary>
            readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);
            readonly Thread m_Thread;
            /// <summary>
            /// Written by Dispose on the test thread and read by the serving loop, hence volatile.
            /// </summary>
            volatile bool m_Stop;
            /// <summary>
            /// Messages and Times are filled together under Messages' lock; Times[i] is when
            /// Messages[i] finished arriving.
            /// </summary>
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
                    // Polling Pending every 20 ms, not blocking in AcceptTcpClient, lets the loop
                    // notice m_Stop; clients are served one at a time.
                    if (!m_Listener.Pending())
                    {
                        Thread.Sleep(20);
                        continue;
                    }
                    using (TcpClient client = m_Listener.AcceptTcpClient())
                    {
                        // An IOException, such as a read timing out after 10 s or a dropped
                        // connection, ends only that client's session.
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
                // Greeting first; every command other than DATA and QUIT is answered 250, so
                // greetings, resets and the like pass.
                writer.WriteLine("220 localhost");
                StringBuilder mail = new StringBuilder();
                string line;
                // One connection can carry several mails; mail collects the envelope lines of the
                // current one.
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go on");
                        // Data lines are collected until the lone dot that ends them, or until the
                        // stream closes.
                        while ((line = reader.ReadLine()) != null && line != ".")
                            mail.AppendLine(line);
                        lock (Messages)
                        {
                            Times.Add(DateTime.Now);
                            Messages.Add(mail.ToString());
                        }
                        // A new builder, so the next mail on the same connection starts without
                        // this one's lines.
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
                        // Only MAIL and RCPT lines are kept, which is why each stored message
                        // begins with its sender and recipients.
                        if (command.StartsWith("MAIL") || command.StartsWith("RCPT"))
                            mail.AppendLine(line);
                        writer.WriteLine("250 ok");
                    }
                }
            }

            public void Dispose()
            {
                m_Stop = true;
                // The loop sees m_Stop within one 20 ms poll unless a client is being served; Join
                // waits at most 5 s, then the listener is closed.
                m_Thread.Join(5000);
                m_Listener.Stop();
            }
        }

        #endregion
    }
}
