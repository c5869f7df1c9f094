using System;
using System.IO;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    public partial class DocumentJobsTests
    {
        /// <summary>
        /// Registers the Word and Publisher stand-ins as installed (App Paths\Winword.exe and
        /// MSPUB.EXE name Stubs.dll) and runs the program's once-per-process checks again; Dispose
        /// puts the old values back and checks again.
        /// </summary>
        sealed class OfficeInstalled : IDisposable
        {
            static readonly string[] Keys = { @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Winword.exe", @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MSPUB.EXE" };
            readonly object[] m_Old = new object[Keys.Length];
            readonly LandaniaPreferences m_Preferences = LandaniaPreferences.Instance;

            public OfficeInstalled()
            {
                for (int i = 0; i < Keys.Length; i++)
                    m_Old[i] = ProgramTestSupport.Register(Keys[i], typeof(IxsaRex.WORD9.Interop.ApplicationClass).Assembly.Location);
                Check();
                // Opening a project stores its editors in the preferences: a copy takes them.
                LandaniaPreferences.Instance = LandaniaPreferences.Instance.DeepCopy();
            }

            public void Dispose()
            {
                LandaniaPreferences.Instance = m_Preferences;
                for (int i = 0; i < Keys.Length; i++)
                    ProgramTestSupport.Register(Keys[i], m_Old[i]);
                Check();
            }

            static void Check()
            {
                typeof(WordFunctions).TypeInitializer.Invoke(null, null);
                typeof(PublisherFunctions).TypeInitializer.Invoke(null, null);
            }
        }

        /// <summary>
        /// Opens a project whose letter is edited in editorType, shows the letter tab (the editor
        /// loads the letter through its host), inserts a company field from the Insert menu (without
        /// insert, into an empty clipboard up to the paste key press), and prints the letter for a recipient as a sending run does; saves, and
        /// the saved project keeps the editor and the text.
        /// </summary>
        static void EditLetterIn(UsableEditors editorType, Type editorClass, bool insert)
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            using (new OfficeInstalled())
            {
                Assert.True(WordFunctions.IsWordInstalled && PublisherFunctions.IsPublisherInstalled);
                string projectPath = Path.Combine(p.Folder, "office" + ProjectFile.EXTENSION);
                using (ProjectFile project = new ProjectFile())
                {
                    project.Letter.EditorType = editorType;
                    project.Letter.HTML = "<html><body><p>Dear customer</p></body></html>";
                    project.Save(projectPath);
                }
                string field = "Dear customer";
                WithMain(p, main =>
                {
                    AnswerFileDialog(p, projectPath);
                    Click(main, "mnuOpenDocuments_Click");
                    Get<TabControl>(main, "tabCtrl").SelectedTab = Get<TabPage>(main, "tabPageLetter");
                    Assert.IsType(editorClass, Get<SendableDocumentEditor>(main, "letterEditor").DocumentEditor);
                    Assert.Contains("Dear customer", Project(main).Letter.HTML);
                    Assert.DoesNotContain(p.Dialogs, d => d.StartsWith("MessageBoxForm"));

                    if (insert)
                    {
                        MenuItem fieldItem = Item(main, "mnuCompanyFields", i => Tag(i) is Field);
                        field = DocumentParser.FormatCompanyField((Field)Tag(fieldItem));
                        fieldItem.PerformClick();
                        Assert.Contains(field, Project(main).Letter.HTML);
                    }
                    else
                    {
                        // Publisher takes a field through the clipboard and a paste key press to its
                        // window (user32, not under Mono); an empty clipboard does not stop it before that.
                        string clipboard = Clipboard.GetText();
                        Clipboard.Clear();
                        MenuItem fieldItem = Item(main, "mnuCompanyFields", i => Tag(i) is Field);
                        Assert.Throws<EntryPointNotFoundException>(() => fieldItem.PerformClick());
                        Assert.StartsWith(DocumentParser.FormatCompanyField((Field)Tag(fieldItem)), Clipboard.GetText());
                        if (clipboard == "")
                            Clipboard.Clear();
                        else
                            Clipboard.SetText(clipboard);
                    }

                    Customer dora = new Customer();
                    dora.Fields["Name"].Value = "Dora";
                    dora.Fields["Address"].Value = "Main street 1";
                    dora.Fields["ZipCode"].Value = "1000";
                    dora.Fields["City"].Value = "Town";
                    string error = "";
                    LandaniaPreferences.Instance.STDPrinter = "PDF";
                    Project(main).Letter.StartSending();
                    Assert.True(Project(main).Letter.Send(dora, ref error), error);
                    Project(main).Letter.EndSending();
                    string[] printed = Directory.GetFiles(Path.Combine(p.Folder, "LANDANIA_PRINTOUT"));
                    Assert.Contains("Dear customer", File.ReadAllText(Assert.Single(printed)));
                    Click(main, "mnuSaveDocuments_Click");
                });
                Letter saved = ProjectFile.Load(projectPath).Letter;
                Assert.Equal(editorType, saved.EditorType);
                Assert.Contains("Dear customer", saved.HTML);
                Assert.Contains(field, saved.HTML);
            }
        }

        [Fact]
        public void Word_edits_and_prints_the_letter_through_its_stand_in_and_the_project_keeps_it()
        {
            EditLetterIn(UsableEditors.MSWord, typeof(WordEditor), true);
        }

        [Fact]
        public void Publisher_edits_and_prints_the_letter_through_its_stand_in_and_the_project_keeps_it()
        {
            EditLetterIn(UsableEditors.MSPublisher, typeof(PublisherEditor), false);
        }
    }
}
