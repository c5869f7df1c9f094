/*
 * Keeps a set of shared log files, one static LogFile per kind of log, each reached through the
 * owning class's static Instance field. Each fixed log builds its path once from the inherited
 * LogPath, a base name and GetFileNameSuffix(). ClearLog swaps in a new LogFile on that same path.
 * The e-mail checking log differs: it starts without a path, and CreateLogFile disposes the
 * current instance before opening one named by the caller.
 */
using System.IO;


namespace LandaNia.Data.LogFiles
{
    public class MainLogFile : LogFile
    {
        /// <summary>
        /// Static initializers run in textual order, so Path is set before Instance on the next
        /// line reads it; swapping the two lines would pass null.
        /// </summary>
        public static readonly string Path = LogPath + "MainLog" + GetFileNameSuffix( ) + ".txt" ;

        /// <summary>
        /// Typed as the base LogFile and built from Path, not as a MainLogFile object.
        /// </summary>
        public static LogFile Instance = new LogFile(Path) ;

		/// <summary>
		/// Instantiates a new LogFile object.
		/// </summary>
		public MainLogFile()
		{
		}

        /// <summary>
        /// The earlier instance is replaced without being disposed here, unlike in CreateLogFile
        /// below.
        /// </summary>
        public static void ClearLog()
        {
            Instance = new LogFile(Path);
        }
    }

    //==================================================================
    /// <summary>
    /// Mail log, where failed mailings are stored.
    /// </summary>
    public class MailLogFile : LogFile
    {
        public static readonly string Path = LogPath + "EMailLog" + GetFileNameSuffix( ) + ".txt" ;

        public static LogFile Instance = new LogFile(Path) ;

		public MailLogFile()
		{
		}

        public static void ClearLog()
        {
            Instance = new LogFile(Path);
        }

    }

    //==================================================================
    /// <summary>
    /// Fax log, where failed fax sendings are stored.
    /// </summary>
    public class FaxLogFile : LogFile
    {
        public static readonly string Path = LogPath + "FaxLog" + GetFileNameSuffix( ) + ".txt" ;

        public static LogFile Instance = new LogFile(Path) ;

		/// <summary>
		/// Instantiates a new LogFile object.
		/// </summary>
		public FaxLogFile()
		{
		}

        public static void ClearLog()
        {
            Instance = new LogFile(Path);
        }
    }

    //==================================================================
    /// <summary>
    /// Print log, where failed letters are stored.
    /// </summary>
    public class LetterLogFile : LogFile
    {
        public static readonly string Path = LogPath + "LetterLog" + GetFileNameSuffix( ) + ".txt" ;

        public static LogFile Instance = new LogFile(Path) ;

        /// <summary>
        /// Instantiates a new LogFile object.
        /// </summary>
        public LetterLogFile()
        {
        }

        public static void ClearLog()
        {
            Instance = new LogFile(Path);
        }
    }

    //==================================================================
    public class EMailCheckingLogFile : LogFile
    {
        /// <summary>
        /// Has no suffix and no extension; CreateLogFile completes it, so fileName "run1" gives
        /// LogPath + "EMailCheckLog run1.txt".
        /// </summary>
        public static readonly string Path = LogPath + "EMailCheckLog ";

        /// <summary>
        /// Starts from the parameterless constructor, so no path is attached until CreateLogFile
        /// runs.
        /// </summary>
        public static LogFile Instance = new LogFile() ;

        public static void CreateLogFile(string fileName)
        {
            if (Instance != null)
            {
                // The current instance is disposed before it is replaced.
                Instance.Dispose( ) ;
            }
            Instance = new LogFile(Path + fileName + ".txt" ) ;
        }

        public static void ClearLog()
        {
            // Unlike CreateLogFile, this passes Path alone, without a file name or ".txt".
            Instance = new LogFile(Path);
        }

        public static bool IsLogFileCreated()
        {
            // Tests only for null, so it is true even before CreateLogFile runs, because the field
            // starts out non-null.
            return Instance == null ? false : true;
        }



    }

}
