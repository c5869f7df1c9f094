/*
 * Holds the settings for reading a delimited text file through the Jet OLE DB text driver and
 * carries them through serialization. Setting StoragePath reaches the LocalStoragePath override
 * below, which resolves the path through the base class, downloading remote files and rewriting
 * them with AdjustDownloadedFileAndSave. It then splits the local file into the directory used as
 * data source and the file name kept as the table name.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Collections;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for a delimited text file.
    /// </summary>
    [Serializable()] public class CSVConnectionInfo : ConnectionInfo, ISerializable
    {
        private bool m_FirstRowColumnNames;
        private string m_TableName = "";
        /// <summary>
        /// Folder of the resolved local file; ConnectionString uses it as the Jet data source, so
        /// it stays empty until the path names an existing file.
        /// </summary>
        private string m_Directory = "";
        public CSVConnectionInfo(string foxproFile, bool firstRowColumnNames)
            : base()
        {
            this.StoragePath = foxproFile;
            this.FirstRowColumnNames = firstRowColumnNames;
        }

        /// <summary>
        /// The base constructor sets StoragePath, which already fills m_Directory and m_TableName
        /// from the path. Each stored value then replaces them, and a missing key makes GetString
        /// throw, which leaves the computed or default value in place.
        /// </summary>
        public CSVConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.m_FirstRowColumnNames = info.GetBoolean("FirstRowColumnNames");
            }
            catch { }
            try
            {
                this.m_TableName = info.GetString("TableName");
            }
            catch { }
            try
            {
                this.m_Directory = info.GetString("Directory");
            }
            catch { }
        }

        public bool FirstRowColumnNames
        {
            get
            {
                return m_FirstRowColumnNames;
            }
            set
            {
                m_FirstRowColumnNames = value;
            }
        }

        public override string LocalStoragePath
        {
            get
            {
                return base.LocalStoragePath;
            }
            set
            {
                base.LocalStoragePath = value;
                // Reading LocalStoragePath here resolves the path, so a path containing "ftp" or
                // "http" is downloaded at this point. Example: "C:\data\list.csv" gives directory
                // "C:\data" and table "list.csv"; an empty or missing file clears both.
                if ((this.LocalStoragePath != null) && (System.IO.File.Exists(this.LocalStoragePath)))
                {
                    this.m_Directory = new System.IO.FileInfo(this.LocalStoragePath).DirectoryName;
                    this.TableName = new System.IO.FileInfo(this.LocalStoragePath).Name;
                }
                else
                {
                    this.m_Directory = "";
                    this.TableName = "";
                }
            }
        }

        public string TableName
        {
            get
            {
                return m_TableName;
            }
            set
            {
                m_TableName = value;
            }
        }
	
        /// <summary>
        /// Reads the whole downloaded stream from position 0 and closes it, decodes it as UTF-8,
        /// turns each "&lt;br&gt;" into a line break, and writes the text to a new temp file whose
        /// path becomes the local storage path.
        /// </summary>
        protected override string AdjustDownloadedFileAndSave(System.IO.Stream s)
        {
            string theFileName = System.IO.Path.GetTempFileName();
            ArrayList dump = new ArrayList();
            int theByte = 0;
            
            s.Position = 0;
            while ((theByte = s.ReadByte()) != -1)
            {
                dump.Add((byte)theByte);
            }

            s.Close();
            string s1 = System.Text.Encoding.UTF8.GetString((byte[])dump.ToArray(typeof(byte)));
            s1 = s1.Replace("<br>",System.Environment.NewLine);
            System.IO.StreamWriter theStream = new System.IO.StreamWriter(System.IO.File.OpenWrite(theFileName));
            theStream.Write(s1);
            theStream.Flush();
            theStream.Close();
            return theFileName;
        }

        public override string ConnectionString()
        {
            /// 
            /// Provider=Microsoft.Jet.OLEDB.4.0;Data Source=c:\path\file.mdb;User Id=admin;Password=pass;
            /// 
            string headerAdjuster = this.FirstRowColumnNames ? "Yes" : "No";

            // With FirstRowColumnNames true and directory "C:\data", this yields Data
            // Source=C:\data with Extended Properties "text;HDR=Yes;FMT=Delimited;IMEX=1"; the
            // file itself is picked by the table name in the SELECT.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.m_Directory +
                ";Extended Properties=\"text;HDR=" + headerAdjuster + ";FMT=Delimited;IMEX=1\"";
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("FirstRowColumnNames", this.m_FirstRowColumnNames);
            info.AddValue("TableName", this.m_TableName);
            info.AddValue("Directory", this.m_Directory);
        }

    }
}
