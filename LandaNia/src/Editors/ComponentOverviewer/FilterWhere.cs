using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LandaNia.Data;

namespace LandaNia.Editors.ComponentOverviewer
{
	/// <summary>
	/// The operator and value part of one filter line. It offers the operators that fit one type
	/// of field and an editor for the value; derived classes supply the editor for their type.
	/// </summary>
	public abstract class FilterWhere : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Raised when the user changes the value.
		/// </summary>
		public event EventHandler EditValueChanged;
		/// <summary>
		/// Raised when the user chooses another operator.
		/// </summary>
		public event EventHandler OperatorTypeChanged;

		private System.Windows.Forms.ComboBox cmbOperators;
		private System.Windows.Forms.Panel pnlValue;

		/// <summary>
		/// Fills the operator list with the given operators, the first one selected, and puts
		/// the value editor beside it.
		/// </summary>
		protected FilterWhere(OperatorType[] operators, Control valueEditor)
		{
			InitializeComponent();
			cmbOperators.Items.AddRange(operators);
			cmbOperators.SelectedIndex = 0;
			valueEditor.Dock = DockStyle.Fill;
			pnlValue.Controls.Add(valueEditor);
			cmbOperators.SelectedIndexChanged += new EventHandler(cmbOperators_SelectedIndexChanged);
		}

		/// <summary>
		/// The value to compare with, in the type the filter of this field type compares.
		/// Setting a value that does not fit keeps the current one.
		/// </summary>
		public abstract object EditValue { get; set; }

		/// <summary>
		/// The chosen operator. Setting an operator this editor does not offer keeps the current
		/// one.
		/// </summary>
		public OperatorType OperatorType
		{
			get { return (OperatorType)cmbOperators.SelectedItem; }
			set
			{
				int index = value != null ? cmbOperators.Items.IndexOf(value) : -1;
				if (index >= 0)
					cmbOperators.SelectedIndex = index;
			}
		}

		protected void OnEditValueChanged(object sender, EventArgs e)
		{
			if (EditValueChanged != null)
				EditValueChanged(this, e);
		}

		private void cmbOperators_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (OperatorTypeChanged != null)
				OperatorTypeChanged(this, e);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.cmbOperators = new System.Windows.Forms.ComboBox();
			this.pnlValue = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// cmbOperators
			// 
			this.cmbOperators.Dock = System.Windows.Forms.DockStyle.Left;
			this.cmbOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOperators.Location = new System.Drawing.Point(0, 0);
			this.cmbOperators.Name = "cmbOperators";
			this.cmbOperators.Size = new System.Drawing.Size(56, 21);
			this.cmbOperators.TabIndex = 0;
			// 
			// pnlValue
			// 
			this.pnlValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlValue.DockPadding.Left = 4;
			this.pnlValue.Location = new System.Drawing.Point(56, 0);
			this.pnlValue.Name = "pnlValue";
			this.pnlValue.Size = new System.Drawing.Size(184, 24);
			this.pnlValue.TabIndex = 1;
			// 
			// FilterWhere
			// 
			this.Controls.Add(this.pnlValue);
			this.Controls.Add(this.cmbOperators);
			this.Name = "FilterWhere";
			this.Size = new System.Drawing.Size(240, 24);
			this.ResumeLayout(false);
		}

		#endregion
	}

	/// <summary>
	/// Text fields: the value is a string; Like matches a pattern with * and ?.
	/// </summary>
	public class FilterWhereString : FilterWhere
	{
		private TextBox m_TextBox;

		public FilterWhereString() : this(new TextBox())
		{
		}

		private FilterWhereString(TextBox textBox)
			: base(new OperatorType[] { OperatorType.Equal, OperatorType.NotEqual, OperatorType.RegEx }, textBox)
		{
			m_TextBox = textBox;
			m_TextBox.TextChanged += new EventHandler(OnEditValueChanged);
		}

		public override object EditValue
		{
			get { return m_TextBox.Text; }
			set
			{
				if (value != null)
					m_TextBox.Text = value.ToString();
			}
		}
	}

	/// <summary>
	/// Number fields: the value is a decimal.
	/// </summary>
	public class FilterWhereNumber : FilterWhere
	{
		private NumericUpDown m_NumericUpDown;

		public FilterWhereNumber() : this(new NumericUpDown())
		{
		}

		private FilterWhereNumber(NumericUpDown numericUpDown)
			: base(new OperatorType[] { OperatorType.Equal, OperatorType.NotEqual, OperatorType.Greater, OperatorType.GreaterOrEqual, OperatorType.Smaller, OperatorType.SmallerOrEqual }, numericUpDown)
		{
			m_NumericUpDown = numericUpDown;
			m_NumericUpDown.Minimum = decimal.MinValue;
			m_NumericUpDown.Maximum = decimal.MaxValue;
			m_NumericUpDown.DecimalPlaces = 2;
			m_NumericUpDown.ValueChanged += new EventHandler(OnEditValueChanged);
		}

		public override object EditValue
		{
			get { return m_NumericUpDown.Value; }
			set
			{
				decimal number;
				if (value != null && decimal.TryParse(value.ToString(), out number))
					m_NumericUpDown.Value = number;
			}
		}
	}

	/// <summary>
	/// Date fields: the value is a <see cref="PartialDateTime"/> of the chosen day.
	/// </summary>
	public class FilterWhereDate : FilterWhere
	{
		private DateTimePicker m_DateTimePicker;

		public FilterWhereDate() : this(new DateTimePicker())
		{
		}

		private FilterWhereDate(DateTimePicker dateTimePicker)
			: base(new OperatorType[] { OperatorType.Equal, OperatorType.NotEqual, OperatorType.Greater, OperatorType.GreaterOrEqual, OperatorType.Smaller, OperatorType.SmallerOrEqual }, dateTimePicker)
		{
			m_DateTimePicker = dateTimePicker;
			m_DateTimePicker.Format = DateTimePickerFormat.Short;
			m_DateTimePicker.Value = DateTime.Today;
			m_DateTimePicker.ValueChanged += new EventHandler(OnEditValueChanged);
		}

		public override object EditValue
		{
			get { return new PartialDateTime(m_DateTimePicker.Value.Date.Ticks); }
			set
			{
				if (value is DateTime && (DateTime)value >= m_DateTimePicker.MinDate && (DateTime)value <= m_DateTimePicker.MaxDate)
					m_DateTimePicker.Value = ((DateTime)value).Date;
				else if (value is PartialDateTime)
					m_DateTimePicker.Value = DateTime.Parse(value.ToString());
			}
		}
	}

	/// <summary>
	/// Yes/no fields: the value is a bool.
	/// </summary>
	public class FilterWhereBool : FilterWhere
	{
		private CheckBox m_CheckBox;

		public FilterWhereBool() : this(new CheckBox())
		{
		}

		private FilterWhereBool(CheckBox checkBox)
			: base(new OperatorType[] { OperatorType.Equal, OperatorType.NotEqual }, checkBox)
		{
			m_CheckBox = checkBox;
			m_CheckBox.Text = "Yes";
			m_CheckBox.CheckedChanged += new EventHandler(OnEditValueChanged);
		}

		public override object EditValue
		{
			get { return m_CheckBox.Checked; }
			set
			{
				if (value is bool)
					m_CheckBox.Checked = (bool)value;
			}
		}
	}
}
