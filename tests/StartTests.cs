/*
 * Runs the whole program inside ProgramTestSupport, whose constructor flag these tests use to
 * choose between a first start and a later one. Dialogs are intercepted through OnDialog, and the
 * main window is checked inside a callback and then closed so that RunProgram can return. Both
 * tests share CheckMainWindow, which reads private fields by name and walks the control tree.
 * After each run, assertions inspect what the start left behind in static singletons and in files
 * in the user folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LandaNia.Data;
using Xunit;

namespace LandaNia.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Depth-first pre-order walk: each child is added before its own children, so editors
        /// nested inside tab pages or panels are also counted.
        /// </summary>
        static List<Control> Descendants(Control parent)
        {
            List<Control> all = new List<Control>();
            foreach (Control child in parent.Controls)
            {
                all.Add(child);
                all.AddRange(Descendants(child));
            }
            return all;
        }

        static void CheckMainWindow(Main main)
        {
            // The field is read by name through reflection, so renaming it in Main breaks this
            // test only at run time.
            TabControl tabs = (TabControl)ProgramTestSupport.Field(main, "tabCtrl");
            Assert.Equal(4, tabs.TabCount);
            Assert.NotNull(main.Menu);
            Assert.True(main.Menu.MenuItems.Count > 3, "menus: " + main.Menu.MenuItems.Count);
            Assert.True(((ComboBox)ProgramTestSupport.Field(main, "cmbCompanyNames")).Items.Count > 0, "no company in the company box");
            int editors = Descendants(main).FindAll(c => c is onlyconnect.HtmlEditor).Count;
            Assert.True(editors >= 3, "HTML editors in the main window: " + editors);
        }

        [Fact]
        public void First_start_runs_the_setup_wizard_then_the_main_window_and_saves_account_and_preferences()
        {
            using (ProgramTestSupport program = new ProgramTestSupport(true))
            {
                bool wizard = false;
                program.OnDialog = form =>
                {
                    // Returning false leaves any other dialog to the harness's default handling;
                    // the wizard alone is completed here.
                    if (form.GetType().Name != "InitialStartupWizard")
                        return false;
                    wizard = true;
                    // A zip code with letters does not stop the wizard from saving.
                    return ProgramTestSupport.FinishWizard(form, "B-1000");
                };
                program.RunProgram(new string[0], main =>
                {
                    CheckMainWindow(main);
                    main.Close();
                });

                // The recorded dialog names go into the failure message to show what appeared
                // instead of the wizard.
                Assert.True(wizard, "dialogs: " + string.Join(" | ", program.Dialogs.ToArray()));
                Assert.False(LandaniaRegistryInfo.IsFirstRun);
                EmailAccount account = EmailAccountCollection.Instance.GetDefaultEmailAccount();
                Assert.Equal("start@example.com", account.FromAddress);
                // A fresh preferences object can be saved (on closing) and deep-copied.
                Assert.True(File.Exists(LandaniaPreferences.Path));
                Assert.NotNull(LandaniaPreferences.Instance.DeepCopy());
            }
        }

        [Fact]
        public void Later_start_opens_the_main_window_directly_and_closing_saves_the_window_settings()
        {
            using (ProgramTestSupport program = new ProgramTestSupport(false))
            {
                // Removing the file first means the one read below must have been written when
                // this run's window closed.
                File.Delete(LandaniaPreferences.Path);
                program.RunProgram(new string[0], main =>
                {
                    CheckMainWindow(main);
                    main.Close();
                });
                Assert.DoesNotContain(program.Dialogs, d => d.StartsWith("InitialStartupWizard"));
                Assert.Contains("<WindowBounds>", File.ReadAllText(LandaniaPreferences.Path));
                // An account file that cannot be read is kept aside before a save overwrites it.
                string accounts = LandaNia.Logic.GlobalVariables.LANDANIA_USER_FOLDER + "CompanyAccounts.xml";
                File.WriteAllText(accounts, "not xml");
                // The loader is private, so it is reached by reflection; if it is renamed,
                // GetMethod returns null and Invoke throws.
                typeof(CompanyAccountCollection).GetMethod("GetCompanyAccounts", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                Assert.Equal("not xml", File.ReadAllText(accounts + ".bak"));
            }
        }
    }
}
