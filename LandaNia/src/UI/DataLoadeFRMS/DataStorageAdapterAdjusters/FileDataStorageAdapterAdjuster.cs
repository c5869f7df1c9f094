/*
 * Lets the user pick the file of a file-based adapter and, when the source holds several tables or
 * sheets, the one to load. Edits to the file box and the table combo rerun the base class's
 * validity check. Opening the combo lists the tables read over OLE DB through a separate adapter
 * built on the entered path. SaveDSAConfig writes the path and the table back into the adapter
 * only when it is called.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters
{
	/// <summary>
	/// Adjuster of the file sources (Access, Foxpro, Excel, CSV): the file, and for Access and
	/// Excel the table or sheet to load.
	/// </summary>
	public class FileDataStorageAdapterAdjuster : DataStorageAdapterAdjuster
	{
		#region Fields

		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblTable;
		private System.Windows.Forms.ComboBox cmbTable;

		private DataStorageFileType m_FileType;
		private bool m_AsksForTable;

		#endregion

		#region Constructor

		/// <param name="asksForTable">True for sources whose file holds several tables or sheets.</param>
		public FileDataStorageAdapterAdjuster(DataStorageAdapter dsa, DataStorageFileType fileType, bool asksForTable)
		{
			// Both fields are set before the DataStorageAdapter setter runs, because that setter
			// calls ShowDSAConfig and IsInfoValid, which read them; InitializeComponent must also
			// come first so that the controls exist.
			m_FileType = fileType;
			m_AsksForTable = asksForTable;
			InitializeComponent();
			lblTable.Visible = cmbTable.Visible = asksForTable;
			lblTable.Text = (fileType == DataStorageFileType.Excel) ? "Sheet:" : "Table:";
			this.DataStorageAdapter = dsa;
		}

		#endregion

		#region Methods

		protected override void ShowDSAConfig()
		{
			txtFile.Text = DataStorageAdapter.ConnectionInfo.StoragePath;
			cmbTable.Text = m_AsksForTable ? DataStorageAdapter.TableName : "";
		}

		public override void SaveDSAConfig()
		{
			DataStorageAdapter dsa = DataStorageAdapter;
			// An unchanged path leaves the existing connection info untouched.
			if (txtFile.Text != dsa.ConnectionInfo.StoragePath)
			{
				// The CSV adapter takes its table (the file name) from a new connection info.
				if (dsa is CSVDataStorageAdapter)
					dsa.ConnectionInfo = new CSVConnectionInfo(txtFile.Text, ((CSVConnectionInfo)dsa.ConnectionInfo).FirstRowColumnNames);
				else
					dsa.ConnectionInfo.StoragePath = txtFile.Text;
			}
			if (m_AsksForTable)
				dsa.TableName = cmbTable.Text;
		}

		protected override bool IsInfoValid()
		{
			// Example: with MustDBExist true, a missing local file fails, while a path containing
			// "://" passes; an Excel source with a valid file but an empty sheet name still fails
			// on the last line.
			string file = txtFile.Text.Trim();
			if (file == "")
				return false;
			// A file on the web is downloaded when it is loaded.
			if (MustDBExist && !File.Exists(file) && file.IndexOf("://") < 0)
				return false;
			return !m_AsksForTable || cmbTable.Text.Trim() != "";
		}

		/// <summary>
		/// Reads the names of the tables (or sheets) of the entered file.
		/// </summary>
		private void FillTables()
		{
			cmbTable.Items.Clear();
			// A second adapter of the same type is built from the typed path, so listing tables
			// never changes the adjusted adapter before the user saves.
			DataStorageAdapter probe = (DataStorageAdapter)Activator.CreateInstance(DataStorageAdapter.GetType(), new object[] { txtFile.Text });
			OleDbConnection connection = new OleDbConnection(probe.ConnectionInfo.ConnectionString());
			try
			{
				connection.Open();
				// The fourth restriction filters on TABLE_TYPE, so only tables of that type are
				// listed.
				DataTable tables = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
				foreach (DataRow row in tables.Rows)
				{
					string name = row["TABLE_NAME"].ToString();
					// Excel names its sheets "Sheet$" (quoted when they hold spaces).
					if (m_FileType == DataStorageFileType.Excel)
						name = name.Trim('\'').TrimEnd('$');
					// Example: an Excel name 'Q1 Sales$' with quotes becomes Q1 Sales.
					cmbTable.Items.Add(name);
				}
			}
			finally
			{
				connection.Close();
			}
		}

		#endregion

		#region Event handlers

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = m_FileType.DialogFilterString;
			// When the file need not exist yet, the dialog accepts a new name; the chosen name
			// fires TextChanged and so reruns the validity check.
			dlg.CheckFileExists = MustDBExist;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				txtFile.Text = dlg.FileName;
		}

		private void cmbTable_DropDown(object sender, System.EventArgs e)
		{
			// The list is rebuilt each time it opens, so it follows the current path; read errors
			// become a warning and leave the list empty.
			if (File.Exists(txtFile.Text))
			{
				try
				{
					FillTables();
				}
				catch (Exception exc)
				{
					MessageBox.Show(this, "The tables of the file cannot be read: " + exc.Message, "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblTable = new System.Windows.Forms.Label();
			this.cmbTable = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(16, 16);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(300, 16);
			this.lblFile.TabIndex = 0;
			this.lblFile.Text = "File:";
			// 
			// txtFile
			// 
			this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFile.Location = new System.Drawing.Point(16, 36);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(280, 20);
			this.txtFile.TabIndex = 1;
			this.txtFile.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowse.Location = new System.Drawing.Point(304, 34);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// lblTable
			// 
			this.lblTable.Location = new System.Drawing.Point(16, 68);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(300, 16);
			this.lblTable.TabIndex = 3;
			this.lblTable.Text = "Table:";
			// 
			// cmbTable
			// 
			this.cmbTable.Location = new System.Drawing.Point(16, 88);
			this.cmbTable.Name = "cmbTable";
			this.cmbTable.Size = new System.Drawing.Size(200, 21);
			this.cmbTable.TabIndex = 4;
			this.cmbTable.DropDown += new System.EventHandler(this.cmbTable_DropDown);
			this.cmbTable.TextChanged += new System.EventHandler(this.Control_TextChanged);
			// 
			// FileDataStorageAdapterAdjuster
			// 
			this.Controls.Add(this.cmbTable);
			this.Controls.Add(this.lblTable);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.lblFile);
			this.Name = "FileDataStorageAdapterAdjuster";
			this.Size = new System.Drawing.Size(400, 130);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
