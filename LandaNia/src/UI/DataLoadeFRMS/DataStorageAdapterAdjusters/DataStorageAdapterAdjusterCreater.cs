using System;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters
{
	/// <summary>
	/// Creates the adjuster that fits a data storage adapter, and asks the user for what an
	/// adapter still lacks before its data is loaded.
	/// </summary>
	public class DataStorageAdapterAdjusterCreater
	{
		private DataStorageAdapterAdjusterCreater()
		{
		}

		/// <summary>
		/// Creates an adjuster holding a new, empty adapter of the given type.
		/// </summary>
		public static DataStorageAdapterAdjuster CreateAdjuster(Type dsaType)
		{
			DataStorageAdapter dsa;
			if (dsaType == typeof(SQLDataStorageAdapter) || dsaType == typeof(MySqlDataStorageAdapter))
				dsa = (DataStorageAdapter)Activator.CreateInstance(dsaType);
			else
				dsa = (DataStorageAdapter)Activator.CreateInstance(dsaType, new object[] { "" });
			return CreateAdjuster(dsa);
		}

		/// <summary>
		/// Creates the adjuster that shows and changes the given adapter.
		/// </summary>
		public static DataStorageAdapterAdjuster CreateAdjuster(DataStorageAdapter dsa)
		{
			if (dsa is XLSDataStorageAdapter)
				return new FileDataStorageAdapterAdjuster(dsa, DataStorageFileType.Excel, true);
			if (dsa is MDBDataStorageAdapter)
				return new FileDataStorageAdapterAdjuster(dsa, DataStorageFileType.Access, true);
			if (dsa is FOXPRODataStorageAdapter)
				return new FileDataStorageAdapterAdjuster(dsa, DataStorageFileType.FoxPro, false);
			if (dsa is CSVDataStorageAdapter)
				return new FileDataStorageAdapterAdjuster(dsa, DataStorageFileType.CSV, false);
			if (dsa is SQLDataStorageAdapter)
				return new SQLDataStorageAdapterAdjuster(dsa);
			if (dsa is MySqlDataStorageAdapter)
				return new MySQLDataStorageAdapterAdjuster(dsa);
			throw new NotSupportedException("No adjuster for " + dsa.GetType().Name);
		}

		/// <summary>
		/// Asks the user only for what the adapter lacks (an Excel sheet, a server, a table) and
		/// writes the answer into the adapter. Returns false when there is no adapter or the user
		/// cancels; true when the adapter is ready to load.
		/// </summary>
		public static bool AdjustDSAByUserIfNeeded(DataStorageAdapter dsa)
		{
			if (dsa == null)
				return false;
			DataStorageAdapterAdjuster adjuster = CreateAdjuster(dsa);
			try
			{
				if (adjuster.InfoValid)
					return true;
				if (dsa is MySqlDataStorageAdapter)
					return AdjustMySqlDSAByUser(dsa);
				DataStorageAdapterAdjusterFRM frm = new DataStorageAdapterAdjusterFRM(adjuster);
				bool ok = frm.ShowDialog() == DialogResult.OK;
				frm.Dispose();
				return ok;
			}
			finally
			{
				adjuster.Dispose();
			}
		}

		/// <summary>
		/// A MySQL source is chosen through the MySQL wizard, which tests the connection.
		/// </summary>
		private static bool AdjustMySqlDSAByUser(DataStorageAdapter dsa)
		{
			WizardOpenMySQLDatabase wizard = new WizardOpenMySQLDatabase();
			bool ok = wizard.ShowDialog() == DialogResult.OK;
			if (ok)
			{
				dsa.ConnectionInfo = wizard.MySQLConnectionInfo;
				dsa.TableName = wizard.ChosenTable;
			}
			wizard.Dispose();
			return ok;
		}
	}
}
