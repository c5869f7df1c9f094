using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Data.LogFiles;
using LandaNia.DataLoadeFRMS;
using LandaNia.Logic;
using LandaNia.UI;
using LandaNia.UI.DataLoadeFRMS;
using LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters;
using Microsoft.Win32;
using MySql.Data.MySqlClient;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>
    /// The recipients jobs as a user starts them from the main window. The MySQL tests need the
    /// MariaDB that .ci/run starts (LANDANIA_MYSQL_HOST / LANDANIA_MYSQL_PORT, default 127.0.0.1:3307).
    /// </summary>
    [Collection("Forms")]
    public class RecipientsJobsTests
    {
        static string Env(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        static readonly string Host = Env("LANDANIA_MYSQL_HOST", "127.0.0.1");
        static readonly string Port = Env("LANDANIA_MYSQL_PORT", "3307");
        static readonly string User = Env("LANDANIA_MYSQL_USER", "landania");
        static readonly string Password = Env("LANDANIA_MYSQL_PASSWORD", "landania");

        static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(name);
        }

        static T Get<T>(object owner, string name)
        {
            return (T)FindField(owner.GetType(), name).GetValue(owner);
        }

        /// <summary>Runs an event handler of the form as a click does.</summary>
        static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        static CustomerCollection Recipients(Main main)
        {
            DataLoaderAndMapper loader = Get<DataLoaderAndMapper>(main, "m_BaseLoader");
            return loader == null ? null : loader.GetCustomers;
        }

        /// <summary>
        /// Runs body on a shown main window; returns what the main log and the dialogs said, to
        /// tell why a job failed.
        /// </summary>
        static string WithMain(ProgramTestSupport p, Action<Main> body)
        {
            StringBuilder log = new StringBuilder();
            MessageAddedDelegate onMessage = (s, e) => log.Append(e.Message).Append(" | ");
            MainLogFile.Instance.MessageAdded += onMessage;
            try
            {
                p.Run(() =>
                {
                    Main main = new Main();
                    main.Show();
                    body(main);
                    main.Close();
                });
            }
            finally
            {
                MainLogFile.Instance.MessageAdded -= onMessage;
            }
            return "log: " + log + " dialogs: " + string.Join(" | ", p.Dialogs.ToArray());
        }

        /// <summary>Makes a database with a table "recipients"; returns its name.</summary>
        static string MakeDatabase(string createAndFill)
        {
            string db = "landania_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string server = "Data Source=" + Host + ";Port=" + Port + ";User ID=" + User + ";Password=" + Password;
            try
            {
                using (MySqlConnection cnn = new MySqlConnection(server))
                {
                    cnn.Open();
                    new MySqlCommand("CREATE DATABASE `" + db + "`; USE `" + db + "`; " + createAndFill, cnn).ExecuteNonQuery();
                }
            }
            catch (MySqlException e)
            {
                throw new Exception("No MariaDB/MySQL server for the tests at " + Host + ":" + Port + " (user " + User
                    + "); start it as .ci/run does, or set LANDANIA_MYSQL_HOST/PORT/USER/PASSWORD. " + e.Message, e);
            }
            return db;
        }

        static void DropDatabase(string db)
        {
            using (MySqlConnection cnn = new MySqlConnection("Data Source=" + Host + ";Port=" + Port + ";User ID=" + User + ";Password=" + Password))
            {
                cnn.Open();
                new MySqlCommand("DROP DATABASE IF EXISTS `" + db + "`", cnn).ExecuteNonQuery();
            }
        }

        /// <summary>Answers To…: chooses the source radio button and Next.</summary>
        static bool ChooseSource(Form form, string radio)
        {
            if (!(form is ChooseLocationWhereToLoadRecipientsFRM))
                return false;
            Get<RadioButton>(form, radio).Checked = true;
            Click(form, "btnNext_Click");
            return true;
        }

        /// <summary>Fills the MySQL wizard's pages and finishes it.</summary>
        static bool AnswerMySqlWizard(Form form, string db, string table)
        {
            if (!(form is WizardOpenMySQLDatabase))
                return false;
            Get<TextBox>(form, "txtServer").Text = Host;
            Get<TextBox>(form, "txtPort").Text = Port;
            Get<TextBox>(form, "txtDatabase").Text = db;
            Get<TextBox>(form, "txtUsername").Text = User;
            Get<TextBox>(form, "txtPassword").Text = Password;
            object wizard = Get<object>(form, "wizardForm");
            Click(wizard, "btnNext_Click");
            Get<TextBox>(form, "txtChoseTable").Text = table;
            Click(wizard, "btnFinish_Click");
            return true;
        }

        const string Table = "CREATE TABLE recipients (Name VARCHAR(40), LastName VARCHAR(40), Email VARCHAR(80), Fax VARCHAR(20), City VARCHAR(40));"
            + "INSERT INTO recipients VALUES ('Ann','Peeters','ann@example.org','','Gent'),('Bob','Maes','','+3291234567','Brugge');";

        [Fact]
        public void To_MySQL_loads_the_tables_rows_as_recipients_from_the_port_the_wizard_shows()
        {
            string db = MakeDatabase(Table);
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    CustomerCollection loaded = null;
                    p.OnDialog = f => ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients");
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        loaded = Recipients(main);
                    });
                    Assert.True(loaded != null, said);
                    Assert.Equal(2, loaded.Count);
                    Assert.Equal("Peeters", loaded[0].LastName);
                    Assert.Equal("ann@example.org", loaded[0].Mail);
                    Assert.Equal("+3291234567", loaded[1].Fax);
                }
            }
            finally
            {
                DropDatabase(db);
            }
        }

        static TreeNode FindNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Text == text ? node : FindNode(node.Nodes, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Answers the contact folder chooser: selects the node named text and OK.</summary>
        static bool ChooseOutlookNode(Form form, string text)
        {
            if (!(form is OutlookContactFolderChooser))
                return false;
            TreeView tree = Get<TreeView>(form, "treeFolders");
            tree.SelectedNode = FindNode(tree.Nodes, text);
            Click(form, "btnOK_Click");
            return true;
        }

        [Fact]
        public void To_Outlook_loads_the_chosen_contact_folder_or_distribution_list()
        {
            const string appPaths = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(appPaths))
            {
                object oldPath = key.GetValue("");
                try
                {
                    // Outlook counts as installed when its App Paths entry names a file of version 9 or later.
                    key.SetValue("", typeof(IxsaRex.OUTLOOK9.Interop.Application).Assembly.Location);
                    typeof(OutlookFunctions).TypeInitializer.Invoke(null, null);
                    string contacts = Path.Combine(Environment.GetEnvironmentVariable("LANDANIA_OUTLOOK_STORE"), "Contacts");
                    Directory.CreateDirectory(Path.Combine(contacts, "Customers"));
                    File.WriteAllText(Path.Combine(contacts, "a.contact"), "FirstName: Ann\nLastName: Peeters\nEmail1Address: ann@example.org\n");
                    File.WriteAllText(Path.Combine(contacts, "club.distlist"), "DLName: Club\nMember: Cees Jansen <cees@example.org>\nMember: dirk@example.org\n");
                    File.WriteAllText(Path.Combine(contacts, "Customers", "b.contact"), "FirstName: Bob\nLastName: Maes\nBusinessFaxNumber: +3291234567\n");
                    CustomerCollection folder = null, list = null;
                    string chosen = "Customers";
                    p.OnDialog = f => ChooseSource(f, "rdBtnLoadFromOutlook") || ChooseOutlookNode(f, chosen);
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        folder = Recipients(main);
                        chosen = "Club";
                        Click(main, "btnTo_Click");
                        list = Recipients(main);
                    });
                    Assert.True(folder != null && folder.Count == 1, said);
                    Assert.Equal("Maes", folder[0].LastName);
                    Assert.Equal("+3291234567", folder[0].Fax);
                    Assert.Equal(2, list.Count);
                    Assert.Equal("cees@example.org", list[0].Mail);
                    Assert.Equal("dirk@example.org", list[1].Mail);
                }
                finally
                {
                    if (oldPath == null)
                        key.DeleteValue("", false);
                    else
                        key.SetValue("", oldPath);
                    typeof(OutlookFunctions).TypeInitializer.Invoke(null, null);
                }
            }
        }

        /// <summary>Runs handlers of the form one after another once the current one returns (they may open dialogs).</summary>
        static void Later(Form form, params string[] handlers)
        {
            form.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    foreach (string handler in handlers)
                        Click(form, handler);
                }
                catch (TargetInvocationException e)
                {
                    MainLogFile.Instance.WriteMessage(e.InnerException.ToString());
                    form.DialogResult = DialogResult.Cancel;
                }
            });
        }

        /// <summary>
        /// Answers the data-loading profile wizard: name, MySQL source, the adjuster's server and
        /// table, and maps the field LastName to the column lastNameColumn.
        /// </summary>
        static bool AnswerProfileWizard(Form form, string name, string db, string table, string lastNameColumn)
        {
            if (!(form is ApplicationDLAMWizard))
                return false;
            object wizard = Get<object>(form, "wizardFrm");
            Get<TextBox>(form, "txtDLAMProfileName").Text = name;
            ListBox sources = Get<ListBox>(form, "lstBoxDatasourceType");
            foreach (object item in sources.Items)
                if (item.ToString() == "MySQL")
                    sources.SelectedItem = item;
            Click(wizard, "btnNext_Click");
            DataStorageAdapterAdjuster adjuster = Get<DataStorageAdapterAdjuster>(form, "m_DSAAdjuster");
            Get<TextBox>(adjuster, "txtServer").Text = Host;
            Get<NumericUpDown>(adjuster, "numPort").Value = int.Parse(Port);
            Get<TextBox>(adjuster, "txtDatabase").Text = db;
            Get<TextBox>(adjuster, "txtUsername").Text = User;
            Get<TextBox>(adjuster, "txtPassword").Text = Password;
            Get<ComboBox>(adjuster, "cmbTable").Text = table;
            Click(wizard, "btnNext_Click");
            foreach (ListViewItem item in Get<ListView>(form, "lstViewFields").Items)
                if (item.Text == "LastName")
                    item.SubItems[1].Text = lastNameColumn;
            Click(wizard, "btnNext_Click");
            Click(wizard, "btnFinish_Click");
            return true;
        }

        [Fact]
        public void To_profile_created_and_edited_in_the_overview_is_saved_and_loads_with_its_mapping()
        {
            string db = MakeDatabase("CREATE TABLE people (Name VARCHAR(40), Surname VARCHAR(40), Email VARCHAR(80), Fax VARCHAR(20));"
                + "INSERT INTO people VALUES ('Ann','Peeters','ann@example.org','');"
                + "CREATE TABLE others (Name VARCHAR(40), Family VARCHAR(40), Email VARCHAR(80), Fax VARCHAR(20));"
                + "INSERT INTO others VALUES ('Cees','Jansen','cees@example.org',''),('Dirk','Claes','dirk@example.org','');");
            FieldInfo pathField = typeof(ApplicationDLAMProfiles).GetField("ProfilePath", BindingFlags.Static | BindingFlags.NonPublic);
            string profilePath = (string)pathField.GetValue(null);
            ApplicationDLAMProfiles oldProfiles = ApplicationDLAMProfiles.Instance;
            string testPath = Path.Combine(Path.GetTempPath(), "landania-profiles-" + Guid.NewGuid().ToString("N") + ".xml");
            pathField.SetValue(null, testPath);
            Func<ApplicationDLAMProfiles> loadProfiles = () => (ApplicationDLAMProfiles)typeof(ApplicationDLAMProfiles)
                .GetMethod("LoadApplicationDLAMProfiles", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { testPath });
            ApplicationDLAMProfiles.Instance = loadProfiles();
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    CustomerCollection created = null, edited = null;
                    bool editing = false;
                    p.OnDialog = f =>
                    {
                        if (f is ChooseLocationWhereToLoadRecipientsFRM)
                        {
                            Get<RadioButton>(f, "rdBtnDLAMProfiles").Checked = true;
                            Later(f, "btnOverviewDLAMProfiles_Click", "btnNext_Click");
                            return true;
                        }
                        if (f is AppDLAMProfilesOverview)
                        {
                            ListBox profiles = Get<ListBox>(f, "lstProfiles");
                            if (editing)
                                profiles.SelectedIndex = 0;
                            Later(f, editing ? "btnEdit_Click" : "btnNew_Click", "btnOK_Click");
                            return true;
                        }
                        return editing ? AnswerProfileWizard(f, "Club", db, "others", "Family")
                            : AnswerProfileWizard(f, "Club", db, "people", "Surname");
                    };
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        created = Recipients(main);
                        // As after a restart: the profiles come from the saved file.
                        ApplicationDLAMProfiles.Instance = loadProfiles();
                        editing = true;
                        Click(main, "btnTo_Click");
                        edited = Recipients(main);
                    });
                    Assert.True(created != null && created.Count == 1, said);
                    Assert.Equal("Peeters", created[0].LastName);
                    Assert.True(edited != null && edited.Count == 2, said);
                    Assert.Equal("Jansen", edited[0].LastName);
                    Assert.Equal(1, ApplicationDLAMProfiles.Instance.Count);
                }
            }
            finally
            {
                pathField.SetValue(null, profilePath);
                ApplicationDLAMProfiles.Instance = oldProfiles;
                File.Delete(testPath);
                DropDatabase(db);
            }
        }

        [Fact]
        public void Files_and_SQL_Server_end_in_the_programs_error_message_under_Mono()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                string csv = Path.Combine(p.Folder, "members.csv");
                File.WriteAllText(csv, "Name;LastName;Email;Fax\r\nAnn;Peeters;ann@example.org;\r\n");
                CustomerCollection fromFile = null, fromServer = null;
                int failures = 0;
                string failed = ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_InvalidMailSelection");
                MessageAddedDelegate count = (s, e) => { if (e.Message.Contains(failed)) failures++; };
                p.OnDialog = f =>
                {
                    if (ChooseSource(f, "rdBtnLoadFromSQL"))
                        return true;
                    if (!(f is DataStorageAdapterAdjusterFRM))
                        return false;
                    // Nothing listens on this port: SqlClient fails to connect.
                    DataStorageAdapterAdjuster adjuster = (DataStorageAdapterAdjuster)Get<Panel>(f, "pnlAdjuster").Controls[0];
                    Get<TextBox>(adjuster, "txtServer").Text = "127.0.0.1,1";
                    Get<TextBox>(adjuster, "txtDatabase").Text = "members";
                    Get<ComboBox>(adjuster, "cmbTable").Text = "people";
                    Click(f, "btnOK_Click");
                    return true;
                };
                MainLogFile.Instance.MessageAdded += count;
                try
                {
                    p.Run(() =>
                    {
                        // As the program starts with a recipients file on its command line.
                        Main main = new Main("", csv, false);
                        main.Show();
                        fromFile = Recipients(main);
                        Click(main, "btnTo_Click");
                        fromServer = Recipients(main);
                        main.Close();
                    });
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                finally
                {
                    MainLogFile.Instance.MessageAdded -= count;
                }
                Assert.Null(fromFile);
                Assert.Null(fromServer);
                Assert.True(failures == 2, string.Join(" | ", p.Dialogs.ToArray()));
            }
        }

        /// <summary>Answers the mapping form: maps each field named in pairs ("LastName=Surname") to its column, then OK.</summary>
        static bool AnswerMapping(Form form, params string[] pairs)
        {
            if (!(form is MappingOfCustomerFieldsFRM))
                return false;
            foreach (string panel in new string[] { "pnlComboboxes", "pnlNotRequiredComboboxes" })
                foreach (ComboBox box in Get<Panel>(form, panel).Controls)
                    foreach (string pair in pairs)
                        if (pair.Split('=')[0] == ((Field)box.Tag).Name)
                            box.SelectedItem = pair.Split('=')[1];
            Click(form, "btnClose_Click");
            return true;
        }

        [Fact]
        public void Mapping_asks_for_the_required_fields_a_source_lacks_and_the_overview_remaps()
        {
            string db = MakeDatabase("CREATE TABLE recipients (Voornaam VARCHAR(40), Familie VARCHAR(40), Adres VARCHAR(80), Fax VARCHAR(20), Post VARCHAR(80), Werk VARCHAR(80));"
                + "INSERT INTO recipients VALUES ('Ann','Peeters','Kerkstraat 1','+3291234567','ann@example.org','ann@work.example');");
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    string loaded = null, remapped = null;
                    bool remapping = false;
                    p.OnDialog = f =>
                    {
                        if (f is OverviewRecipients)
                        {
                            Later(f, "btnChangeMapping_Click", "btnClose_Click");
                            return true;
                        }
                        return ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients")
                            || (remapping ? AnswerMapping(f, "Mail=Werk") : AnswerMapping(f, "LastName=Familie", "Mail=Post"));
                    };
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        Customer ann = Recipients(main)[0];
                        loaded = ann.LastName + "|" + ann.Mail + "|" + ann.Address;
                        remapping = true;
                        Click(main, "btnOverviewRecipients_Click");
                        ann = Recipients(main)[0];
                        remapped = ann.LastName + "|" + ann.Mail + "|" + ann.Address;
                    });
                    Assert.True(loaded == "Peeters|ann@example.org|Kerkstraat 1", loaded + " " + said);
                    Assert.True(remapped == "Peeters|ann@work.example|Kerkstraat 1", remapped + " " + said);
                }
            }
            finally
            {
                DropDatabase(db);
            }
        }
    }
}
