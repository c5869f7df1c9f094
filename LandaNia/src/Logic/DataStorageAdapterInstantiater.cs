using System.Windows.Forms;


namespace LandaNia.Logic
{
    /// <summary>
    /// Creates the data storage adapter that matches a file type.
    /// </summary>
    public class DataStorageAdapterInstantiater
    {
        /// <summary>
        /// Returns null for an empty path, an unknown extension, or a constructor that throws.
        /// Callers must check for null.
        /// </summary>
        static public DataStorageAdapter InstantiateLoader(string path, DataStorageFileType fileType)
        {
            // fileType may be null if you don't care what type, but we'll use the file extension to get it
            if ((path != null) && (path.Length > 0))
            {
                if (fileType == null)
                {
                    // The type is taken only from the extension, in any case.
                    fileType = DataStorageFileType.GetFileTypeForFile(path);
                    if (fileType == null)
                    {
                        return null;
                    }
                }
                DataStorageAdapter result = null;

                try
                {
                    if (fileType == DataStorageFileType.FoxPro)
                    {
                        result = new LandaNia.Logic.FOXPRODataStorageAdapter(path);
                    }
                    else if (fileType == DataStorageFileType.Excel)
                    {
                        result = new LandaNia.Logic.XLSDataStorageAdapter(path);
                    }
                    else if (fileType == DataStorageFileType.Access)
                    {
                        result = new LandaNia.Logic.MDBDataStorageAdapter(path);
                    }
                    else if (fileType == DataStorageFileType.CSV)
                    {
                        result = new LandaNia.Logic.CSVDataStorageAdapter(path);
                    }
                }
                catch
                {
                }

                // result stays null when fileType matches none of the four known types.
                return result;
            }
            return null;
        }
    }
}
