/*
 * Drives the main window to insert four kinds of content into the letter body and checks the HTML
 * after each step: a recipient field, a formatted date field, a picture, and a table that is first
 * created and then changed in place. Before running, it creates a 4×4 picture in the test folder
 * and writes one contact file into the Outlook store folder. Each dialog handler is registered
 * before the menu click that opens its dialog, and it claims only forms of its own type. The
 * desktop variable is redirected for the whole run and put back in the finally block.
 */
using System;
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
    public partial class DocumentJobsTests
    {
        [Fact]
        public void Insert_puts_a_recipient_field_the_date_a_picture_and_a_table_into_the_body()
        {
            // With firstRun false, ProgramTestSupport finishes the setup wizard in its
            // constructor, so the main window starts as it would after the first run.
            using (ProgramTestSupport p = new ProgramTestSupport(false))
            {
                string picture = Path.Combine(p.Folder, "photo.png");
                using (Bitmap bitmap = new Bitmap(4, 4))
                    bitmap.Save(picture);
                // ProgramTestSupport pointed LANDANIA_OUTLOOK_STORE at a folder under p.Folder, so
                // the contact folder is created there and is deleted along with p.Folder.
                string contacts = Path.Combine(Environment.GetEnvironmentVariable("LANDANIA_OUTLOOK_STORE"), "Contacts");
                Directory.CreateDirectory(contacts);
                // The contact is a plain "Key: value" file; the folder name "Contacts" must match
                // the tree node that the chooser handler selects below.
                File.WriteAllText(Path.Combine(contacts, "ann.contact"), "FirstName: Ann\nLastName: Peeters\nEmail1Address: ann@example.org\n");
                // Mono's file dialog opens on the desktop folder; where that does not exist, its message box keeps the dialog open.
                string desktop = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
                // If desktop was null, restoring it at the end passes null, which removes the
                // variable again.
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", p.Folder);
                try
                {
                    WithMain(p, main =>
                    {
                        // Recipients from the Outlook stand-in's contact folder give the recipient fields.
                        Answer(p, f =>
                        {
                            // Returning false leaves every other dialog to whatever answers it
                            // next.
                            if (!(f is LandaNia.DataLoadeFRMS.OutlookContactFolderChooser))
                                return false;
                            TreeView tree = Get<TreeView>(f, "treeFolders");
                            // First throws when the first root has no "Contacts" child, and that
                            // fails the test inside the dialog handler.
                            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Contacts");
                            Click(f, "btnOK_Click");
                            return true;
                        });
                        // The property is non-public, so it is set through reflection; the chooser
                        // handler is already registered for whenever the chooser shows after this.
                        typeof(Main).GetProperty("RecipientsLoader", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, new OutlookDataLoader(), null);

                        // Right after opening, the caret is at the start of the body.
                        FullHTMLEditor editor = Editor(main, "letterEditor", "tabPageLetter");
                        MenuItem fieldItem = Item(main, "mnuWinkinFields", i => Tag(i) is Field && ((Field)Tag(i)).Name == "LastName");
                        fieldItem.PerformClick();
                        // The regex needs the field right after the body tag, which is what checks
                        // the caret position; spaces in the title become underscores, so a title
                        // "Last Name" would be expected as "[recipient: Last_Name]", and
                        // Regex.Escape keeps its other characters literal.
                        Assert.Matches(new Regex("<body[^>]*>\\[recipient: " + Regex.Escape(((Field)Tag(fieldItem)).Title.Replace(" ", "_")) + "\\]", RegexOptions.IgnoreCase), Html(editor));

                        Answer(p, f =>
                        {
                            if (!(f is LandaNia.UI.FieldFormatForms.DateTimeFieldFormat))
                                return false;
                            // The body receives this format string inside the placeholder, not a
                            // formatted date, as the assertion below shows.
                            Get<TextBox>(f, "txtFormat").Text = "yyyy-MM-dd";
                            // Setting DialogResult on a modal form closes it with OK.
                            f.DialogResult = DialogResult.OK;
                            return true;
                        });
                        Item(main, "mnuDocumentFields", i => i.Text == "Date").PerformClick();
                        Assert.Contains("[document: Date(yyyy-MM-dd)]", Html(editor));

                        AnswerFileDialog(p, picture);
                        Click(main, "mnuInsertPicture_Click");
                        Assert.Contains("<img src=\"" + new Uri(picture).AbsoluteUri + "\">", Html(editor));

                        // A new table, then the selected table changed in place.
                        decimal rows = 3, columns = 2, shownRows = 0;
                        Answer(p, f =>
                        {
                            if (!(f is TableEditor))
                                return false;
                            // This is read before the next line overwrites it; after the second
                            // dialog it holds that dialog's starting value.
                            shownRows = Get<NumericUpDown>(f, "numRows").Value;
                            Get<NumericUpDown>(f, "numRows").Value = rows;
                            Get<NumericUpDown>(f, "numColumns").Value = columns;
                            Click(f, "btnOK_Click");
                            return true;
                        });
                        Click(main, "mnuInsertTable_Click");
                        // The HTML is lowered so that upper-case tags also match: 3 rows of 2
                        // empty cells, each cell holding &nbsp;.
                        Assert.Matches("<table[^>]*>(<tr>(<td>&nbsp;</td>){2}</tr>){3}</table>", Html(editor).ToLower());
                        // Without Singleline the dot stops at line breaks, so this selects the
                        // table only when its HTML sits on one line.
                        Select(editor, Regex.Match(Html(editor), "<table.*</table>", RegexOptions.IgnoreCase).Value);
                        rows = 1;
                        columns = 3;
                        Click(main, "mnuInsertTable_Click");
                        // 3 is the row count of the selected table, so the second dialog opened
                        // with that table's size and not a default.
                        Assert.Equal(3, shownRows);
                        // Only one table remains, with 1 row of 3 cells, so the selected table was
                        // replaced rather than a second one added; the date text falls within the
                        // [^<]* before the picture.
                        Assert.Matches("<body[^>]*>[^<]*\\[recipient[^<]*<img[^>]*><table[^>]*><tr>(<td>&nbsp;</td>){3}</tr></table></body>", Html(editor).ToLower());
                    });
                }
                finally
                {
                    // This runs even when an assertion fails, so later tests see the original
                    // desktop folder.
                    Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", desktop);
                }
            }
        }
    }
}
