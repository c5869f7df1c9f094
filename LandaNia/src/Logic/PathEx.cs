using System;
using System.IO;

namespace LandaNia.Logic
{
	/// <summary>
	/// Summary description for PathEx.
	/// </summary>
	public class PathEx
	{
        #region constructor
        public PathEx()
		{
		}
        #endregion

        #region public helper functions
        public static string GetTempFileName(string extension)
        {
            return GetTempFileName(extension, true);
        }

        /// <summary>
        /// Path.GetTempFileName creates a zero-byte .tmp file; its name is reused with the new
        /// extension, e.g. tmpA1B2.tmp becomes tmpA1B2.htm.
        /// </summary>
        public static string GetTempFileName(string extension, bool create)
        {
            string returnFileName = Path.GetTempFileName();
            string pathWithoutExtension = returnFileName.Substring(
                0,
                returnFileName.LastIndexOf("."));
            string returnFileNameWithDifferentExtension =
                pathWithoutExtension + extension;

            // With create false only the name is returned and no file exists at it yet.
            if (create)
            {
                // Overwrite is true, so an earlier file with the same derived name is replaced by
                // an empty one.
                File.Copy(
                    returnFileName,
                    returnFileNameWithDifferentExtension, true);
            }

            // delete original temp file. If we don't do this then a new file of
            // length 0 bytes will be present each time you call this function
            File.Delete(returnFileName);

            return returnFileNameWithDifferentExtension;
        }

        public static string CreateTempFolderName(string folder)
		{
            string tempFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), folder);

			if(!Directory.Exists(tempFolder))
			{
				Directory.CreateDirectory(tempFolder);
			}
			return tempFolder;
		}
        /// <summary>
        /// This returns the name of a directory created in the temp diretory
        /// </summary>
        /// <returns></returns>
        public static string GetTempFolderName()
        {
            // A temp file name is turned into a directory, which reserves a unique name; the
            // directory keeps the .tmp extension.
            string tempFile = Path.GetTempFileName();
            File.Delete(tempFile);
            Directory.CreateDirectory(tempFile);
            return tempFile;
        }

        /// <summary>
        /// Compares two paths to determine if they are the same.
        /// </summary>
        /// <param name="path1"></param>
        /// <param name="path2"></param>
        /// <returns></returns>
        public static bool PathEquals(string path1, string path2)
        {
            // Both files must exist; otherwise the result is false even for identical strings.
            if (File.Exists(ConvertFromUri2NormalLink(path1)) && File.Exists(ConvertFromUri2NormalLink(path2)))
            {
                path1 = ConvertFromUri2NormalLink(path1);
                path2 = ConvertFromUri2NormalLink(path2);
                // Comparison is ordinal and case-sensitive, so paths differing only in case count
                // as different.
                return path1.Equals(path2);
            }
            else
            {
                return false;
            }
        }
        #endregion

        public static string ConvertFromUri2NormalLink(string uriLink)
        {
            try
            {
                // Relative paths and plain strings that are not URIs fall back to the input
                // unchanged.
                Uri myLink = new Uri(uriLink);
                return myLink.LocalPath;
            }
            catch (Exception)
            {
                return uriLink;
                
            }
        }
    }
}
