using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;
using LandaNia.Wizards;
using Microsoft.Win32;

namespace LandaNia.Tests
{
    /// <summary>
    /// Runs the program's windows in a test without hanging. Gives the test the program's state of
    /// a machine where it never ran: the files in the user folder and the values under
    /// HKCU\Software\IxsaRex are set aside and the program's settings, e-mail and company accounts
    /// loaded anew; for a later start (firstRun false) a first start then goes through the setup
    /// wizard. Points the stand-ins at a temp folder; Dispose puts all of it back.
    /// Run executes code on a UI thread of its own, bounded in time, while a timer answers every
    /// modal dialog the program opens (wizard, reminder, message boxes) through OnDialog.
    /// </summary>
    public sealed class ProgramTestSupport : IDisposable
    {
        static readonly string[] StubVariables = { "LANDANIA_OUTLOOK_STORE", "LANDANIA_PRINTOUT", "LANDANIA_FAX_OUTBOX" };
        const string RegistryPath = @"Software\IxsaRex";

        /// <summary>The temp folder; the stand-ins' folders are its subfolders.</summary>
        public readonly string Folder;
        /// <summary>Every modal dialog answered, as "Type: text" (a message box's text is its message).</summary>
        public readonly List<string> Dialogs = new List<string>();
        /// <summary>
        /// Called on the UI thread for each modal dialog; returns true when it answered (closed) the
        /// dialog itself. Otherwise message boxes are answered No (or Cancel, or OK), other dialogs Cancel.
        /// </summary>
        public Func<Form, bool> OnDialog;

        readonly Dictionary<string, string> m_OldVariables = new Dictionary<string, string>();
        readonly Dictionary<string, object> m_OldValues = new Dictionary<string, object>();
        readonly string m_SavedFiles;
        readonly LandaniaPreferences m_OldInstance = LandaniaPreferences.Instance;
        readonly EmailAccountCollection m_OldAccounts = EmailAccountCollection.Instance;
        readonly CompanyAccountCollection m_OldCompanies = CompanyAccountCollection.Instance;
        readonly object m_OldActiveCompany = ActiveCompany.GetValue(null);
        readonly HashSet<Form> m_Answered = new HashSet<Form>();
        readonly Dictionary<Form, DateTime> m_Seen = new Dictionary<Form, DateTime>();
        Exception m_DialogError;
        static readonly FieldInfo ActiveCompany = typeof(CompanyAccountCollection).GetField("m_ActiveAccount", BindingFlags.Static | BindingFlags.NonPublic);
        /// <summary>Where CUPS's PDF printer (cups-pdf) writes print-outs: LANDANIA_CUPS_PDF_DIR (.ci/services), else $HOME/PDF.</summary>
        public static readonly string CupsPdfFolder = Env("LANDANIA_CUPS_PDF_DIR", Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"));
        /// <summary>One user of the program's shared state (registry, preferences) at a time.</summary>
        static readonly SemaphoreSlim Exclusive = new SemaphoreSlim(1);

        public ProgramTestSupport(bool firstRun)
        {
            if (!Exclusive.Wait(TimeSpan.FromMinutes(5)))
                throw new TimeoutException("another ProgramTestSupport is still in use");
            Folder = Path.Combine(Path.GetTempPath(), "landania-test-" + Guid.NewGuid().ToString("N"));
            foreach (string name in StubVariables)
            {
                m_OldVariables[name] = Environment.GetEnvironmentVariable(name);
                string folder = Path.Combine(Folder, name);
                Directory.CreateDirectory(folder);
                Environment.SetEnvironmentVariable(name, folder);
            }
            // The program's files and registry values, set aside: the program starts as on a new machine.
            m_SavedFiles = Path.Combine(Folder, "saved state");
            Directory.CreateDirectory(m_SavedFiles);
            Directory.CreateDirectory(GlobalVariables.LANDANIA_USER_FOLDER);
            foreach (string file in Directory.GetFiles(GlobalVariables.LANDANIA_USER_FOLDER))
                File.Move(file, Path.Combine(m_SavedFiles, Path.GetFileName(file)));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
                foreach (string name in key.GetValueNames())
                {
                    m_OldValues[name] = key.GetValue(name);
                    // The trial's start stays: the licence check is in force for the test too.
                    if (name != "TrialStart")
                        key.DeleteValue(name);
                }
            LandaniaPreferences.Instance = (LandaniaPreferences)Load(typeof(LandaniaPreferences), "LoadLandaniaPreferences");
            LoadAccounts();
            if (firstRun)
                return;
            try
            {
                FirstStart();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        static object Load(Type type, string method)
        {
            return type.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
        }

        /// <summary>The e-mail and company accounts as a start reads them from their files.</summary>
        static void LoadAccounts()
        {
            EmailAccountCollection.Instance = (EmailAccountCollection)Load(typeof(EmailAccountCollection), "GetEmailAccounts");
            CompanyAccountCollection.Instance = (CompanyAccountCollection)Load(typeof(CompanyAccountCollection), "GetCompanyAccounts");
            ActiveCompany.SetValue(null, null);
        }

        /// <summary>
        /// A first start as the main window makes it: the setup wizard, finished by FinishWizard; then
        /// the accounts are read from the files it saved, as a later start reads them (the settings
        /// stay as the first start leaves them on closing).
        /// </summary>
        void FirstStart()
        {
            OnDialog = form => form is InitialStartupWizard && FinishWizard(form);
            Run(delegate
            {
                new InitialStartupWizard().ShowDialog();
                LandaniaRegistryInfo.IsFirstRun = false;
            });
            OnDialog = null;
            Dialogs.Clear();
            LoadAccounts();
        }

        /// <summary>A private instance field of the program's.</summary>
        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// Goes through the setup wizard as a user does, entering an e-mail account on its page
        /// and the zip code, if given, on the company page, and finishes it.
        /// </summary>
        public static bool FinishWizard(Form wizard, string zipCode = null)
        {
            Control steps = (Control)Field(wizard, "wizardFormInitialSetup");
            PropertyInfo index = steps.GetType().GetProperty("PageIndex");
            IList pages = (IList)steps.GetType().GetProperty("Pages").GetValue(steps, null);
            Button next = (Button)steps.Controls.Find("btnNext", true)[0];
            for (int i = 0; i < 20 && (int)index.GetValue(steps, null) < pages.Count - 1; i++)
            {
                if (pages[(int)index.GetValue(steps, null)] == Field(wizard, "wizardPageEmailAccount"))
                {
                    ((TextBox)Field(wizard, "txtEmailProfileName")).Text = "Start test account";
                    ((TextBox)Field(wizard, "txtFromEmail")).Text = "start@example.com";
                }
                if (zipCode != null && pages[(int)index.GetValue(steps, null)] == Field(wizard, "wizardPageCompanyInfo"))
                    ((TextBox)Field(wizard, "txtCompanyZipcode")).Text = zipCode;
                next.PerformClick();
            }
            ((Button)steps.Controls.Find("btnFinish", true)[0]).PerformClick();
            return true;
        }

        /// <summary>Fills a file dialog of the program with path and presses Open/Save; false for other forms.</summary>
        public static bool FillFileDialog(Form form, string path)
        {
            FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
            FileDialog dialog = owner == null ? null : owner.GetValue(form) as FileDialog;
            if (dialog == null)
                return false;
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(dialog, new object[] { dialog, EventArgs.Empty });
            return true;
        }

        /// <summary>The text of a message box, null for other forms.</summary>
        public static string MessageText(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? null : (string)text.GetValue(form);
        }

        /// <summary>
        /// Runs body on a new UI thread (STA) and waits at most timeoutSeconds; rethrows what body
        /// threw. Meanwhile every modal dialog of that thread is answered. Forms body leaves open are
        /// closed at the end.
        /// </summary>
        public void Run(Action body, int timeoutSeconds = 60)
        {
            Exception error = null;
            m_DialogError = null;
            Thread thread = new Thread(delegate ()
            {
                System.Windows.Forms.Timer timer = StartTimer(100, AnswerDialogs);
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    timer.Dispose();
                    foreach (Form form in OpenForms())
                        if (!form.IsDisposed)
                            form.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(timeoutSeconds * 1000))
            {
                // A hung UI thread would block the windows of later tests: end it. Its stack tells where it hung.
                thread.Abort();
                thread.Join(10000);
                throw new TimeoutException("UI thread still busy after " + timeoutSeconds + " s; dialogs answered: " + string.Join(" | ", Dialogs.ToArray())
                    + "; it was at: " + (error != null ? error.StackTrace : "?"));
            }
            if (error != null)
                throw new Exception("UI thread failed: " + error.Message, error);
            if (m_DialogError != null)
                throw new Exception("OnDialog failed: " + m_DialogError.Message, m_DialogError);
        }

        /// <summary>
        /// Runs the program as its entry point does (Startup.Main, with its message loop) on the
        /// UI thread; whenShown gets the main window once it shows and should close it.
        /// </summary>
        public void RunProgram(string[] args, Action<Main> whenShown, int timeoutSeconds = 90)
        {
            Run(delegate
            {
                Exception error = null;
                bool seen = false;
                System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer();
                watch.Interval = 200;
                watch.Tick += delegate
                {
                    foreach (Form form in OpenForms())
                    {
                        Main main = form as Main;
                        if (seen || main == null || !main.Visible)
                            continue;
                        seen = true;
                        try { whenShown(main); }
                        catch (Exception e) { error = e; main.Dispose(); }
                    }
                };
                watch.Start();
                typeof(Startup).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
                watch.Dispose();
                if (error != null)
                    throw new Exception("main window check failed: " + error.Message, error);
                if (!seen)
                    throw new Exception("main window never showed; dialogs: " + string.Join(" | ", Dialogs.ToArray()));
            }, timeoutSeconds);
        }

        /// <summary>Sets (or, for null, removes) the default value of a machine key; returns the old one.</summary>
        public static object Register(string path, object value)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(path))
            {
                object old = key.GetValue("");
                if (value == null)
                    key.DeleteValue("", false);
                else
                    key.SetValue("", value);
                return old;
            }
        }

        /// <summary>The environment variable's value, or fallback where it is unset or empty.</summary>
        public static string Env(string name, string fallback)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        /// <summary>Pumps messages until done() holds or timeoutMs pass; returns done().</summary>
        public static bool Pump(Func<bool> done, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        void AnswerDialogs()
        {
            foreach (Form form in OpenForms())
            {
                if (!form.Modal || !form.Visible || m_Answered.Contains(form))
                    continue;
                // Answered while Mono still maps its window, a dialog hangs: wait until it has been open 300 ms.
                if (!m_Seen.ContainsKey(form))
                    m_Seen[form] = DateTime.Now;
                if (DateTime.Now - m_Seen[form] < TimeSpan.FromMilliseconds(300))
                    continue;
                m_Answered.Add(form);
                // A timer does not tick again while its Tick runs: a second one answers the dialogs this answer opens.
                using (StartTimer(100, AnswerDialogs))
                    Answer(form);
            }
        }

        static System.Windows.Forms.Timer StartTimer(int interval, Action tick)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = interval;
            timer.Tick += delegate { tick(); };
            timer.Start();
            return timer;
        }

        void Answer(Form form)
        {
            string text = MessageText(form);
            lock (Dialogs)
                Dialogs.Add(form.GetType().Name + ": " + (text ?? form.Text));
            try
            {
                if (OnDialog != null && OnDialog(form))
                    return;
            }
            catch (Exception e)
            {
                m_DialogError = m_DialogError ?? e;
            }
            if (text == null)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            string buttons = form.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form).ToString();
            form.DialogResult = buttons.Contains("No") ? DialogResult.No : buttons.Contains("Cancel") ? DialogResult.Cancel : DialogResult.OK;
        }

        /// <summary>The open forms of the calling thread.</summary>
        static Form[] OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form form in Application.OpenForms)
                if (!form.InvokeRequired)
                    forms.Add(form);
            return forms.ToArray();
        }

        public void Dispose()
        {
            foreach (KeyValuePair<string, string> old in m_OldVariables)
                Environment.SetEnvironmentVariable(old.Key, old.Value);
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                foreach (string name in key.GetValueNames())
                    if (!m_OldValues.ContainsKey(name))
                        key.DeleteValue(name);
                foreach (KeyValuePair<string, object> old in m_OldValues)
                    key.SetValue(old.Key, old.Value);
            }
            LandaniaPreferences.Instance = m_OldInstance;
            EmailAccountCollection.Instance = m_OldAccounts;
            CompanyAccountCollection.Instance = m_OldCompanies;
            ActiveCompany.SetValue(null, m_OldActiveCompany);
            foreach (string file in Directory.GetFiles(GlobalVariables.LANDANIA_USER_FOLDER))
                File.Delete(file);
            foreach (string file in Directory.GetFiles(m_SavedFiles))
                File.Move(file, Path.Combine(GlobalVariables.LANDANIA_USER_FOLDER, Path.GetFileName(file)));
            try { Directory.Delete(Folder, true); }
            catch (IOException) { }
            Exclusive.Release();
        }
    }
}
