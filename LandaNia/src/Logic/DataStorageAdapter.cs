/*
 * Abstract base for table-backed data sources reached over OLE DB. Subclasses supply the default
 * ConnectionInfo and the actual loading in InternalGetData. GetData runs that loading on a
 * separate thread that carries the caller's cultures and blocks until it finishes, then returns
 * the DataSet or rethrows the worker's exception. Updates build UPDATE statements with
 * bracket-quoted identifiers and a positional parameter, and serialization persists only the
 * connection info and table name.
 */
namespace LandaNia.Logic
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Threading;

    [Serializable]
    public abstract class DataStorageAdapter : ISerializable
    {
        private string m_TableName = "";
        private ConnectionInfo m_ConnectionInfo;
        /// <summary>
        /// Result and failure of the worker thread started by GetData; GetData reads them only
        /// after Join returns.
        /// </summary>
        private DataSet dsData = null;
        private Exception exGetData = null;

        /// <summary>
        /// Reads the same two keys that GetObjectData writes; the table name goes through the
        /// virtual TableName setter.
        /// </summary>
        public DataStorageAdapter(SerializationInfo info, StreamingContext context)
        {
            this.m_ConnectionInfo = (ConnectionInfo) info.GetValue("ConnectionInfo", typeof(ConnectionInfo));
            this.TableName = info.GetString("Table");
        }

        protected DataStorageAdapter()
        {
        }

        protected abstract ConnectionInfo CreateDefaultConnectionInfo();
        public virtual void Delete(string fieldName, string where)
        {
            throw new NotImplementedException("Delete hasn't been implemented yet");
        }

        public DataSet GetData()
        {
            // Cleared first so an exception left over from an earlier call is not rethrown.
            this.exGetData = null;
            Thread thread = new Thread(new ThreadStart(this.ThreadGetData));
            // The worker copies the caller's UI and formatting cultures so InternalGetData parses
            // and formats values as the calling thread would.
            thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            thread.Start();
            thread.Join();
            if (this.exGetData != null)
            {
                throw this.exGetData;
            }
            return this.dsData;
        }

        public virtual System.Data.DataColumnCollection GetAllColumnsOfTable()
        {
            OleDbConnection selectConnection = new OleDbConnection(this.ConnectionInfo.ConnectionString());
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from " + this.GetTableNameForSQLCMD, selectConnection);
            System.Data.DataTable table = new System.Data.DataTable("Table");
            try
            {
                // FillSchema fetches only column metadata, no rows; if it throws, the empty
                // table's column collection is returned.
                adapter.FillSchema(table, SchemaType.Source);
            }
            catch (Exception)
            {
            }
            return table.Columns;
        }

        protected abstract DataSet InternalGetData();
        private void ThreadGetData()
        {
            try
            {
                this.dsData = this.InternalGetData();
            }
            catch (Exception exception)
            {
                this.exGetData = exception;
            }
        }

        public virtual void Update(string fieldName, object value, string where)
        {
            OleDbConnection connection = null;
            try
            {
                fieldName = QuoteName(fieldName);
                connection = new OleDbConnection(this.ConnectionInfo.ConnectionString());
                connection.Open();
                where = where.ToLower().StartsWith("where") ? where : where.Insert(0, "Where ");
                OleDbCommand command = new OleDbCommand("Update " + this.GetTableNameForSQLCMD + " set " + fieldName + " = ? " + where, connection);
                // OLE DB binds parameters by position to the ?, so the name is not matched; the
                // value is always sent as its ToString text.
                command.Parameters.AddWithValue("@value", value.ToString());
                command.ExecuteNonQuery();
            }
            finally
            {
                // The connection is closed even when the command throws; the exception still
                // reaches the caller.
                if (connection != null)
                {
                    connection.Close();
                }
            }
        }

        public virtual void UpdateValue(string fieldName, object newValue, object oldValue)
        {
            // Builds a condition matching rows whose field still holds the old value as a
            // double-quoted literal, doubling embedded quotes: field Name with oldValue a"b gives
            // [Name] = "a""b".
            this.Update(fieldName, newValue, QuoteName(fieldName) + " = \"" + Convert.ToString(oldValue).Replace("\"", "\"\"") + "\"");
        }

        /// <summary>
        /// Wraps an identifier in square brackets, e.g. First Name becomes [First Name]; null is
        /// treated as an empty name.
        /// </summary>
        private static string QuoteName(string name)
        {
            OleDbCommandBuilder builder = new OleDbCommandBuilder();
            builder.QuotePrefix = "[";
            builder.QuoteSuffix = "]";
            return builder.QuoteIdentifier(name ?? "");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("ConnectionInfo", this.m_ConnectionInfo);
            info.AddValue("Table", this.TableName);
        }

        /// <summary>
        /// Both capabilities default to false; subclasses that support the operation override them.
        /// </summary>
        public virtual bool CanDelete
        {
            get
            {
                return false;
            }
        }

        public virtual bool CanUpdate
        {
            get
            {
                return false;
            }
        }

        public virtual ConnectionInfo ConnectionInfo
        {
            get
            {
                // Created lazily on first access; if CreateDefaultConnectionInfo returns null, it
                // is asked again on the next access.
                if (this.m_ConnectionInfo == null)
                {
                    this.m_ConnectionInfo = this.CreateDefaultConnectionInfo();
                }
                return this.m_ConnectionInfo;
            }
            set
            {
                this.m_ConnectionInfo = value;
            }
        }

        protected virtual string GetTableNameForSQLCMD
        {
            get
            {
                return QuoteName(this.TableName);
            }
        }

        public virtual System.Drawing.Image ProgramIcon
        {
            get
            {
                return null;
            }
        }

        public virtual string ProgramName
        {
            get
            {
                return "";
            }
        }

        public virtual string LoadedDatabaseInfo
        {
            get
            {
                return this.ConnectionInfo.StoragePath;
            }
        }

        public virtual string TableName
        {
            get
            {
                return this.m_TableName;
            }
            set
            {
                this.m_TableName = value;
            }
        }
    }
}
