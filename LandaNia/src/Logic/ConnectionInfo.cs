using System;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;


namespace LandaNia.Logic
{
    /// <summary>
    /// ConnectionInfo is the base class for all data storage locations.
    /// Store file paths, connection strings, username, password, etc in subclasses.
    /// </summary>
    [Serializable] public abstract class ConnectionInfo : ISerializable
    {
        private string m_StoragePath;
        private string m_LocalPath;
        private bool m_LocalStorageChanged = false;

        protected ConnectionInfo()
        {
        }

        public ConnectionInfo(SerializationInfo info, StreamingContext context)
        {
            try
            {
                // A missing "OriginalPath" entry is ignored, so older or partial saved data still
                // loads with a null path.
                this.StoragePath = info.GetString("OriginalPath");
            }
            catch
            {}
        }

        /// <summary> Read-write property contains the path to the datasource file.
        /// Value is allowed to be in the form of a URL to a remote file which will be downloaded to 
        /// a temp directory.  To get the local file location use LocalStoragePath property </summary>
        public string StoragePath
        {
            get
            {
                return m_StoragePath;
            }
            set
            {
                m_StoragePath = value;
                // Setting the storage path also resets the local path, so a URL gets downloaded
                // again on the next read of LocalStoragePath.
                this.LocalStoragePath = value;
            }
        }

        public virtual string LocalStoragePath
        {
            get
            {
                // The download happens lazily, only once for each assignment. The flag is cleared
                // before the fetch, so a failed download is not retried and leaves the URL in
                // place.
                if (m_LocalStorageChanged)
                {
                    m_LocalStorageChanged = false;
                    m_LocalPath = GetAccessibleFile(m_LocalPath);
                }
                return m_LocalPath;
            }
            set
            {
                m_LocalStorageChanged = true;
                m_LocalPath = value;
            }
        }

        /// <summary>
        /// The ADO.NET connection string, e.g. for use in the constructor of an OleDbConnection object.
        /// </summary>
        public virtual string ConnectionString()
        {
            /// 
            /// Provider=Microsoft.Jet.OLEDB.4.0;Data Source=c:\path\file.mdb;User Id=admin;Password=pass;
            /// 
            return "";
        }

        protected virtual string GetAccessibleFile(string fileToLoad)
        {
            // If we are a URL or FTP copy it to a temp file
            if ( (fileToLoad.ToLower().IndexOf("ftp") > - 1) || 
                (fileToLoad.ToLower().IndexOf("http") > - 1) )
            {
                LoadingScreenNotifier loadingScreen = new LoadingScreenNotifier();
                loadingScreen.CreateLoadingScreen(null,ResLocator.GetResStr(ResLocator.LogicResManager,"RES_INFO_ReadingDataSourceFile"));
                // Its a URL we need to save it
                WebFileDownloader dl = new WebFileDownloader(fileToLoad);
                System.IO.MemoryStream s = new System.IO.MemoryStream();
                bool success = dl.SaveFile(s);
                // The loading screen is only hidden on this path. If SaveFile throws, the screen
                // stays visible.
                loadingScreen.HideLoadingScreen();
                if (success)
                {
                    return AdjustDownloadedFileAndSave(s);
                }
                else
                {
                    throw new Exception("File not accessible");
                }
            }

            return fileToLoad;
        }

        protected virtual string AdjustDownloadedFileAndSave(System.IO.Stream s)
        {
            // GetTempFileName creates a new empty file with a ".tmp" extension, so the copy loses
            // the original extension.
            string theFileName = System.IO.Path.GetTempFileName();
            System.IO.Stream theStream = System.IO.File.OpenWrite(theFileName);
            int theByte = 0;
            // copy
            s.Position = 0;
            // The stream is copied one byte at a time from the start of the downloaded stream.
            while ((theByte = s.ReadByte()) != -1)
            {
                theStream.WriteByte((byte)theByte);
            }

            s.Close();
            theStream.Close();
            s.Close();
            return theFileName;
        }            

	
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the original path is saved. The local path is rebuilt from it on load, which
            // can trigger a new download.
            info.AddValue("OriginalPath",this.StoragePath);
        }
    }
}
