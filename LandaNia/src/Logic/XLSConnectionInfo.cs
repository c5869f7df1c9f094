using System;
using System.Runtime.Serialization;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for an Excel workbook.
    /// </summary>
    [Serializable()] public class XLSConnectionInfo : ConnectionInfo, ISerializable
    {
        public XLSConnectionInfo(string xlsFile)
            : base()
        {
            this.StoragePath = xlsFile;
        }

        public XLSConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public override string ConnectionString()
        {
            /// 
            /// Provider=Microsoft.Jet.OLEDB.4.0;Data Source=c:\path\file.xls;Extended Properties="Excel 8.0;HDR=Yes;IMEX=1"
            /// 
            // HDR=Yes takes the first row as the column names, and IMEX=1 reads mixed-type columns
            // as text.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.LocalStoragePath +
                ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=1\"";
        }
    }
}
