/*
 * Edits the SQL Server connection and table name of a data storage adapter. The constructor builds
 * the controls before it assigns the adapter. ShowDSAConfig copies the adapter's SQLConnectionInfo
 * and table name into the fields, and SaveDSAConfig writes them back as a new connection built
 * from those fields. Opening the table list connects with the values typed so far and fills the
 * list from the server's schema.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters
{
	/// <summary>
	/// Adjuster of an SQL Server source: server, database, login and the table to load.
	/// </summary>
	public class SQLDataStorageAdapterAdjuster : DataStorageAdapterAdjuster
	{
		#region Fields

		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.TextBox txtDatabase;
		private System.Windows.Forms.Label lblUsername;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblTable;
		private System.Windows.Forms.ComboBox cmbTable;

		#endregion

		#region Constructor

		public SQLDataStorageAdapterAdjuster(DataStorageAdapter dsa)
		{
			InitializeComponent();
			this.DataStorageAdapter = dsa;
		}

		#endregion

		#region Methods

		protected override void ShowDSAConfig()
		{
			// The cast needs the adapter's connection info to be an SQLConnectionInfo, and any
			// other type throws here.
			SQLConnectionInfo info = (SQLConnectionInfo)DataStorageAdapter.ConnectionInfo;
			txtServer.Text = info.Server;
			txtDatabase.Text = info.InitialCatalog;
			txtUsername.Text = info.Username;
			txtPassword.Text = info.Password;
			cmbTable.Text = DataStorageAdapter.TableName;
		}

		public override void SaveDSAConfig()
		{
			DataStorageAdapter.ConnectionInfo = CreateConnectionInfo();
			DataStorageAdapter.TableName = cmbTable.Text;
		}

		/// <summary>
		/// The entered connection; the port stays the one of the adapter.
		/// </summary>
		private SQLConnectionInfo CreateConnectionInfo()
		{
			// The form has no port field, so the port comes from the adapter's current connection.
			// This read also needs an SQLConnectionInfo.
			int port = ((SQLConnectionInfo)DataStorageAdapter.ConnectionInfo).Port;
			return new SQLConnectionInfo(txtServer.Text, txtDatabase.Text, port, txtUsername.Text, txtPassword.Text);
		}

		protected override bool IsInfoValid()
		{
			// User name and password may stay empty. A server of only spaces counts as empty and
			// makes the info invalid.
			return txtServer.Text.Trim() != "" && txtDatabase.Text.Trim() != "" && cmbTable.Text.Trim() != "";
		}

		private void cmbTable_DropDown(object sender, System.EventArgs e)
		{
			// Without a server and a database no connection can be tried, so the list keeps its
			// earlier items.
			if (txtServer.Text.Trim() == "" || txtDatabase.Text.Trim() == "")
				return;
			cmbTable.Items.Clear();
			SqlConnection connection = new SqlConnection(CreateConnectionInfo().ConnectionString());
			try
			{
				connection.Open();
				DataTable tables = connection.GetSchema("Tables");
				foreach (DataRow row in tables.Rows)
					cmbTable.Items.Add(row["TABLE_NAME"].ToString());
			}
			catch (Exception exc)
			{
				// If the open or the schema read fails, the user only gets a warning. The list
				// stays cleared and the typed table name is kept.
				MessageBox.Show(this, "The tables of the database cannot be read: " + exc.Message, "IxsaRex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Close runs in finally, so the connection is released whether or not the read
				// succeeded.
				connection.Close();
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
			this.lblServer = new System.Windows.Forms.Label();
			this.txtServer = new System.Windows.Forms.TextBox();
			this.lblDatabase = new System.Windows.Forms.Label();
			this.txtDatabase = new System.Windows.Forms.TextBox();
			this.lblUsername = new System.Windows.Forms.Label();
			this.txtUsername = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblTable = new System.Windows.Forms.Label();
			this.cmbTable = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblServer
			// 
			this.lblServer.Location = new System.Drawing.Point(16, 16);
			this.lblServer.Name = "lblServer";
			this.lblServer.Size = new System.Drawing.Size(112, 20);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = "Server:";
			this.lblServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtServer
			// 
			this.txtServer.TextChanged += new System.EventHandler(this.Control_TextChanged);
			this.txtServer.Location = new System.Drawing.Point(136, 16);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(200, 20);
			this.txtServer.TabIndex = 1;
			// 
			// lblDatabase
			// 
			this.lblDatabase.Location = new System.Drawing.Point(16, 44);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(112, 20);
			this.lblDatabase.TabIndex = 2;
			this.lblDatabase.Text = "Database:";
			this.lblDatabase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDatabase
			// 
			this.txtDatabase.TextChanged += new System.EventHandler(this.Control_TextChanged);
			this.txtDatabase.Location = new System.Drawing.Point(136, 44);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.Size = new System.Drawing.Size(200, 20);
			this.txtDatabase.TabIndex = 3;
			// 
			// lblUsername
			// 
			this.lblUsername.Location = new System.Drawing.Point(16, 72);
			this.lblUsername.Name = "lblUsername";
			this.lblUsername.Size = new System.Drawing.Size(112, 20);
			this.lblUsername.TabIndex = 4;
			this.lblUsername.Text = "User name:";
			this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtUsername
			// 
			this.txtUsername.Location = new System.Drawing.Point(136, 72);
			this.txtUsername.Name = "txtUsername";
			this.txtUsername.Size = new System.Drawing.Size(200, 20);
			this.txtUsername.TabIndex = 5;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(16, 100);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(112, 20);
			this.lblPassword.TabIndex = 6;
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPassword
			// 
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Location = new System.Drawing.Point(136, 100);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Size = new System.Drawing.Size(200, 20);
			this.txtPassword.TabIndex = 7;
			// 
			// lblTable
			// 
			this.lblTable.Location = new System.Drawing.Point(16, 128);
			this.lblTable.Name = "lblTable";
			this.lblTable.Size = new System.Drawing.Size(112, 20);
			this.lblTable.TabIndex = 8;
			this.lblTable.Text = "Table:";
			this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbTable
			// 
			this.cmbTable.DropDown += new System.EventHandler(this.cmbTable_DropDown);
			this.cmbTable.TextChanged += new System.EventHandler(this.Control_TextChanged);
			this.cmbTable.Location = new System.Drawing.Point(136, 128);
			this.cmbTable.Name = "cmbTable";
			this.cmbTable.Size = new System.Drawing.Size(200, 20);
			this.cmbTable.TabIndex = 9;
			// 
			// SQLDataStorageAdapterAdjuster
			// 
			this.Controls.Add(this.cmbTable);
			this.Controls.Add(this.lblTable);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtUsername);
			this.Controls.Add(this.lblUsername);
			this.Controls.Add(this.txtDatabase);
			this.Controls.Add(this.lblDatabase);
			this.Controls.Add(this.txtServer);
			this.Controls.Add(this.lblServer);
			this.Name = "SQLDataStorageAdapterAdjuster";
			this.Size = new System.Drawing.Size(400, 168);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
