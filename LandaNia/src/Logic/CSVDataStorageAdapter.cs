using System;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;

namespace LandaNia.Logic
{
	/// <summary> A data storage adapter for an VelvoniaLIst. </summary>
	[Serializable]
	public class CSVDataStorageAdapter : DataStorageAdapter
	{
		/// <summary>
		/// Creates a data storage adapter for the delimited 
		/// text file stored at the specified path.
		/// </summary>
		/// <param name="storageAdapter"> The location of the text file.</param>
		public CSVDataStorageAdapter(string storageAdapter) : base()
		{
			// Setting the path through ConnectionInfo also sets the directory and table name of
			// the CSV connection, but only when the file already exists locally.
			this.ConnectionInfo.StoragePath = storageAdapter;
		}

		public CSVDataStorageAdapter(SerializationInfo info, StreamingContext context)
		{
		}

		public override ConnectionInfo ConnectionInfo
		{
			get
			{
				return base.ConnectionInfo;
			}
			set
			{
				base.ConnectionInfo = value;
				// The table name is copied out of the CSV settings, so any other ConnectionInfo
				// type assigned here throws an InvalidCastException.
				this.TableName = ((CSVConnectionInfo)value).TableName;
			}
		}

		/// <summary> 
		/// The program data file name, e.g. "Excel". 
		/// </summary>
		public  override string ProgramName
		{
			get
			{
				return "CSV";
			}
		}		
		
		/// <summary> 
		/// No icon for text files.
		/// </summary>
		public override System.Drawing.Image ProgramIcon
		{
			get
			{
				return null;
			}
		}

		protected override ConnectionInfo CreateDefaultConnectionInfo()
		{
			return new CSVConnectionInfo("", false);
		}

		/// <summary> 
		/// Loads the data from the file, stored at the property "Path."
		/// </summary>
		protected override DataSet InternalGetData()
		{
			DataSet temporaryDataSet = new DataSet();
			OleDbDataAdapter dataAdapter;

			OleDbConnection excelConnection = new OleDbConnection(this.ConnectionInfo.ConnectionString());

			// Jet's text driver treats the directory as the database and the file name as the
			// table, so the query selects from the file name inside that directory.
			dataAdapter = new OleDbDataAdapter("SELECT * FROM " + this.GetTableNameForSQLCMD,excelConnection);

			try
			{
				dataAdapter.Fill(temporaryDataSet);
			}
			catch(Exception ex)
			{
				// The provider's message is kept in the new exception, but its type and stack are
				// dropped.
				throw new Exception("not a valid mailing list. Reason: " + ex.Message);
			}

			return temporaryDataSet;
		}

		public override bool CanUpdate
		{
			get
			{
				// text files can't be updated
				return false;
			}
		}

		/// <summary>
		/// Nothing is written, so the matching constructor restores nothing and the connection
		/// settings are not part of this adapter's saved data.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Parent has no info
		}

		protected override string GetTableNameForSQLCMD
		{
			get
			{
				return "[" + this.TableName + "]";
			}
		}
	}
}
