/*
 * Holds one data-source adapter per source type (Excel workbook, Access, FoxPro, Omnis over ODBC,
 * SQL Server, MySQL), each subclassing DataStorageAdapter. Each adapter gives a display name, a
 * null icon and an adapter-specific default ConnectionInfo. Each also overrides InternalGetData,
 * which runs "Select * from" plus GetTableNameForSQLCMD through its provider's data adapter into a
 * new DataSet. Provider errors come back as a plain Exception whose message starts "not a valid
 * mailing list". The adapters differ mainly in how they quote the table name; FoxPro adds
 * parameterized updates, and SQL Server and MySQL can read a table's column schema.
 */
using System;
using System.Windows.Forms;using System.Text;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;

using System.Runtime.Serialization;
using MySql.Data.MySqlClient;
using System.Drawing;
namespace LandaNia.Logic
{
 [Serializable]
 public class XLSDataStorageAdapter : DataStorageAdapter
 {

  /// <summary>
  /// Only the workbook path goes into the connection info; the sheet to read is chosen separately
  /// through TableName.
  /// </summary>
  public XLSDataStorageAdapter(string storagePath)
  {
   ConnectionInfo.StoragePath = storagePath;
  }

  public XLSDataStorageAdapter(SerializationInfo info, StreamingContext context) : base(info, context)
  {

  }
  public override string ProgramName
  {
   get { return "Microsoft Excel"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;
   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return new XLSConnectionInfo("");
  }


  protected override DataSet InternalGetData()
  {
   // This checks only for an empty string, so a null TableName gets past it and reaches the query
   // text.
   if (this.TableName == "")
    throw new Exception("No sheet to load from");

   DataSet dataSet = new DataSet();

   OleDbDataAdapter oleDbDataAdapter =
   new OleDbDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new OleDbConnection(ConnectionInfo.ConnectionString()));

   try
   {
    // Fill opens and closes the connection itself when it is closed. Only OleDbException is
    // wrapped; any other exception reaches the caller unchanged.
    oleDbDataAdapter.Fill(dataSet);
   }
   catch (OleDbException ex)
   {
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;

  }


  protected override string GetTableNameForSQLCMD
  {
   get
   {
    // Excel sheets are addressed as bracketed names with a trailing dollar sign, e.g. TableName
    // "Contacts" yields the query "Select * from [Contacts$]".
    return "[" + this.TableName + "$]";
   }
  }
  public static string WDEFAULTSHEETNAME = "mailinglist_sem_nt";

 }


 /// <summary>
 /// Access Connection quickstart
 /// </summary>
 [Serializable]
 public class MDBDataStorageAdapter : DataStorageAdapter
 {
  public MDBDataStorageAdapter(string storagePath)
  {
   ConnectionInfo.StoragePath = storagePath;
  }

  public MDBDataStorageAdapter(SerializationInfo info, StreamingContext context)
   : base(info, context)
  {
  }
  public override string ProgramName
  {
   get { return "Microsoft Access"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;

   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return new MDBConnectionInfo();
  }

  protected override DataSet InternalGetData()
  {
   // The same empty-name guard as the Excel adapter, applied before any connection is created.
   if (this.TableName == "")
    throw new Exception("Database doesn't have any tables");

   DataSet dataSet = new DataSet();

   OleDbDataAdapter oleDbDataAdapter =
   new OleDbDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new OleDbConnection(ConnectionInfo.ConnectionString()));

   try
   {
    oleDbDataAdapter.Fill(dataSet);
   }
   catch (OleDbException ex)
   {
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;
  }

  private string GetTableName()
  {
   return "";
  }
 }

 /// <summary>
 /// FoxPro quickstart
 /// </summary>
 [Serializable]
 public class FOXPRODataStorageAdapter : DataStorageAdapter
 {

  /// <summary>
  /// The argument is the full path of the FoxPro table file, stored as the connection's storage
  /// path.
  /// </summary>
  public FOXPRODataStorageAdapter(string fulldDBPath)
  {
   ConnectionInfo.StoragePath = fulldDBPath;
  }

  public FOXPRODataStorageAdapter(SerializationInfo info, StreamingContext context)
   : base(info, context)
  {
  }

  /// <summary>
  /// TableName getter is overriden to return only the file name (full file name is the storage path)
  /// </summary>
  public override string TableName
  {
   get
   {
    // Reads always come from ConnectionInfo.LocalStoragePath. A value assigned through the setter
    // goes to the base property and is not returned by this getter.
    return this.ConnectionInfo.LocalStoragePath;
   }
   set
   {
    base.TableName = value;
   }
  }

  public override string ProgramName
  {
   get { return "Foxpro"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;
   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return new FoxProConnectionInfo("");
  }

  public override void UpdateValue(string fieldName, object value, object oldValue)
  {
   // This targets the rows whose field still holds the old value, passed as a string parameter.
   // E.g. fieldName "City", value "Rome", oldValue "Milan" runs "Update <table> set City = ? Where
   // City = ?" with parameters "Rome", then "Milan".
   UpdateRows(fieldName, value, fieldName + " = ?", Convert.ToString(oldValue));

  }
  public override void Update(string fieldName, object value, string where)
  {
   UpdateRows(fieldName, value, where);
  }

  /// <summary>
  /// OLE DB binds "?" markers by position, so the new value must be added first, followed by
  /// whereValues in the order their markers appear in the where text.
  /// </summary>
  private void UpdateRows(string fieldName, object value, string where, params object[] whereValues)
  {
   OleDbConnection oleDbConnection = null;
   OleDbCommand cmd;
   string errorMessage = "";
   try
   {
    oleDbConnection = new OleDbConnection(ConnectionInfo.ConnectionString());
    oleDbConnection.Open();

    where = where.ToLower().StartsWith("where") ? where : where.Insert(0, "Where ");

    cmd = new OleDbCommand("Update " + this.GetTableNameForSQLCMD + " set " + fieldName + " = ? " + where, oleDbConnection);
    // The new value is always sent as its string form; a null value throws here and leaves through
    // the catch below.
    cmd.Parameters.AddWithValue("?", value.ToString());
    foreach (object whereValue in whereValues)
     cmd.Parameters.AddWithValue("?", whereValue);
    int recsAffected = cmd.ExecuteNonQuery();
   }
   catch (Exception ex)
   {
    // The message is kept so the connection can be closed in finally before rethrowing. Only the
    // text survives; the original exception type and stack are not carried into the new Exception.
    errorMessage = ex.Message;
   }
   finally
   {
    if (oleDbConnection != null)
     oleDbConnection.Close();
    if (errorMessage != "")
     throw new Exception(errorMessage);
   }
  }

  /// <summary>
  /// Unlike the Excel and Access adapters, this adapter does no empty-name check before querying.
  /// </summary>
  protected override DataSet InternalGetData()
  {
   DataSet dataSet = new DataSet();

   OleDbDataAdapter oleDbDataAdapter =
   new OleDbDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new OleDbConnection(ConnectionInfo.ConnectionString()));

   try
   {
    oleDbDataAdapter.Fill(dataSet);
   }
   catch (Exception ex)
   {
    // Any exception type is wrapped here, not only OleDbException.
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;
  }

  protected override string GetTableNameForSQLCMD
  {
   get
   {
    // The table name is wrapped in double quotes in the SQL text.
    return "\"" + TableName + "\"";
   }
  }
 }

 [Serializable]
 public class OMNISDataStorageAdapter : DataStorageAdapter
 {

  public OMNISDataStorageAdapter(string dbPath)
  {
   // Here the constructor argument becomes TableName, not the connection's storage path.
   TableName = dbPath;
  }

  public OMNISDataStorageAdapter(SerializationInfo info, StreamingContext context)
   : base(info, context)
  {
  }


  public override string ProgramName
  {
   get { return "Omnis"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;
   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return null;
  }


  public override void UpdateValue(string fieldName, object value, object oldValue)
  {
   Update(fieldName, value, fieldName + " = \"" + oldValue + "\"");

  }
  public override void Update(string fieldName, object value, string where)
  {

  }

  protected override DataSet InternalGetData()
  {
   DataSet dataSet = new DataSet();

   OdbcDataAdapter oleDbDataAdapter =
   new OdbcDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new OdbcConnection(ConnectionInfo.ConnectionString()));

   try
   {
    oleDbDataAdapter.Fill(dataSet);
   }
   catch (Exception ex)
   {
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;
  }

  protected override string GetTableNameForSQLCMD
  {
   get
   {
    return "\"" + TableName + "\"";
   }
  }
 }

 /// <summary>
 /// SQL Server quickstart
 /// </summary>
 [Serializable]
 public class SQLDataStorageAdapter : DataStorageAdapter
 {

  public SQLDataStorageAdapter()
  {
  }

  public SQLDataStorageAdapter(SerializationInfo info, StreamingContext context)
   : base(info, context)
  {
  }

  public override string ProgramName
  {
   get { return "SQL"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;
   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return new SQLConnectionInfo();
  }

  /// <summary>
  /// FillSchema with SchemaType.Source reads the column definitions without loading rows. Any
  /// failure is swallowed, so the caller gets an empty column collection, never an exception.
  /// </summary>
  public override System.Data.DataColumnCollection GetAllColumnsOfTable()
  {
   SqlConnection cnn = new SqlConnection(ConnectionInfo.ConnectionString());
   SqlDataAdapter ad = new SqlDataAdapter("select * from " + this.GetTableNameForSQLCMD, cnn);
   DataTable dt = new DataTable("Table");
   try
   {
    ad.FillSchema(dt, SchemaType.Source);
   }
   catch { }
   return dt.Columns;
  }

  /// <summary>
  /// The SQL Server adapter uses the same empty-name guard and wrapping pattern as the OLE DB
  /// adapters, but catches every exception type.
  /// </summary>
  protected override DataSet InternalGetData()
  {
   if (this.TableName == "")
    throw new Exception("Database doesn't have any tables");

   DataSet dataSet = new DataSet();

   SqlDataAdapter SqlDataAdapter =
   new SqlDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new SqlConnection(ConnectionInfo.ConnectionString()));

   try
   {
    SqlDataAdapter.Fill(dataSet);
   }
   catch (Exception ex)
   {
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;
  }

  protected override string GetTableNameForSQLCMD
  {
   get
   {
    // The table name goes into the query unquoted, exactly as stored in the base property, so a
    // schema-qualified name like "dbo.Contacts" can be used directly.
    return base.TableName;
   }
  }

 }
 /// <summary>
 /// MySQL quickstart
 /// </summary>
 [Serializable]
 public class MySqlDataStorageAdapter : DataStorageAdapter
 {

  public MySqlDataStorageAdapter()
  {
  }

  public MySqlDataStorageAdapter(SerializationInfo info, StreamingContext context)
   : base(info, context)
  {
  }

  public override string ProgramName
  {
   get { return "MySQL"; }
  }

  public override Image ProgramIcon
  {
   get
   {
    return null;
   }
  }
  protected override ConnectionInfo CreateDefaultConnectionInfo()
  {
   return new MySQLConnectionInfo();
  }

  /// <summary>
  /// This mirrors the SQL Server schema read, using MySQL connection and adapter types; errors
  /// likewise yield an empty collection.
  /// </summary>
  public override System.Data.DataColumnCollection GetAllColumnsOfTable()
  {
   MySqlConnection cnn = new MySqlConnection(ConnectionInfo.ConnectionString());
   MySqlDataAdapter ad = new MySqlDataAdapter("select * from " + this.GetTableNameForSQLCMD, cnn);
   DataTable dt = new DataTable("Table");
   try
   {
    ad.FillSchema(dt, SchemaType.Source);
   }
   catch { }
   return dt.Columns;
  }

  protected override DataSet InternalGetData()
  {
   if (this.TableName == "")
    throw new Exception("Database doesn't have any tables");

   DataSet dataSet = new DataSet();

   MySqlDataAdapter MySqlDataAdapter =
   new MySqlDataAdapter("Select * from " + this.GetTableNameForSQLCMD, new MySqlConnection(ConnectionInfo.ConnectionString()));

   try
   {
    MySqlDataAdapter.Fill(dataSet);
   }
   catch (MySqlException ex)
   {
    // Only MySqlException is wrapped; other exceptions from Fill reach the caller unchanged.
    throw new Exception("not a valid mailing list. Reason: " + ex.Message);
   }
   return dataSet;
  }

  protected override string GetTableNameForSQLCMD
  {
   get
   {
    // As with SQL Server, the name is used unquoted as stored.
    return base.TableName;
   }
  }

 }

}
