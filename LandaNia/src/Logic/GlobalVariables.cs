/*
 * Holds program-wide folder and file paths, built from the user's documents folder, the
 * application-data folder and the startup folder. The static constructor runs before any member is
 * first used and creates each listed folder that is missing, so other code can use them without
 * checking. The two file paths and ADDS_Folder are only named here, never created.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace LandaNia.Logic
{
	/// <summary>
	/// Contains global variables.
	/// </summary>
	public class GlobalVariables
	{
		#region static members
		public static string PROGRAM_NAME = "IxsaRex Mail";
		public static string LANDANIA_WEBSITE = "www.product.example";
		public static string LORLELIO_WEBSITE = "www.vendor.example";
		public static string LANDANIA_USERDOCUMENTS_FILES = System.Environment.GetFolderPath(
			System.Environment.SpecialFolder.Personal) + @"\My IxsaRex Files";
		/// <summary>
		/// Ends with a directory separator, so callers can append a file name by plain
		/// concatenation.
		/// </summary>
		public static string LANDANIA_USER_FOLDER = Path.Combine(System.Environment.GetFolderPath(
			System.Environment.SpecialFolder.ApplicationData), "IxsaRex") + Path.DirectorySeparatorChar;
		public static string RESOURCE_FOLDER = Path.Combine(Application.StartupPath, "Resources");
		public static string BANNER_TEMPLATES_FOLDER = RESOURCE_FOLDER + @"\Banner Templates";
		public static string BANNERS_FOLDER = Path.Combine(RESOURCE_FOLDER, "Banners");		
		public static string BANNERS_FOLDER_DEFAULT = Path.Combine(BANNERS_FOLDER, "Mail Banners");		
		public static string PRINT_COVERPAGE_UNSORTEDLETTERS = RESOURCE_FOLDER + @"\PrintCoverPageUnsortedFiles.html";
		public static string ADDS_Folder = RESOURCE_FOLDER + @"\Adds";
		#endregion

		#region static constructors
		static GlobalVariables()
		{
			if(!Directory.Exists(LANDANIA_USERDOCUMENTS_FILES))
			{
				Directory.CreateDirectory(LANDANIA_USERDOCUMENTS_FILES);
			}

			if(!Directory.Exists(LANDANIA_USER_FOLDER))
			{
				Directory.CreateDirectory(LANDANIA_USER_FOLDER);
			}

			if(!Directory.Exists(RESOURCE_FOLDER))
			{
				Directory.CreateDirectory(RESOURCE_FOLDER);
			}

			if(!Directory.Exists(BANNER_TEMPLATES_FOLDER))
			{
				Directory.CreateDirectory(BANNER_TEMPLATES_FOLDER);
			}

			if(!Directory.Exists(BANNERS_FOLDER))
			{
				Directory.CreateDirectory(BANNERS_FOLDER);
			}

			// Directory.CreateDirectory also creates missing parent folders, so this folder would
			// be made even without the earlier steps.
			if(!Directory.Exists(BANNERS_FOLDER_DEFAULT))
			{
				Directory.CreateDirectory(BANNERS_FOLDER_DEFAULT);
			}
		}
		#endregion
	}
}
