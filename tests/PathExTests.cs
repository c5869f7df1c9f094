/*
 * Checks that PathEquals holds for an existing temp file and fails for a missing path even
 * compared with itself, and that file URIs convert back to paths while other text passes through
 * unchanged.
 */
using System.IO;
using LandaNia.Logic;
using Xunit;

namespace LandaNia.Tests
{
    public class PathExTests
    {
        [Fact]
        public void PathEquals_holds_only_for_existing_files_and_file_uris_become_paths()
        {
            string file = PathEx.GetTempFileName(".txt", true);
            try
            {
                Assert.True(PathEx.PathEquals(file, file));
                Assert.Equal(file, PathEx.ConvertFromUri2NormalLink(new System.Uri(file).AbsoluteUri));
                Assert.False(PathEx.PathEquals(file + ".missing", file + ".missing"));
                Assert.Equal("not a uri", PathEx.ConvertFromUri2NormalLink("not a uri"));
            }
            finally { File.Delete(file); }
        }
    }
}
