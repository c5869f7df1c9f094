/*
 * Holds the path and Jet login of an Access database file, builds its OLE DB connection string and
 * carries the login through serialization on top of the base class's stored path.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for an Access database file.
    /// </summary>
    [Serializable()] public class MDBConnectionInfo : ConnectionInfo, ISerializable
    {
        public MDBConnectionInfo() : base()
        {
        }

        /// <summary>
        /// These defaults stay in place when the serialization constructor finds no stored value.
        /// </summary>
        private string m_UserName = "admin";
        private string m_Pasword = "";

        public MDBConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.m_UserName = info.GetString("Username");
            }
            catch { }


            try
            {
                this.m_Pasword = info.GetString("Password");
            }
            catch { }
        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }
            set
            {
                m_UserName = value;
            }
        }

        public string Password
        {
            get
            {
                return m_Pasword;
            }
            set
            {
                m_Pasword = value;
            }
        }

        /// <summary>
        /// Uses LocalStoragePath, so a remote path is downloaded on the first read after it
        /// changes. With the defaults and "C:\db\list.mdb" the result ends "Data
        /// Source=C:\db\list.mdb;User Id=admin;Password=;".
        /// </summary>
        public override string ConnectionString()
        {
            /// 
            /// Provider=Microsoft.Jet.OLEDB.4.0;Data Source=c:\path\file.mdb;User Id=admin;Password=pass;
            /// 
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.LocalStoragePath +
                ";User Id=" + UserName + ";Password=" + Password +
                ";";
        }

        /// <summary>
        /// The key names must match those read by the serialization constructor.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Username", this.UserName);
            info.AddValue("Password", this.Password);
        }

    }

}
