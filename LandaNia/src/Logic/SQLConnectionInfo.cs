/*
 * Holds the server, catalog, port and login of a SQL Server database, builds its connection string
 * and carries the settings through serialization. The catalog name is mirrored into StoragePath,
 * and GetAccessibleFile returns paths unchanged, so no download is tried. ConnectionString picks
 * one of two forms, depending on whether Server parses as an IP address.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Net;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for a SQL Server database.
    /// </summary>
    [Serializable()] public class SQLConnectionInfo : ConnectionInfo, ISerializable
    {
        /// <summary>
        /// Chains to the four-argument and then the five-argument constructor, with empty settings
        /// and port 1433.
        /// </summary>
        public SQLConnectionInfo() : this("","","","")
        {
        }

        public SQLConnectionInfo(string server, string initialCatalog, string username, string password) : this(server,initialCatalog,1433,username,password)
        {
        }

        public string Server = "";
        public string m_InitialCatalog = "";
        public int Port = 1433;
        public string Username = "";
        public string Password = "";
        public string Library = "dbmssocn";

        /// <summary>
        /// Fields are set directly, so StoragePath comes from the base class's stored path rather
        /// than from the catalog; each missing key keeps the field's initializer value.
        /// </summary>
        public SQLConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

            try
            {
                this.Server = info.GetString("Server");
            }
            catch{}

            


            try
            {
                this.m_InitialCatalog = info.GetString("InitialCatalog");
            }
            catch{}

            try
            {
                this.Port = info.GetInt32("Port");
            }
            catch{}

            try
            {
                this.Username = info.GetString("Username");
            }
            catch{}

            try
            {
                this.Password = info.GetString("Password");
            }
            catch{}
            
            try
            {
                this.Library = info.GetString("Library");
            }
            catch{}
        }

        /// <summary>
        /// Gets or sets the value of InitialCatalog.
        /// </summary>
        /// <value>The description of InitialCatalog.</value>
        public string InitialCatalog
        {
            get{ return m_InitialCatalog;}
            set{ m_InitialCatalog = value;
                    // Keeps StoragePath, saved as OriginalPath, equal to the catalog name.
                    this.StoragePath = value;}
        }

        public SQLConnectionInfo(string server, 
            string initialCatalog, 
            int port,
            string username, 
            string password)
        {
            this.Server = server;
            this.InitialCatalog = initialCatalog;
            this.Port = port;
            this.Username = username;
            this.Password = password;
        }

        public override bool Equals(object obj)
        {
            if (obj !=null && obj is SQLConnectionInfo)
            {
                SQLConnectionInfo objObj = (SQLConnectionInfo)obj;
                // Compares five of the settings, not Library. String comparison is ordinal and
                // case-sensitive, and any other type falls back to reference equality through
                // object.Equals.
                return   ((this.Server == objObj.Server) &&
					(this.InitialCatalog == objObj.InitialCatalog) &&
					(this.Port == objObj.Port) &&
					(this.Username == objObj.Username) &&
					(this.Password == objObj.Password));
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// True only when Server parses as an IPv4 or IPv6 address. A host name such as "dbhost",
        /// or an empty or null Server, makes Parse throw, which is caught and gives false.
        /// </summary>
        private bool IsNetworkServer()
        {
            IPAddress hostIP = null;
            try
            {
                hostIP = IPAddress.Parse(this.Server);
            }
            catch{}
            return (hostIP != null);
        }

        public override string ConnectionString()
        {
            // Sample
            // "Data Source=server or IP address,port" +
            // ";Network Library=DBMSSOCN" +
            // ";Initial Catalog=database name" +
            // ";User ID=user id" +
            // ";Password=password;"

            if (IsNetworkServer())
            {
                return      "Data Source=" + Server + "," + Port.ToString()
                    + ";Initial Catalog=" + InitialCatalog
                    + ";Network Library=DBMSSOCN" 
                    + ";User ID=" + Username
                    + ";Password=" + Password
                    + ";";
            }
            else
            {
                // Port is not used in this form: Server "dbhost" gives "Data Source=dbhost;Initial
                // Catalog=list;User ID=...;Password=...;".
                return      "Data Source=" + Server
                    + ";Initial Catalog=" + InitialCatalog
                    + ";User ID=" + Username
                    + ";Password=" + Password
                    + ";";
            }
        }

        protected override string GetAccessibleFile(string fileToLoad)
        {
            return fileToLoad;
        }


        
        /// <summary>
        /// The key names must match those read by the serialization constructor, including Library.
        /// </summary>
        public override void GetObjectData (SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info,context);
            info.AddValue("Server",this.Server);
            info.AddValue("InitialCatalog",this.m_InitialCatalog);
            info.AddValue("Port",this.Port);
            info.AddValue("Username",this.Username);
            info.AddValue("Password",this.Password);
            info.AddValue("Library",this.Library);
        }

    }
}
