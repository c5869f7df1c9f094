/*
 * Wraps an adjuster in a modal dialog: the constructor docks the adjuster into the panel and ties
 * the OK button's enabled state to the adjuster's InfoValidChanged event, OK writes the entered
 * values into the adapter before closing, and disposal detaches the adjuster again so it outlives
 * the form.
 */
using System;
using System.Windows.Forms;

namespace LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters
{
	/// <summary>
	/// Dialog around an adjuster. OK (possible once the adjuster's info is valid) saves the
	/// entered values into the adjuster's adapter.
	/// </summary>
	public class DataStorageAdapterAdjusterFRM : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlAdjuster;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private DataStorageAdapterAdjuster m_Adjuster;

		public DataStorageAdapterAdjusterFRM(DataStorageAdapterAdjuster adjuster)
		{
			InitializeComponent();
			m_Adjuster = adjuster;
			// The adjuster must already hold an adapter, because its ProgramName titles the
			// dialog.
			this.Text = "Data source: " + adjuster.DataStorageAdapter.ProgramName;
			adjuster.Dock = DockStyle.Fill;
			pnlAdjuster.Controls.Add(adjuster);
			adjuster.InfoValidChanged += new EventHandler(m_Adjuster_InfoValidChanged);
			btnOK.Enabled = adjuster.InfoValid;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The adjuster belongs to the caller.
				m_Adjuster.InfoValidChanged -= new EventHandler(m_Adjuster_InfoValidChanged);
				// Removing the adjuster before base.Dispose keeps the form from disposing it along
				// with its child controls; unsubscribing above stops later events from reaching
				// this disposed form's button.
				pnlAdjuster.Controls.Remove(m_Adjuster);
			}
			base.Dispose(disposing);
		}

		private void m_Adjuster_InfoValidChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = m_Adjuster.InfoValid;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_Adjuster.SaveDSAConfig();
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlAdjuster = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// pnlAdjuster
			// 
			this.pnlAdjuster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlAdjuster.Location = new System.Drawing.Point(0, 0);
			this.pnlAdjuster.Name = "pnlAdjuster";
			this.pnlAdjuster.Size = new System.Drawing.Size(400, 200);
			this.pnlAdjuster.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(232, 208);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(317, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// DataStorageAdapterAdjusterFRM
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 240);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlAdjuster);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataStorageAdapterAdjusterFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data source";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
