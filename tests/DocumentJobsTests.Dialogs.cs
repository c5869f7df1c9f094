/*
 * Drives three dialogs of the main form through reflection and checks what they leave in the
 * project: the banner gallery drawing the company logo onto a shipped banner, the mail attachments
 * dialog, and find and replace in an editor's HTML source. Each test works inside a disposable
 * ProgramTestSupport and WithMain. It answers modal dialogs with a callback that returns false for
 * any other form and, for the one it handles, sets the controls and a DialogResult before
 * returning true. The banner test changes shared preferences, folder globals and logo files, and
 * puts the globals and files back in its finally block.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>The banner gallery, company logo, attachments and find/replace dialogs.</summary>
    public partial class DocumentJobsTests
    {
        /// <summary>
        /// Reads a public property by name through reflection. An unknown name makes GetProperty
        /// return null, so the call then throws NullReferenceException.
        /// </summary>
        static object Property(object owner, string name)
        {
            return owner.GetType().GetProperty(name).GetValue(owner, null);
        }

        [Fact]
        public void Banner_gallery_draws_the_company_logo_on_the_banner_of_the_default_folder_and_logo_and_default_banner_go_in()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // Replaces the shared preferences with a deep copy, so the logo and custom banner
                // settings below are made on that copy.
                LandaniaPreferences.Instance = LandaniaPreferences.Instance.DeepCopy();
                string gif = Path.Combine(p.Folder, "logo.gif");
                // A solid 20x20 image has one colour, so any pixel read from the logo, or from
                // where it is drawn, can be compared with it.
                using (Bitmap red = new Bitmap(20, 20))
                {
                    using (Graphics g = Graphics.FromImage(red))
                        g.Clear(Color.Red);
                    red.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
                }
                // The logo is kept in the user's folder: put back what was there.
                string[] logoFiles = { GlobalVariables.LANDANIA_USER_FOLDER + "companyLogo.gif", GlobalVariables.LANDANIA_USER_FOLDER + "orignalCompanyLogo.gif" };
                // Keeps each logo file's bytes, or null when it is absent, so the finally block
                // can write the file back or delete one the test created.
                byte[][] oldLogos = logoFiles.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToArray();
                string templates = GlobalVariables.BANNER_TEMPLATES_FOLDER, banners = GlobalVariables.BANNERS_FOLDER, defaultBanners = GlobalVariables.BANNERS_FOLDER_DEFAULT;
                try
                {
                    LandaniaPreferences.Instance.CompanyLogo = new CompanyLogo();
                    LandaniaPreferences.Instance.CompanyLogo.Logo = new Bitmap(gif);
                    LandaniaPreferences.Instance.CompanyLogo.SaveLogo();
                    // The default banner page is expected to insert this path as an image src,
                    // which the last assertion checks.
                    LandaniaPreferences.Instance.CustomBanner.CustomerBannerPath = gif;
                    // The test host runs from another folder than the program, its page template and the banners it ships.
                    string resources = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Main).Assembly.CodeBase).LocalPath), "Resources");
                    // These paths lead to the Resources folder beside the assembly that holds
                    // Main. BANNERS_FOLDER_DEFAULT is built from BANNERS_FOLDER, so it has to be
                    // set after it.
                    GlobalVariables.BANNER_TEMPLATES_FOLDER = Path.Combine(resources, "Banner Templates");
                    GlobalVariables.BANNERS_FOLDER = Path.Combine(resources, "Banners");
                    GlobalVariables.BANNERS_FOLDER_DEFAULT = Path.Combine(GlobalVariables.BANNERS_FOLDER, "Mail Banners");
                    WithMain(p, main =>
                    {
                        FullHTMLEditor editor = Editor(main, "letterEditor", "tabPageLetter");
                        Caret(editor, null);
                        MenuItem logoItem = Item(main, "mnuCompanyFields", i => i.Text == ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_DynamicCompanyLogo"));
                        logoItem.PerformClick();
                        // The inserted logo is found by tag="logo". A pixel read from the stored
                        // file gives the colour expected at the banner's centre later.
                        string logoSrc = Regex.Match(Html(editor), "<img src=\"([^\"]*)\" tag=\"logo\"").Groups[1].Value;
                        int logoColor;
                        using (Bitmap logo = new Bitmap(logoSrc))
                            logoColor = logo.GetPixel(10, 10).ToArgb();

                        // The gallery opens on the default banner folder with the shipped banner; the logo goes in the middle.
                        Answer(p, f =>
                        {
                            // Returning false leaves every other form unanswered by this callback.
                            if (!(f is LandaNia.UI.BannerGalery))
                                return false;
                            object list = Get<object>(f, "imgLstBanners");
                            // Selecting each item in turn leaves the last one selected. Since the
                            // gallery opens on the default folder, that item is a shipped banner.
                            foreach (object item in (IList)Property(list, "Items"))
                                list.GetType().GetProperty("SelectedItem").SetValue(list, item, null);
                            Get<CheckBox>(f, "chkIncludeLogo").Checked = true;
                            Get<ComboBox>(f, "cmbLogoAlignment").SelectedItem = ContentAlignment.MiddleCenter;
                            // OK is used only while btnOK is enabled; otherwise the gallery is
                            // cancelled.
                            f.DialogResult = Get<Button>(f, "btnOK").Enabled ? DialogResult.OK : DialogResult.Cancel;
                            return true;
                        });
                        Editor(main, "mailEditor", "tabPageMail");
                        Click(main, "mnuOpenBannerGallery_Click");
                        // Clears the dialog callback, so later dialogs in this test are not
                        // answered by it.
                        p.OnDialog = null;
                        // The banner image is matched by alt="banner". A src outside
                        // BANNERS_FOLDER shows the program drew a new image instead of linking the
                        // shipped file.
                        string bannerSrc = Regex.Match(Project(main).Mail.HTML, "<img src=\"([^\"]*)\"[^>]*alt=\"banner\"").Groups[1].Value;
                        Assert.True(bannerSrc != "" && !bannerSrc.StartsWith(GlobalVariables.BANNERS_FOLDER), Project(main).Mail.HTML + " dialogs: " + string.Join(" | ", p.Dialogs.ToArray()));
                        using (Bitmap drawn = new Bitmap(bannerSrc))
                        {
                            // The corner (2,2) keeps the banner's white, and the centre carries
                            // the logo's colour because MiddleCenter was chosen.
                            Assert.Equal(Color.White.ToArgb(), drawn.GetPixel(2, 2).ToArgb());
                            Assert.Equal(logoColor, drawn.GetPixel(drawn.Width / 2, drawn.Height / 2).ToArgb());
                        }
                        // Deletes the banner image the program drew, so the test leaves no drawn
                        // banner behind.
                        File.Delete(bannerSrc);

                        Click(main, "mnuInsert_Popup");
                        Assert.True(Get<MenuItem>(main, "mnuOpenDefaultBannerPage").Enabled);
                        Click(main, "mnuOpenDefaultBannerPage_Click");
                        Assert.Contains("src=\"" + gif + "\"", Project(main).Mail.HTML);
                    });
                }
                finally
                {
                    GlobalVariables.BANNER_TEMPLATES_FOLDER = templates;
                    GlobalVariables.BANNERS_FOLDER = banners;
                    GlobalVariables.BANNERS_FOLDER_DEFAULT = defaultBanners;
                    // Pairs logoFiles and oldLogos by index: saved bytes are written back, and
                    // files that did not exist before are deleted.
                    for (int i = 0; i < logoFiles.Length; i++)
                    {
                        if (oldLogos[i] != null)
                            File.WriteAllBytes(logoFiles[i], oldLogos[i]);
                        else
                            File.Delete(logoFiles[i]);
                    }
                }
            }
        }

        [Fact]
        public void Mail_attachments_are_added_once_and_removed_in_the_mail_header()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                // Two files; terms is added twice below to check that a duplicate is not listed
                // again.
                string prices = Path.Combine(p.Folder, "prices.txt");
                string terms = Path.Combine(p.Folder, "terms.txt");
                File.WriteAllText(prices, "prices");
                File.WriteAllText(terms, "terms");
                WithMain(p, main =>
                {
                    Editor(main, "mailEditor", "tabPageMail");
                    MailEditor header = Get<MailEditor>(main, "mailEditor");
                    Answer(p, f =>
                    {
                        if (!(f is AttachementsFRM))
                            return false;
                        // Each file is answered to the file dialog before Add is clicked. Adding
                        // terms twice still leaves two items.
                        foreach (string file in new[] { prices, terms, terms })
                        {
                            AnswerFileDialog(p, file);
                            Click(f, "btnAdd_Click");
                        }
                        ListView list = Get<ListView>(f, "lstAttachements");
                        Assert.Equal(2, list.Items.Count);
                        // Removes the first item, prices, so only terms remains.
                        list.Items[0].Selected = true;
                        Click(f, "btnRemove_Click");
                        f.DialogResult = DialogResult.OK;
                        return true;
                    });
                    Click(header, "btnAttachements_Click");
                    p.OnDialog = null;
                    // Both the project's attachments and the header label show terms alone once
                    // the dialog closes with OK. The label shows the file name, not the path.
                    Assert.Equal(new[] { terms }, Project(main).Mail.Attachements.Cast<Attachement>().Select(a => a.Path).ToArray());
                    Assert.Equal("terms.txt", Get<Label>(header, "txtAttachements").Text);
                });
            }
        }

        [Fact]
        public void Find_and_replace_opened_with_ctrl_h_replaces_one_then_all_in_the_HTML_source()
        {
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                WithMain(p, main =>
                {
                    FullHTMLEditor editor = Editor(main, "mailEditor", "tabPageMail");
                    Caret(editor, null);
                    // The text holds "friend" three times. Replace changes the first one, and
                    // Replace All then changes the remaining two, so the reported count is 2.
                    editor.WriteText("Dear friend, our friend and your friend");
                    TabControl views = Get<TabControl>(editor, "tabCtrlHtmlViewType");
                    views.SelectedTab = Get<TabPage>(editor, "tabPageHTML");
                    LandaNia.Editors.RichTextBoxEx source = Get<LandaNia.Editors.RichTextBoxEx>(editor, "txtHTML");
                    // Puts the caret at the start of the source, so the first Replace finds the
                    // first occurrence.
                    source.Select(0, 0);

                    // Ctrl+H is sent by invoking the protected OnKeyUp inside CtrlDown. The find
                    // form stays open without blocking, so it is taken from OpenForms, and Single
                    // fails unless exactly one is open.
                    CtrlDown(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(source, new object[] { new KeyEventArgs(Keys.Control | Keys.H) }));
                    LandaNia.Editors.findAndReplaceFrm find = Application.OpenForms.OfType<LandaNia.Editors.findAndReplaceFrm>().Single();
                    Get<TextBox>(find, "txtFind").Text = "friend";
                    Get<TextBox>(find, "txtReplace").Text = "customer";
                    Get<Button>(find, "btnReplace").PerformClick();
                    Assert.Contains("Dear customer, our friend and your friend", source.Text);
                    Get<Button>(find, "btnReplaceAll").PerformClick();
                    // Closing the form before Ctrl+H is sent again keeps Single from finding two.
                    find.Close();
                    // Replace All reports its count in a message, which is the last entry of
                    // p.Dialogs.
                    Assert.Contains(string.Format(ResLocator.GetResStr(ResLocator.EditorsResManager, "Res_NumOfOccurencesReplaced"), 2), p.Dialogs.Last());
                    // A text that does not occur replaces nothing, whatever is selected.
                    CtrlDown(() => typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(source, new object[] { new KeyEventArgs(Keys.Control | Keys.H) }));
                    find = Application.OpenForms.OfType<LandaNia.Editors.findAndReplaceFrm>().Single();
                    // Even with "Dear" selected, a find text that does not occur makes neither
                    // button change it, and Replace All reports 0.
                    source.Select(source.Text.IndexOf("Dear"), 4);
                    Get<TextBox>(find, "txtFind").Text = "nowhere";
                    Get<Button>(find, "btnReplace").PerformClick();
                    Get<Button>(find, "btnReplaceAll").PerformClick();
                    find.Close();
                    Assert.Contains(string.Format(ResLocator.GetResStr(ResLocator.EditorsResManager, "Res_NumOfOccurencesReplaced"), 0), p.Dialogs.Last());
                    // Once the view is back on design, the mail HTML holds all three replacements
                    // made in the source.
                    views.SelectedTab = Get<TabPage>(editor, "tabPageDesign");
                    Assert.Contains("Dear customer, our customer and your customer", Project(main).Mail.HTML);
                });
            }
        }
    }
}
