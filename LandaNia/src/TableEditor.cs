/*
 * Dialog that edits an HTMLTable element in place. Setting TableCode reads the element's row
 * count, widest row and TABLE attributes into the controls, and OK writes them back through
 * SaveTable. Both methods work on m_TableCode, so TableCode must be set before the dialog is used.
 * Cancel leaves the element untouched, because changes are written only in btnOK_Click.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;
using LandaNia.Logic;

namespace LandaNia
{
	/// <summary>
	/// Dialog to insert a table or change the selected one: the number of rows and columns and
	/// the TABLE attributes. TableCode is the table element; on OK it gets the rows, cells and
	/// attributes chosen. New cells hold a non-breaking space so they can be clicked into.
	/// </summary>
	public class TableEditor : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblRows;
		private System.Windows.Forms.NumericUpDown numRows;
		private System.Windows.Forms.Label lblColumns;
		private System.Windows.Forms.NumericUpDown numColumns;
		private System.Windows.Forms.Label lblWidth;
		private System.Windows.Forms.TextBox txtWidth;
		private System.Windows.Forms.Label lblHeight;
		private System.Windows.Forms.TextBox txtHeight;
		private System.Windows.Forms.Label lblBorder;
		private System.Windows.Forms.NumericUpDown numBorder;
		private System.Windows.Forms.Label lblCellPadding;
		private System.Windows.Forms.NumericUpDown numCellPadding;
		private System.Windows.Forms.Label lblCellSpacing;
		private System.Windows.Forms.NumericUpDown numCellSpacing;
		private System.Windows.Forms.Label lblAlign;
		private System.Windows.Forms.ComboBox cmbAlign;
		private System.Windows.Forms.Label lblBgColor;
		private System.Windows.Forms.TextBox txtBgColor;
		private System.Windows.Forms.Button btnBgColor;
		private System.Windows.Forms.Label lblFrame;
		private System.Windows.Forms.ComboBox cmbFrame;
		private System.Windows.Forms.Label lblRules;
		private System.Windows.Forms.ComboBox cmbRules;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		private HTMLTable m_TableCode = null;

		public TableEditor()
		{
			InitializeComponent();
			// The empty entries leave the attribute unset.
			cmbAlign.Items.AddRange(new object[] { "", "left", "center", "right" });
			cmbFrame.Items.Add("");
			foreach (TableBorderStyle style in Enum.GetValues(typeof(TableBorderStyle)))
			{
				// SaveTable writes the selected text as the FRAME value, so entries are the
				// lowercase enum names.
				cmbFrame.Items.Add(style.ToString().ToLower());
			}
			cmbRules.Items.Add("");
			foreach (EnumWithCaption rule in EnumCaptionConverter.GetAllCaptionsOfEnum(typeof(TableRules)))
			{
				// Rules entries are EnumWithCaption objects. SelectItem and SaveTable use their
				// Enumerator, not the caption, as the attribute value.
				cmbRules.Items.Add(rule);
			}
			// Picks the empty entry in all three boxes. LoadTable then replaces it only where a
			// stored value matches.
			cmbAlign.SelectedIndex = cmbFrame.SelectedIndex = cmbRules.SelectedIndex = 0;
		}

		/// <summary>
		/// The table being edited. Setting it shows its rows, columns and attributes; a table
		/// without rows starts with two rows of two cells and a border of 1.
		/// </summary>
		public HTMLTable TableCode
		{
			get { return m_TableCode; }
			set
			{
				m_TableCode = value;
				LoadTable();
			}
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

		#region Reading and writing the table

		private string GetAttribute(TableAttributes attribute)
		{
			// Attribute names are the TableAttributes names in lowercase. Convert.ToString gives
			// an empty string for a null result, which callers treat as unset.
			return Convert.ToString(m_TableCode.getAttribute(attribute.ToString().ToLower(), 0));
		}

		/// <summary>
		/// An empty value is written only over an attribute the table has, so no empty
		/// attributes are added.
		/// </summary>
		private void SetAttribute(TableAttributes attribute, string value)
		{
			// Example: an empty WIDTH is skipped on a table without a width, but on a table with
			// width="50%" it is written as "", which clears the old value.
			if (value.Length > 0 || GetAttribute(attribute).Length > 0)
				m_TableCode.setAttribute(attribute.ToString().ToLower(), value, 0);
		}

		private static decimal ToNumber(string value, NumericUpDown numeric)
		{
			int number;
			// Clamps to the control's range, so "250" with a maximum of 100 gives 100. Text that
			// is not an integer, such as "" or "50%", falls back to the minimum.
			if (int.TryParse(value, out number))
				return Math.Max(numeric.Minimum, Math.Min(numeric.Maximum, number));
			return numeric.Minimum;
		}

		private static void SelectItem(ComboBox comboBox, string value)
		{
			for (int i = 0; i < comboBox.Items.Count; i++)
			{
				object item = comboBox.Items[i];
				// When nothing matches, the current selection stays as it was.
				string text = item is EnumWithCaption ? ((EnumWithCaption)item).Enumerator.ToString() : item.ToString();
				if (String.Compare(text, value, true) == 0)
				{
					comboBox.SelectedIndex = i;
					return;
				}
			}
		}

		private void LoadTable()
		{
			IHTMLElementCollection rows = m_TableCode.rows;
			// A table without rows is treated as new: it gets a 2 by 2 size and a border of 1, and
			// its BORDER attribute is not read.
			if (rows.length == 0)
			{
				numRows.Value = 2;
				numColumns.Value = 2;
				numBorder.Value = 1;
			}
			else
			{
				// Setting Value above Maximum would throw, so 150 rows show as 100.
				numRows.Value = Math.Min(numRows.Maximum, rows.length);
				int columns = 1;
				for (int i = 0; i < rows.length; i++)
				{
					// The column count is the largest cell count of any row. It starts at 1 so it
					// stays at or above the control minimum.
					columns = Math.Max(columns, ((HTMLTableRow)rows.item(i, i)).cells.length);
				}
				numColumns.Value = Math.Min(numColumns.Maximum, columns);
				numBorder.Value = ToNumber(GetAttribute(TableAttributes.BORDER), numBorder);
			}
			numCellPadding.Value = ToNumber(GetAttribute(TableAttributes.CELLPADDING), numCellPadding);
			numCellSpacing.Value = ToNumber(GetAttribute(TableAttributes.CELLSPACING), numCellSpacing);
			txtWidth.Text = GetAttribute(TableAttributes.WIDTH);
			txtHeight.Text = GetAttribute(TableAttributes.HEIGHT);
			txtBgColor.Text = GetAttribute(TableAttributes.BGCOLOR);
			SelectItem(cmbAlign, GetAttribute(TableAttributes.ALIGN));
			SelectItem(cmbFrame, GetAttribute(TableAttributes.FRAME));
			SelectItem(cmbRules, GetAttribute(TableAttributes.RULES));
		}

		/// <summary>
		/// Adds or removes rows at the end, and cells at the end of each row, until the table has
		/// the rows and columns chosen.
		/// </summary>
		private void SaveTable()
		{
			int rowCount = (int)numRows.Value;
			int columnCount = (int)numColumns.Value;
			// insertRow(-1) appends rows, and deletions take the last index, so existing rows keep
			// their places.
			while (m_TableCode.rows.length < rowCount)
			{
				m_TableCode.insertRow(-1);
			}
			while (m_TableCode.rows.length > rowCount)
			{
				m_TableCode.deleteRow(m_TableCode.rows.length - 1);
			}
			IHTMLElementCollection rows = m_TableCode.rows;
			for (int i = 0; i < rows.length; i++)
			{
				HTMLTableRow row = (HTMLTableRow)rows.item(i, i);
				// Each row is padded or trimmed at its end to exactly columnCount. For example, a
				// row of 3 cells with 5 columns chosen gains 2 cells.
				while (row.cells.length < columnCount)
				{
					((IHTMLElement)row.insertCell(-1)).innerHTML = "&nbsp;";
				}
				while (row.cells.length > columnCount)
				{
					row.deleteCell(row.cells.length - 1);
				}
			}

			// Numbers always give non-empty text, so a border of 0 is written as "0".
			SetAttribute(TableAttributes.BORDER, numBorder.Value.ToString());
			SetAttribute(TableAttributes.CELLPADDING, numCellPadding.Value.ToString());
			SetAttribute(TableAttributes.CELLSPACING, numCellSpacing.Value.ToString());
			SetAttribute(TableAttributes.WIDTH, txtWidth.Text.Trim());
			SetAttribute(TableAttributes.HEIGHT, txtHeight.Text.Trim());
			SetAttribute(TableAttributes.BGCOLOR, txtBgColor.Text.Trim());
			SetAttribute(TableAttributes.ALIGN, cmbAlign.SelectedItem.ToString());
			SetAttribute(TableAttributes.FRAME, cmbFrame.SelectedItem.ToString());
			// The empty first entry is a string, not an EnumWithCaption, so it maps to "" and
			// clears or skips RULES.
			SetAttribute(TableAttributes.RULES, cmbRules.SelectedItem is EnumWithCaption ? ((EnumWithCaption)cmbRules.SelectedItem).Enumerator.ToString() : "");
		}

		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			SaveTable();
			// btnOK has no DialogResult of its own, so the table is saved before this assignment
			// closes the dialog.
			this.DialogResult = DialogResult.OK;
		}

		private void btnBgColor_Click(object sender, System.EventArgs e)
		{
			using (ColorDialog dialog = new ColorDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					// Example: the colour (255, 128, 0) becomes "#FF8000".
					txtBgColor.Text = String.Format("#{0:X2}{1:X2}{2:X2}", dialog.Color.R, dialog.Color.G, dialog.Color.B);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRows = new System.Windows.Forms.Label();
			this.numRows = new System.Windows.Forms.NumericUpDown();
			this.lblColumns = new System.Windows.Forms.Label();
			this.numColumns = new System.Windows.Forms.NumericUpDown();
			this.lblWidth = new System.Windows.Forms.Label();
			this.txtWidth = new System.Windows.Forms.TextBox();
			this.lblHeight = new System.Windows.Forms.Label();
			this.txtHeight = new System.Windows.Forms.TextBox();
			this.lblBorder = new System.Windows.Forms.Label();
			this.numBorder = new System.Windows.Forms.NumericUpDown();
			this.lblCellPadding = new System.Windows.Forms.Label();
			this.numCellPadding = new System.Windows.Forms.NumericUpDown();
			this.lblCellSpacing = new System.Windows.Forms.Label();
			this.numCellSpacing = new System.Windows.Forms.NumericUpDown();
			this.lblAlign = new System.Windows.Forms.Label();
			this.cmbAlign = new System.Windows.Forms.ComboBox();
			this.lblBgColor = new System.Windows.Forms.Label();
			this.txtBgColor = new System.Windows.Forms.TextBox();
			this.btnBgColor = new System.Windows.Forms.Button();
			this.lblFrame = new System.Windows.Forms.Label();
			this.cmbFrame = new System.Windows.Forms.ComboBox();
			this.lblRules = new System.Windows.Forms.Label();
			this.cmbRules = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numRows)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numBorder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCellPadding)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCellSpacing)).BeginInit();
			this.SuspendLayout();
			// 
			// lblRows
			// 
			this.lblRows.Location = new System.Drawing.Point(12, 15);
			this.lblRows.Name = "lblRows";
			this.lblRows.Size = new System.Drawing.Size(80, 16);
			this.lblRows.TabIndex = 0;
			this.lblRows.Text = "Rows:";
			// 
			// numRows
			// 
			this.numRows.Location = new System.Drawing.Point(96, 12);
			this.numRows.Maximum = new System.Decimal(new int[] {100, 0, 0, 0});
			this.numRows.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numRows.Name = "numRows";
			this.numRows.Size = new System.Drawing.Size(60, 20);
			this.numRows.TabIndex = 1;
			this.numRows.Value = new System.Decimal(new int[] {2, 0, 0, 0});
			// 
			// lblColumns
			// 
			this.lblColumns.Location = new System.Drawing.Point(172, 15);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(80, 16);
			this.lblColumns.TabIndex = 2;
			this.lblColumns.Text = "Columns:";
			// 
			// numColumns
			// 
			this.numColumns.Location = new System.Drawing.Point(256, 12);
			this.numColumns.Maximum = new System.Decimal(new int[] {100, 0, 0, 0});
			this.numColumns.Minimum = new System.Decimal(new int[] {1, 0, 0, 0});
			this.numColumns.Name = "numColumns";
			this.numColumns.Size = new System.Drawing.Size(60, 20);
			this.numColumns.TabIndex = 3;
			this.numColumns.Value = new System.Decimal(new int[] {2, 0, 0, 0});
			// 
			// lblWidth
			// 
			this.lblWidth.Location = new System.Drawing.Point(12, 43);
			this.lblWidth.Name = "lblWidth";
			this.lblWidth.Size = new System.Drawing.Size(80, 16);
			this.lblWidth.TabIndex = 4;
			this.lblWidth.Text = "Width:";
			// 
			// txtWidth
			// 
			this.txtWidth.Location = new System.Drawing.Point(96, 40);
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(60, 20);
			this.txtWidth.TabIndex = 5;
			this.txtWidth.Text = "";
			// 
			// lblHeight
			// 
			this.lblHeight.Location = new System.Drawing.Point(172, 43);
			this.lblHeight.Name = "lblHeight";
			this.lblHeight.Size = new System.Drawing.Size(80, 16);
			this.lblHeight.TabIndex = 6;
			this.lblHeight.Text = "Height:";
			// 
			// txtHeight
			// 
			this.txtHeight.Location = new System.Drawing.Point(256, 40);
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(60, 20);
			this.txtHeight.TabIndex = 7;
			this.txtHeight.Text = "";
			// 
			// lblBorder
			// 
			this.lblBorder.Location = new System.Drawing.Point(12, 71);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new System.Drawing.Size(80, 16);
			this.lblBorder.TabIndex = 8;
			this.lblBorder.Text = "Border:";
			// 
			// numBorder
			// 
			this.numBorder.Location = new System.Drawing.Point(96, 68);
			this.numBorder.Name = "numBorder";
			this.numBorder.Size = new System.Drawing.Size(60, 20);
			this.numBorder.TabIndex = 9;
			// 
			// lblCellPadding
			// 
			this.lblCellPadding.Location = new System.Drawing.Point(12, 99);
			this.lblCellPadding.Name = "lblCellPadding";
			this.lblCellPadding.Size = new System.Drawing.Size(80, 16);
			this.lblCellPadding.TabIndex = 10;
			this.lblCellPadding.Text = "Cell padding:";
			// 
			// numCellPadding
			// 
			this.numCellPadding.Location = new System.Drawing.Point(96, 96);
			this.numCellPadding.Name = "numCellPadding";
			this.numCellPadding.Size = new System.Drawing.Size(60, 20);
			this.numCellPadding.TabIndex = 11;
			// 
			// lblCellSpacing
			// 
			this.lblCellSpacing.Location = new System.Drawing.Point(172, 99);
			this.lblCellSpacing.Name = "lblCellSpacing";
			this.lblCellSpacing.Size = new System.Drawing.Size(80, 16);
			this.lblCellSpacing.TabIndex = 12;
			this.lblCellSpacing.Text = "Cell spacing:";
			// 
			// numCellSpacing
			// 
			this.numCellSpacing.Location = new System.Drawing.Point(256, 96);
			this.numCellSpacing.Name = "numCellSpacing";
			this.numCellSpacing.Size = new System.Drawing.Size(60, 20);
			this.numCellSpacing.TabIndex = 13;
			// 
			// lblAlign
			// 
			this.lblAlign.Location = new System.Drawing.Point(12, 127);
			this.lblAlign.Name = "lblAlign";
			this.lblAlign.Size = new System.Drawing.Size(80, 16);
			this.lblAlign.TabIndex = 14;
			this.lblAlign.Text = "Alignment:";
			// 
			// cmbAlign
			// 
			this.cmbAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAlign.Location = new System.Drawing.Point(96, 124);
			this.cmbAlign.Name = "cmbAlign";
			this.cmbAlign.Size = new System.Drawing.Size(220, 21);
			this.cmbAlign.TabIndex = 15;
			// 
			// lblBgColor
			// 
			this.lblBgColor.Location = new System.Drawing.Point(12, 155);
			this.lblBgColor.Name = "lblBgColor";
			this.lblBgColor.Size = new System.Drawing.Size(80, 16);
			this.lblBgColor.TabIndex = 16;
			this.lblBgColor.Text = "Background:";
			// 
			// txtBgColor
			// 
			this.txtBgColor.Location = new System.Drawing.Point(96, 152);
			this.txtBgColor.Name = "txtBgColor";
			this.txtBgColor.Size = new System.Drawing.Size(188, 20);
			this.txtBgColor.TabIndex = 17;
			this.txtBgColor.Text = "";
			// 
			// btnBgColor
			// 
			this.btnBgColor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBgColor.Location = new System.Drawing.Point(290, 151);
			this.btnBgColor.Name = "btnBgColor";
			this.btnBgColor.Size = new System.Drawing.Size(26, 22);
			this.btnBgColor.TabIndex = 18;
			this.btnBgColor.Text = "...";
			this.btnBgColor.Click += new System.EventHandler(this.btnBgColor_Click);
			// 
			// lblFrame
			// 
			this.lblFrame.Location = new System.Drawing.Point(12, 183);
			this.lblFrame.Name = "lblFrame";
			this.lblFrame.Size = new System.Drawing.Size(80, 16);
			this.lblFrame.TabIndex = 19;
			this.lblFrame.Text = "Frame:";
			// 
			// cmbFrame
			// 
			this.cmbFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFrame.Location = new System.Drawing.Point(96, 180);
			this.cmbFrame.Name = "cmbFrame";
			this.cmbFrame.Size = new System.Drawing.Size(220, 21);
			this.cmbFrame.TabIndex = 20;
			// 
			// lblRules
			// 
			this.lblRules.Location = new System.Drawing.Point(12, 211);
			this.lblRules.Name = "lblRules";
			this.lblRules.Size = new System.Drawing.Size(80, 16);
			this.lblRules.TabIndex = 21;
			this.lblRules.Text = "Rules:";
			// 
			// cmbRules
			// 
			this.cmbRules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRules.Location = new System.Drawing.Point(96, 208);
			this.cmbRules.Name = "cmbRules";
			this.cmbRules.Size = new System.Drawing.Size(220, 21);
			this.cmbRules.TabIndex = 22;
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(160, 244);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(241, 244);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "Cancel";
			// 
			// TableEditor
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(328, 279);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.cmbRules);
			this.Controls.Add(this.lblRules);
			this.Controls.Add(this.cmbFrame);
			this.Controls.Add(this.lblFrame);
			this.Controls.Add(this.btnBgColor);
			this.Controls.Add(this.txtBgColor);
			this.Controls.Add(this.lblBgColor);
			this.Controls.Add(this.cmbAlign);
			this.Controls.Add(this.lblAlign);
			this.Controls.Add(this.numCellSpacing);
			this.Controls.Add(this.lblCellSpacing);
			this.Controls.Add(this.numCellPadding);
			this.Controls.Add(this.lblCellPadding);
			this.Controls.Add(this.numBorder);
			this.Controls.Add(this.lblBorder);
			this.Controls.Add(this.txtHeight);
			this.Controls.Add(this.lblHeight);
			this.Controls.Add(this.txtWidth);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.numColumns);
			this.Controls.Add(this.lblColumns);
			this.Controls.Add(this.numRows);
			this.Controls.Add(this.lblRows);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TableEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Table";
			((System.ComponentModel.ISupportInitialize)(this.numRows)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numBorder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCellPadding)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCellSpacing)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
