using System;
using System.Runtime.Serialization;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for a FoxPro table; the storage path is the .dbf file.
    /// </summary>
    [Serializable()] public class FoxProConnectionInfo : ConnectionInfo, ISerializable
    {
        public FoxProConnectionInfo(string dbfFile)
            : base()
        {
            this.StoragePath = dbfFile;
        }

        public FoxProConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override string ConnectionString()
        {
            /// 
            /// Provider=VFPOLEDB.1;Data Source=c:\path;
            /// 
            // The data source is the folder of the table; the table itself is named in the SQL.
            string folder = "";
            if (this.LocalStoragePath != null && this.LocalStoragePath != "")
            {
                folder = System.IO.Path.GetDirectoryName(this.LocalStoragePath);
            }
            return "Provider=VFPOLEDB.1;Data Source=" + folder + ";";
        }
    }
}
