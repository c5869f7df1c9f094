/*
 * Holds the server, database, port and login of a MySQL database, builds the connection string for
 * them and carries them through serialization. The database name is mirrored into StoragePath.
 * GetAccessibleFile is overridden to hand the path back unchanged, so the base class never treats
 * a database name as a file to download. Equals compares all five settings.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace LandaNia.Logic
{
    /// <summary>
    /// Connection settings for a MySQL database.
    /// </summary>
    [Serializable()] public class MySQLConnectionInfo : ConnectionInfo, ISerializable
    {
        public MySQLConnectionInfo()
            : this("127.0.0.1","","","")
        {
        }
        public MySQLConnectionInfo(string server,
            string database, string username, string password)
            : this(server, database, 3306, username, password)
        {
        }

        private string m_Server = "127.0.0.1";
        private string m_Database = "";
        private int m_Port = 3306;
        private string m_Username = "";
        private string m_Password = "";

        /// <summary>
        /// Calls the parameterless base constructor implicitly; setting Database through its
        /// property also sets StoragePath.
        /// </summary>
        public MySQLConnectionInfo(string server, string database,
            int port, string username, string password)
        {
            this.Server = server;
            this.Database = database;
            this.Port = port;
            this.Username = username;
            this.Password = password;
        }

        /// <summary>
        /// Each field is read directly, so StoragePath comes only from the base class's stored
        /// path; a missing key leaves the field's initializer value, such as port 3306.
        /// </summary>
        public MySQLConnectionInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            try
            {
                this.m_Server = info.GetString("Server");
            }
            catch { }
            try
            {
                this.m_Database = info.GetString("Database");
            }
            catch { }
            try
            {
                this.m_Port = info.GetInt32("Port");
            }
            catch { }

            try
            {
                this.m_Username = info.GetString("Username");
            }
            catch { }

            try
            {
                this.m_Password = info.GetString("Password");
            }
            catch { }
        }

        public string Server
        {
            get
            {
                return m_Server;
            }
            set
            {
                m_Server = value;
            }
        }

        public string Database
        {
            get
            {
                return m_Database;
            }
            set
            {
                m_Database = value;
                // Keeps StoragePath, and so the path saved as OriginalPath, equal to the database
                // name.
                this.StoragePath = value;
            }
        }

        public int Port
        {
            get
            {
                return m_Port;
            }
            set
            {
                m_Port = value;
            }
        }
        public string Username
        {
            get
            {
                return m_Username;
            }
            set
            {
                m_Username = value;
            }
        }
        public string Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                m_Password = value;
            }
        }

        public override string ConnectionString()
        {
            // "Convert Zero Datetime=true" lets MySQL zero dates such as 0000-00-00 load without an
            // error, as DateTime.MinValue, so date columns stay DateTime (to filter and show as dates).
            return "Data Source=" + this.Server
            + ";Database=" + this.Database
            + ";User ID=" + this.Username
            + ";Password=" + this.Password +
            ";Port=" + this.Port.ToString()
                + ";Convert Zero Datetime=true";

        }

        public override bool Equals(object obj)
        {
            if ((obj != null) && (obj is MySQLConnectionInfo))
            {
                MySQLConnectionInfo objObj = (MySQLConnectionInfo)obj;
                // String comparisons are ordinal and case-sensitive, so "Server1" and "server1"
                // differ; any other type falls back to object.Equals, which compares references.
                return ((this.Server == objObj.Server) &&
                    (this.Database == objObj.Database) &&
                    (this.Port == objObj.Port) &&
                    (this.Username == objObj.Username) &&
                    (this.Password == objObj.Password));
            }

            return base.Equals(obj);
        }

        /// <summary>
        /// Returns the path unchanged, so a database name containing "http" or "ftp" is not
        /// downloaded.
        /// </summary>
        protected override string GetAccessibleFile(string fileToLoad)
        {
            return fileToLoad;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("Server", this.m_Server);
            info.AddValue("Database", this.m_Database);
            info.AddValue("Port", this.m_Port);
            info.AddValue("Username", this.m_Username);
            info.AddValue("Password", this.m_Password);
        }
    }
}
