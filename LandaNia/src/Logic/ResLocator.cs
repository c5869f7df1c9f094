/*
 * Resolves the application's localized strings, embedded resources and a few files. The static
 * constructor builds the ResourceManager fields over the executing assembly and captures the
 * user's UI culture, which every string lookup then uses. Embedded resources are returned either
 * as open streams or read fully into strings. The two logo images are written out to temp files
 * whose paths are kept in static fields and reused while those files exist, and CleanUpResources
 * deletes the small logo's temp file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace LandaNia.Logic
{
	/// <summary>
	/// This class can be used to locate any resource (text, image, stream, ...) used
	/// by this application
	/// </summary>
	public class ResLocator
	{
		#region root names of managers

		public const string DataResManagerRootName = "LandaNia.Localization.Strings-Data";
		public const string LogicResManagerRootName = "LandaNia.Localization.Strings-Logic";
		public const string UIResManagerRootName = "LandaNia.Localization.Strings-UI";
		public const string EditorsResManagerRootName = "LandaNia.Localization.Strings-Editors";

		#endregion

		public static readonly ResourceManager DataResManager;
		public static readonly ResourceManager LogicResManager;
		public static readonly ResourceManager UIResManager;
		public static readonly ResourceManager EditorsResManager;

        /// <summary>
        /// Captured once, from the UI culture of the thread that first touches the class, so later
        /// culture changes on any thread do not affect GetResStr.
        /// </summary>
        private static CultureInfo CultureOfUser;
        /// <summary>
        /// Holds the temp file path written by GetPathSmallIxsaRexLogo; while a file exists at this
        /// path it is reused instead of extracting the image again.
        /// </summary>
        private static string m_PathOfSIxsaRexLogo = "";
        private static string m_PathOfMONOSIxsaRexLogo = "";


		/// <summary>
		/// Runs once, before the first access to any static member, so the managers and the culture
		/// are ready for every lookup.
		/// </summary>
		static ResLocator()
		{			
			// create resource manager instances
            DataResManager = new ResourceManager(DataResManagerRootName, Assembly.GetExecutingAssembly());
            LogicResManager = new ResourceManager(LogicResManagerRootName, Assembly.GetExecutingAssembly());
            UIResManager = new ResourceManager(UIResManagerRootName, Assembly.GetExecutingAssembly());
            EditorsResManager = new ResourceManager(EditorsResManagerRootName, Assembly.GetExecutingAssembly());

            DataResManager = new ResourceManager(DataResManagerRootName, Assembly.GetExecutingAssembly());
            LogicResManager = new ResourceManager(LogicResManagerRootName, Assembly.GetExecutingAssembly());
            UIResManager = new ResourceManager(UIResManagerRootName, Assembly.GetExecutingAssembly());
			
            // stores the culture of the user
			CultureOfUser = Thread.CurrentThread.CurrentUICulture;

		}


		/// <summary>
		/// GetString falls back through parent cultures to the neutral resources and returns null
		/// for an unknown name, while an exception such as missing resources is turned into
		/// placeholder text, so callers never see a throw from here.
		/// </summary>
		public static string GetResStr(System.Resources.ResourceManager manager, string name)
		{
			try
			{
				return manager.GetString(name, CultureOfUser);
			}
			catch
			{
				return "Error getting resource for " + name;
			}
		}

		/// <summary>
		/// The stream is returned unread and the caller owns it and must close it;
		/// GetManifestResourceStream yields null if the resource is not embedded.
		/// </summary>
		public static Stream GetDefaultCountries()
		{
			Stream countryStream = 
				Assembly.GetExecutingAssembly().
				GetManifestResourceStream("LandaNia.Resources.Countries.txt");

			return countryStream;
		}

		/// <summary>
		/// Closing the reader also closes the underlying manifest stream, so nothing stays open
		/// after the content is returned.
		/// </summary>
		public static string GetPrintCoverPageUnsortedFile()
		{
			Stream countryStream = 
				Assembly.GetExecutingAssembly().
				GetManifestResourceStream("LandaNia.Resources.PrintCoverPageUnsortedFiles.html");

			StreamReader reader = new StreamReader(countryStream);
			string content = reader.ReadToEnd();

			reader.Close();

			return content;
		}

		public static string GetDefaultEMail()
		{
			Stream countryStream = 
                Assembly.GetExecutingAssembly().
				GetManifestResourceStream("LandaNia.Resources.DefaultEmail.html");

			StreamReader reader = new StreamReader(countryStream);
			string content = reader.ReadToEnd();

			reader.Close();

			return content;
		}

		/// <summary>
		/// As with GetDefaultCountries, the caller receives an open stream and is responsible for
		/// closing it.
		/// </summary>
		public static Stream GetEyeDropCursor()
		{
			Stream countryStream = 
				Assembly.GetExecutingAssembly().
                GetManifestResourceStream("LandaNia.Resources.Cursor_Eyedropper.cur");

			return countryStream;
		}

        /// <summary>
        /// The GIF is decoded and saved to a fresh temp file only when no file exists at the stored
        /// path, e.g. on the first call or after CleanUpResources deleted it; otherwise the cached
        /// path is returned.
        /// </summary>
        public static string GetPathSmallIxsaRexLogo()
        {
            if (!File.Exists(m_PathOfSIxsaRexLogo))
            {
                Image bannerImg = Image.FromStream(Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("LandaNia.Resources.logo_ixsarex.gif"));

                m_PathOfSIxsaRexLogo = PathEx.GetTempFileName(".gif");

                bannerImg.Save(m_PathOfSIxsaRexLogo);
            }

            return m_PathOfSIxsaRexLogo;
        }

        public static string GetPathMONOSmallIxsaRexLogo()
        {
            if (!File.Exists(m_PathOfMONOSIxsaRexLogo))
            {
                Image bannerImg = Image.FromStream(Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("LandaNia.Resources.logo_ixsarex_MONO.gif"));

                m_PathOfMONOSIxsaRexLogo = PathEx.GetTempFileName(".gif");

                bannerImg.Save(m_PathOfMONOSIxsaRexLogo);
            }

            return m_PathOfMONOSIxsaRexLogo;
        }

		/// <summary>
		/// Reads the template from a folder on disk rather than from the assembly, and
		/// FileShare.Read lets other readers open it at the same time. Removing tabs and CRLF pairs
		/// returns the HTML as one line, but lone LF characters remain.
		/// </summary>
		public static string GetBannerPage()
		{
			string pathOfBannerHTML = GlobalVariables.BANNER_TEMPLATES_FOLDER + "\\" +
                "DefaultBannerPage.html";

			Stream countryStream = new FileStream(pathOfBannerHTML,
					FileMode.Open, FileAccess.Read, FileShare.Read);

			StreamReader reader = new StreamReader(countryStream);
			string content = reader.ReadToEnd();
			// remove any tabs from the content
			content = content.Replace("\t","").Replace("\r\n","");

			reader.Close();

			return content;
		}

        /// <summary>
        /// Deletes the temp file produced by GetPathSmallIxsaRexLogo; any exception from the
        /// delete, such as the file being in use, is ignored.
        /// </summary>
        public static void CleanUpResources()
        {
            try
            {
                // try deleting the small IxsaRex logo in the temp folder
                if(File.Exists(m_PathOfSIxsaRexLogo))
                  File.Delete(m_PathOfSIxsaRexLogo);
            }
            catch{}
        }
	}
}
