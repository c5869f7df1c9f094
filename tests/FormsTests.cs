/*
 * These tests drive the program's forms through ProgramTestSupport, which sets aside the user
 * folder's files and registry values and answers every modal dialog: message boxes get No, Cancel
 * or OK, other dialogs Cancel, unless OnDialog answers first. They check how the options dialog
 * saves and restores preferences, which adjuster each data storage adapter gets and when the user
 * is asked, saving of a profile from the wizard, restoring the main window across two starts, and
 * reading the file type from an address.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;
using LandaNia.UI;
using LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters;
using LandaNia.UI.OptionForms;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>
    /// Parallel runs are off because each test swaps process-wide state (environment variables,
    /// registry values, singletons), and ProgramTestSupport lets only one holder of its semaphore
    /// in at a time.
    /// </summary>
    [CollectionDefinition("Forms", DisableParallelization = true)]
    public class FormsCollection
    {
    }

    [Collection("Forms")]
    public class FormsTests
    {
        /// <summary>
        /// Takes the last visible child of the form's "pnlPage" panel as an OptionPage, or null if
        /// none is visible; indexing [0] throws if the form has no such panel.
        /// </summary>
        private static OptionPage ShownPage(Form frm)
        {
            OptionPage shown = null;
            foreach (Control page in frm.Controls.Find("pnlPage", false)[0].Controls)
            {
                if (page.Visible)
                    shown = (OptionPage)page;
            }
            return shown;
        }

        [Fact]
        public void OptionsDialog_opens_on_the_asked_page_OK_saves_and_Cancel_restores_the_preferences()
        {
            // firstRun true skips the setup wizard, so the preferences are the ones just loaded
            // from the emptied user folder.
            using (ProgramTestSupport p = new ProgramTestSupport(true))
            {
                p.Run(() =>
                {
                    LandaniaPreferences prefs = LandaniaPreferences.Instance;
                    bool original = prefs.SendFaxWhenMailFails;
                    // Cancel restores them also before they were ever saved.
                    File.Delete(LandaniaPreferences.Path);
                    prefs.MaxNumOfEmailsInBCC = 7;
                    using (LandaniaOptionsFRM frm = new LandaniaOptionsFRM(null))
                    {
                        frm.Show();
                        // The dialog was opened while the value was 7, so Cancel must undo this
                        // change to 8.
                        prefs.MaxNumOfEmailsInBCC = 8;
                        frm.CancelButton.PerformClick();
                    }
                    Assert.Equal(7, prefs.MaxNumOfEmailsInBCC);
                    using (LandaniaOptionsFRM frm = new LandaniaOptionsFRM(null))
                    {
                        frm.Show();
                        // Opened without a page named, the dialog shows its e-mail page.
                        Assert.IsType<LandaniaOptionsEMail>(ShownPage(frm));
                        prefs.SendFaxWhenMailFails = !original;
                        frm.CloseWithOK();
                    }
                    // OK writes the preferences file; a bool is lowercased to match the saved
                    // text, e.g. true gives "<SendFaxWhenMailFails>true".
                    Assert.Contains("<SendFaxWhenMailFails>" + (!original).ToString().ToLower(), File.ReadAllText(LandaniaPreferences.Path));
                    using (LandaniaOptionsFRM frm = new LandaniaOptionsFRM(LandaniaOptionsFRM.PossibleOptions.MailAnalyse, null))
                    {
                        frm.Show();
                        Assert.IsType<LandaniaOptionsMailAnalyse>(ShownPage(frm));
                        prefs.SendFaxWhenMailFails = original;
                        frm.CancelButton.PerformClick();
                        // Cancel goes back to the value the earlier OK saved, not to the value the
                        // test started with.
                        Assert.Equal(!original, prefs.SendFaxWhenMailFails);
                    }
                });
            }
        }

        [Fact]
        public void AdjusterCreater_fits_each_source_and_asks_only_what_a_source_lacks()
        {
            // Every created adapter holds a new adapter of the given type with no source set, so
            // none of them is valid yet.
            foreach (Type type in new Type[] { typeof(MDBDataStorageAdapter), typeof(FOXPRODataStorageAdapter), typeof(XLSDataStorageAdapter),
                typeof(CSVDataStorageAdapter), typeof(SQLDataStorageAdapter), typeof(MySqlDataStorageAdapter) })
            {
                using (DataStorageAdapterAdjuster adjuster = DataStorageAdapterAdjusterCreater.CreateAdjuster(type))
                {
                    Assert.IsType(type, adjuster.DataStorageAdapter);
                    Assert.False(adjuster.InfoValid);
                }
            }

            // The empty temp file only gives the file adapters a path that exists.
            string file = Path.GetTempFileName();
            try
            {
                // A null adapter returns false without showing anything, so it runs outside the UI
                // thread.
                Assert.False(DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(null));
                // firstRun false runs the setup wizard first and then clears Dialogs, so the
                // counts below see only these calls.
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    p.Run(() =>
                    {
                        // A Foxpro file is complete: no dialog.
                        Assert.True(DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(new FOXPRODataStorageAdapter(file)));
                        Assert.Empty(p.Dialogs);
                        // An Excel file lacks its sheet: the dialog asks, and Cancel refuses the load.
                        Assert.False(DataStorageAdapterAdjusterCreater.AdjustDSAByUserIfNeeded(new XLSDataStorageAdapter(file)));
                        // The single dialog is the sheet question, answered Cancel by default.
                        Assert.Single(p.Dialogs);
                    });
                }

                XLSDataStorageAdapter xls = new XLSDataStorageAdapter(file);
                xls.TableName = "Sheet1";
                using (DataStorageAdapterAdjuster adjuster = DataStorageAdapterAdjusterCreater.CreateAdjuster(xls))
                    Assert.True(adjuster.InfoValid);

                SQLDataStorageAdapter sql = new SQLDataStorageAdapter();
                sql.ConnectionInfo = new SQLConnectionInfo("db.example", "crm", "sa", "pw");
                sql.TableName = "People";
                SQLDataStorageAdapter copy = new SQLDataStorageAdapter();
                using (DataStorageAdapterAdjuster adjuster = DataStorageAdapterAdjusterCreater.CreateAdjuster(copy))
                {
                    // Setting the adapter rechecks InfoValid: the SQL adapter with connection and
                    // table is valid, the empty copy is not.
                    adjuster.DataStorageAdapter = sql;
                    Assert.True(adjuster.InfoValid);
                    adjuster.DataStorageAdapter = copy;
                    Assert.False(adjuster.InfoValid);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AppDLAMProfilesOverview_saves_a_profile_the_wizard_finished_and_drops_a_cancelled_one()
        {
            // The profiles file sits in the startup folder, outside the set-aside user folder, so
            // the finally block removes the test's profile and deletes the file if the test
            // created it.
            string profilePath = Application.StartupPath + @"\DLAMProfiles.xml";
            bool existed = File.Exists(profilePath);
            ApplicationDLAMProfile created = null;
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    p.Run(() =>
                    {
                        AppDLAMProfilesOverview overview = new AppDLAMProfilesOverview(null);
                        int count = ApplicationDLAMProfiles.Instance.Count;
                        // The wizard is cancelled first (the default answer), then finished.
                        Assert.Null(overview.MakeNewAppDLAMProfile());
                        Assert.Equal(count, ApplicationDLAMProfiles.Instance.Count);
                        // From here the wizard is answered OK, so the second call finishes it.
                        p.OnDialog = delegate (Form f)
                        {
                            f.DialogResult = DialogResult.OK;
                            return true;
                        };
                        created = overview.MakeNewAppDLAMProfile();
                        Assert.NotNull(created);
                        // The new profile is registered under its name as the same instance and
                        // already written to the file.
                        Assert.Same(created, ApplicationDLAMProfiles.Instance.FindProfileWithName(created.Name));
                        Assert.Contains(created.Name, File.ReadAllText(profilePath));
                    });
                }
            }
            finally
            {
                if (created != null)
                {
                    ApplicationDLAMProfiles.Instance.Remove(created);
                    ApplicationDLAMProfiles.Instance.Save();
                }
                if (!existed)
                    File.Delete(profilePath);
            }
        }

        [Fact]
        public void Main_window_starts_where_it_was_closed_with_Recipients_disabled_until_a_source_loads()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // The first start stores (60, 40, 900, 700) on closing; the second start must show
                // the window at exactly those bounds.
                System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(60, 40, 900, 700), shown = System.Drawing.Rectangle.Empty;
                bool recipients = true;
                // RunProgram runs Startup.Main with its message loop and calls back once, when the
                // main window is visible.
                p.RunProgram(new string[0], main =>
                {
                    main.Bounds = bounds;
                    main.Close();
                });
                p.RunProgram(new string[0], main =>
                {
                    shown = main.Bounds;
                    // A new start has no source loaded, so the Recipients button stays disabled.
                    recipients = main.Controls.Find("btnOverviewRecipients", true)[0].Enabled;
                    main.Close();
                });
                Assert.Equal(bounds, shown);
                Assert.False(recipients);
            }
        }

        [Fact]
        public void ChooseWebLocationOfDBFile_takes_the_file_type_from_the_address()
        {
            // Only properties are read and the dialog is never shown, so no UI thread is needed.
            using (ChooseWebLocationOfDBFile dlg = new ChooseWebLocationOfDBFile())
            {
                // The address is trimmed and its extension picks the type: ".csv" gives CSV;
                // Assert.Same checks that the shared type instance is returned.
                dlg.Controls.Find("txtURL", true)[0].Text = " http://host.example/lists/members.csv ";
                Assert.Same(DataStorageFileType.CSV, dlg.FileType);
                Assert.Equal("http://host.example/lists/members.csv", dlg.URLOfDBFile);
                dlg.Controls.Find("txtURL", true)[0].Text = "ftp://host.example/base.mdb";
                Assert.Same(DataStorageFileType.Access, dlg.FileType);
            }
        }
    }
}
