using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LandaNia.Data;

namespace LandaNia.Editors.ComponentOverviewer
{
	/// <summary>
	/// A leaf that contains a filter. The user enters in data
	/// that makes up the filter. The class derives from <see cref="LandaNia.Editors.ComponentOverviewer.Leaf" />
	/// </summary>
	public class FilterLeaf : Leaf
	{
		/// <summary>
		/// Event handler for the FilterRemove event. This event is raised after the user
		/// chooses to remove a filter. The event handler can ask this leaf to not remove itsekf
		/// from the parent container by setting <see cref="FilterRemoveEventArgs.CanRemove" />
		/// </summary>
		public event DelegateFilterRemove FilterRemove;
		private System.Windows.Forms.ComboBox cmbAllColumnNames;
		private LandaNia.Data.Filter m_Filter = null;
		private System.Windows.Forms.Label lblFilterOn;
		private System.Windows.Forms.Panel panel1;
		private LandaNia.Data.FieldCollection m_Fields;
		private FilterWhere m_CtrlFilterWhere = null;
		private GroupBoxLine groupBoxLine1;
		private System.Windows.Forms.LinkLabel lnkLBLRemoveFilter;
		private System.Windows.Forms.Panel pnlFilterWhere;
		private System.EventHandler EditValueChanged = null;
		private System.EventHandler OperatorTypeChanged = null;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Event handler for the FilterChanged event. This event is raised after
		/// the user changes data that makes up the data. The event handler can grab the
		/// object of this class and save it's data to a database or perform other actions
		/// on the data.
		/// </summary>
		public event EventHandler FilterChanged;
		
		/// <summary>
		/// While true, UpdateFilter does nothing, so selecting the loaded filter's field cannot
		/// overwrite that filter with the new editor's defaults or raise FilterChanged.
		/// </summary>
		bool m_Initializing = false;

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="fields">Fields to show to the user.</param>
		/// <param name="filter">Filter to populate this instance of the class with. When
		/// null, the first field is selected.</param>
		public FilterLeaf(LandaNia.Data.FieldCollection fields, LandaNia.Data.Filter filter)
		{
			InitializeComponent();
		
			// These are kept in fields so the FilterWhere setter detaches the same delegates it
			// attached.
			EditValueChanged = new EventHandler(FilterWhere_EditValueChanged);
			OperatorTypeChanged = new EventHandler(FilterWhere_OperatorTypeChanged);

			m_Fields = fields;
			// Selecting index 0 in Init already runs SetAppropriateEditor and UpdateFilter with
			// m_Filter still null. That builds a Filter for the first field, which is replaced
			// below when a filter is passed in. Init enumerates fields, so fields must not be
			// null.
			Init(); // initialize the column names combo box - this must be after m_Fields is set
			if (filter != null)
			{
				m_Filter = filter;
				// initialize the column combo box to the correct column.
				m_Initializing = true;
				SelectedColumn = filter.Field;
				// When the field was already selected no new editor is built, so seed the current one.
				if (m_CtrlFilterWhere != null)
				{
					m_CtrlFilterWhere.EditValue = filter.ValueToCompare;
					m_CtrlFilterWhere.OperatorType = filter.OperatorType;
				}
				m_Initializing = false;
			}
			else if (fields != null && fields.Count>0 ) 
			{
				// we need to set the first field in field array
				SelectedColumn = fields.GetFieldAt(0);
			}
			// After this call Filter is never null. With no fields it holds a null field,
			// OperatorType.None and a null value.
			UpdateFilter();	
		}

		/// <summary>
		/// Creates a new instance of this class. Meant to be used when creating a new filter.
		/// </summary>
		/// <param name="fields">Fields to show to the user.</param>
		public FilterLeaf(LandaNia.Data.FieldCollection fields)
			: this(fields, null)
		{
		}
		
		/// <summary>
		/// The <see cref="LandaNia.Editors.ComponentOverviewer.FilterWhere" /> UserControl
		/// </summary>
		FilterWhere FilterWhere
		{
			get
			{
				return m_CtrlFilterWhere;
			}
			set
			{
				// The old editor is taken off the panel and unhooked so its later edits no longer
				// change this filter.
				if (m_CtrlFilterWhere != null)
				{
					pnlFilterWhere.Controls.Remove(m_CtrlFilterWhere);
					m_CtrlFilterWhere.EditValueChanged -= this.EditValueChanged;
					m_CtrlFilterWhere.OperatorTypeChanged -= this.OperatorTypeChanged;
				}
				m_CtrlFilterWhere = value;
				if (m_CtrlFilterWhere != null)
				{
					pnlFilterWhere.Controls.Add(m_CtrlFilterWhere);
					m_CtrlFilterWhere.Dock = DockStyle.Fill;
					// This is null the first time, while the constructor is still selecting index
					// 0, so the first editor keeps its own defaults.
					if (Filter != null)
					{
						m_CtrlFilterWhere.EditValue = Filter.ValueToCompare;
						m_CtrlFilterWhere.OperatorType = Filter.OperatorType;
					}
					// Handlers are attached only after the stored value and operator are pushed
					// in, so loading them does not call back into UpdateFilter.
					m_CtrlFilterWhere.EditValueChanged += this.EditValueChanged;
					m_CtrlFilterWhere.OperatorTypeChanged += this.OperatorTypeChanged;
				}
			}
		}

		/// <summary>
		/// The value to be compared. This property passes the call
		/// to its child <see cref="LandaNia.Editors.ComponentOverviewer.FilterWhere" /> UserControl
		/// </summary>
		public virtual object EditValue
		{
			get
			{
				// A null here, like OperatorType.None below, means no editor has been created yet.
				if (m_CtrlFilterWhere != null)
				{
					return m_CtrlFilterWhere.EditValue;
				}
				return null;
			}
		}
		
		/// <summary>
		/// The type of comparison to perform. This property passes the call
		/// to its child <see cref="LandaNia.Editors.ComponentOverviewer.FilterWhere" /> UserControl
		/// </summary>
		public OperatorType OperatorType
		{
			get
			{
				if (m_CtrlFilterWhere != null)
				{
					return m_CtrlFilterWhere.OperatorType;
				}
				return OperatorType.None;
			}
		}

		
		/// <summary>
		/// The current field that we are creating a filter for. Set this to
		/// set the field that is shown to the user.
		/// </summary>
		public LandaNia.Data.Field SelectedColumn
		{
			get 
			{
				if (cmbAllColumnNames.SelectedItem is ListItem) 
				{
					return (LandaNia.Data.Field) ((ListItem) cmbAllColumnNames.SelectedItem).Value;
				}
				return null;
			}
			set
			{
				// The combo box finds the item with Equals, so this selects an entry only if
				// ListItem compares by its Value. The empty text is never shown.
				cmbAllColumnNames.SelectedItem = new ListItem("", value);
			}
		}

		/// <summary>
		/// Determines if this leaf can remove itself from its container and dispose itself
		/// </summary>
		public bool CanRemoveItself
		{
			get
			{
				// Disabling the link only blocks the user's click. When it is enabled,
				// FilterRemove handlers can still veto removal.
				return lnkLBLRemoveFilter.Enabled;
			}
			set
			{
				lnkLBLRemoveFilter.Enabled = value;
			}
		}

		/// <summary>
		/// Returns the filter associated with this FilterLeaf
		/// </summary>
		public LandaNia.Data.Filter Filter
		{
			get
			{
				return m_Filter;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// This method updats the inner filter being shown to the user based on 
		/// the UI values the user has entered in.
		/// </summary>
		void UpdateFilter()
		{
			if (m_Initializing == false)
			{
				if (this.m_Filter == null)
				{
					m_Filter = new Filter(SelectedColumn);
				}
				else
				{
					m_Filter.Field = SelectedColumn;
				}
				m_Filter.OperatorType = this.OperatorType;
				m_Filter.ValueToCompare = this.EditValue;
				OnFilterChanged();
			}
		}

		/// <summary>
		/// Initializes internal variables
		/// </summary>
		void Init()
		{
			this.cmbAllColumnNames.Items.Clear();
			foreach (LandaNia.Data.Field field in this.m_Fields)
			{
				this.cmbAllColumnNames.Items.Add(new ListItem(field.Title, field));
			}

			if (this.cmbAllColumnNames.Items.Count >0) 
			{
				this.cmbAllColumnNames.SelectedIndex =0;
			}
		}

		private void lnklblRemoveFilter_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			FilterRemoveEventArgs args = new FilterRemoveEventArgs();
			OnFilterRemove(args);
			// CanRemove starts true, so with no handler the leaf always removes itself. Parent
			// must be a Components for the cast below.
			if (args.CanRemove)
			{
				((Components) base.Parent).RemoveComponent(this);
			}
		}

		private void cmbAllColumnNames_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetAppropriateEditor();
		}

		private void SetAppropriateEditor()
		{
			if (this.SelectedColumn != null)
			{
				LandaNia.Data.FilterType filterType = LandaNia.Data.Filter.GetFilterType(((LandaNia.Data.Field)((ListItem) cmbAllColumnNames.SelectedItem).Value).TypeOfField);
				// Each field change builds a fresh editor for the field's type. The setter seeds
				// it from the current Filter, so the previous operator and value carry over before
				// UpdateFilter reads them back.
				this.FilterWhere = LandaNia.Editors.ComponentOverviewer.FactoryFilterWhere.CreateFilterWhere(filterType);
				UpdateFilter();
			}
		}

		private void OnFilterRemove(FilterRemoveEventArgs e)
		{
			if (FilterRemove != null)
			{
				FilterRemove(this, e);
			}
		}

		private void OnFilterChanged()
		{
			if (FilterChanged != null)
			{
				FilterChanged(this, new EventArgs());
			}
		}

		private void FilterWhere_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateFilter();
		}

		private void FilterWhere_OperatorTypeChanged(object sender, System.EventArgs e)
		{
			UpdateFilter();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FilterLeaf));
			this.cmbAllColumnNames = new System.Windows.Forms.ComboBox();
			this.lblFilterOn = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lnkLBLRemoveFilter = new System.Windows.Forms.LinkLabel();
			this.groupBoxLine1 = new GroupBoxLine();
			this.pnlFilterWhere = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbAllColumnNames
			// 
			this.cmbAllColumnNames.AccessibleDescription = resources.GetString("cmbAllColumnNames.AccessibleDescription");
			this.cmbAllColumnNames.AccessibleName = resources.GetString("cmbAllColumnNames.AccessibleName");
			this.cmbAllColumnNames.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbAllColumnNames.Anchor")));
			this.cmbAllColumnNames.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAllColumnNames.BackgroundImage")));
			this.cmbAllColumnNames.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbAllColumnNames.Dock")));
			this.cmbAllColumnNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbAllColumnNames.Enabled = ((bool)(resources.GetObject("cmbAllColumnNames.Enabled")));
			this.cmbAllColumnNames.Font = ((System.Drawing.Font)(resources.GetObject("cmbAllColumnNames.Font")));
			this.cmbAllColumnNames.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbAllColumnNames.ImeMode")));
			this.cmbAllColumnNames.IntegralHeight = ((bool)(resources.GetObject("cmbAllColumnNames.IntegralHeight")));
			this.cmbAllColumnNames.Location = ((System.Drawing.Point)(resources.GetObject("cmbAllColumnNames.Location")));
			this.cmbAllColumnNames.MaxDropDownItems = ((int)(resources.GetObject("cmbAllColumnNames.MaxDropDownItems")));
			this.cmbAllColumnNames.MaxLength = ((int)(resources.GetObject("cmbAllColumnNames.MaxLength")));
			this.cmbAllColumnNames.Name = "cmbAllColumnNames";
			this.cmbAllColumnNames.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbAllColumnNames.RightToLeft")));
			this.cmbAllColumnNames.Size = ((System.Drawing.Size)(resources.GetObject("cmbAllColumnNames.Size")));
			this.cmbAllColumnNames.TabIndex = ((int)(resources.GetObject("cmbAllColumnNames.TabIndex")));
			this.cmbAllColumnNames.Text = resources.GetString("cmbAllColumnNames.Text");
			this.cmbAllColumnNames.Visible = ((bool)(resources.GetObject("cmbAllColumnNames.Visible")));
			this.cmbAllColumnNames.SelectedValueChanged += new System.EventHandler(this.cmbAllColumnNames_SelectedIndexChanged);
			// 
			// lblFilterOn
			// 
			this.lblFilterOn.AccessibleDescription = resources.GetString("lblFilterOn.AccessibleDescription");
			this.lblFilterOn.AccessibleName = resources.GetString("lblFilterOn.AccessibleName");
			this.lblFilterOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFilterOn.Anchor")));
			this.lblFilterOn.AutoSize = ((bool)(resources.GetObject("lblFilterOn.AutoSize")));
			this.lblFilterOn.BackColor = System.Drawing.SystemColors.Control;
			this.lblFilterOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFilterOn.Dock")));
			this.lblFilterOn.Enabled = ((bool)(resources.GetObject("lblFilterOn.Enabled")));
			this.lblFilterOn.Font = ((System.Drawing.Font)(resources.GetObject("lblFilterOn.Font")));
			this.lblFilterOn.Image = ((System.Drawing.Image)(resources.GetObject("lblFilterOn.Image")));
			this.lblFilterOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilterOn.ImageAlign")));
			this.lblFilterOn.ImageIndex = ((int)(resources.GetObject("lblFilterOn.ImageIndex")));
			this.lblFilterOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFilterOn.ImeMode")));
			this.lblFilterOn.Location = ((System.Drawing.Point)(resources.GetObject("lblFilterOn.Location")));
			this.lblFilterOn.Name = "lblFilterOn";
			this.lblFilterOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFilterOn.RightToLeft")));
			this.lblFilterOn.Size = ((System.Drawing.Size)(resources.GetObject("lblFilterOn.Size")));
			this.lblFilterOn.TabIndex = ((int)(resources.GetObject("lblFilterOn.TabIndex")));
			this.lblFilterOn.Text = resources.GetString("lblFilterOn.Text");
			this.lblFilterOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFilterOn.TextAlign")));
			this.lblFilterOn.Visible = ((bool)(resources.GetObject("lblFilterOn.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.lnkLBLRemoveFilter);
			this.panel1.Controls.Add(this.groupBoxLine1);
			this.panel1.Controls.Add(this.pnlFilterWhere);
			this.panel1.Controls.Add(this.cmbAllColumnNames);
			this.panel1.Controls.Add(this.lblFilterOn);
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
			// lnkLBLRemoveFilter
			// 
			this.lnkLBLRemoveFilter.AccessibleDescription = resources.GetString("lnkLBLRemoveFilter.AccessibleDescription");
			this.lnkLBLRemoveFilter.AccessibleName = resources.GetString("lnkLBLRemoveFilter.AccessibleName");
			this.lnkLBLRemoveFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lnkLBLRemoveFilter.Anchor")));
			this.lnkLBLRemoveFilter.AutoSize = ((bool)(resources.GetObject("lnkLBLRemoveFilter.AutoSize")));
			this.lnkLBLRemoveFilter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lnkLBLRemoveFilter.Dock")));
			this.lnkLBLRemoveFilter.Enabled = ((bool)(resources.GetObject("lnkLBLRemoveFilter.Enabled")));
			this.lnkLBLRemoveFilter.Font = ((System.Drawing.Font)(resources.GetObject("lnkLBLRemoveFilter.Font")));
			this.lnkLBLRemoveFilter.Image = ((System.Drawing.Image)(resources.GetObject("lnkLBLRemoveFilter.Image")));
			this.lnkLBLRemoveFilter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLBLRemoveFilter.ImageAlign")));
			this.lnkLBLRemoveFilter.ImageIndex = ((int)(resources.GetObject("lnkLBLRemoveFilter.ImageIndex")));
			this.lnkLBLRemoveFilter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lnkLBLRemoveFilter.ImeMode")));
			this.lnkLBLRemoveFilter.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("lnkLBLRemoveFilter.LinkArea")));
			this.lnkLBLRemoveFilter.Location = ((System.Drawing.Point)(resources.GetObject("lnkLBLRemoveFilter.Location")));
			this.lnkLBLRemoveFilter.Name = "lnkLBLRemoveFilter";
			this.lnkLBLRemoveFilter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lnkLBLRemoveFilter.RightToLeft")));
			this.lnkLBLRemoveFilter.Size = ((System.Drawing.Size)(resources.GetObject("lnkLBLRemoveFilter.Size")));
			this.lnkLBLRemoveFilter.TabIndex = ((int)(resources.GetObject("lnkLBLRemoveFilter.TabIndex")));
			this.lnkLBLRemoveFilter.TabStop = true;
			this.lnkLBLRemoveFilter.Text = resources.GetString("lnkLBLRemoveFilter.Text");
			this.lnkLBLRemoveFilter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lnkLBLRemoveFilter.TextAlign")));
			this.lnkLBLRemoveFilter.Visible = ((bool)(resources.GetObject("lnkLBLRemoveFilter.Visible")));
			this.lnkLBLRemoveFilter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblRemoveFilter_LinkClicked);
			// 
			// groupBoxLine1
			// 
			this.groupBoxLine1.AccessibleDescription = resources.GetString("groupBoxLine1.AccessibleDescription");
			this.groupBoxLine1.AccessibleName = resources.GetString("groupBoxLine1.AccessibleName");
			this.groupBoxLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxLine1.Anchor")));
			this.groupBoxLine1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxLine1.BackgroundImage")));
			this.groupBoxLine1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxLine1.Dock")));
			this.groupBoxLine1.Enabled = ((bool)(resources.GetObject("groupBoxLine1.Enabled")));
			this.groupBoxLine1.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxLine1.Font")));
			this.groupBoxLine1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxLine1.ImeMode")));
			this.groupBoxLine1.LineColor = System.Drawing.SystemColors.ControlDark;
			this.groupBoxLine1.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxLine1.Location")));
			this.groupBoxLine1.Name = "groupBoxLine1";
			this.groupBoxLine1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxLine1.RightToLeft")));
			this.groupBoxLine1.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxLine1.Size")));
			this.groupBoxLine1.TabIndex = ((int)(resources.GetObject("groupBoxLine1.TabIndex")));
			this.groupBoxLine1.TabStop = false;
			this.groupBoxLine1.Text = resources.GetString("groupBoxLine1.Text");
			this.groupBoxLine1.Visible = ((bool)(resources.GetObject("groupBoxLine1.Visible")));
			// 
			// pnlFilterWhere
			// 
			this.pnlFilterWhere.AccessibleDescription = resources.GetString("pnlFilterWhere.AccessibleDescription");
			this.pnlFilterWhere.AccessibleName = resources.GetString("pnlFilterWhere.AccessibleName");
			this.pnlFilterWhere.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlFilterWhere.Anchor")));
			this.pnlFilterWhere.AutoScroll = ((bool)(resources.GetObject("pnlFilterWhere.AutoScroll")));
			this.pnlFilterWhere.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlFilterWhere.AutoScrollMargin")));
			this.pnlFilterWhere.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlFilterWhere.AutoScrollMinSize")));
			this.pnlFilterWhere.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlFilterWhere.BackgroundImage")));
			this.pnlFilterWhere.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlFilterWhere.Dock")));
			this.pnlFilterWhere.Enabled = ((bool)(resources.GetObject("pnlFilterWhere.Enabled")));
			this.pnlFilterWhere.Font = ((System.Drawing.Font)(resources.GetObject("pnlFilterWhere.Font")));
			this.pnlFilterWhere.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlFilterWhere.ImeMode")));
			this.pnlFilterWhere.Location = ((System.Drawing.Point)(resources.GetObject("pnlFilterWhere.Location")));
			this.pnlFilterWhere.Name = "pnlFilterWhere";
			this.pnlFilterWhere.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlFilterWhere.RightToLeft")));
			this.pnlFilterWhere.Size = ((System.Drawing.Size)(resources.GetObject("pnlFilterWhere.Size")));
			this.pnlFilterWhere.TabIndex = ((int)(resources.GetObject("pnlFilterWhere.TabIndex")));
			this.pnlFilterWhere.Text = resources.GetString("pnlFilterWhere.Text");
			this.pnlFilterWhere.Visible = ((bool)(resources.GetObject("pnlFilterWhere.Visible")));
			// 
			// FilterLeaf
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panel1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "FilterLeaf";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}

	/// <summary>
	/// Event arguments for a filter being removed. Pass this to the 
	/// <see cref="LandaNia.Editors.ComponentOverviewer.FilterLeaf.FilterRemove" />
	/// event's delegate so that the handler can set <see cref="FilterRemoveEventArgs.CanRemove" />
	/// </summary>
	public class FilterRemoveEventArgs : System.EventArgs
	{
		private bool m_CanRemove = true;

		///<see cref="LandaNia.Editors.ComponentOverviewer.FilterRemoveEventArgs()" />
		public FilterRemoveEventArgs()
		{
		}
		
		/// <summary>
		/// When the user wants to remove a filter, the 
		/// <see cref="LandaNia.Editors.ComponentOverviewer.FilterLeaf.FilterRemove" />
		/// is raised and you set this to true or false depending on whether the
		/// <see cref="LandaNia.Editors.ComponentOverviewer.FilterLeaf" /> would like to remove itself
		/// </summary>
		public bool CanRemove
		{
			get
			{
				return m_CanRemove;
			}
			set
			{
				m_CanRemove = value;
			}
		}
	}
}
