/*
 * Checks that the program's localized resources load and can be used. A theory builds each listed
 * form or control on a UI thread of its own, through its widest constructor with placeholder
 * arguments. Plain controls are hosted in a new form, then the form is shown and its child tree is
 * walked. Only children whose Location comes from the type's resource table are held to the layout
 * rules. Two facts read and format strings from the Logic, UI and Data resource managers and load
 * the files ResLocator hands out. The second fact swaps two static paths to the program's
 * Resources folder and restores them in a finally block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// The program's assembly, reached through ResLocator; type lookups, manifest resource
        /// checks and the Resources folder path below all go through it.
        /// </summary>
        static readonly Assembly Program = typeof(ResLocator).Assembly;

        /// <summary>The forms and controls whose designer code reads their .resx.</summary>
        public static readonly TheoryData<string> LocalizedForms = new TheoryData<string>
        {
            "LandaNia.Main", "LandaNia.Wizards.InitialStartupWizard", "LandaNia.UI.OptionForms.LandaniaOptionsLetter",
            "LandaNia.UI.OptionForms.LandaniaOptionsMailAnalyse", "LandaNia.UI.OptionForms.LandaniaOptionsBouncedEmails",
            "LandaNia.OverviewRecipients", "LandaNia.ChooseLocationWhereToLoadRecipientsFRM",
            "LandaNia.UI.DataLoadeFRMS.ApplicationDLAMWizard", "LandaNia.DataLoadeFRMS.MappingOfCustomerFieldsFRM",
            "LandaNia.FullHTMLEditor", "LandaNia.MailEditor", "LandaNia.SendableDocumentEditor", "LandaNia.WordEditor",
            "LandaNia.Editors.ComponentOverviewer.FilterOverview", "LandaNia.Editors.ComponentOverviewer.FilterLeaf",
            "LandaNia.ChangeCompanyName", "LandaNia.UI.LoadingMessageForms.LoadingMessage",
            "LandaNia.UI.LoadingMessageForms.DocumentLoadingMessage",
        };

        /// <summary>
        /// Builds the control with the simplest arguments its widest constructor takes. An error
        /// raised while the designer code reads resources fails the test; an error the
        /// constructor raises afterwards, from the placeholder arguments, does not. Every child
        /// shown then has a size and lies inside its parent, and undocked siblings do not overlap.
        /// </summary>
        [Theory, MemberData(nameof(LocalizedForms))]
        public void Localized_form_reads_its_resources_and_lays_out_its_controls(string typeName)
        {
            // throwOnError true makes a misspelt entry in LocalizedForms fail here with an
            // exception, not later with a null type.
            Type type = Program.GetType(typeName, true);
            // The designer's ResourceManager looks for a manifest resource named after the full
            // type name plus .resources, so its absence is checked before anything is built.
            Assert.NotNull(Program.GetManifestResourceInfo(type.FullName + ".resources"));

            // Built on a UI thread of its own: dialogs the constructor opens (the trial reminder,
            // the first-run wizard) are cancelled there, and the wait is bounded.
            using (ProgramTestSupport p = new ProgramTestSupport(false))
                p.Run(() => BuildAndCheck(type), 60);
        }

        /// <summary>
        /// Runs on the support's UI thread. A construction error ends the method right after the
        /// designer check, so layout is only checked for controls that were fully built.
        /// </summary>
        static void BuildAndCheck(Type type)
        {
            // Keeps the constructor with the most parameters; on a tie the one GetConstructors
            // returned first stays, and a type with only a parameterless constructor gets an empty
            // args array.
            ConstructorInfo ctor = null;
            foreach (ConstructorInfo c in type.GetConstructors())
                if (ctor == null || c.GetParameters().Length > ctor.GetParameters().Length)
                    ctor = c;
            ParameterInfo[] ps = ctor.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = Placeholder(ps[i].ParameterType);

            Control control;
            try
            {
                // Invoke wraps any exception the constructor throws in a
                // TargetInvocationException, caught below.
                control = (Control)ctor.Invoke(args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException;
                // A frame named InitializeComponent in the inner stack trace means the designer
                // code, which reads the resources, threw; errors from later constructor code that
                // trips over placeholder arguments do not fail the test.
                bool inDesigner = (inner.StackTrace ?? "").Contains("InitializeComponent");
                Assert.False(inner is MissingManifestResourceException || inDesigner, inner.ToString());
                return;
            }
            // A Form is shown as built; any other control goes into a new form whose client area
            // has the control's size, so the bounds checks measure against that size.
            Form form = control as Form;
            if (form == null)
            {
                form = new Form();
                form.ClientSize = control.Size;
                form.Controls.Add(control);
            }
            try
            {
                form.Show();
                // Lets the show and layout messages run before any bounds are read.
                Application.DoEvents();
                // A fresh ResourceManager for the same type is used only to ask which child names
                // have a Location entry.
                CheckLayout(control, new ResourceManager(type));
            }
            finally
            {
                // Disposing the form also disposes the control it hosts.
                form.Dispose();
            }
        }

        /// <summary>
        /// One argument per parameter type: string gets "Test", string[] an empty array, bool
        /// false, Image a 1x1 bitmap, any other value type its default (an int 0, an enum its zero
        /// value). A non-abstract type with a public parameterless constructor gets a new instance;
        /// the rest, and any type whose constructor throws, get null.
        /// </summary>
        static object Placeholder(Type t)
        {
            if (t == typeof(string)) return "Test";
            if (t == typeof(string[])) return new string[0];
            if (t == typeof(bool)) return false;
            if (t == typeof(Image)) return new Bitmap(1, 1);
            if (t.IsValueType) return Activator.CreateInstance(t);
            if (t.IsAbstract || t.GetConstructor(Type.EmptyTypes) == null) return null;
            try { return Activator.CreateInstance(t); }
            catch { return null; }
        }

        /// <summary>Checks the children that the form's resources place.</summary>
        static void CheckLayout(Control parent, ResourceManager resources)
        {
            // Copied into an array so the walk works on a fixed snapshot of the children and can
            // compare each with the later ones by index.
            Control[] kids = new Control[parent.Controls.Count];
            parent.Controls.CopyTo(kids, 0);
            for (int i = 0; i < kids.Length; i++)
            {
                Control a = kids[i];
                // Recurses first, so grandchildren are checked even when this child is skipped
                // below.
                CheckLayout(a, resources);
                // Hidden children and children without a Location entry in the resources, such as
                // controls added in code, are not held to the layout rules.
                if (!a.Visible || resources.GetObject(a.Name + ".Location") == null)
                    continue;
                string where = parent.Name + "/" + a.Name;
                Assert.True(a.Width > 0 && a.Height > 0, where + " has no size");
                // Children of tab controls and of auto-scrolling parents may lie past the client
                // area, so the bounds and overlap checks skip them, as they skip docked children
                // whose bounds the dock decides.
                bool scrolls = parent is ScrollableControl && ((ScrollableControl)parent).AutoScroll;
                if (a.Dock == DockStyle.None && !(parent is TabControl) && !scrolls)
                {
                    Assert.True(a.Left >= 0 && a.Top >= 0 && a.Right <= parent.ClientSize.Width
                        && a.Bottom <= parent.ClientSize.Height, where + " lies outside " + parent.ClientSize + ": " + a.Bounds);
                    // Each pair of siblings is compared once, the later one only when it too is
                    // undocked, visible and placed by the resources; bounds (0,0,100,20) and
                    // (0,10,100,20), for example, intersect and fail.
                    for (int j = i + 1; j < kids.Length; j++)
                        if (kids[j].Dock == DockStyle.None && kids[j].Visible
                            && resources.GetObject(kids[j].Name + ".Location") != null)
                            Assert.False(a.Bounds.IntersectsWith(kids[j].Bounds), where + " overlaps " + kids[j].Name);
                }
            }
        }

        [Fact]
        public void Each_string_table_gives_the_texts_the_code_formats()
        {
            // The four arguments fill the mail-sent text's format items; String.Format throws when
            // a format item's index is past the arguments, so a text expecting more would also
            // fail here.
            string mail = String.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_MailSucces"), "Offer", "Ann", "Lee", "ann@example.com");
            Assert.Contains("Offer", mail);
            Assert.Contains("ann@example.com", mail);
            Assert.Contains("7", String.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_NumOfMails2BeSend"), "7"));
            Assert.Contains("example.org", String.Format(ResLocator.GetResStr(ResLocator.LogicResManager, "RES_ERR_DomainDoensnotExist"), "example.org"));
            // These keys only need a non-empty text in the UI table; the next loop does the same
            // for the Data table.
            foreach (string key in new[] { "RES_UIWizard_CompanyPageTitle", "RES_ERR_EmailNotValid", "RES_INFO_StartMailing" })
                Assert.False(String.IsNullOrEmpty(ResLocator.GetResStr(ResLocator.UIResManager, key)), key);
            foreach (string key in new[] { "RES_CUS_Name", "RES_COMPANY_COMPANYNAME", "RES_ERR_NoPrintersInstalled", "RES_BF_AddressBlock" })
                Assert.False(String.IsNullOrEmpty(ResLocator.GetResStr(ResLocator.DataResManager, key)), key);
            // The Diagnostics member of TypeOfInfoToWriteInLog must carry an EnumCaption attribute
            // whose Caption reads Diagnostics.
            Assert.Equal("Diagnostics", ((EnumCaption)typeof(LandaNia.Data.TypeOfInfoToWriteInLog).GetField("Diagnostics")
                .GetCustomAttributes(typeof(EnumCaption), false)[0]).Caption);
        }

        [Fact]
        public void Embedded_and_program_files_load()
        {
            // Each getter is checked by a marker in its content: the default mail's body tag, the
            // cover page's section header, a 32-pixel-wide cursor and a logo image that decodes.
            Assert.Contains("<body", ResLocator.GetDefaultEMail());
            Assert.Contains("[UnsortedLetters]", ResLocator.GetPrintCoverPageUnsortedFile());
            using (Stream s = ResLocator.GetEyeDropCursor())
            using (Cursor c = new Cursor(s))
                Assert.Equal(32, c.Size.Width);
            string logo = ResLocator.GetPathSmallIxsaRexLogo();
            using (Image img = Image.FromFile(logo))
                Assert.True(img.Width > 0);
            // Called between the loads; the countries stream read after it must still come.
            ResLocator.CleanUpResources();
            using (StreamReader r = new StreamReader(ResLocator.GetDefaultCountries()))
                foreach (string line in r.ReadToEnd().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    Assert.Equal(3, line.Split(';')[1].Length);

            // The program's own Resources folder is copied beside it; the test host runs elsewhere.
            string folder = Path.Combine(Path.GetDirectoryName(new Uri(Program.CodeBase).LocalPath), "Resources");
            // The old banner folder and the private static FILE_PATH value are saved first so the
            // finally block can put them back for later tests.
            string templates = GlobalVariables.BANNER_TEMPLATES_FOLDER;
            // FILE_PATH is private, so it is reached by reflection; GetValue and SetValue take
            // null because the field is static.
            FieldInfo headersPath = typeof(FailureNoticeHeaders).GetField("FILE_PATH", BindingFlags.NonPublic | BindingFlags.Static);
            object headersFile = headersPath.GetValue(null);
            try
            {
                GlobalVariables.BANNER_TEMPLATES_FOLDER = Path.Combine(folder, "Banner Templates");
                headersPath.SetValue(null, Path.Combine(folder, "FailureNoticeHeaders.xml"));
                // The banner page and the failure notice headers are now read from the program's
                // own Resources folder.
                Assert.Contains("alt=\"banner\"", ResLocator.GetBannerPage());
                Assert.True(FailureNoticeHeaders.LoadFailureNoticeHeaders().Contains(
                    new FailureNoticeHeader("mailer-daemon", "failure notice")));
                Assert.True(File.Exists(Path.Combine(folder, "Adds/defaultBanner.html")));
            }
            finally
            {
                // Restored even when an assertion above failed, since both values are static and
                // shared with other tests.
                GlobalVariables.BANNER_TEMPLATES_FOLDER = templates;
                headersPath.SetValue(null, headersFile);
            }
        }
    }
}
