using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LandaNia.Data;

namespace LandaNia
{
	/// <summary>
	/// Prints the given recipients as a table of the checked fields, one row per recipient. The
	/// fields named in the field order are checked at the start.
	/// </summary>
	public class PrintRecipientsFRM : System.Windows.Forms.Form
	{
		#region Fields

		private System.Windows.Forms.Label lblFields;
		private System.Windows.Forms.CheckedListBox chkLstFields;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnClose;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.ComponentModel.Container components = null;

		private CustomerCollection m_Customers;
		/// <summary>
		/// The fields being printed, taken when printing begins.
		/// </summary>
		private Field[] m_PrintedFields;
		/// <summary>
		/// The index of the first recipient of the next page.
		/// </summary>
		private int m_NextCustomer;

		#endregion

		#region Constructor

		/// <param name="customers">The recipients to print.</param>
		/// <param name="orderedFields">The fields that can be printed, in print order.</param>
		/// <param name="orderOfFields">The names of the fields checked at the start.</param>
		public PrintRecipientsFRM(CustomerCollection customers, FieldCollection orderedFields, string[] orderOfFields)
		{
			InitializeComponent();
			m_Customers = customers;
			foreach (Field field in orderedFields)
				chkLstFields.Items.Add(new FieldItem(field), Array.IndexOf(orderOfFields, field.Name) >= 0);
			UpdateButtons();
		}

		#endregion

		#region Methods

		private void UpdateButtons()
		{
			btnPreview.Enabled = btnPrint.Enabled = chkLstFields.CheckedItems.Count > 0;
		}

		/// <summary>
		/// The text printed for a field of a recipient: a date without its empty value, anything
		/// else as text.
		/// </summary>
		private static string GetValueText(Customer customer, Field field)
		{
			Field customerField = customer.Fields[field.Name];
			if (customerField == null || customerField.Value == null)
				return "";
			if (customerField.Value is DateTime)
			{
				DateTime dt = (DateTime)customerField.Value;
				return dt.Equals(PartialDateTime.NullPartialDateTime) ? "" : dt.ToShortDateString();
			}
			return customerField.Value.ToString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Printing

		private void printDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			m_PrintedFields = new Field[chkLstFields.CheckedItems.Count];
			for (int i = 0; i < m_PrintedFields.Length; i++)
				m_PrintedFields[i] = ((FieldItem)chkLstFields.CheckedItems[i]).Field;
			m_NextCustomer = 0;
		}

		/// <summary>
		/// Prints the title row and as many recipients as fit on the page, in columns of equal
		/// width.
		/// </summary>
		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle bounds = e.MarginBounds;
			Font font = new Font("Arial", 8);
			Font titleFont = new Font("Arial", 8, FontStyle.Bold);
			// NoClip: Mono's GDI+ drops a string whose layout box it wrongly finds too low on a printer.
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
			format.Trimming = StringTrimming.EllipsisCharacter;
			float columnWidth = (float)bounds.Width / m_PrintedFields.Length;
			float lineHeight = font.GetHeight(g) + 2;
			float y = bounds.Top;

			for (int i = 0; i < m_PrintedFields.Length; i++)
				g.DrawString(m_PrintedFields[i].Title, titleFont, Brushes.Black, new RectangleF(bounds.Left + i * columnWidth, y, columnWidth, lineHeight), format);
			y += lineHeight;
			g.DrawLine(Pens.Black, bounds.Left, y, bounds.Right, y);
			y += 2;

			while (m_NextCustomer < m_Customers.Count && y + lineHeight <= bounds.Bottom)
			{
				Customer customer = m_Customers[m_NextCustomer];
				for (int i = 0; i < m_PrintedFields.Length; i++)
					g.DrawString(GetValueText(customer, m_PrintedFields[i]), font, Brushes.Black, new RectangleF(bounds.Left + i * columnWidth, y, columnWidth, lineHeight), format);
				y += lineHeight;
				m_NextCustomer++;
			}
			e.HasMorePages = m_NextCustomer < m_Customers.Count;
			font.Dispose();
			titleFont.Dispose();
		}

		#endregion

		#region Event handlers

		private void chkLstFields_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// The check state changes after this event, so the change is counted in.
			int count = chkLstFields.CheckedItems.Count;
			if (e.CurrentValue != e.NewValue)
				count += (e.NewValue == CheckState.Checked) ? 1 : -1;
			btnPreview.Enabled = btnPrint.Enabled = count > 0;
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog preview = new PrintPreviewDialog();
			preview.Document = printDocument;
			preview.ShowDialog(this);
			preview.Dispose();
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			PrintDialog dlg = new PrintDialog();
			dlg.Document = printDocument;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				printDocument.Print();
			dlg.Dispose();
		}

		#endregion

		/// <summary>
		/// A field in the list, shown by its title.
		/// </summary>
		private class FieldItem
		{
			private Field m_Field;

			public FieldItem(Field field)
			{
				m_Field = field;
			}

			public Field Field
			{
				get { return m_Field; }
			}

			public override string ToString()
			{
				return m_Field.Title;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFields = new System.Windows.Forms.Label();
			this.chkLstFields = new System.Windows.Forms.CheckedListBox();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.printDocument = new System.Drawing.Printing.PrintDocument();
			this.SuspendLayout();
			// 
			// lblFields
			// 
			this.lblFields.Location = new System.Drawing.Point(8, 8);
			this.lblFields.Name = "lblFields";
			this.lblFields.Size = new System.Drawing.Size(256, 16);
			this.lblFields.TabIndex = 0;
			this.lblFields.Text = "Print these fields of the recipients:";
			// 
			// chkLstFields
			// 
			this.chkLstFields.CheckOnClick = true;
			this.chkLstFields.IntegralHeight = false;
			this.chkLstFields.Location = new System.Drawing.Point(8, 28);
			this.chkLstFields.Name = "chkLstFields";
			this.chkLstFields.Size = new System.Drawing.Size(256, 248);
			this.chkLstFields.TabIndex = 1;
			this.chkLstFields.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkLstFields_ItemCheck);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(272, 28);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(88, 23);
			this.btnPreview.TabIndex = 3;
			this.btnPreview.Text = "Preview...";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Location = new System.Drawing.Point(272, 60);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(88, 23);
			this.btnPrint.TabIndex = 4;
			this.btnPrint.Text = "Print...";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(272, 252);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			// 
			// printDocument
			// 
			this.printDocument.DocumentName = "Recipients";
			this.printDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument_BeginPrint);
			this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
			// 
			// PrintRecipientsFRM
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(368, 284);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.chkLstFields);
			this.Controls.Add(this.lblFields);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrintRecipientsFRM";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Print recipients";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
