/*
 * A two-page Windows Forms wizard that collects MySQL logon details, opens a connection with them,
 * and then lets the user name a table and test whether it can be read. The Next handler on the
 * logon page builds a MySQLConnectionInfo from the text boxes and opens m_Connection. The
 * choose-table page reuses that same connection for its test query. Callers read
 * MySQLConnectionInfo and ChosenTable after Finish sets the dialog result to OK, and closing the
 * form closes the connection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using MySql;
using MySql.Data;
using MySql.Data.MySqlClient;

using LandaNia.Editors.Wizards;

namespace LandaNia.UI.DataLoadeFRMS
{
	public class WizardOpenMySQLDatabase : System.Windows.Forms.Form
	{
		#region Constructors

		public WizardOpenMySQLDatabase()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		public LandaNia.Logic.MySQLConnectionInfo MySQLConnectionInfo
		{
			get { return m_MySQLConnectionInfo; }
		}

		public string ChosenTable
		{
			get { return txtChoseTable.Text; }
		}

        private string ConnectionString
        {
            get
            {
                return "Data Source=" + MySQLConnectionInfo.Server +
                       ";Database=" + MySQLConnectionInfo.Database +
                       ";User ID=" + MySQLConnectionInfo.Username +
                       ";Password=" + MySQLConnectionInfo.Password +
                       ";Port=" + MySQLConnectionInfo.Port.ToString();
            }
        }

		#endregion

		#region Methods

		private void wizardForm_PageShown(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
		}

		private void wizardForm_Next(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
			
			// Only these two pages are validated, and setting e.Step to 0 holds the wizard on the
			// current page.
			if(e.CurrentPage == wizardPageLogon)
			{
                Exception ex = null;

                LandaNia.Logic.MySQLConnectionInfo mySQLConnectionInfo = new LandaNia.Logic.MySQLConnectionInfo();

                mySQLConnectionInfo.Server = txtServer.Text;
                mySQLConnectionInfo.Database = txtDatabase.Text;
                // int.Parse throws on an empty or non-numeric port, and this runs outside the try
                // block, so that exception does not reach the message box below.
                mySQLConnectionInfo.Port = int.Parse(txtPort.Text);
                mySQLConnectionInfo.Username = txtUsername.Text;
                mySQLConnectionInfo.Password = txtPassword.Text;

                // The stored info is replaced only when MySQLConnectionInfo.Equals reports that
                // the entered values differ.
                if(!mySQLConnectionInfo.Equals(MySQLConnectionInfo))
                    m_MySQLConnectionInfo = mySQLConnectionInfo;

                try
				{
                    // A new connection is created and opened on every Next from the logon page,
                    // and m_ConnectionChanged is set only after Open returns.
                    m_Connection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString);
                    m_Connection.Open();
                    

                    m_ConnectionChanged = true;
				}
				catch(Exception _ex)
				{
					ex = _ex;
				}

                // This check runs after the connection attempt, so an empty server name shows this
                // message instead of any connection error.
                if (txtServer.Text == "")
                {
                    e.Step = 0;
                    MessageBox.Show("You have to fill in a servername");
                    return;
                }

                if (ex != null)
				{
					// Display an error message and stop.
					e.Step = 0;
                    MessageBox.Show(ex.Message);
					return;
				}

                
			}
			else if(e.CurrentPage == wizardPageChooseTable)
            {
                
				// Only empty text is rejected here; whether the table exists is checked by the
				// test button.
				if(ChosenTable == "")
				{
                    MessageBox.Show("You have to fill in a table.");
					e.Step = 0;
				}							
			}
		}

		private void wizardForm_Back(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
		}

		/// <summary>
		/// Errors from Close are swallowed so that a failing close never stops the form from
		/// closing.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// Before we go clean up the connection
			if(m_Connection != null)
			{
				try
				{
					m_Connection.Close();
				}
				catch
				{
				}
			}

			base.OnClosing (e);
		}

		private void wizardForm_Finish(object sender, LandaNia.Editors.Wizards.WizardForm.EventNextArgs e)
		{
			// In a modal dialog this closes the form with OK, which tells callers to read
			// MySQLConnectionInfo and ChosenTable.
			DialogResult = DialogResult.OK;
		}

		private void wizardPageLogon_VisibleChanged(object sender, EventArgs e)
		{
			// The flag makes the defaults apply only the first time the page becomes visible, so
			// returning to it keeps the user's edits; the port default comes from a new
			// MySQLConnectionInfo.
			if(!m_LogonPageInitialized)
			{
                txtServer.Text = "127.0.0.1";             
				txtPort.Text = MySQLConnectionInfo.Port.ToString();

                        
				m_LogonPageInitialized = true;
			}
		}

		#region Methods: Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#endregion

        private void btnTestTable_Click(object sender, EventArgs e)
        {

            try
            {
                MySqlDataReader odrReader;

                // Backticks are doubled so the name stays one quoted identifier, for example a`b
                // becomes `a``b`; the reader is closed at once because only success matters.
                String strSqlQuery = "SELECT * from `" + txtChoseTable.Text.Replace("`", "``") + "`";
                MySqlCommand odCommand = new MySqlCommand(strSqlQuery, m_Connection);
                odrReader = odCommand.ExecuteReader();
                odrReader.Close();
                lblMsgTableExists.Text = "Table \"" + txtChoseTable.Text + "\" exists";
            }
            catch
            {
                // Any exception counts as a missing table, and Undo reverts the last edit in the
                // table box.
                lblMsgTableExists.Text = "Table \"" + txtChoseTable.Text + "\" doesn't exist";
                txtChoseTable.Undo();
            }
        }

		#region Members

		private LandaNia.Editors.Wizards.WizardPageBase wizardPageLogon;
		private LandaNia.Editors.Wizards.WizardPageBase wizardPageChooseTable;

		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblDatabase;
		private System.Windows.Forms.Label lblUsername;
		private WizardForm wizardForm;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.TextBox txtDatabase;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.TextBox txtUsername;
		private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtChoseTable;
        private System.Windows.Forms.Button btnTestTable;
        private Label lblMsgTableExists;

		private System.ComponentModel.Container components = null;

		private bool m_ConnectionChanged = false;
		private bool m_LogonPageInitialized = false;

		/// <summary>
		/// Opened on the logon page, shared with the table test, and closed in OnClosing.
		/// </summary>
		private MySql.Data.MySqlClient.MySqlConnection m_Connection = null;
        private LandaNia.Logic.MySQLConnectionInfo m_MySQLConnectionInfo = new LandaNia.Logic.MySQLConnectionInfo();

		#endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardForm = new LandaNia.Editors.Wizards.WizardForm();
            this.wizardPageLogon = new LandaNia.Editors.Wizards.WizardPageBase();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.wizardPageChooseTable = new LandaNia.Editors.Wizards.WizardPageBase();
            this.lblMsgTableExists = new System.Windows.Forms.Label();
            this.btnTestTable = new System.Windows.Forms.Button();
            this.txtChoseTable = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.wizardPageLogon.SuspendLayout();
            this.wizardPageChooseTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardForm
            // 
            this.wizardForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardForm.Location = new System.Drawing.Point(0, 0);
            this.wizardForm.Name = "wizardForm";
            this.wizardForm.PageIndex = 0;
            this.wizardForm.Pages.AddRange(new LandaNia.Editors.Wizards.WizardPageBase[] {
            this.wizardPageLogon,
            this.wizardPageChooseTable});
            this.wizardForm.Size = new System.Drawing.Size(418, 368);
            this.wizardForm.TabIndex = 0;
            this.wizardForm.Next += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardForm_Next);
            this.wizardForm.Back += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardForm_Back);
            this.wizardForm.Finish += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardForm_Finish);
            this.wizardForm.PageShown += new LandaNia.Editors.Wizards.WizardForm.WizardNextEventHandler(this.wizardForm_PageShown);
            // 
            // wizardPageLogon
            // 
            this.wizardPageLogon.Controls.Add(this.lblPort);
            this.wizardPageLogon.Controls.Add(this.txtPort);
            this.wizardPageLogon.Controls.Add(this.txtPassword);
            this.wizardPageLogon.Controls.Add(this.txtUsername);
            this.wizardPageLogon.Controls.Add(this.label3);
            this.wizardPageLogon.Controls.Add(this.lblUsername);
            this.wizardPageLogon.Controls.Add(this.txtDatabase);
            this.wizardPageLogon.Controls.Add(this.txtServer);
            this.wizardPageLogon.Controls.Add(this.lblDatabase);
            this.wizardPageLogon.Controls.Add(this.lblServer);
            this.wizardPageLogon.Description = "";
            this.wizardPageLogon.Index = 0;
            this.wizardPageLogon.Name = "wizardPageLogon";
            this.wizardPageLogon.Size = new System.Drawing.Size(402, 257);
            this.wizardPageLogon.TabIndex = 0;
            this.wizardPageLogon.Title = "";
            this.wizardPageLogon.WizardPageParent = this.wizardForm;
            this.wizardPageLogon.VisibleChanged += new System.EventHandler(this.wizardPageLogon_VisibleChanged);
            // 
            // lblPort
            // 
            this.lblPort.Location = new System.Drawing.Point(224, 8);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 9;
            this.lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(240, 32);
            this.txtPort.Name = "txtPort";
            this.txtPort.TabIndex = 8;
            this.txtPort.Text = "";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(40, 192);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(152, 20);
            this.txtPassword.TabIndex = 7;
            this.txtPassword.Text = "";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(40, 144);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(152, 20);
            this.txtUsername.TabIndex = 6;
            this.txtUsername.Text = "";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 168);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Password:";
            // 
            // lblUsername
            // 
            this.lblUsername.Location = new System.Drawing.Point(24, 120);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.TabIndex = 4;
            this.lblUsername.Text = "Username:";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(40, 80);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(152, 20);
            this.txtDatabase.TabIndex = 3;
            this.txtDatabase.Text = "";
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(40, 32);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(152, 20);
            this.txtServer.TabIndex = 2;
            this.txtServer.Text = "";
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(24, 56);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.TabIndex = 1;
            this.lblDatabase.Text = "Database:";
            // 
            // lblServer
            // 
            this.lblServer.Location = new System.Drawing.Point(24, 8);
            this.lblServer.Name = "lblServer";
            this.lblServer.TabIndex = 0;
            this.lblServer.Text = "Server:";
            // 
            // wizardPageChooseTable
            // 
            this.wizardPageChooseTable.Controls.Add(this.lblMsgTableExists);
            this.wizardPageChooseTable.Controls.Add(this.btnTestTable);
            this.wizardPageChooseTable.Controls.Add(this.txtChoseTable);
            this.wizardPageChooseTable.Controls.Add(this.label5);
            this.wizardPageChooseTable.Description = "";
            this.wizardPageChooseTable.Index = 1;
            this.wizardPageChooseTable.Name = "wizardPageChooseTable";
            this.wizardPageChooseTable.Size = new System.Drawing.Size(402, 257);
            this.wizardPageChooseTable.TabIndex = 0;
            this.wizardPageChooseTable.Title = "";
            this.wizardPageChooseTable.WizardPageParent = this.wizardForm;
            // 
            // lblMsgTableExists
            // 
            this.lblMsgTableExists.Location = new System.Drawing.Point(40, 88);
            this.lblMsgTableExists.Name = "lblMsgTableExists";
            this.lblMsgTableExists.Size = new System.Drawing.Size(184, 23);
            this.lblMsgTableExists.TabIndex = 4;
            // 
            // btnTestTable
            // 
            this.btnTestTable.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnTestTable.Location = new System.Drawing.Point(40, 56);
            this.btnTestTable.Name = "btnTestTable";
            this.btnTestTable.Size = new System.Drawing.Size(120, 23);
            this.btnTestTable.TabIndex = 3;
            this.btnTestTable.Text = "Test if table exists";
            this.btnTestTable.Click += new System.EventHandler(this.btnTestTable_Click);
            // 
            // txtChoseTable
            // 
            this.txtChoseTable.Location = new System.Drawing.Point(40, 32);
            this.txtChoseTable.Name = "txtChoseTable";
            this.txtChoseTable.Size = new System.Drawing.Size(320, 20);
            this.txtChoseTable.TabIndex = 2;
            this.txtChoseTable.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(288, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Choose table:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WizardOpenMySQLDatabase
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(418, 368);
            this.Controls.Add(this.wizardForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WizardOpenMySQLDatabase";
            this.Text = "WizardOpenMySQLDatabase";
            this.wizardPageLogon.ResumeLayout(false);
            this.wizardPageChooseTable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
