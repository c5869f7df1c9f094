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
    public class DocumentJobsTests
    {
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

        /// <summary>Runs an event handler as the control's event does.</summary>
        static void Click(object owner, string handler, EventArgs args = null)
        {
            MethodInfo method = null;
            for (Type type = owner.GetType(); method == null; type = type.BaseType)
                method = type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
            method.Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });
        }

        /// <summary>Answers the next file dialog of the program with path (Open/Save pressed).</summary>
        static void AnswerFileDialog(ProgramTestSupport p, string path)
        {
            Func<Form, bool> previous = p.OnDialog;
            p.OnDialog = form =>
            {
                FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                FileDialog dialog = owner == null ? null : owner.GetValue(form) as FileDialog;
                if (dialog == null)
                    return previous != null && previous(form);
                p.OnDialog = previous;
                ((ComboBox)FindField(typeof(FileDialog), "fileNameComboBox").GetValue(dialog)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(dialog, new object[] { dialog, EventArgs.Empty });
                return true;
            };
        }

        /// <summary>Shows the main window, selects the tab of the given editor and runs body.</summary>
        static void WithMain(ProgramTestSupport p, Action<Main> body)
        {
            p.Run(() =>
            {
                Main main = new Main();
                main.Show();
                ProgramTestSupport.Pump(() => main.Visible, 5000);
                body(main);
                main.Close();
                main.Dispose();
            }, 120);
        }

        static FullHTMLEditor Editor(Main main, string editor, string tab)
        {
            TabControl tabs = Get<TabControl>(main, "tabCtrl");
            tabs.SelectedTab = Get<TabPage>(main, tab);
            SendableDocumentEditor docEditor = Get<SendableDocumentEditor>(main, editor);
            FullHTMLEditor html = (FullHTMLEditor)docEditor.DocumentEditor;
            html.Focus();
            main.ActiveControl = html;
            return html;
        }

        /// <summary>Answers the next colour, font or other common dialog with OK after fill set it.</summary>
        static void AnswerCommonDialog(ProgramTestSupport p, Action<CommonDialog> fill)
        {
            Func<Form, bool> previous = p.OnDialog;
            p.OnDialog = form =>
            {
                FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                if (owner == null || !(owner.GetValue(form) is CommonDialog))
                    return previous != null && previous(form);
                p.OnDialog = previous;
                fill((CommonDialog)owner.GetValue(form));
                form.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>Selects text in the HTML editor as the user's mouse does.</summary>
        static void Select(FullHTMLEditor editor, string text)
        {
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
            int at = text == null ? box.Text.IndexOf('>', box.Text.ToLower().IndexOf("<body")) + 1 : box.Text.IndexOf(text) + text.Length;
            box.Select(at, 0);
        }

        static void ToolBar(FullHTMLEditor editor, string toolbar, string button, bool pushed = false)
        {
            ToolBarButton b = Get<ToolBarButton>(editor, button);
            b.Pushed = pushed;
            Click(editor, toolbar + "_ButtonClick", new ToolBarButtonClickEventArgs(b));
        }

        static string Html(FullHTMLEditor editor)
        {
            return editor.EditValue.Replace("\r", "").Replace("\n", "");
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
                string picture = Path.Combine(p.Folder, "picture.png");
                using (Bitmap bitmap = new Bitmap(4, 4))
                    bitmap.Save(picture);
                string projectPath = Path.Combine(p.Folder, "news" + ProjectFile.EXTENSION);
                WithMain(p, main =>
                {
                    FullHTMLEditor editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, null);
                    editor.WriteHTML("Spring news <img src=\"" + new Uri(picture).AbsoluteUri + "\">");
                    AnswerFileDialog(p, projectPath);
                    Click(main, "mnuSaveDocumentsAs_Click");
                    Assert.True(File.Exists(projectPath), "dialogs: " + string.Join(" | ", p.Dialogs.ToArray()));
                    Assert.NotEmpty(Directory.GetFiles(p.Folder, "*picture*", SearchOption.AllDirectories).Where(f => f != picture));
                    Assert.Contains("news", main.Text);

                    Click(main, "nmuNewMassMail_Click");
                    Assert.DoesNotContain("Spring news", Project(main).Mail.HTML);
                    Assert.False(Project(main).HasBeenSaved());

                    AnswerFileDialog(p, projectPath);
                    Click(main, "mnuOpenDocuments_Click");
                    Assert.Contains("Spring news", Project(main).Mail.HTML);
                    Assert.Equal(projectPath, Project(main).LastSavePath);

                    editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, "Spring news");
                    editor.WriteText(" and more");
                    Click(main, "mnuSaveDocuments_Click");
                    Assert.Contains("and more", ProjectFile.Load(projectPath).Mail.HTML);

                    // Changed after saving: closing asks, Cancel keeps the window open.
                    Caret(editor, "and more");
                    editor.WriteText(" unsaved");
                    p.OnDialog = f => { f.DialogResult = DialogResult.Cancel; return true; };
                    Assert.True(Project(main).IsProjectChangedSinceLastSave());
                    main.Close();
                    Assert.True(main.Visible, "dialogs: " + string.Join(" | ", p.Dialogs.ToArray()));
                    p.OnDialog = null;
                });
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
                    foreach (string[] doc in new[] { new[] { "faxEditor", "tabPageFax" }, new[] { "letterEditor", "tabPageLetter" } })
                    {
                        FullHTMLEditor other = Editor(main, doc[0], doc[1]);
                        Caret(other, null);
                        other.WriteText("Fax and letter text");
                        Select(other, "letter");
                        ToolBar(other, "toolbarHTMLOptions", "tlbarBold", true);
                        Assert.Matches("<(b|strong)>letter</(b|strong)>", Html(other));
                    }

                    FullHTMLEditor editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, null);
                    editor.WriteText("Dear friend, our offer");
                    Assert.Contains("our offer", Project(main).Mail.HTML);
                    Select(editor, "offer");
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarItalic", true);
                    Assert.Matches("<(i|em)>offer</(i|em)>", Html(editor));
                    Select(editor, "friend");
                    AnswerCommonDialog(p, d => ((ColorDialog)d).Color = Color.Red);
                    ToolBar(editor, "toolBarFontOptions2", "tlbarBtnFontColor");
                    Assert.Equal(Color.Red.ToArgb(), editor.SelectionForeColor.ToArgb());
                    Select(editor, "Dear");
                    AnswerCommonDialog(p, d => ((FontDialog)d).Font = new Font(FontFamily.GenericSerif, 18, FontStyle.Bold));
                    Click(main, "mnuFont_Click");
                    Assert.True(editor.SelectionFont.Bold);
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnAlignCenter");
                    Assert.Equal(HorizontalAlignment.Center, editor.SelectionAlignment);
                    Click(main, "mnuOrderedList_Click");
                    Assert.True(editor.SelectionNumbering);
                    ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnIndent");
                    Assert.Contains("<blockquote>", Html(editor).ToLower());

                    string before = Html(editor);
                    Click(main, "mnuUndo_Click");
                    Assert.NotEqual(before, Html(editor));
                    Click(main, "mnuRedo_Click");
                    Assert.Equal(before, Html(editor));

                    Select(editor, "offer");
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
                    source.Text = source.Text.Replace("friend", "customer");
                    source.Select(0, 0);
                    int dialogs = p.Dialogs.Count;
                    LandaNia.Editors.findAndReplaceFrm find = new LandaNia.Editors.findAndReplaceFrm(source);
                    find.Show();
                    Get<TextBox>(find, "txtFind").Text = "customer";
                    Get<Button>(find, "btnFindNext").PerformClick();
                    find.Close();
                    Assert.Equal(dialogs, p.Dialogs.Count);
                    views.SelectedTab = Get<TabPage>(editor, "tabPageDesign");
                    Assert.Contains("customer", Project(main).Mail.HTML);
                    Assert.DoesNotContain("friend", Project(main).Mail.HTML);
                });
            }
        }
            static MenuItem Item(Main main, string menu, Func<MenuItem, bool> which)
        {
            return Get<MenuItem>(main, menu).MenuItems.Cast<MenuItem>().First(which);
        }

        [Fact]
        public void Insert_puts_fields_logo_picture_table_link_rule_templates_and_banners_into_the_document()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                LandaniaPreferences.Instance = LandaniaPreferences.Instance.DeepCopy();
                string picture = Path.Combine(p.Folder, "picture.png");
                using (Bitmap bitmap = new Bitmap(8, 8))
                {
                    bitmap.Save(picture);
                    LandaniaPreferences.Instance.CompanyLogo.Logo = bitmap;
                    LandaniaPreferences.Instance.CustomBanner.CustomerBannerPath = picture;
                }
                string template = Path.Combine(p.Folder, "template.html");
                File.WriteAllText(template, "<html><body><p>Template text</p></body></html>");
                Directory.CreateDirectory(GlobalVariables.BANNERS_FOLDER_DEFAULT);
                string banner = Path.Combine(GlobalVariables.BANNERS_FOLDER_DEFAULT, "test-banner-" + Guid.NewGuid().ToString("N") + ".gif");
                File.Copy(picture, banner);
                try
                {
                    WithMain(p, main =>
                    {
                        FullHTMLEditor editor = Editor(main, "letterEditor", "tabPageLetter");
                        Caret(editor, null);
                        Item(main, "mnuCompanyFields", i => i.Text != "-").PerformClick();
                        Field companyField = (Field)((MenuItemWithTag)(object)Item(main, "mnuCompanyFields", i => i.Text != "-")).Tag;
                        Assert.Contains(DocumentParser.FormatCompanyField(companyField), Html(editor));
                        Item(main, "mnuCompanyFields", i => i is MenuItemWithTag && ((MenuItemWithTag)(object)i).Tag is BlockField).PerformClick();
                        Get<MenuItem>(main, "mnuCompanyFields").MenuItems[Get<MenuItem>(main, "mnuCompanyFields").MenuItems.Count - 1].PerformClick();
                        Assert.Contains("tag=\"logo\"", Html(editor));
                        Get<MenuItem>(main, "mnuDocumentFields").MenuItems[0].PerformClick();
                        Assert.Contains("[", Html(editor).Substring(Html(editor).IndexOf("logo")));
                        Get<MenuItem>(main, "mnuWinkinFields").PerformSelect();

                        AnswerFileDialog(p, picture);
                        Click(main, "mnuInsertPicture_Click");
                        Assert.Contains(new Uri(picture).AbsoluteUri, Html(editor));
                        p.OnDialog = f =>
                        {
                            if (!(f is TableEditor))
                                return false;
                            Get<NumericUpDown>(f, "numRows").Value = 2;
                            Get<NumericUpDown>(f, "numColumns").Value = 3;
                            Get<Button>(f, "btnOK").PerformClick();
                            return true;
                        };
                        Click(main, "mnuInsertTable_Click");
                        p.OnDialog = null;
                        Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(Html(editor).ToLower(), "<td").Count);
                        Caret(editor, "logo\"/>");
                        editor.WriteText(" www.example.com ");
                        Select(editor, "www.example.com");
                        ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnHyperLink");
                        Assert.Contains("<a href=\"www.example.com\">", Html(editor));
                        ToolBar(editor, "toolbarHTMLOptions", "tlbarBtnHLine");
                        Assert.Contains("<hr", Html(editor).ToLower());

                        // Templates: into the current document, then into all three.
                        AnswerFileDialog(p, template);
                        Click(main, "mnuInsertTemplate_Click");
                        Assert.Contains("Template text", Project(main).Letter.HTML);
                        Assert.DoesNotContain("Template text", Project(main).Mail.HTML);
                        AnswerFileDialog(p, template);
                        Click(main, "mnuOpenTemplate_Click");
                        Assert.Contains("Template text", Project(main).Mail.HTML);
                        Assert.Contains("Template text", Project(main).Fax.HTML);

                        // The banner gallery and the default banner page.
                        p.OnDialog = f =>
                        {
                            if (!(f is BannerGalery))
                                return false;
                            object list = Get<object>(f, "imgLstBanners");
                            PropertyInfo selected = list.GetType().GetProperty("SelectedItem");
                            foreach (object item in (IList)list.GetType().GetProperty("Items").GetValue(list, null))
                                if (((string)item.GetType().GetProperty("ImagePath").GetValue(item, null)) == banner)
                                    selected.SetValue(list, item, null);
                            Get<Button>(f, "btnOK").PerformClick();
                            return true;
                        };
                        Editor(main, "mailEditor", "tabPageMail");
                        Click(main, "mnuOpenBannerGallery_Click");
                        p.OnDialog = null;
                        Assert.Contains(Path.GetFileName(banner), Project(main).Mail.HTML);
                        Click(main, "mnuInsert_Popup");
                        Assert.True(Get<MenuItem>(main, "mnuOpenDefaultBannerPage").Enabled);
                        Click(main, "mnuOpenDefaultBannerPage_Click");
                        Assert.Contains(Path.GetFileName(LandaniaPreferences.Instance.CustomBanner.CustomerBannerPath), Project(main).Mail.HTML);
                    });
                }
                finally
                {
                    File.Delete(banner);
                }
            }
        }
    }
}
