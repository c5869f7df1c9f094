/*
 * Builds one label and one drop-down list of source columns for each field it is given, with
 * required fields in the upper panel pair and optional fields in the lower pair. Each list is
 * preselected with a column whose name matches one of the field's mapping names, ignoring case.
 * After any selection changes, every list is rebuilt so that a column chosen in one box is no
 * longer offered by the others. The constructor builds the rows, OnCreateControl sizes the form
 * from the grown panels, and the button gathers each box not left on the placeholder into
 * FieldsMappedByUser.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Logic;
using LandaNia.Data;

namespace LandaNia.DataLoadeFRMS
{
	/// <summary>
	/// Dialog for mapping source columns to customer fields.
	/// </summary>
	public class MappingOfCustomerFieldsFRM : System.Windows.Forms.Form
	{
        #region Variables
		/// <summary>
		/// This is the form's AcceptButton, so pressing Enter also runs btnClose_Click.
		/// </summary>
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel panel1;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Required fields, one row each in pnlLabels and pnlComboboxes.
		/// </summary>
		private LandaNia.Data.FieldCollection m_FieldsToMap = null;
		private LandaNia.Data.FieldCollection m_NotRequiredFieldsToMap = null;
		private LandaNia.Data.FieldCollection m_FieldsMappedByUser = null;
		/// <summary>
		/// The placeholder followed by the source column names. Each box is given its own copy of
		/// this list, which is never changed after the constructor.
		/// </summary>
		private System.Collections.ArrayList m_ColumnNames;
		/// <summary>
		/// The placeholder is recognised by string equality everywhere, so a source column with the
		/// same text would be treated as unmapped.
		/// </summary>
		private string m_NoValue = ResLocator.GetResStr(ResLocator.UIResManager, "RES_UI_ChooseColumnForMapping");
		private System.Windows.Forms.Panel pnlLabels;
		/// <summary>
		/// UpdateListAvailableColumnNames and btnClose_Click cast every control in this panel and
		/// in pnlNotRequiredComboboxes to ComboBox, so no other kind of control may be added to
		/// them.
		/// </summary>
		private System.Windows.Forms.Panel pnlComboboxes;
		private System.Windows.Forms.Panel pnlNotRequiredLabels;
		private System.Windows.Forms.Panel pnlNotRequiredComboboxes;
		/// <summary>
		/// True only while UpdateListAvailableColumnNames runs. The selection handlers check it.
		/// </summary>
		private bool m_BeginUpdating = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Builds a form with required fields only.
		/// </summary>
		public MappingOfCustomerFieldsFRM(string[] columnNames, FieldCollection fieldsToMap)
            : this(columnNames, fieldsToMap, null)
		{
		}

		/// <summary>
		/// InitializeComponent must run first, because AdjustLayout adds rows to the panels it
		/// creates.
		/// </summary>
		public MappingOfCustomerFieldsFRM(string[] columnNames, FieldCollection fieldsToMap, FieldCollection notRequiredFieldsToMap)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			
			m_ColumnNames = new ArrayList();
			// Index 0 holds the "choose a column" placeholder. Every list starts with it, and
			// btnClose_Click skips any box still showing it.
			m_ColumnNames.Add(m_NoValue);
			foreach (string columnName in columnNames)
			{
				m_ColumnNames.Add(columnName);
			}

			m_FieldsToMap = fieldsToMap;
			m_NotRequiredFieldsToMap = notRequiredFieldsToMap;

			AdjustLayout();
		}
		#endregion

		#region Public properties
		/// <summary>
		/// This stays null until the confirm button is clicked.
		/// </summary>
		public FieldCollection FieldsMappedByUser
		{
			get{return m_FieldsMappedByUser;}
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Runs when the form's control is created. At that point AdjustLayout has already grown
		/// the panels, so the form is resized to fit them and the optional panels are moved below
		/// the required rows.
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl ();

			// The height is both panels plus fixed margins. For example, panels of 100 and 50 give
			// 100 + 5 + 50 + 90 = 245.
			this.Height = this.pnlComboboxes.Height + 
				5 +
				this.pnlNotRequiredComboboxes.Height + 
				90;

			// This relies on panel heights already grown by AdjustLayout, which the constructor
			// runs first.
			this.pnlNotRequiredLabels.Top = this.pnlComboboxes.Height + 15;
			this.pnlNotRequiredComboboxes.Top = this.pnlComboboxes.Height + 15;

		}
		#endregion

		#region Private methods
		/// <summary>
		/// Adds a label and a combo box for each field. Any exception is swallowed, which leaves
		/// the rows built up to that point.
		/// </summary>
		private void AdjustLayout()
		{
			// Row offset inside the current panel pair.
			int tmpTop = 0;

			try
			{
				foreach (LandaNia.Data.Field field in m_FieldsToMap)
				{
					#region Required fields
					Label theLabel = new Label();
					theLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
					theLabel.Top = tmpTop;
					theLabel.Width = this.pnlLabels.Width;
					this.pnlLabels.Controls.Add(theLabel);
					theLabel.Text = field.Title;

					ComboBox theComboBox = new ComboBox();
					// The Field travels with its box so that btnClose_Click can read its Name and
					// Title back.
					theComboBox.Tag = field;
					// A drop-down list lets the user pick only from the list and not type a name.
					theComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					theComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
					theComboBox.Top = tmpTop;
					theComboBox.Width = this.pnlComboboxes.Width;
					this.pnlComboboxes.Controls.Add(theComboBox);
					// Each box gets its own copy of the list. If two boxes were bound to one list
					// object, they would share a binding position and show the same selection.
					theComboBox.DataSource = new ArrayList(m_ColumnNames);
					theComboBox.SelectedItem = GetMappedField(field);
					// The handler is attached only after the suggestion is set, so building rows
					// fires no per-box refresh. The single UpdateListAvailableColumnNames call
					// below covers all boxes.
					theComboBox.SelectedValueChanged += new EventHandler(cmbRequiredField_SelectedIndexChanged);

					// Each row advances by the label height plus 2. For example, a label height of
					// 23 gives a step of 25, and the panels grow by the same amount.
					tmpTop = tmpTop + theLabel.Height + 2;
					// The panels grow from their designer height, one step per row.
					this.pnlComboboxes.Height += theLabel.Height + 2;
					this.pnlLabels.Height += theLabel.Height + 2;
					#endregion
				}

				// The optional panels have their own coordinates, so rows restart at the top.
				tmpTop = 0;
				// The two-argument constructor passes null here, giving no optional rows.
				if (m_NotRequiredFieldsToMap != null)
				{
					foreach (LandaNia.Data.Field field in m_NotRequiredFieldsToMap)
					{
						#region Not required fields
						Label theLabel = new Label();
						theLabel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
						theLabel.Top = tmpTop;
						theLabel.Width = this.pnlLabels.Width;
						this.pnlNotRequiredLabels.Controls.Add(theLabel);
						theLabel.Text = field.Title;

						ComboBox theComboBox = new ComboBox();
						theComboBox.Tag = field;
						theComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
						theComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
						theComboBox.Top = tmpTop;
						theComboBox.Width = this.pnlComboboxes.Width;
						this.pnlNotRequiredComboboxes.Controls.Add(theComboBox);
						theComboBox.DataSource = new ArrayList(m_ColumnNames);
						theComboBox.SelectedItem = GetMappedField(field);
						theComboBox.SelectedValueChanged += new EventHandler(cmbNotRequiredField_SelectedIndexChanged);

						tmpTop = tmpTop + theLabel.Height + 2;
						this.pnlNotRequiredComboboxes.Height += theLabel.Height + 2;
						this.pnlNotRequiredLabels.Height += theLabel.Height + 2;
						#endregion
					}
				}

				// Sets the first lists, so columns suggested for one field are removed from the
				// other boxes.
				UpdateListAvailableColumnNames();
			}
			catch{}
		}

		/// <summary>
		/// Returns the column to suggest for a field. The outer loop walks the mapping names in
		/// order, so an earlier mapping name wins. For MappingFields {"Phone","Tel"} and columns
		/// {placeholder,"TEL","phone"}, "Phone" is tried first, finds "phone" at index 2, and
		/// "phone" is returned in the column's own spelling.
		/// </summary>
		private string GetMappedField(LandaNia.Data.Field field)
		{
			string s = null;

			CompareFieldNames compareCaseInsensitive = new CompareFieldNames();

			// Find any mapping that fits this column
			for (int three = 0; three < field.MappingFields.Length && s == null; three++)
			{
				// Both loop conditions test s, so the search stops at the first hit.
				for (int one = 0; one < m_ColumnNames.Count && s == null; one++)
				{
					// CompareFieldNames treats a null on either side as equal.
					if (compareCaseInsensitive.Compare(m_ColumnNames[one], field.MappingFields[three]) == 0)
					{
						s = m_ColumnNames[one].ToString();
					}
				}
			}
			// No match selects the "choose a column" entry, so no suggestion is made for this field.
			if (s == null)
				return m_NoValue;

			return s;
		}

		/// <summary>
		/// Refreshes every list, required and optional, after a user choice.
		/// </summary>
		private void cmbRequiredField_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_BeginUpdating == false)
			{
				UpdateListAvailableColumnNames();
			}
		}

		/// <summary>
		/// Behaves the same as the required handler, because both panels share one pool.
		/// </summary>
		private void cmbNotRequiredField_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_BeginUpdating == false)
			{
				UpdateListAvailableColumnNames();
			}
		}

		/// <summary>
		/// Works in two passes: it first removes every chosen column from a shared pool, then
		/// rebinds each box to that pool plus its own choice.
		/// </summary>
		private void UpdateListAvailableColumnNames()
		{
			// Rebinding and reselecting below raises SelectedValueChanged on each box. The flag
			// keeps those events from starting this method again.
			m_BeginUpdating = true;

			// This builds the pool of names that no box has chosen yet, counting both panels.
			// ArrayList.Remove drops only the first match, so a column name that occurs twice in
			// the source stays available once.
			ArrayList columnsWithUpdateCheck = new ArrayList(m_ColumnNames);
			foreach (ComboBox comboBox in this.pnlComboboxes.Controls)
            {
				// A name already taken out of the pool is not removed again, so a second box
				// holding the same name removes nothing more.
				if (comboBox.SelectedItem != null &&
					comboBox.SelectedItem.ToString() != m_NoValue &&
					columnsWithUpdateCheck.IndexOf(comboBox.SelectedItem.ToString()) >= 0)
				{
					columnsWithUpdateCheck.Remove(comboBox.SelectedItem.ToString());
				}
			}

            foreach (ComboBox comboBox in this.pnlNotRequiredComboboxes.Controls)
			{
				if (comboBox.SelectedItem != null &&
					comboBox.SelectedItem.ToString() != m_NoValue &&
					columnsWithUpdateCheck.IndexOf(comboBox.SelectedItem.ToString()) >= 0)
				{
					columnsWithUpdateCheck.Remove(comboBox.SelectedItem.ToString());
				}
			}

			// For example, with columns {placeholder,A,B,C}, box 1 on A and box 2 on the
			// placeholder, the pool is {placeholder,B,C}. Box 1 then gets {A,placeholder,B,C} and
			// box 2 gets {placeholder,B,C}.
			foreach (ComboBox comboBox in this.pnlComboboxes.Controls)
			{
				// Update the list not to show selected columnnames
				if (comboBox.SelectedItem != null)
				{
					ArrayList columnsWithDistinctChanges = new ArrayList(columnsWithUpdateCheck);
					// The selection is saved before the DataSource is replaced.
					object objsavedItem = comboBox.SelectedItem;
					// The box's own choice goes back in at the top, so it stays in the list while
					// other boxes no longer offer it.
					if (comboBox.SelectedItem.ToString() != m_NoValue)
						columnsWithDistinctChanges.Insert(0, comboBox.SelectedItem.ToString());
					comboBox.DataSource = columnsWithDistinctChanges;
					// A new DataSource resets the selection, so the saved item is restored.
					comboBox.SelectedItem = objsavedItem;
				}
			}
					
			// The optional boxes are rebuilt from the same pool, so a column cannot be offered in
			// both panels.
			foreach (ComboBox comboBox in this.pnlNotRequiredComboboxes.Controls)
			{
				// Update the list not to show selected columnnames
				if (comboBox.SelectedItem != null)
				{
					ArrayList columnsWithDistinctChanges = new ArrayList(columnsWithUpdateCheck);
					object objsavedItem = comboBox.SelectedItem;
					if (comboBox.SelectedItem.ToString() != m_NoValue)
						columnsWithDistinctChanges.Insert(0, comboBox.SelectedItem.ToString());
					comboBox.DataSource = columnsWithDistinctChanges;
					comboBox.SelectedItem = objsavedItem;
				}
			}

			// From here on, user changes trigger refreshes again.
			m_BeginUpdating = false;
		}

		/// <summary>
		/// Collects the choices, required boxes first and then optional ones, each in panel control
		/// order.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Each mapped field is copied with the chosen column name as its third argument.
			m_FieldsMappedByUser = new FieldCollection();

			bool allMandatoryFieldsWasNotMapped = true;
			for (int i = 0; i < this.pnlComboboxes.Controls.Count; i++)
			{
				ComboBox comboBox = (ComboBox)this.pnlComboboxes.Controls[i];
				LandaNia.Data.Field field = comboBox.Tag as LandaNia.Data.Field;
				if (field != null && comboBox.SelectedItem.ToString() != m_NoValue)
				{
					// A new Field is built, so the Field objects passed to the constructor are not
					// changed.
					m_FieldsMappedByUser.Add(new LandaNia.Data.Field(field.Name, field.Title, comboBox.SelectedItem.ToString()));
				}
			}
			for (int i = 0; i < this.pnlNotRequiredComboboxes.Controls.Count; i++)
			{
				ComboBox comboBox = (ComboBox)this.pnlNotRequiredComboboxes.Controls[i];
				LandaNia.Data.Field field = comboBox.Tag as LandaNia.Data.Field;
				// A box left on the placeholder adds nothing, so an optional field can simply be
				// skipped.
				if (field != null && comboBox.SelectedItem.ToString() != m_NoValue)
				{
					m_FieldsMappedByUser.Add(new LandaNia.Data.Field(field.Name, field.Title, comboBox.SelectedItem.ToString()));
				}
			}

			if (allMandatoryFieldsWasNotMapped)
				this.Close();
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Private class: CompareFieldNames
		/// <summary>
		/// Compares the text of two items without regard to case by lowering both sides.
		/// </summary>
		private class CompareFieldNames : IComparer
		{
			public CompareFieldNames()
			{
			}

			/// <summary>
			/// GetMappedField uses only a result of 0, meaning equal. The parameterless ToLower
			/// follows the current culture.
			/// </summary>
			public int Compare(Object x, Object y) 
			{
				if (x == null || y == null)
					return 0;
				string tmpX = x.ToString();
				string tmpY = y.ToString();
				return String.Compare(tmpX.ToLower(), tmpY.ToLower());
			}
        }
		#endregion
		
		#region Windows Form Editor generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MappingOfCustomerFieldsFRM));
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlLabels = new System.Windows.Forms.Panel();
            this.pnlComboboxes = new System.Windows.Forms.Panel();
            this.pnlNotRequiredLabels = new System.Windows.Forms.Panel();
            this.pnlNotRequiredComboboxes = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.AccessibleDescription = resources.GetString("btnClose.AccessibleDescription");
            this.btnClose.AccessibleName = resources.GetString("btnClose.AccessibleName");
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClose.Anchor")));
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClose.Dock")));
            this.btnClose.Enabled = ((bool)(resources.GetObject("btnClose.Enabled")));
            this.btnClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClose.FlatStyle")));
            this.btnClose.Font = ((System.Drawing.Font)(resources.GetObject("btnClose.Font")));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.ImageAlign")));
            this.btnClose.ImageIndex = ((int)(resources.GetObject("btnClose.ImageIndex")));
            this.btnClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClose.ImeMode")));
            this.btnClose.Location = ((System.Drawing.Point)(resources.GetObject("btnClose.Location")));
            this.btnClose.Name = "btnClose";
            this.btnClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClose.RightToLeft")));
            this.btnClose.Size = ((System.Drawing.Size)(resources.GetObject("btnClose.Size")));
            this.btnClose.TabIndex = ((int)(resources.GetObject("btnClose.TabIndex")));
            this.btnClose.Text = resources.GetString("btnClose.Text");
            this.btnClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClose.TextAlign")));
            this.btnClose.Visible = ((bool)(resources.GetObject("btnClose.Visible")));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // pnlLabels
            // 
            this.pnlLabels.AccessibleDescription = resources.GetString("pnlLabels.AccessibleDescription");
            this.pnlLabels.AccessibleName = resources.GetString("pnlLabels.AccessibleName");
            this.pnlLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlLabels.Anchor")));
            this.pnlLabels.AutoScroll = ((bool)(resources.GetObject("pnlLabels.AutoScroll")));
            this.pnlLabels.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlLabels.AutoScrollMargin")));
            this.pnlLabels.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlLabels.AutoScrollMinSize")));
            this.pnlLabels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlLabels.BackgroundImage")));
            this.pnlLabels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlLabels.Dock")));
            this.pnlLabels.Enabled = ((bool)(resources.GetObject("pnlLabels.Enabled")));
            this.pnlLabels.Font = ((System.Drawing.Font)(resources.GetObject("pnlLabels.Font")));
            this.pnlLabels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlLabels.ImeMode")));
            this.pnlLabels.Location = ((System.Drawing.Point)(resources.GetObject("pnlLabels.Location")));
            this.pnlLabels.Name = "pnlLabels";
            this.pnlLabels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlLabels.RightToLeft")));
            this.pnlLabels.Size = ((System.Drawing.Size)(resources.GetObject("pnlLabels.Size")));
            this.pnlLabels.TabIndex = ((int)(resources.GetObject("pnlLabels.TabIndex")));
            this.pnlLabels.Text = resources.GetString("pnlLabels.Text");
            this.pnlLabels.Visible = ((bool)(resources.GetObject("pnlLabels.Visible")));
            // 
            // pnlComboboxes
            // 
            this.pnlComboboxes.AccessibleDescription = resources.GetString("pnlComboboxes.AccessibleDescription");
            this.pnlComboboxes.AccessibleName = resources.GetString("pnlComboboxes.AccessibleName");
            this.pnlComboboxes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlComboboxes.Anchor")));
            this.pnlComboboxes.AutoScroll = ((bool)(resources.GetObject("pnlComboboxes.AutoScroll")));
            this.pnlComboboxes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlComboboxes.AutoScrollMargin")));
            this.pnlComboboxes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlComboboxes.AutoScrollMinSize")));
            this.pnlComboboxes.BackColor = System.Drawing.SystemColors.Control;
            this.pnlComboboxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlComboboxes.BackgroundImage")));
            this.pnlComboboxes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlComboboxes.Dock")));
            this.pnlComboboxes.Enabled = ((bool)(resources.GetObject("pnlComboboxes.Enabled")));
            this.pnlComboboxes.Font = ((System.Drawing.Font)(resources.GetObject("pnlComboboxes.Font")));
            this.pnlComboboxes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlComboboxes.ImeMode")));
            this.pnlComboboxes.Location = ((System.Drawing.Point)(resources.GetObject("pnlComboboxes.Location")));
            this.pnlComboboxes.Name = "pnlComboboxes";
            this.pnlComboboxes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlComboboxes.RightToLeft")));
            this.pnlComboboxes.Size = ((System.Drawing.Size)(resources.GetObject("pnlComboboxes.Size")));
            this.pnlComboboxes.TabIndex = ((int)(resources.GetObject("pnlComboboxes.TabIndex")));
            this.pnlComboboxes.Text = resources.GetString("pnlComboboxes.Text");
            this.pnlComboboxes.Visible = ((bool)(resources.GetObject("pnlComboboxes.Visible")));
            // 
            // pnlNotRequiredLabels
            // 
            this.pnlNotRequiredLabels.AccessibleDescription = resources.GetString("pnlNotRequiredLabels.AccessibleDescription");
            this.pnlNotRequiredLabels.AccessibleName = resources.GetString("pnlNotRequiredLabels.AccessibleName");
            this.pnlNotRequiredLabels.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlNotRequiredLabels.Anchor")));
            this.pnlNotRequiredLabels.AutoScroll = ((bool)(resources.GetObject("pnlNotRequiredLabels.AutoScroll")));
            this.pnlNotRequiredLabels.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredLabels.AutoScrollMargin")));
            this.pnlNotRequiredLabels.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredLabels.AutoScrollMinSize")));
            this.pnlNotRequiredLabels.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNotRequiredLabels.BackgroundImage")));
            this.pnlNotRequiredLabels.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlNotRequiredLabels.Dock")));
            this.pnlNotRequiredLabels.Enabled = ((bool)(resources.GetObject("pnlNotRequiredLabels.Enabled")));
            this.pnlNotRequiredLabels.Font = ((System.Drawing.Font)(resources.GetObject("pnlNotRequiredLabels.Font")));
            this.pnlNotRequiredLabels.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlNotRequiredLabels.ImeMode")));
            this.pnlNotRequiredLabels.Location = ((System.Drawing.Point)(resources.GetObject("pnlNotRequiredLabels.Location")));
            this.pnlNotRequiredLabels.Name = "pnlNotRequiredLabels";
            this.pnlNotRequiredLabels.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlNotRequiredLabels.RightToLeft")));
            this.pnlNotRequiredLabels.Size = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredLabels.Size")));
            this.pnlNotRequiredLabels.TabIndex = ((int)(resources.GetObject("pnlNotRequiredLabels.TabIndex")));
            this.pnlNotRequiredLabels.Text = resources.GetString("pnlNotRequiredLabels.Text");
            this.pnlNotRequiredLabels.Visible = ((bool)(resources.GetObject("pnlNotRequiredLabels.Visible")));
            // 
            // pnlNotRequiredComboboxes
            // 
            this.pnlNotRequiredComboboxes.AccessibleDescription = resources.GetString("pnlNotRequiredComboboxes.AccessibleDescription");
            this.pnlNotRequiredComboboxes.AccessibleName = resources.GetString("pnlNotRequiredComboboxes.AccessibleName");
            this.pnlNotRequiredComboboxes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlNotRequiredComboboxes.Anchor")));
            this.pnlNotRequiredComboboxes.AutoScroll = ((bool)(resources.GetObject("pnlNotRequiredComboboxes.AutoScroll")));
            this.pnlNotRequiredComboboxes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredComboboxes.AutoScrollMargin")));
            this.pnlNotRequiredComboboxes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredComboboxes.AutoScrollMinSize")));
            this.pnlNotRequiredComboboxes.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNotRequiredComboboxes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNotRequiredComboboxes.BackgroundImage")));
            this.pnlNotRequiredComboboxes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlNotRequiredComboboxes.Dock")));
            this.pnlNotRequiredComboboxes.Enabled = ((bool)(resources.GetObject("pnlNotRequiredComboboxes.Enabled")));
            this.pnlNotRequiredComboboxes.Font = ((System.Drawing.Font)(resources.GetObject("pnlNotRequiredComboboxes.Font")));
            this.pnlNotRequiredComboboxes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlNotRequiredComboboxes.ImeMode")));
            this.pnlNotRequiredComboboxes.Location = ((System.Drawing.Point)(resources.GetObject("pnlNotRequiredComboboxes.Location")));
            this.pnlNotRequiredComboboxes.Name = "pnlNotRequiredComboboxes";
            this.pnlNotRequiredComboboxes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlNotRequiredComboboxes.RightToLeft")));
            this.pnlNotRequiredComboboxes.Size = ((System.Drawing.Size)(resources.GetObject("pnlNotRequiredComboboxes.Size")));
            this.pnlNotRequiredComboboxes.TabIndex = ((int)(resources.GetObject("pnlNotRequiredComboboxes.TabIndex")));
            this.pnlNotRequiredComboboxes.Text = resources.GetString("pnlNotRequiredComboboxes.Text");
            this.pnlNotRequiredComboboxes.Visible = ((bool)(resources.GetObject("pnlNotRequiredComboboxes.Visible")));
            // 
            // MappingOfCustomerFieldsFRM
            // 
            this.AcceptButton = this.btnClose;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.pnlNotRequiredLabels);
            this.Controls.Add(this.pnlNotRequiredComboboxes);
            this.Controls.Add(this.pnlLabels);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlComboboxes);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "MappingOfCustomerFieldsFRM";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);

		}
		#endregion
	}
}
