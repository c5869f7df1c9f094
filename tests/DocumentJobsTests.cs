/*
 * Drives the program's main window as a user would, but from code: each test opens Main through
 * ProgramTestSupport, reads private controls by reflection, calls event handlers by name, and
 * answers modal dialogs through the support object's OnDialog callback. Get and FindField reach
 * fields declared anywhere up the type chain. Click calls a handler with the owner as sender.
 * Answer, AnswerFileDialog and AnswerCommonDialog install the single callback that the next dialog
 * meets. Select, Caret and ToolBar act on the HTML editor's inner source text box, and Html
 * returns its markup without line breaks. WithMain wraps each window test: it shows Main, runs the
 * body, and on the way out answers the closing save question No, clears the callback and disposes
 * the window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>
    /// The document, project and settings jobs as a user starts them from the main window.
    /// </summary>
    [Collection("Forms")]
    public partial class DocumentJobsTests
    {
        /// <summary>
        /// GetField does not return a base class's private fields for a derived type, so the loop
        /// climbs BaseType until some type declares name. When none does, MissingFieldException
        /// carries the name.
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
        /// Reads the named instance field of owner's runtime type or of a base type and casts it. A
        /// wrong T fails with InvalidCastException.
        /// </summary>
        static T Get<T>(object owner, string name)
        {
            return (T)FindField(owner.GetType(), name).GetValue(owner);
        }

        /// <summary>Runs an event handler as the control's event does.</summary>
        static void Click(object owner, string handler, EventArgs args = null)
        {
            // DeclaredOnly makes each lookup see one type only, so the loop walks from the runtime
            // type toward object and stops at the first type that declares the handler.
            MethodInfo method = null;
            for (Type type = owner.GetType(); method == null; type = type.BaseType)
                method = type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            // Owner is passed as sender and a null args becomes EventArgs.Empty, so handlers that
            // need specific event data must be given args.
            method.Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });
        }

        /// <summary>
        /// Answers dialogs with handler (true when it answered) once they have been open 300 ms
        /// (answered while Mono still maps the window, a dialog hangs); a dialog still open at a
        /// later tick is answered again.
        /// </summary>
        static void Answer(ProgramTestSupport p, Func<Form, bool> handler)
        {
            // m_Answered is the support object's private set of forms. The callback removes from
            // it every form it returns true for, early ticks included.
            System.Collections.Generic.HashSet<Form> answered = Get<System.Collections.Generic.HashSet<Form>>(p, "m_Answered");
            // seen is local to this call, so the 300 ms wait starts afresh with every Answer call.
            System.Collections.Generic.Dictionary<Form, DateTime> seen = new System.Collections.Generic.Dictionary<Form, DateTime>();
            // Assigning OnDialog replaces any earlier callback, so only the latest Answer call is
            // in effect.
            p.OnDialog = form =>
            {
                if (!seen.ContainsKey(form))
                    seen[form] = DateTime.Now;
                // Example: a form first met at a tick T is still early at T+100 ms, so true is
                // returned without handler running. At T+350 ms handler runs, and if it answers,
                // the form leaves seen.
                bool early = DateTime.Now - seen[form] < TimeSpan.FromMilliseconds(300);
                // When handler declines, false is returned and the form keeps its first-seen time,
                // so at the next tick it goes straight to handler again.
                if (!early && !handler(form))
                    return false;
                if (!early)
                    seen.Remove(form);
                answered.Remove(form);
                return true;
            };
        }

        /// <summary>Answers the next file dialog of the program with path (Open/Save pressed).</summary>
        static void AnswerFileDialog(ProgramTestSupport p, string path)
        {
            Answer(p, form => ProgramTestSupport.FillFileDialog(form, path));
        }

        /// <summary>Answers the next colour, font or other common dialog with OK after fill set it.</summary>
        static void AnswerCommonDialog(ProgramTestSupport p, Action<CommonDialog> fill)
        {
            Answer(p, form =>
            {
                // Only a form whose private owner field holds a CommonDialog is taken; every other
                // form gets false.
                FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (owner == null || !(owner.GetValue(form) is CommonDialog))
                    return false;
                fill((CommonDialog)owner.GetValue(form));
                form.DialogResult = DialogResult.OK;
                return true;
            });
        }

        /// <summary>Selects text in the HTML editor as the user's mouse does.</summary>
        static void Select(FullHTMLEditor editor, string text)
        {
            // The inner editor keeps its markup in the private text box m_Text. Selection goes by
            // the first occurrence of text there, so a word that also appears earlier, even inside
            // a tag, is selected at that earlier place.
            onlyconnect.HtmlEditor inner = (onlyconnect.HtmlEditor)editor.InternalEditor;
            TextBox box = Get<TextBox>(inner, "m_Text");
            int start = box.Text.IndexOf(text);
            Assert.True(start >= 0, text + " not in " + box.Text);
            box.Select(start, text.Length);
        }

        /// <summary>Puts the caret after text (or at the start of the body for null), as a click does.</summary>
        static void Caret(FullHTMLEditor editor, string text)
        {
            TextBox box = Get<TextBox>((onlyconnect.HtmlEditor)editor.InternalEditor, "m_Text");
            // For null the caret goes just past the '>' of the first <body tag, which is found
            // without regard to case. For example, in "<html><BODY>x" the tag starts at 6 and its
            // '>' is at 11, so at is 12. Otherwise the caret goes right after the first occurrence
            // of text.
            int at = text == null ? box.Text.IndexOf('>', box.Text.ToLower().IndexOf("<body")) + 1 : box.Text.IndexOf(text) + text.Length;
            box.Select(at, 0);
        }

        /// <summary>Runs body with Mono's keyboard state telling that Ctrl is down.</summary>
        static void CtrlDown(Action body)
        {
            // Reaches the static Keyboard object of the XplatUIX11 back end by reflection, so this
            // only works where Windows Forms runs on that back end.
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            byte[] keys = Get<byte[]>(keyboard, "key_state_table");
            // 0x80, the high bit, marks the key as down in the key state table. The finally block
            // sets it back to 0 even when body throws.
            keys[(int)Keys.ControlKey] = 0x80;
            try
            {
                body();
            }
            finally
            {
                keys[(int)Keys.ControlKey] = 0;
            }
        }

        static void ToolBar(FullHTMLEditor editor, string toolbar, string button, bool pushed = false)
        {
            // Pushed is set before the event is raised, so the handler sees the button already in
            // the wanted state, as after a real click on a toggle button.
            ToolBarButton b = Get<ToolBarButton>(editor, button);
            b.Pushed = pushed;
            Click(editor, toolbar + "_ButtonClick", new ToolBarButtonClickEventArgs(b));
        }

        static string Html(FullHTMLEditor editor)
        {
            // CR and LF are removed so that assertions on neighbouring tags, such as ol turned
            // into ul, do not depend on the editor's line breaks.
            return editor.EditValue.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>Shows the main window and runs body; the window is closed afterwards.</summary>
        static void WithMain(ProgramTestSupport p, Action<Main> body)
        {
            // All window work runs inside p.Run. The window is shown and messages are pumped until
            // it is Visible, with 5000 as the limit.
            p.Run(() =>
            {
                Main main = new Main();
                main.Show();
                ProgramTestSupport.Pump(() => main.Visible, 5000);
                try
                {
                    body(main);
                }
                catch
                {
                    // No save question after a failed job.
                    Project(main).Mail.TakeSnapshotHTML();
                    Project(main).Fax.TakeSnapshotHTML();
                    Project(main).Letter.TakeSnapshotHTML();
                    throw;
                }
                finally
                {
                    // The save question on closing is answered No.
                    Answer(p, f =>
                    {
                        if (ProgramTestSupport.MessageText(f) == null)
                            return false;
                        f.DialogResult = DialogResult.No;
                        return true;
                    });
                    main.Close();
                    // Cleared once Close has returned, so no later dialog meets this test's
                    // callback. Dispose follows.
                    p.OnDialog = null;
                    main.Dispose();
                }
            }, 120);
        }

        /// <summary>Selects the tab of the editor and gives the HTML editor the focus.</summary>
        static FullHTMLEditor Editor(Main main, string editor, string tab)
        {
            // The tab is selected before the editor is read. The editor gets both Focus and
            // ActiveControl, so main-window commands that act on the current editor reach it.
            TabControl tabs = Get<TabControl>(main, "tabCtrl");
            tabs.SelectedTab = Get<TabPage>(main, tab);
            SendableDocumentEditor docEditor = Get<SendableDocumentEditor>(main, editor);
            FullHTMLEditor html = (FullHTMLEditor)docEditor.DocumentEditor;
            html.Focus();
            main.ActiveControl = html;
            return html;
        }

        static ProjectFile Project(Main main)
        {
            return Get<ProjectFile>(main, "m_ProjectFile");
        }

        [Fact]
        public void Projects_save_as_copies_linked_files_new_clears_open_restores_and_close_asks_to_save()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // A real 4x4 PNG file gives the page one existing linked picture; gone.png is
                // linked too but never created.
                string picture = Path.Combine(p.Folder, "picture.png");
                using (Bitmap bitmap = new Bitmap(4, 4))
                    bitmap.Save(picture);
                string projectPath = Path.Combine(p.Folder, "news" + ProjectFile.EXTENSION);
                WithMain(p, main =>
                {
                    FullHTMLEditor editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, null);
                    // A missing picture is left out of the saved project; the picture before it stays.
                    editor.WriteHTML("Spring news <img src=\"" + new Uri(picture).AbsoluteUri + "\"><img src=\"" + new Uri(Path.Combine(p.Folder, "gone.png")).AbsoluteUri + "\">");
                    AnswerFileDialog(p, projectPath);
                    // Save As meets the file dialog answered just above. The assertion message
                    // lists the dialogs that were shown, in case no file appears.
                    Click(main, "mnuSaveDocumentsAs_Click");
                    Assert.True(File.Exists(projectPath), "dialogs: " + string.Join(" | ", p.Dialogs.ToArray()));
                    // A file with "picture" in its name, other than the source PNG, exists under
                    // the folder after saving, which shows the linked picture was copied.
                    Assert.NotEmpty(Directory.GetFiles(p.Folder, "*picture*", SearchOption.AllDirectories).Where(f => f != picture));
                    // The saved HTML refers to the copied picture by the name picture.png followed
                    // by the closing quote.
                    Assert.Contains("picture.png\"", ProjectFile.Load(projectPath).Mail.HTML);
                    Assert.Contains("news", main.Text);

                    // New clears the mail text, and the new project counts as never saved.
                    Click(main, "nmuNewMassMail_Click");
                    Assert.DoesNotContain("Spring news", Project(main).Mail.HTML);
                    Assert.False(Project(main).HasBeenSaved());

                    // File > Open (the File menu opened before the project has a path: Save is off).
                    Click(main, "menuFile_Popup");
                    // The Open dialog is answered with the path saved above, and the reopened
                    // project's LastSavePath is that path.
                    AnswerFileDialog(p, projectPath);
                    Click(main, "mnuOpenDocuments_Click");
                    Assert.Contains("Spring news", Project(main).Mail.HTML);
                    Assert.Equal(projectPath, Project(main).LastSavePath);

                    // Ctrl+S in the editor reaches File > Save, as Mono's message loop hands the key on.
                    editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, "Spring news");
                    editor.WriteText(" and more");
                    TextBox box = Get<TextBox>((onlyconnect.HtmlEditor)editor.InternalEditor, "m_Text");
                    // 0x100 is WM_KEYDOWN, with S as the key. CtrlDown makes the key state report
                    // Ctrl, and the assertion reads the file from disk to show that the save ran.
                    Message keyDown = Message.Create(box.Handle, 0x100, (IntPtr)Keys.S, IntPtr.Zero);
                    CtrlDown(() => box.PreProcessControlMessage(ref keyDown));
                    Assert.Contains("and more", ProjectFile.Load(projectPath).Mail.HTML);

                    // Changed after saving: closing asks, Cancel keeps the window open.
                    Caret(editor, "and more");
                    editor.WriteText(" unsaved");
                    // This callback answers the next dialog of any kind with Cancel, so the close
                    // question is cancelled and the window stays.
                    Answer(p, f => { f.DialogResult = DialogResult.Cancel; return true; });
                    Assert.True(Project(main).IsProjectChangedSinceLastSave());
                    main.Close();
                    Assert.True(main.Visible, "dialogs: " + string.Join(" | ", p.Dialogs.ToArray()));
                    // Cleared before the body returns; WithMain then installs its own No answer
                    // for the final close.
                    p.OnDialog = null;
                });
                // Checked after WithMain has returned: a MessageBoxForm, the save question, was
                // shown at least once.
                Assert.Contains(p.Dialogs, d => d.StartsWith("MessageBoxForm"));
            }
        }
            [Fact]
        public void Editing_in_the_HTML_editor_formats_lists_undoes_and_replaces_in_the_source_for_mail_fax_and_letter()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                WithMain(p, main =>
                {
                    // Fax and letter get the same short check: write text, select one word, and
                    // press Bold in the pushed state.
                    foreach (string[] doc in new[] { new[] { "faxEditor", "tabPageFax" }, new[] { "letterEditor", "tabPageLetter" } })
                    {
                        FullHTMLEditor other = Editor(main, doc[0], doc[1]);
                        Caret(other, null);
                        other.WriteText("Fax and letter text");
                        Select(other, "letter");
                        ToolBar(other, "toolbarHTMLOptions", "tlbarBold", true);
                        // The pattern accepts either b or strong, so whichever tag the editor
                        // writes passes.
                        Assert.Matches("<(b|strong)>letter</(b|strong)>", Html(other));
                    }

                    FullHTMLEditor editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, null);
                    editor.WriteText("Dear friend, our offer");
                    // Typed text reaches the project's mail HTML at once, without any save.
                    Assert.Contains("our offer", Project(main).Mail.HTML);
                    Select(editor, "offer");
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarItalic", true);
                    Assert.Matches("<(i|em)>offer</(i|em)>", Html(editor));
                    Select(editor, "friend");
                    // The colour dialog is answered with Red before the font colour button is
                    // pressed. ARGB values are compared, so a named and an unnamed red count as
                    // equal.
                    AnswerCommonDialog(p, d => ((ColorDialog)d).Color = Color.Red);
                    ToolBar(editor, "toolBarFontOptions2", "tlbarBtnFontColor");
                    Assert.Equal(Color.Red.ToArgb(), editor.SelectionForeColor.ToArgb());
                    Select(editor, "Dear");
                    // The font dialog gets a bold 18 pt serif font; only Bold is asserted.
                    AnswerCommonDialog(p, d => ((FontDialog)d).Font = new Font(FontFamily.GenericSerif, 18, FontStyle.Bold));
                    Click(main, "mnuFont_Click");
                    Assert.True(editor.SelectionFont.Bold);
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnAlignCenter");
                    Assert.Equal(HorizontalAlignment.Center, editor.SelectionAlignment);
                    // Format ticks the list the selection is in; clicking the ticked list removes it.
                    Click(main, "mnuFormat_Popup");
                    Click(main, "mnuUnorderedList_Click");
                    Click(main, "mnuFormat_Popup");
                    Assert.True(Get<MenuItem>(main, "mnuUnorderedList").Checked && !Get<MenuItem>(main, "mnuOrderedList").Checked);
                    Click(main, "mnuUnorderedList_Click");
                    Assert.DoesNotContain("<ul>", Html(editor).ToLower());
                    Click(main, "mnuFormat_Popup");
                    Click(main, "mnuOrderedList_Click");
                    Assert.True(editor.SelectionNumbering);
                    // A numbered list turned bulleted keeps its text and gets matching tags.
                    string numbered = Html(editor);
                    Click(main, "mnuFormat_Popup");
                    Click(main, "mnuUnorderedList_Click");
                    Assert.Equal(numbered.Replace("<ol>", "<ul>").Replace("</ol>", "</ul>"), Html(editor));
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnIndent");
                    Assert.Contains("<blockquote>", Html(editor).ToLower());

                    // Undo must change the markup, and Redo must bring back exactly the markup
                    // from before Undo.
                    string before = Html(editor);
                    Click(main, "mnuUndo_Click");
                    Assert.NotEqual(before, Html(editor));
                    Click(main, "mnuRedo_Click");
                    Assert.Equal(before, Html(editor));

                    Select(editor, "offer");
                    // Cut removes the selected word and Paste puts it back. Copy then leaves
                    // exactly the selected text on the clipboard.
                    Click(main, "mnuCut_Click");
                    Assert.DoesNotContain("offer", Html(editor));
                    Click(main, "mnuPaste_Click");
                    Assert.Contains("offer", Html(editor));
                    Select(editor, "our");
                    Click(main, "mnuCopy_Click");
                    Assert.Equal("our", Clipboard.GetText());

                    // The HTML source tab: edited there, found with "Find next", back to the design view.
                    // (Mono's RichTextBox.Find does not select the match, so Replace cannot run here.)
                    TabControl views = Get<TabControl>(editor, "tabCtrlHtmlViewType");
                    views.SelectedTab = Get<TabPage>(editor, "tabPageHTML");
                    LandaNia.Editors.RichTextBoxEx source = Get<LandaNia.Editors.RichTextBoxEx>(editor, "txtHTML");
                    // An unclosed quote (in the meta's content) is taken as a browser takes it: back in Design the document keeps a body.
                    Assert.Contains("utf-8\"", source.Text);
                    // Two edits are made in the source: "friend" becomes "customer", and the
                    // closing quote after utf-8 is dropped.
                    source.Text = source.Text.Replace("friend", "customer").Replace("utf-8\"", "utf-8");
                    source.Select(0, 0);
                    // The dialog count before Find next; the same count afterwards shows the word
                    // was found without any message.
                    int dialogs = p.Dialogs.Count;
                    LandaNia.Editors.findAndReplaceFrm find = new LandaNia.Editors.findAndReplaceFrm(source);
                    find.Show();
                    Get<TextBox>(find, "txtFind").Text = "customer";
                    Get<Button>(find, "btnFindNext").PerformClick();
                    find.Close();
                    Assert.Equal(dialogs, p.Dialogs.Count);
                    // Going back to Design writes the edited source into the project's mail HTML.
                    views.SelectedTab = Get<TabPage>(editor, "tabPageDesign");
                    Assert.Contains("customer", Project(main).Mail.HTML);
                    Assert.DoesNotContain("friend", Project(main).Mail.HTML);
                });
            }
        }
        /// <summary>
        /// Looks only at properties declared on the item's own runtime type, so it returns null
        /// when that type declares no public Tag.
        /// </summary>
        static object Tag(MenuItem item)
        {
            PropertyInfo tag = item.GetType().GetProperty("Tag", BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            return tag == null ? null : tag.GetValue(item, null);
        }

        static MenuItem Item(Main main, string menu, Func<MenuItem, bool> which)
        {
            // Takes the first child of the named menu for which which is true. First throws
            // InvalidOperationException when no child matches.
            return Get<MenuItem>(main, menu).MenuItems.Cast<MenuItem>().First(which);
        }

        [Fact]
        public void Insert_puts_company_fields_a_link_a_rule_and_templates_into_the_documents()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                string template = Path.Combine(p.Folder, "template.html");
                File.WriteAllText(template, "<html><body><p>Template text</p></body></html>");
                WithMain(p, main =>
                {
                    FullHTMLEditor editor = Editor(main, "letterEditor", "tabPageLetter");
                    Caret(editor, null);
                    // The first company item whose tag is a Field; the inserted text must be what
                    // FormatCompanyField makes of that field.
                    MenuItem fieldItem = Item(main, "mnuCompanyFields", i => Tag(i) is Field);
                    fieldItem.PerformClick();
                    Assert.Contains(DocumentParser.FormatCompanyField((Field)Tag(fieldItem)), Html(editor));
                    // A BlockField item is clicked as well; nothing about its result is asserted.
                    Item(main, "mnuCompanyFields", i => Tag(i) is BlockField).PerformClick();
                    editor.WriteText(" www.example.com ");
                    Select(editor, "www.example.com");
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnHyperLink");
                    // The hyperlink button turns the selection into a link whose href is exactly
                    // the selected text, with no scheme added.
                    Assert.Contains("<a href=\"www.example.com\">", Html(editor));
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnHLine");
                    Assert.Contains("<hr", Html(editor).ToLower());

                    // Templates: into the current document, then into all three.
                    AnswerFileDialog(p, template);
                    // Insert template goes into the current document only, so the letter gets the
                    // text and the mail does not. Open template then puts it into mail and fax
                    // too.
                    Click(main, "mnuInsertTemplate_Click");
                    Assert.Contains("Template text", Project(main).Letter.HTML);
                    Assert.DoesNotContain("Template text", Project(main).Mail.HTML);
                    AnswerFileDialog(p, template);
                    Click(main, "mnuOpenTemplate_Click");
                    Assert.Contains("Template text", Project(main).Mail.HTML);
                    Assert.Contains("Template text", Project(main).Fax.HTML);
                });
            }
        }

        [Fact]
        public void Command_line_opens_the_project_and_tries_the_recipients_file()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                string projectPath = Path.Combine(p.Folder, "club" + ProjectFile.EXTENSION);
                using (ProjectFile project = new ProjectFile())
                {
                    project.Mail.HTML = "<html><body>Club news</body></html>";
                    project.Save(projectPath);
                }
                string csv = Path.Combine(p.Folder, "members.csv");
                // A recipients file with two columns separated by a semicolon.
                File.WriteAllText(csv, "Name;Email\r\nAnn;ann@example.org\r\n");
                string failed = ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_InvalidMailSelection");
                int failures = 0;
                // Counts log messages that contain the invalid-selection text. The handler is
                // removed in finally so it does not outlive the test.
                LandaNia.Data.LogFiles.MessageAddedDelegate count = (sender, e) => { if (e.Message.Contains(failed)) failures++; };
                LandaNia.Data.LogFiles.MainLogFile.Instance.MessageAdded += count;
                try
                {
                    // The arguments are the project path and RecFile= with the CSV path. The body
                    // checks the title and the mail text, then closes the window.
                    p.RunProgram(new[] { projectPath, "RecFile=" + csv }, main =>
                    {
                        Assert.Contains("club" + ProjectFile.EXTENSION, main.Text);
                        Assert.Contains("Club news", Project(main).Mail.HTML);
                        main.Close();
                    });
                }
                finally
                {
                    LandaNia.Data.LogFiles.MainLogFile.Instance.MessageAdded -= count;
                }
                // Mono has no OleDb, so the text file ends in the program's message.
                Assert.Equal(1, failures);
            }
        }

        [Fact]
        public void Mail_header_takes_subject_and_a_new_e_mail_account()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // A fresh collection from the private static GetEmailAccounts replaces the shared
                // instance before the window opens.
                EmailAccountCollection.Instance = (EmailAccountCollection)typeof(EmailAccountCollection).GetMethod("GetEmailAccounts",
                    BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                // Six hex digits taken from a GUID give each run its own account name, so an
                // account stored by an earlier run cannot match.
                string accountName = "News desk " + Guid.NewGuid().ToString("N").Substring(0, 6);
                WithMain(p, main =>
                {
                    Editor(main, "mailEditor", "tabPageMail");
                    MailEditor header = Get<MailEditor>(main, "mailEditor");
                    Get<TextBox>(header, "txtSubject").Text = "Spring offer";
                    // The subject reaches the project only when the Leave handler runs.
                    Click(header, "txtSubject_Leave");
                    Assert.Equal("Spring offer", Project(main).Mail.Subject);

                    // For the accounts overview: New, then a name and a from address, then OK.
                    // Every other form is declined.
                    Answer(p, f =>
                    {
                        if (!(f is EmailAccountsOverviewFRM))
                            return false;
                        Click(f, "btnNew_Click");
                        Get<TextBox>(f, "txtAccountName").Text = accountName;
                        Get<TextBox>(f, "txtFromAddress").Text = "news@example.com";
                        Click(f, "btnOK_Click");
                        return true;
                    });
                    Click(header, "btnChangeAccounts_Click");
                    Assert.Equal(accountName, Project(main).Mail.EmailAccount.AccountName);
                    Assert.Equal("news@example.com", Project(main).Mail.EmailAccount.FromAddress);
                    Assert.NotNull(EmailAccountCollection.Instance.GetAccountWithName(accountName));

                });
                // Cleared accounts are out of the collection, so the last default can be unset.
                EmailAccount added = EmailAccountCollection.Instance.GetAccountWithName(accountName);
                added.Default = true;
                EmailAccountCollection.Instance.Clear();
                added.Default = false;
                Assert.False(added.Default);
            }
        }

        [Fact]
        public void Company_box_and_overview_choose_the_company_and_a_wrong_registration_number_is_refused()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                WithMain(p, main =>
                {
                    ComboBox companies = Get<ComboBox>(main, "cmbCompanyNames");
                    // Choosing the last company in the box makes that account the window's
                    // ActiveAccount.
                    companies.SelectedIndex = companies.Items.Count - 1;
                    Assert.Same(companies.SelectedItem, main.ActiveAccount);

                    Account chosen = main.ActiveAccount;
                    string name = chosen.CompanyName, info = null;
                    bool moved = false;
                    // stage orders the dialogs: 0 means the overview is not yet handled, 1 that
                    // the change-name click is queued, and 2 that the change-name form was
                    // cancelled and the overview should close with OK.
                    int stage = 0;
                    Answer(p, f =>
                    {
                        if (f is LandaNia.UI.CompanyAccountOverview)
                        {
                            if (stage == 0)
                            {
                                stage = 1;
                                // BeginInvoke posts the click to the message queue, so it runs
                                // after this callback has returned rather than inside it.
                                f.BeginInvoke((MethodInvoker)delegate { Click(f, "btnChangeName_Click"); });
                            }
                            else if (stage == 2)
                                Click(f, "btnOK_Click");
                            // At stage 1 the overview is reported handled with no action, so it
                            // stays open until stage 2.
                            return true;
                        }
                        if (!(f is ChangeCompanyName))
                            return false;
                        Get<TextBox>(f, "txtNewCompanyName").Text = "Other name";
                        // Four digits typed into the first box: the caret goes on to the second.
                        TextBox first = Get<TextBox>(f, "txtRegistrationNumber1");
                        first.Focus();
                        // KeyDown, then four digits with the caret after them, then KeyUp; moved
                        // records whether focus has gone on to the second box.
                        Click(f, "txtRegistrationNumber1_KeyDown", new KeyEventArgs(Keys.D4));
                        first.Text = "1234";
                        first.SelectionStart = 4;
                        Click(f, "txtRegistrationNumber1_KeyUp", new KeyEventArgs(Keys.D4));
                        moved = f.ActiveControl == Get<TextBox>(f, "txtRegistrationNumber2");
                        foreach (string box in new[] { "txtRegistrationNumber1", "txtRegistrationNumber2", "txtRegistrationNumber3", "txtRegistrationNumber4" })
                            Get<TextBox>(f, box).Text = "1234";
                        Click(f, "btnChangeName_Click");
                        info = Get<Label>(f, "lblRegistrationInfo").Text;
                        stage = 2;
                        Click(f, "btnCancel_Click");
                        return true;
                    });
                    Click(main, "mnuCompanyInfo_Click");
                    Assert.Equal(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_RegistrationNumberInValid"), info);
                    Assert.True(moved);
                    // The company name and the active account are unchanged, because the change
                    // was refused and then cancelled.
                    Assert.Equal(name, chosen.CompanyName);
                    Assert.Same(chosen, main.ActiveAccount);
                });
            }
        }

        [Fact]
        public void Trial_reminds_allows_all_features_and_the_Register_dialog_refuses_a_wrong_number()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // The test profile starts in trial, and CheckIfProgramCanRun allows the program to
                // run.
                Assert.True(Registration.InTrial);
                Assert.True(Main.CheckIfProgramCanRun());
                WithMain(p, main =>
                {
                    // The registration reminder is shown when the window opens.
                    Assert.Contains(p.Dialogs, d => d.StartsWith("RegistrationRemembererFRM"));
                    // In trial all four tabs and the e-mail address check option are available.
                    Assert.Equal(4, Get<TabControl>(main, "tabCtrl").TabCount);
                    Assert.True(Get<RadioButton>(main, "rdBtnCheckEMailAddresses").Enabled);
                    string info = null;
                    Answer(p, f =>
                    {
                        if (!(f is RegisterFRM))
                            return false;
                        // A wrong number is entered in the register form. The info label is read
                        // after Register, then Cancel closes the form.
                        Get<TextBox>(f, "txtRegistrationNumber").Text = "0000-1111-2222-3333";
                        Click(f, "btnRegister_Click");
                        info = Get<Label>(f, "lblRegistrationInfo").Text;
                        f.DialogResult = DialogResult.Cancel;
                        return true;
                    });
                    Click(main, "mnuRegister_Click");
                    Assert.Equal(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_RegistrationNumberInValid"), info);
                    // The refused number leaves the program in trial.
                    Assert.True(Registration.InTrial);
                });
            }
        }

        /// <summary>
        /// Searches depth first in Controls order. A child CheckBox that is disabled is skipped
        /// without looking inside it; any other child is searched recursively. Returns null when no
        /// enabled box is found.
        /// </summary>
        static CheckBox FirstCheckBox(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                CheckBox box = child as CheckBox ?? FirstCheckBox(child);
                if (box != null && box.Enabled)
                    return box;
            }
            return null;
        }

        [Fact]
        public void Options_pages_save_and_restore_and_wizard_language_and_About_open_from_the_menus()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // The stored language is kept and set to en; the finally block puts the kept value
                // back.
                string language = LandaniaRegistryInfo.Language;
                LandaniaRegistryInfo.Language = "en";
                // A second language: its satellite assembly beside the program.
                string dutch = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "nl");
                bool dutchExisted = Directory.Exists(dutch);
                Directory.CreateDirectory(dutch);
                string satellite = Path.Combine(dutch, "LandaNia.resources.dll");
                bool satelliteExisted = File.Exists(satellite);
                // An empty satellite file is written only when none exists, and only then deleted
                // at the end; the nl folder is handled the same way.
                if (!satelliteExisted)
                    File.WriteAllBytes(satellite, new byte[0]);
                // The shared preferences are replaced with a deep copy before the options pages
                // change them.
                LandaniaPreferences.Instance = LandaniaPreferences.Instance.DeepCopy();
                try
                {
                    WithMain(p, main =>
                    {
                        // The first opener is a menu handler taking EventArgs.Empty. The other
                        // three are link-label handlers, which are given a
                        // LinkLabelLinkClickedEventArgs at the Invoke below.
                        string[] openers = { "menuItem6_Click", "linkPrintingOptions_LinkClicked", "linkMailAnalyseOptions_LinkClicked", "linkEmailRecovery_LinkClicked" };
                        System.Collections.Generic.List<string> pages = new System.Collections.Generic.List<string>();
                        System.Collections.Generic.List<bool> states = new System.Collections.Generic.List<bool>();
                        System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();
                        // Round 0 flips the first enabled check box on each page and records the
                        // page, the box name and the new state. Round 1 reopens each page and
                        // asserts that the box kept that state.
                        for (int round = 0; round < 2; round++)
                            for (int i = 0; i < openers.Length; i++)
                            {
                                // The callback reads the loop variables i and round. This works
                                // because it runs during the open.Invoke below, before the loop
                                // moves on.
                                Answer(p, f =>
                                {
                                    if (!(f is LandaNia.UI.OptionForms.LandaniaOptionsFRM))
                                        return false;
                                    Control page = Get<Control>(f, "m_ActivePage");
                                    if (round == 0)
                                    {
                                        CheckBox box = FirstCheckBox(page);
                                        box.Focus();
                                        pages.Add(page.GetType().Name);
                                        boxes.Add(box.Name);
                                        box.Checked = !box.Checked;
                                        states.Add(box.Checked);
                                    }
                                    else
                                        Assert.True(states[i] == ((CheckBox)page.Controls.Find(boxes[i], true)[0]).Checked, pages[i] + "." + boxes[i]);
                                    ((LandaNia.UI.OptionForms.LandaniaOptionsFRM)f).CloseWithOK();
                                    return true;
                                });
                                MethodInfo open = typeof(Main).GetMethod(openers[i], BindingFlags.Instance | BindingFlags.NonPublic);
                                open.Invoke(main, new object[] { main, i == 0 ? EventArgs.Empty : new LinkLabelLinkClickedEventArgs(null) });
                            }
                        // The four openers lead to these pages in this order.
                        Assert.Equal(new[] { "LandaniaOptionsEMail", "LandaniaOptionsLetter", "LandaniaOptionsMailAnalyse", "LandaniaOptionsBouncedEmails" }, pages.ToArray());

                        // The wizard is finished with 01000 as the zip code; any other form gets
                        // false.
                        p.OnDialog = f => f is LandaNia.Wizards.InitialStartupWizard && ProgramTestSupport.FinishWizard(f, "01000");
                        Click(main, "mnuItemRunWizard_Click");
                        Assert.Contains(p.Dialogs, d => d.StartsWith("InitialStartupWizard"));
                        // The company's zip code keeps its leading zero.
                        Assert.Equal("01000", CompanyAccountCollection.Instance.GetDefaultCompanyAccount().CompanyZipCode);
                        p.OnDialog = null;
                        Click(main, "mnuAbout_Click");
                        Assert.Contains(p.Dialogs, d => d.StartsWith("About"));

                        // Another language is stored; the restart question is answered No.
                        MenuItem other = Get<MenuItem>(main, "mnuLanguages").MenuItems.Cast<MenuItem>().First(m => !m.Checked);
                        other.PerformClick();
                        Assert.True(other.Checked);
                        Assert.Equal("nl", LandaniaRegistryInfo.Language);
                        Assert.Contains(p.Dialogs, d => d.Contains(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_AskForRestart")));
                    });
                }
                finally
                {
                    LandaniaRegistryInfo.Language = language;
                    if (!satelliteExisted)
                        File.Delete(satellite);
                    if (!dutchExisted)
                        Directory.Delete(dutch);
                }
            }
        }
    }
}
