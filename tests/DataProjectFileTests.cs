/*
 * Saves a project with mail and letter HTML, a subject, a latest mail time and one filter. It
 * loads the project back, then checks that each of these survived, that placeholders of existing
 * fields are kept, and that the loaded filters still select customers. It then checks that a file
 * naming an unknown value type loads as null. The current directory is process-wide, so the test
 * switches it to a fresh temporary folder and restores it in finally.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using LandaNia.Data;
using Xunit;

namespace LandaNia.Tests
{
    /// <summary>
    /// The empty class only names the collection that the test class below joins through its
    /// Collection attribute.
    /// </summary>
    [CollectionDefinition("DataProjectFile", DisableParallelization = true)]
    public class DataProjectFileCollection
    {
    }

    /// <summary>
    /// ProjectFile.Save splits its path on '\', so the project is saved by bare file name in a
    /// temporary current folder; no other test runs meanwhile.
    /// </summary>
    [Collection("DataProjectFile")]
    public class DataProjectFileTests
    {
        /// <summary>
        /// Used only where the separator is '/' to remove an empty folder by its exact name; the
        /// result is ignored.
        /// </summary>
        [DllImport("libc")]
        private static extern int rmdir(string path);

        [Fact]
        public void A_saved_project_loads_again_with_its_documents_mail_time_and_filters()
        {
            // The "N" format gives 32 hex digits without hyphens, so each run writes into a folder
            // of its own.
            string folder = Path.Combine(Path.GetTempPath(), "LandaNiaProject" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string previousFolder = Environment.CurrentDirectory;
            // Declared outside try so that finally can dispose whichever projects were created.
            ProjectFile project = null, loaded = null;
            try
            {
                Environment.CurrentDirectory = folder;
                project = new ProjectFile();
                project.Mail.HTML = "<html><body>Dear [recipient: Name]</body></html>";
                project.Mail.Subject = "News";
                project.Letter.HTML = "<html><body>Our letter</body></html>";
                project.LatestMailTime = new DateTime(2020, 1, 2);
                Filter inGent = new Filter(new Field("City", "City", "City"));
                inGent.OperatorType = OperatorType.Equal;
                inGent.ValueToCompare = "Gent";
                project.Filters = new Filters();
                project.Filters.AndFilters = false;
                project.Filters.Add(inGent);
                project.Save("project" + ProjectFile.EXTENSION);

                loaded = ProjectFile.Load("project" + ProjectFile.EXTENSION);

                Assert.NotNull(loaded);
                Assert.Contains("Dear [recipient: Name]", loaded.Mail.HTML);
                Assert.Contains("Our letter", loaded.Letter.HTML);
                Assert.Equal("News", loaded.Mail.Subject);
                Assert.Equal(new DateTime(2020, 1, 2), loaded.LatestMailTime);
                // A project that was just loaded counts as unchanged.
                Assert.False(loaded.IsProjectChangedSinceLastSave());
                // Placeholders of fields the recipients have stay, a title with a space as well.
                FieldCollection fields = new FieldCollection();
                fields.Add(new Field("Name", "Name", "Name"));
                fields.Add(new Field("Zip", "Zip Code", "Zip"));
                string zip = LandaNia.Logic.DocumentParser.FormatUserField(fields["Zip"]);
                loaded.Mail.HTML = "<html><body>Dear [recipient: Name] " + zip + "</body></html>";
                loaded.Mail.RemoveNonExistingRecFields(fields);
                Assert.Contains("Dear [recipient: Name] " + zip, loaded.Mail.HTML);
                Assert.False(loaded.Filters.AndFilters);
                Customer inBrugge = new Customer(), inGentToo = new Customer();
                inBrugge.Fields["City"].Value = "Brugge";
                // Lower-case "gent" must still pass the Equal filter on "Gent", while "Brugge"
                // must not, as the two asserts after StartFiltering require.
                inGentToo.Fields["City"].Value = "gent";
                CustomerCollection customers = new CustomerCollection();
                customers.Add(inBrugge);
                customers.Add(inGentToo);
                CustomerCollection filtered = loaded.Filters.StartFiltering(customers);
                Assert.Equal(1, filtered.Count);
                Assert.Same(inGentToo, filtered[0]);
                // After loading, every filter must point back to the Filters object that holds it.
                foreach (IFilter filter in loaded.Filters)
                {
                    Assert.Same(loaded.Filters, filter.Parent);
                }
                // A file naming a type that no project holds is not opened.
                inGent.ValueToCompare = new Version(1, 0);
                project.Save("foreign" + ProjectFile.EXTENSION);
                Assert.Null(ProjectFile.Load("foreign" + ProjectFile.EXTENSION));
            }
            finally
            {
                Environment.CurrentDirectory = previousFolder;
                if (project != null) project.Dispose();
                if (loaded != null) loaded.Dispose();
                // Under Mono the (empty) resource folders get '\' in their names, which
                // Directory.Delete maps to '/' and so cannot remove.
                if (Path.DirectorySeparatorChar == '/')
                {
                    foreach (string resourceFolder in Directory.GetDirectories(folder))
                    {
                        rmdir(resourceFolder);
                    }
                }
                // Recursive delete of the folder and the project files left in it; on '/' systems
                // the resource folders were removed above first.
                Directory.Delete(folder, true);
            }
        }
    }
}
