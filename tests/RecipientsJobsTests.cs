/*
 * Runs the main window's recipient-loading jobs end to end. Each test builds a real source, such
 * as a fresh MariaDB/MySQL database, contact files under LANDANIA_OUTLOOK_STORE, or a CSV served
 * over HTTP. It then invokes the window's handlers by name through reflection and answers the
 * dialogs that open through ProgramTestSupport.OnDialog. The answering callbacks are chains of
 * small helpers that each return false for a form they do not handle, so || moves on to the next
 * helper. WithMain wraps a shown Main and returns the log and dialog texts that serve as assertion
 * messages. Databases, registry values and profile paths a test changes are dropped or restored in
 * finally blocks.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Data.LogFiles;
using LandaNia.DataLoadeFRMS;
using LandaNia.Editors.ComponentOverviewer;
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
        /// <summary>
        /// The connection settings are read from the environment once, when the class is first
        /// used, with local defaults. MakeDatabase, DropDatabase, Execute and the wizard helpers
        /// all use these same four values, so the program under test and the test itself reach the
        /// same server.
        /// </summary>
        static readonly string Host = ProgramTestSupport.Env("LANDANIA_MYSQL_HOST", "127.0.0.1");
        static readonly string Port = ProgramTestSupport.Env("LANDANIA_MYSQL_PORT", "3307");
        static readonly string User = ProgramTestSupport.Env("LANDANIA_MYSQL_USER", "landania");
        static readonly string Password = ProgramTestSupport.Env("LANDANIA_MYSQL_PASSWORD", "landania");

        /// <summary>
        /// Looks up an instance field by name, public or not, starting at the given type and
        /// walking up the base classes. The walk is needed because GetField does not return private
        /// fields declared on a base class. A name found nowhere throws MissingFieldException
        /// rather than returning null.
        /// </summary>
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

        /// <summary>
        /// Reads a named field from owner's runtime type and casts its value to T. A value of
        /// another type throws InvalidCastException, and a null value comes back as null for
        /// reference types.
        /// </summary>
        static T Get<T>(object owner, string name)
        {
            return (T)FindField(owner.GetType(), name).GetValue(owner);
        }

        /// <summary>Runs an event handler of the form as a click does.</summary>
        static void Click(object owner, string handler)
        {
            // The owner itself is passed as sender, so the handler must take (object, EventArgs).
            // An exception thrown inside the handler arrives wrapped in TargetInvocationException.
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }

        /// <summary>
        /// Returns the recipients the main window holds now, through its m_BaseLoader field. Null
        /// means no loader is set, which the tests read as nothing loaded or a cleared source.
        /// </summary>
        static CustomerCollection Recipients(Main main)
        {
            DataLoaderAndMapper loader = Get<DataLoaderAndMapper>(main, "m_BaseLoader");
            return loader == null ? null : loader.GetCustomers;
        }

        /// <summary>
        /// Runs body on a shown main window; returns what the main log and the dialogs said, to
        /// tell why a job failed.
        /// </summary>
        static string WithMain(ProgramTestSupport p, Action<Main> body, string projectFile = null)
        {
            StringBuilder log = new StringBuilder();
            // Every message the main log raises while body runs is collected, separated by " | ",
            // so a failing assertion can show it.
            MessageAddedDelegate onMessage = (s, e) => log.Append(e.Message).Append(" | ");
            MainLogFile.Instance.MessageAdded += onMessage;
            try
            {
                p.Run(() =>
                {
                    // A project file given to the constructor opens the window with that project;
                    // without one the window starts empty.
                    Main main = projectFile == null ? new Main() : new Main(projectFile);
                    main.Show();
                    body(main);
                    main.Close();
                });
            }
            finally
            {
                // Unsubscribing in finally keeps this builder from collecting messages of later
                // tests, even when Run throws.
                MainLogFile.Instance.MessageAdded -= onMessage;
            }
            // The log part ends in " | " after its last message, so the text reads like "log: A |
            // B |  dialogs: X | Y".
            return "log: " + log + " dialogs: " + string.Join(" | ", p.Dialogs.ToArray());
        }

        /// <summary>Makes a database with a table "recipients"; returns its name.</summary>
        static string MakeDatabase(string createAndFill)
        {
            // The name is "landania_test_" plus the first 8 hex digits of a new GUID, 22
            // characters in all, so each call gets its own database under MySQL's 64-character
            // name limit.
            string db = "landania_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The connection names no database, since the new one does not exist yet.
            string server = "Data Source=" + Host + ";Port=" + Port + ";User ID=" + User + ";Password=" + Password;
            try
            {
                using (MySqlConnection cnn = new MySqlConnection(server))
                {
                    cnn.Open();
                    // One command creates the database, switches to it with USE and then runs the
                    // caller's statements, so the tables land in the new database. This relies on
                    // the connector running several semicolon-separated statements in one command.
                    new MySqlCommand("CREATE DATABASE `" + db + "`; USE `" + db + "`; " + createAndFill, cnn).ExecuteNonQuery();
                }
            }
            catch (MySqlException e)
            {
                // Only MySqlException is rewrapped, adding where the server was looked for and how
                // to point the tests elsewhere; the original stays as the inner exception.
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
                // IF EXISTS keeps the drop from failing when the database is already gone.
                new MySqlCommand("DROP DATABASE IF EXISTS `" + db + "`", cnn).ExecuteNonQuery();
            }
        }

        /// <summary>Answers To…: chooses the source radio button and Next.</summary>
        static bool ChooseSource(Form form, string radio)
        {
            // Any other form returns false, so the caller's || chain can try its next answer.
            if (!(form is ChooseLocationWhereToLoadRecipientsFRM))
                return false;
            // radio is the field name of the radio button, for example "rdBtnLoadFromMySQL".
            Get<RadioButton>(form, radio).Checked = true;
            Click(form, "btnNext_Click");
            return true;
        }

        /// <summary>Fills the MySQL wizard's pages and finishes it.</summary>
        static bool AnswerMySqlWizard(Form form, string db, string table)
        {
            if (!(form is WizardOpenMySQLDatabase))
                return false;
            // The connection fields are filled before the first Next and the table name between
            // Next and Finish, following the order in which the wizard takes them.
            Get<TextBox>(form, "txtServer").Text = Host;
            Get<TextBox>(form, "txtPort").Text = Port;
            Get<TextBox>(form, "txtDatabase").Text = db;
            Get<TextBox>(form, "txtUsername").Text = User;
            Get<TextBox>(form, "txtPassword").Text = Password;
            // Next and Finish are handlers of the object held in wizardForm, not of the form, so
            // they are invoked on that object with the object itself as sender.
            object wizard = Get<object>(form, "wizardForm");
            Click(wizard, "btnNext_Click");
            Get<TextBox>(form, "txtChoseTable").Text = table;
            Click(wizard, "btnFinish_Click");
            return true;
        }

        /// <summary>
        /// Two rows, each with one empty column: Ann has no fax and Bob no e-mail. The MySQL test
        /// reads Ann at index 0 and Bob at index 1, so it expects the rows in insert order.
        /// </summary>
        const string Table = "CREATE TABLE recipients (Name VARCHAR(40), LastName VARCHAR(40), Email VARCHAR(80), Fax VARCHAR(20), City VARCHAR(40));"
            + "INSERT INTO recipients VALUES ('Ann','Peeters','ann@example.org','','Gent'),('Bob','Maes','','+3291234567','Brugge');";

        [Fact]
        public void To_MySQL_loads_the_tables_rows_as_recipients_from_the_port_the_wizard_shows()
        {
            // The database is made before try, so when no server answers the test fails without
            // dropping a name that was never created.
            string db = MakeDatabase(Table);
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    CustomerCollection loaded = null;
                    // The chooser form gets the MySQL radio button and the MySQL wizard gets the
                    // database and table; any other form gets false from both helpers.
                    p.OnDialog = f => ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients");
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        // Stored in a local outside the closure so the assertions can run after
                        // WithMain returns.
                        loaded = Recipients(main);
                    });
                    // The collected log and dialog texts are the failure message, so a failed load
                    // shows why it failed.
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

        /// <summary>
        /// Searches the whole tree depth first, each node before its children. The first node whose
        /// text equals text wins, and null comes back when none matches.
        /// </summary>
        static TreeNode FindNode(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode node in nodes)
            {
                // Child collections are searched recursively, so a folder can be found at any
                // depth.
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
            // With no match, SelectedNode becomes null and OK runs with nothing selected.
            tree.SelectedNode = FindNode(tree.Nodes, text);
            Click(form, "btnOK_Click");
            return true;
        }

        [Fact]
        public void To_Outlook_loads_the_chosen_contact_folder_or_distribution_list()
        {
            // The key lies under HKEY_LOCAL_MACHINE, so writing it needs rights to that hive.
            // CreateSubKey opens the key when it exists and creates it otherwise.
            const string appPaths = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(appPaths))
            {
                // The previous default value is kept so finally can restore it, or delete the
                // value when there was none.
                object oldPath = key.GetValue("");
                try
                {
                    // Outlook counts as installed when its App Paths entry names a file of version 9 or later.
                    key.SetValue("", typeof(IxsaRex.OUTLOOK9.Interop.Application).Assembly.Location);
                    // Re-runs OutlookFunctions' static initializer so that whatever it settles
                    // when the type loads is settled again with the entry just written. The
                    // finally block re-runs it after restoring the entry.
                    typeof(OutlookFunctions).TypeInitializer.Invoke(null, null);
                    // LANDANIA_OUTLOOK_STORE must be set, because Path.Combine throws
                    // ArgumentNullException on a null path.
                    string contacts = Path.Combine(Environment.GetEnvironmentVariable("LANDANIA_OUTLOOK_STORE"), "Contacts");
                    // Layout: a.contact and club.distlist sit in Contacts, and b.contact sits in
                    // Contacts\Customers. Choosing "Customers" must yield only Bob, and choosing
                    // "Club" must yield the list's two members.
                    Directory.CreateDirectory(Path.Combine(contacts, "Customers"));
                    File.WriteAllText(Path.Combine(contacts, "a.contact"), "FirstName: Ann\nLastName: Peeters\nEmail1Address: ann@example.org\n");
                    File.WriteAllText(Path.Combine(contacts, "club.distlist"), "DLName: Club\nMember: Cees Jansen <cees@example.org>\nMember: dirk@example.org\n");
                    File.WriteAllText(Path.Combine(contacts, "Customers", "b.contact"), "FirstName: Bob\nLastName: Maes\nBusinessFaxNumber: +3291234567\n");
                    CustomerCollection folder = null, list = null;
                    // chosen is captured by the OnDialog lambda, so changing it between the two
                    // clicks makes the second chooser pick the distribution list.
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
                    // The first member is written as "name <address>" and the second as a bare
                    // address; both must come out as plain addresses in list order.
                    Assert.Equal("cees@example.org", list[0].Mail);
                    Assert.Equal("dirk@example.org", list[1].Mail);
                }
                finally
                {
                    // DeleteValue with false does not throw when the value is missing.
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
            // BeginInvoke queues the handlers on the form's message loop, so they run after
            // OnDialog has returned and the dialog is showing. Any dialog they open goes through
            // OnDialog again.
            form.BeginInvoke((MethodInvoker)delegate
            {
                try
                {
                    // The handlers run in the given order within one queued call. A handler that
                    // opens a modal dialog returns only after that dialog closes, so the next
                    // handler runs after it.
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
        /// table (from its list), and maps the field LastName to the column lastNameColumn.
        /// </summary>
        static bool AnswerProfileWizard(Form form, string name, string db, string table, string lastNameColumn)
        {
            if (!(form is ApplicationDLAMWizard))
                return false;
            // Next and Finish belong to the wizard object in wizardFrm, not to the form.
            object wizard = Get<object>(form, "wizardFrm");
            Get<TextBox>(form, "txtDLAMProfileName").Text = name;
            ListBox sources = Get<ListBox>(form, "lstBoxDatasourceType");
            // Picks the entry whose text is "MySQL". With none, the selection stays as it was;
            // with several, the last one wins.
            foreach (object item in sources.Items)
                if (item.ToString() == "MySQL")
                    sources.SelectedItem = item;
            Click(wizard, "btnNext_Click");
            // The adjuster is read after the first Next, once the source type has been chosen.
            DataStorageAdapterAdjuster adjuster = Get<DataStorageAdapterAdjuster>(form, "m_DSAAdjuster");
            Get<TextBox>(adjuster, "txtServer").Text = Host;
            // The port text is parsed to an int and converted to the decimal Value; a non-numeric
            // LANDANIA_MYSQL_PORT throws FormatException here.
            Get<NumericUpDown>(adjuster, "numPort").Value = int.Parse(Port);
            Get<TextBox>(adjuster, "txtDatabase").Text = db;
            Get<TextBox>(adjuster, "txtUsername").Text = User;
            Get<TextBox>(adjuster, "txtPassword").Text = Password;
            // The table is chosen from the box's list of the database's tables.
            Click(adjuster, "cmbTable_DropDown");
            // Setting SelectedItem only picks an entry that the drop-down handler above put in the
            // list.
            Get<ComboBox>(adjuster, "cmbTable").SelectedItem = table;
            Click(wizard, "btnNext_Click");
            // SubItems[1] holds the column a field maps to. Only the LastName row is changed; the
            // other rows keep what the wizard proposed.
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
            // ProfilePath is a private static field. Pointing it at a temp file keeps the test
            // away from the profile file the program normally uses.
            FieldInfo pathField = typeof(ApplicationDLAMProfiles).GetField("ProfilePath", BindingFlags.Static | BindingFlags.NonPublic);
            string profilePath = (string)pathField.GetValue(null);
            // The current instance is kept so finally can put it back.
            ApplicationDLAMProfiles oldProfiles = ApplicationDLAMProfiles.Instance;
            string testPath = Path.Combine(Path.GetTempPath(), "landania-profiles-" + Guid.NewGuid().ToString("N") + ".xml");
            pathField.SetValue(null, testPath);
            // Calls the private static loader on the test file, giving a fresh instance each time.
            // It is used at the start and again mid-test to imitate a restart.
            Func<ApplicationDLAMProfiles> loadProfiles = () => (ApplicationDLAMProfiles)typeof(ApplicationDLAMProfiles)
                .GetMethod("LoadApplicationDLAMProfiles", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { testPath });
            ApplicationDLAMProfiles.Instance = loadProfiles();
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    CustomerCollection created = null, edited = null;
                    // editing switches every answer between two passes. The first creates a new
                    // profile on table people with LastName from Surname. The second edits profile
                    // 0 to use table others with LastName from Family.
                    bool editing = false;
                    p.OnDialog = f =>
                    {
                        if (f is ChooseLocationWhereToLoadRecipientsFRM)
                        {
                            Get<RadioButton>(f, "rdBtnDLAMProfiles").Checked = true;
                            // The overview button opens the profile overview as a nested dialog,
                            // and Next follows once that overview closes.
                            Later(f, "btnOverviewDLAMProfiles_Click", "btnNext_Click");
                            return true;
                        }
                        if (f is AppDLAMProfilesOverview)
                        {
                            ListBox profiles = Get<ListBox>(f, "lstProfiles");
                            // In the second pass the first profile, the one saved in the first
                            // pass, is selected before Edit.
                            if (editing)
                                profiles.SelectedIndex = 0;
                            // New or Edit opens the profile wizard, which is answered below; OK
                            // then closes the overview.
                            Later(f, editing ? "btnEdit_Click" : "btnNew_Click", "btnOK_Click");
                            return true;
                        }
                        // Both passes give the profile the same name, "Club".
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
                    // The others table has two rows with Cees Jansen first, so the edited profile
                    // must have switched table and column.
                    Assert.True(edited != null && edited.Count == 2, said);
                    Assert.Equal("Jansen", edited[0].LastName);
                    // One profile after create and edit shows that editing changed the saved
                    // profile instead of adding a second one.
                    Assert.Equal(1, ApplicationDLAMProfiles.Instance.Count);
                }
            }
            finally
            {
                // Path, instance, file and database are all restored or removed, even when an
                // assertion failed.
                pathField.SetValue(null, profilePath);
                ApplicationDLAMProfiles.Instance = oldProfiles;
                File.Delete(testPath);
                DropDatabase(db);
            }
        }

        [Fact]
        public void Files_web_files_and_SQL_Server_end_in_the_programs_error_message_under_Mono()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            using (System.Net.HttpListener web = new System.Net.HttpListener())
            {
                // Semicolon-separated, with one header row and one data row, using CRLF line ends.
                string csv = Path.Combine(p.Folder, "members.csv");
                File.WriteAllText(csv, "Name;LastName;Email;Fax\r\nAnn;Peeters;ann@example.org;\r\n");
                // The port is between 20000 and 59999, because the upper bound of Random.Next is
                // exclusive.
                int port = new Random().Next(20000, 60000);
                web.Prefixes.Add("http://127.0.0.1:" + port + "/");
                web.Start();
                int downloads = 0;
                // Only one BeginGetContext is posted, so the listener answers a single request,
                // with the CSV's bytes whatever the path; downloads counts it and must end at 1.
                web.BeginGetContext(delegate (IAsyncResult ar)
                {
                    System.Net.HttpListenerContext context = web.EndGetContext(ar);
                    downloads++;
                    byte[] data = File.ReadAllBytes(csv);
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                }, null);
                CustomerCollection fromFile = null, fromWeb = null, fromServer = null;
                int failures = 0;
                // The localized error text that each job is expected to end in; the handler below
                // counts log messages that contain it.
                string failed = ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_InvalidMailSelection");
                MessageAddedDelegate count = (s, e) => { if (e.Message.Contains(failed)) failures++; };
                // fromTheWeb is true for the first chooser, which picks a file from the web, and
                // false for the second, which picks SQL Server.
                bool fromTheWeb = true;
                p.OnDialog = f =>
                {
                    if (f is ChooseLocationWhereToLoadRecipientsFRM)
                    {
                        Get<CheckBox>(f, "chkFileFromWeb").Checked = fromTheWeb;
                        return ChooseSource(f, fromTheWeb ? "rdBtnLoadFromFile" : "rdBtnLoadFromSQL");
                    }
                    if (f is ChooseWebLocationOfDBFile)
                    {
                        Get<TextBox>(f, "txtURL").Text = "http://127.0.0.1:" + port + "/lists/members.csv";
                        Button ok = Get<Button>(f, "btnOK");
                        // OK's DialogResult is used only when the typed URL leaves the OK button
                        // enabled; otherwise the dialog is cancelled.
                        f.DialogResult = ok.Enabled ? ok.DialogResult : DialogResult.Cancel;
                        return true;
                    }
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
                        // Read right after the window is shown and before any click, so it
                        // reflects only the file given on the command line.
                        fromFile = Recipients(main);
                        Click(main, "btnTo_Click");
                        fromWeb = Recipients(main);
                        fromTheWeb = false;
                        Click(main, "btnTo_Click");
                        fromServer = Recipients(main);
                        main.Close();
                    });
                    // A collection and a finalizer run happen while the counter is still
                    // subscribed, so messages logged from finalizers are counted too.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                finally
                {
                    MainLogFile.Instance.MessageAdded -= count;
                }
                Assert.Null(fromFile);
                Assert.Null(fromWeb);
                Assert.Null(fromServer);
                Assert.Equal(1, downloads);
                // Exactly three matching messages are expected, as many as the jobs tried: the
                // command-line file, the web file and SQL Server.
                Assert.True(failures == 3, failures + " " + string.Join(" | ", p.Dialogs.ToArray()));
            }
        }

        /// <summary>Answers the mapping form: maps each field named in pairs ("LastName=Surname") to its column, then OK.</summary>
        static bool AnswerMapping(Form form, params string[] pairs)
        {
            if (!(form is MappingOfCustomerFieldsFRM))
                return false;
            // Both panels are searched, so a pair can name a field from either one.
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
            // Apart from Fax, the column names match none of the customer fields. LastName and
            // Mail are mapped by hand, and the address is expected from Adres without being named.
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
                        // The overview is checked first. Its Change mapping handler opens the
                        // mapping form again, which the remapping branch answers, and Close
                        // follows.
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

        static void Execute(string db, string sql)
        {
            // Unlike MakeDatabase, this connects straight to the test database.
            using (MySqlConnection cnn = new MySqlConnection("Data Source=" + Host + ";Port=" + Port + ";Database=" + db + ";User ID=" + User + ";Password=" + Password))
            {
                cnn.Open();
                new MySqlCommand(sql, cnn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void To_field_menu_reloads_and_clears_the_source_and_open_ends_in_a_message()
        {
            string db = MakeDatabase(Table);
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    int reloaded = 0;
                    bool openShown = true, reloadEnabled = false, clearedLoader = false;
                    string toText = null;
                    p.OnDialog = f => ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients");
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        // A third row is added directly in the database, so a reload must show 3
                        // recipients.
                        Execute(db, "INSERT INTO recipients VALUES ('Cees','Jansen','cees@example.org','','Gent')");
                        // Runs the To field's context menu Popup handler, which sets which menu
                        // items are visible and enabled.
                        Click(main, "contextMnuOnRecipientFile_Popup");
                        openShown = Get<MenuItem>(main, "mnuOpenRecipientFile").Visible;
                        reloadEnabled = Get<MenuItem>(main, "mnuReloadRecipientFile").Enabled && Get<MenuItem>(main, "mnuClear").Enabled;
                        // Clicked even though the item is hidden, to see how the handler treats a
                        // database source.
                        Click(main, "mnuOpenRecipientFile_Click");
                        Click(main, "mnuReloadRecipientFile_Click");
                        reloaded = Recipients(main).Count;
                        Click(main, "mnuClear_Click");
                        // Clear must drop the loader, so that Recipients returns null, and must
                        // empty the To box.
                        clearedLoader = Recipients(main) == null;
                        toText = Get<Control>(main, "txtTo").Text;
                    });
                    // A database is no file to open; opening it anyway ends in a message box, not a crash.
                    Assert.False(openShown);
                    Assert.True(reloadEnabled);
                    Assert.True(p.Dialogs.Exists(d => d.StartsWith("MessageBoxForm")), said);
                    Assert.Equal(3, reloaded);
                    Assert.True(clearedLoader);
                    Assert.Equal("", toText);
                }
            }
            finally
            {
                DropDatabase(db);
            }
        }

        [Fact]
        public void Typed_addresses_in_the_To_field_keep_the_valid_ones()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                string kept = null, shown = null;
                WithMain(p, main =>
                {
                    LandaNia.Editors.EmailAddressEditor editor = Get<LandaNia.Editors.EmailAddressEditor>(main, "emailAddressEditor");
                    // Three entries, of which the middle one is no address.
                    editor.Text = "ann@example.org; no address; bob@example.org";
                    // The user leaves the box: the last entry counts now too.
                    typeof(LandaNia.Editors.EmailAddressEditor).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { EventArgs.Empty });
                    // kept starts as null; appending a string to null gives that string, so no
                    // seed is needed.
                    foreach (LandaNia.Editors.EmailAddress address in editor.EmailAddresses)
                        kept += address.Email + "|";
                    shown = editor.Text;
                });
                // EndsWith allows whatever the editor holds before these entries. The invalid
                // entry must be gone both from the address list and from the text, which is
                // rewritten as "a; b; ".
                Assert.EndsWith("ann@example.org|bob@example.org|", kept);
                Assert.EndsWith("ann@example.org; bob@example.org; ", shown);
            }
        }

        /// <summary>
        /// Works like Click but passes the caller's arguments, for protected methods such as
        /// OnColumnClick or OnCreateFilterLeaf.
        /// </summary>
        static void Invoke(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>The last names of the listed recipients, in list order, "+" before the checked ones.</summary>
        static string Listed(ListView list)
        {
            // Example: Maes unchecked and Claes checked give "Maes +Claes"; Trim drops the
            // trailing space.
            string names = "";
            foreach (ListViewItem item in list.Items)
                names += (item.Checked ? "+" : "") + item.SubItems[1].Text + " ";
            return names.Trim();
        }

        /// <summary>Sets the filter row at index to field, operator and value, as the user picks them.</summary>
        static void SetFilter(FilterOverview filters, int index, Field field, OperatorType op, object value)
        {
            // Rows must be set in order. When index equals the row count, a new row is created
            // first; a larger index throws when the list is indexed.
            IList leaves = Get<LandaNia.Editors.ComponentOverviewer.Components>(filters, "filterComponents").ComponentChildren;
            if (index == leaves.Count)
                Invoke(filters, "OnCreateFilterLeaf");
            // The child list is read again, since the row may have just been added.
            FilterLeaf leaf = (FilterLeaf)Get<LandaNia.Editors.ComponentOverviewer.Components>(filters, "filterComponents").ComponentChildren[index];
            leaf.SelectedColumn = field;
            // The operator and the value are both held by the row's FilterWhere control.
            FilterWhere where = Get<FilterWhere>(leaf, "m_CtrlFilterWhere");
            where.OperatorType = op;
            where.EditValue = value;
        }

        [Fact]
        public void Overview_checks_sorts_and_filters_and_the_project_keeps_the_filters()
        {
            // Four rows with amounts 20, 50, 100 and 300 for Maes, Claes, Peeters and Jansen, plus
            // join dates and member flags to filter on.
            string db = MakeDatabase("CREATE TABLE recipients (Name VARCHAR(40), LastName VARCHAR(40), Email VARCHAR(80), Fax VARCHAR(20), Amount INT, Joined DATETIME, Member BOOLEAN);"
                + "INSERT INTO recipients VALUES ('Ann','Peeters','ann@example.org','+3291000001',100,'2020-01-10',1),"
                + "('Bob','Maes','bob@example.org','+3291000002',20,'2021-05-01',0),('Cees','Jansen','cees@example.org','+3291000003',300,'2019-03-03',1),"
                + "('Dirk','Claes','dirk@example.org','+3291000004',50,'2022-07-07',1);");
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    string project = Path.Combine(p.Folder, "mailing" + ProjectFile.EXTENSION);
                    string sorted = null, none = null, only = null, orFiltered = null, andFiltered = null, sendable = null, reloaded = null;
                    bool reachable = false;
                    p.OnDialog = f =>
                    {
                        // Any dialog other than the overview belongs to loading the recipients.
                        if (!(f is OverviewRecipients))
                            return ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients");
                        ListView list = Get<ListView>(f, "lstRecipients");
                        // Clicks column header 4. The expected order Maes, Claes, Peeters, Jansen
                        // is ascending Amount: 20 < 50 < 100 < 300.
                        Invoke(list, "OnColumnClick", new ColumnClickEventArgs(4));
                        sorted = Listed(list);
                        Click(f, "btnDeselectAll_Click");
                        none = Listed(list);
                        Click(f, "btnSelectAll_Click");
                        // After sorting, item 0 is Maes, so Maes is the one left unchecked.
                        list.Items[0].Checked = false;
                        CheckBox onlySelected = Get<CheckBox>(f, "chkShowOnlySelectedRecipients");
                        // Showing only the checked rows drops Maes from the list, giving "+Claes
                        // +Peeters +Jansen".
                        onlySelected.Checked = true;
                        only = Listed(list);
                        onlySelected.Checked = false;
                        FilterOverview filters = Get<FilterOverview>(f, "FiltersOverview");
                        FieldCollection fields = Get<DataLoaderAndMapper>(f, "m_DataLoader").FieldsAvailableInSource;
                        // Four filter rows: LastName regex J*, Amount > 60 (60 passed as decimal),
                        // Joined before 2021-01-01, and Member true.
                        SetFilter(filters, 0, fields["LastName"], OperatorType.RegEx, "J*");
                        // The first row's column, operator and value boxes show inside the filter editor, for the mouse.
                        FilterLeaf leaf = (FilterLeaf)Get<LandaNia.Editors.ComponentOverviewer.Components>(filters, "filterComponents").ComponentChildren[0];
                        // A control counts as shown when its screen rectangle lies wholly inside
                        // the filter editor's client area.
                        Func<Control, bool> shown = c => filters.RectangleToScreen(filters.ClientRectangle).Contains(c.RectangleToScreen(c.ClientRectangle));
                        reachable = shown(Get<ComboBox>(leaf, "cmbAllColumnNames")) && shown(Get<FilterWhere>(leaf, "m_CtrlFilterWhere"));
                        SetFilter(filters, 1, fields["Amount"], OperatorType.Greater, 60m);
                        SetFilter(filters, 2, fields["Joined"], OperatorType.Smaller, new DateTime(2021, 1, 1));
                        SetFilter(filters, 3, fields["Member"], OperatorType.Equal, true);
                        // With the OR filter a row stays checked when any condition holds: Claes
                        // through Member, Peeters through Amount 100 > 60. Maes ends unchecked.
                        filters.AndFilter = false;
                        Click(f, "btnFilter_Click");
                        orFiltered = Listed(list);
                        // With the AND filter only Jansen meets all four conditions (J, 300 > 60,
                        // joined 2019, member). Claes fails Amount 50 and Peeters fails the name.
                        filters.AndFilter = true;
                        Click(f, "btnFilter_Click");
                        andFiltered = Listed(list);
                        Click(f, "btnClose_Click");
                        return true;
                    };
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        Click(main, "btnOverviewRecipients_Click");
                        // After the overview closes, the sendable recipients are the checked ones
                        // the AND filter left, giving "Jansen ".
                        foreach (Customer c in Recipients(main).GetSendableCustomers())
                            sendable += c.LastName + " ";
                        // The project is saved together with its filters, for the second window
                        // below.
                        Get<ProjectFile>(main, "m_ProjectFile").Save(project);
                    });
                    // As the program starts with a project file: the recipients load again and the filters apply.
                    string saidAgain = WithMain(p, main =>
                    {
                        // The guard keeps a failed reload from throwing here; the assertion below
                        // then reports it with the log.
                        if (Recipients(main) != null)
                            foreach (Customer c in Recipients(main).GetSendableCustomers())
                                reloaded += c.LastName + " ";
                    }, project);
                    Assert.True(sorted == "+Maes +Claes +Peeters +Jansen", sorted + " " + said);
                    Assert.Equal("Maes Claes Peeters Jansen", none);
                    Assert.True(reachable);
                    Assert.Equal("+Claes +Peeters +Jansen", only);
                    Assert.Equal("Maes +Claes +Peeters +Jansen", orFiltered);
                    Assert.Equal("Maes Claes Peeters +Jansen", andFiltered);
                    Assert.Equal("Jansen ", sendable);
                    Assert.True(reloaded == "Jansen ", reloaded + " " + saidAgain);
                }
            }
            finally
            {
                DropDatabase(db);
            }
        }

        /// <summary>The text of the PDFs cups-pdf wrote after the given time (ghostscript comes with cups-pdf).</summary>
        static string PrintedText(string folder, DateTime after)
        {
            StringBuilder text = new StringBuilder();
            // Only PDFs written at or after the given time count, so older printouts in the folder
            // are ignored.
            foreach (string pdf in Directory.GetFiles(folder, "*.pdf"))
            {
                if (File.GetLastWriteTime(pdf) < after)
                    continue;
                // Ghostscript's txtwrite device writes the PDF's text to standard output (-o -),
                // and -q keeps banner messages out of it.
                System.Diagnostics.ProcessStartInfo gs = new System.Diagnostics.ProcessStartInfo("gs", "-q -sDEVICE=txtwrite -o - \"" + pdf + "\"");
                gs.UseShellExecute = false;
                gs.RedirectStandardOutput = true;
                using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(gs))
                {
                    // Output is read to the end before WaitForExit, so a full pipe cannot block
                    // the child while the test waits for it to exit.
                    text.Append(process.StandardOutput.ReadToEnd());
                    process.WaitForExit();
                }
            }
            return text.ToString();
        }

        [Fact]
        public void Overview_prints_the_list_on_the_CUPS_printer_and_saves_the_selected_to_Excel()
        {
            string db = MakeDatabase(Table);
            string pdfs = ProgramTestSupport.CupsPdfFolder;
            // Set one second early, so a PDF stamped up to a second before this line still counts.
            DateTime started = DateTime.Now.AddSeconds(-1);
            // The file picked in the save dialog.
            string excel = Path.Combine(Path.GetTempPath(), "contacts-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                using (ProgramTestSupport p = new ProgramTestSupport(false))
                {
                    p.OnDialog = f =>
                    {
                        // The save dialog is answered first, with the Excel path.
                        if (ProgramTestSupport.FillFileDialog(f, excel))
                            return true;
                        if (f is OverviewRecipients)
                        {
                            // Bob is unchecked: only Ann is saved.
                            Get<ListView>(f, "lstRecipients").Items[1].Checked = false;
                            // Print, then save the checked rows, then close, each handler running
                            // after the one before returns.
                            Later(f, "btnPrint_Click", "btnSaveSelRec_Click", "btnClose_Click");
                            return true;
                        }
                        if (f is PrintRecipientsFRM)
                        {
                            // Print is queued first and Cancel after it, so the form closes once
                            // the print handler has run.
                            Later(f, "btnPrint_Click");
                            f.BeginInvoke((MethodInvoker)delegate { f.DialogResult = DialogResult.Cancel; });
                            return true;
                        }
                        // A plain WinForms dialog that shows no message text is taken to be the
                        // print dialog.
                        if (f.GetType().Namespace == "System.Windows.Forms" && ProgramTestSupport.MessageText(f) == null)
                        {
                            // The print dialog: print on the default printer.
                            f.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return ChooseSource(f, "rdBtnLoadFromMySQL") || AnswerMySqlWizard(f, db, "recipients");
                    };
                    string said = WithMain(p, main =>
                    {
                        Click(main, "btnTo_Click");
                        Click(main, "btnOverviewRecipients_Click");
                    });
                    Assert.True(File.Exists(excel), said);
                    string[] rows = File.ReadAllLines(excel);
                    // Two lines are expected: a header and Ann's row, since Bob is unchecked.
                    Assert.Equal(2, rows.Length);
                    // Tabs are added around the row so Peeters and the address match as whole
                    // tab-separated fields, also at the row's ends.
                    Assert.Contains("\tPeeters\tann@example.org\t", "\t" + rows[1] + "\t");
                    // Pump waits up to 30000 ms for the printed text. Maes is expected in the
                    // printout although unchecked, so printing takes the whole list.
                    Assert.True(Directory.Exists(pdfs) && ProgramTestSupport.Pump(() => PrintedText(pdfs, started).Contains("Maes"), 30000),
                        "no printout of the list in " + pdfs + " (CUPS with cups-pdf as default printer, see .ci/run); " + said);
                }
            }
            finally
            {
                File.Delete(excel);
                DropDatabase(db);
            }
        }
    }
}
