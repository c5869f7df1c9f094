/*
 * Tests the licence rules and the Outlook bounced-mail functions against process-wide state: the
 * TrialStart value under HKCU\Software\IxsaRex and the LANDANIA_OUTLOOK_STORE variable. xUnit
 * builds a new LogicTests for each test, so the constructor saves the registry value and the field
 * initialiser saves the variable before every test. Dispose then restores both and deletes any
 * store folder the test created. Tests change this state only through SetTrialStart and
 * UseNewOutlookStore. The collection definition keeps these tests from running in parallel with
 * each other.
 */
using System;
using System.IO;
using System.Threading;
using LandaNia.Data;
using LandaNia.Logic;
using Microsoft.Win32;
using Xunit;
using Outlook = IxsaRex.OUTLOOK9.Interop;

namespace LandaNia.Tests
{
    /// <summary>
    /// The registry value and the store variable are the process's, so these tests run alone.
    /// </summary>
    [CollectionDefinition("Logic environment", DisableParallelization = true)]
    public class LogicEnvironmentCollection
    {
    }

    /// <summary>
    /// The licence rules (trial, numbers, features) and the bounced-mail search. Each test sets the
    /// trial start (HKCU\Software\IxsaRex, TrialStart) and the Outlook store it needs and puts
    /// them back afterwards.
    /// </summary>
    [Collection("Logic environment")]
    public class LogicTests : IDisposable
    {
        private const string RegPath = @"Software\IxsaRex";
        private const string TrialStartValue = "TrialStart";
        /// <summary>
        /// This is null when the value did not exist, and Dispose then deletes the value instead of
        /// writing it back.
        /// </summary>
        private readonly object m_SavedTrialStart;
        /// <summary>
        /// Field initialisers run per instance, so this captures the variable before each test.
        /// </summary>
        private readonly string m_SavedStore = Environment.GetEnvironmentVariable("LANDANIA_OUTLOOK_STORE");
        /// <summary>
        /// This stays null unless UseNewOutlookStore ran, and only then does Dispose delete a
        /// folder.
        /// </summary>
        private string m_Store;

        public LogicTests()
        {
            // CreateSubKey opens the key or creates it, so reading works on a machine where the
            // key is missing.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath))
            {
                m_SavedTrialStart = key.GetValue(TrialStartValue);
            }
        }

        public void Dispose()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath))
            {
                // Passing false to DeleteValue keeps it from throwing when the test never wrote
                // the value.
                if (m_SavedTrialStart == null)
                    key.DeleteValue(TrialStartValue, false);
                else
                    key.SetValue(TrialStartValue, m_SavedTrialStart);
            }
            Environment.SetEnvironmentVariable("LANDANIA_OUTLOOK_STORE", m_SavedStore);
            if (m_Store != null)
                Directory.Delete(m_Store, true);
        }

        /// <summary>
        /// DateTime.MinValue means "no trial start yet" and removes the value; any other time is
        /// stored as the decimal string of its Ticks.
        /// </summary>
        private static void SetTrialStart(DateTime utc)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath))
            {
                if (utc == DateTime.MinValue)
                    key.DeleteValue(TrialStartValue, false);
                else
                    key.SetValue(TrialStartValue, utc.Ticks.ToString());
            }
        }

        private Outlook.MAPIFolder UseNewOutlookStore()
        {
            // The GUID in "N" format adds 32 hex digits, so each test gets its own empty folder.
            m_Store = Path.Combine(Path.GetTempPath(), "LogicTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_Store);
            // The variable is set before the inbox is requested, so the request is made with the
            // new folder in place.
            Environment.SetEnvironmentVariable("LANDANIA_OUTLOOK_STORE", m_Store);
            return OutlookFunctions.MapiNameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
        }

        [Fact]
        public void The_trial_starts_on_first_use_and_unlocks_every_feature()
        {
            // This is a precondition: on a registered machine the trial rules below would not be
            // what decides the result.
            Assert.False(Registration.IsRegisteredInGeneral);
            SetTrialStart(DateTime.MinValue);

            // The value was just deleted, and the next check finds it written, so asking InTrial
            // is what starts the trial.
            Assert.True(Registration.InTrial);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath))
            {
                Assert.NotNull(key.GetValue(TrialStartValue));
            }
            // The remaining time lies between one day short of the full period and the full
            // period; with a 30-day period that would be 29 to 30 days in ticks.
            Assert.InRange(Registration.RemainingTimeInTicks, TimeSpan.FromDays(Registration.TrialPeriodInDays - 1).Ticks, TimeSpan.FromDays(Registration.TrialPeriodInDays).Ticks);
            // Even a feature of the highest edition only.
            Assert.True(AvailableFeatures.IsFeatureAvailable(Feature.LorlelioOptions));
        }

        [Fact]
        public void The_trial_check_holds_on_three_threads_at_once_as_the_workers_merges_ask_it()
        {
            // A trial that starts now is in force, so every check below should return true.
            SetTrialStart(DateTime.UtcNow);
            // The worker threads share this variable; if several fail, only the last failure is
            // kept.
            Exception failure = null;
            Thread[] threads = new Thread[3];
            for (int t = 0; t < threads.Length; t++)
            {
                threads[t] = new Thread(delegate ()
                {
                    try
                    {
                        // Each of the 3 threads makes 2000 checks, 6000 in all, to raise the
                        // chance that calls overlap.
                        for (int i = 0; i < 2000; i++)
                            Assert.True(AvailableFeatures.IsFeatureAvailable(Feature.InsertRecepientFields));
                    }
                    catch (Exception e)
                    {
                        // An assertion that throws on a worker thread does not fail the test by
                        // itself, so it is caught here and checked after the joins.
                        failure = e;
                    }
                });
                threads[t].Start();
            }
            // Joining every thread first means failure is read only after all checks have
            // finished.
            foreach (Thread thread in threads)
                thread.Join();
            Assert.Null(failure);
        }

        /// <summary>
        /// The first case starts the trial one day more than the period ago; the second starts it
        /// one day in the future.
        /// </summary>
        [Theory]
        [InlineData(-Registration.TrialPeriodInDays - 1)]  // the trial is over
        [InlineData(1)]                                     // a start in the future counts as over
        public void Outside_the_trial_no_feature_is_available(int startInDays)
        {
            Assert.False(Registration.IsRegisteredInGeneral);
            SetTrialStart(DateTime.UtcNow.AddDays(startInDays));

            Assert.False(Registration.InTrial);
            // The remaining time is reported as 0, not as a negative count, once the trial is
            // over.
            Assert.Equal(0, Registration.RemainingTimeInTicks);
            Assert.Equal(RegistrationVersion.None, Registration.GeneralRegistratedVersion);
            Assert.False(Registration.CurrentRegistration.IsRegistrationActive);
            Assert.False(AvailableFeatures.IsFeatureAvailable(Feature.Emailing));
            Assert.False(AvailableFeatures.IsFeatureAvailable(Feature.LorlelioOptions));
        }

        [Fact]
        public void An_invalid_registration_number_is_refused()
        {
            Account account = new Account("Example Company", null);
            // A 16-digit number that fails the test for this company name and edition.
            Assert.False(Registration.TestRegistrationNumber("1234567890123456", "Example Company", RegistrationVersion.Enterprise, 0));

            // A refused number leaves the stored encrypted code as an empty string, not null.
            Assert.False(account.Registration.SetRegistrationNumber("1234567890123456"));
            Assert.Equal("", account.EncryptedRegistrationCode);
            Assert.False(account.Registration.IsRegistered);

            // A stored code that is no encrypted valid number registers nothing either.
            account.EncryptedRegistrationCode = "00112233445566778899AABBCCDDEEFF";
            // 32 hex characters, the form of an encrypted code, still register nothing when they
            // decode to no valid number.
            Assert.False(account.Registration.IsRegistered);
            Assert.Equal(RegistrationVersion.None, account.Registration.VersionRegistered);
        }

        [Fact]
        public void Bounced_mail_search_returns_the_addresses_named_in_delivery_reports_and_deletes_those()
        {
            Outlook.MAPIFolder inbox = UseNewOutlookStore();
            string inboxPath = Path.Combine(m_Store, "Inbox");
            string report = Path.Combine(inboxPath, "1.eml");
            // This is a delivery-status report dated inside the search window and names bob, so it
            // is the one that should match.
            File.WriteAllText(report,
                "From: Mail Delivery System <MAILER-DAEMON@mx.example.org>\nTo: news@example.com\n" +
                "Subject: Undelivered Mail Returned to Sender\nDate: Tue, 1 Dec 2026 10:00:00 +0000\n" +
                "Content-Type: multipart/report; report-type=delivery-status; boundary=\"b\"\n\n" +
                "Your message could not be delivered to <bob@example.com>: user unknown.\n");
            // This report names carol but is dated 1 Nov, before the 15 Nov earliest time passed
            // below.
            string oldReport = Path.Combine(inboxPath, "2.eml");
            File.WriteAllText(oldReport,
                "From: MAILER-DAEMON@mx.example.org\nSubject: Undelivered Mail\nDate: Sun, 1 Nov 2026 10:00:00 +0000\n" +
                "Content-Type: multipart/report; report-type=delivery-status\n\nDelivery to carol@example.com failed.\n");
            // This plain reply mentions bob's address but is not a delivery report.
            string answer = Path.Combine(inboxPath, "3.eml");
            File.WriteAllText(answer,
                "From: Carol <carol@example.com>\nSubject: Re: offer\nDate: Wed, 2 Dec 2026 10:00:00 +0000\n\n" +
                "Please also send it to bob@example.com.\n");

            OutlookBouncedEmailsSearcher searcher = new OutlookBouncedEmailsSearcher(new string[] { "bob@example.com", "carol@example.com", "ob@example.com" });
            // DeleteEmails removes each matched mail from the folder, and only mails from 15 Nov
            // 2026 onwards are searched.
            string[] bounced = searcher.StartChecking(OperationOnFoundEmails.DeleteEmails,
                OutlookBouncedEmailsSearcher.GetAllMailsFromFolder(inbox, new DateTime(2026, 11, 15)));

            // The report before the earliest time and the plain answer do not count.
            Assert.Equal(new string[] { "bob@example.com" }, bounced);
            // Only the matched report's file is gone; the older report and the reply stay.
            Assert.False(File.Exists(report));
            Assert.True(File.Exists(oldReport));
            Assert.True(File.Exists(answer));
        }

        [Fact]
        public void The_folder_for_failure_notices_is_created_once_and_restoring_keeps_it()
        {
            UseNewOutlookStore();
            // A new store starts without the failure-notice folder.
            Assert.False(OutlookBouncedEmailsSearcher.DoesFNHFExist());

            OutlookBouncedEmailsSearcher.CreateFNHFolder(false);
            Assert.True(OutlookBouncedEmailsSearcher.DoesFNHFExist());
            // Creating the folder again with false throws once it exists; with true the call
            // returns and the folder is still there.
            Assert.ThrowsAny<Exception>(() => OutlookBouncedEmailsSearcher.CreateFNHFolder(false));
            OutlookBouncedEmailsSearcher.CreateFNHFolder(true);
            Assert.True(OutlookBouncedEmailsSearcher.DoesFNHFExist());
        }
    }
}
