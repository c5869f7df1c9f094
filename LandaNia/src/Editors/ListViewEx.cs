namespace LandaNia.Editors
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	/// <summary>
	/// A list view whose cells can be edited with a combo box. ComboBoxes holds one combo box per
	/// column, null for a column that cannot be edited; a click on a cell of such a column puts
	/// the column's combo box over the cell, and the chosen text is written into the cell.
	/// </summary>
	public class ListViewEx : System.Windows.Forms.ListView
	{
		private const int WM_HSCROLL = 0x114;
		private const int WM_VSCROLL = 0x115;
		private const int WM_MOUSEWHEEL = 0x20A;
		private const int LVM_SCROLL = 0x1014;

		[DllImport("user32.dll")]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		private ComboBox[] m_ComboBoxes = null;
		/// <summary>
		/// The combo box shown over a cell, with the item and column it edits; null when no cell
		/// is edited.
		/// </summary>
		private ComboBox m_EditComboBox = null;
		private ListViewItem m_EditItem = null;
		private int m_EditColumn = -1;

		public ListViewEx()
		{
		}

		#region Properties

		/// <summary>
		/// The editor of each column, by column index; null entries leave a column read-only.
		/// </summary>
		[DefaultValue(null)]
		public ComboBox[] ComboBoxes
		{
			get { return m_ComboBoxes; }
			set
			{
				EndEdit(false);
				m_ComboBoxes = value;
			}
		}

		/// <summary>
		/// The horizontal scroll position in pixels.
		/// </summary>
		[DefaultValue(0)]
		public int HScrollPos
		{
			get
			{
				if (Items.Count == 0)
					return 0;
				return -Items[0].GetBounds(ItemBoundsPortion.Entire).Left;
			}
			set
			{
				if (IsHandleCreated && Items.Count > 0)
				{
					EndEdit(true);
					SendMessage(Handle, LVM_SCROLL, new IntPtr(value - HScrollPos), IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// The vertical scroll position: the index of the first item shown.
		/// </summary>
		[DefaultValue(0)]
		public int VScrollPos
		{
			get
			{
				ListViewItem top = Items.Count > 0 ? TopItem : null;
				return top != null ? top.Index : 0;
			}
			set
			{
				if (IsHandleCreated && value >= 0 && value < Items.Count)
				{
					EndEdit(true);
					TopItem = Items[value];
				}
			}
		}

		#endregion

		#region Cell editing

		/// <summary>
		/// Returns the index of the column under x (client coordinates) in the row of item, or
		/// -1. Columns are walked in the order they are shown.
		/// </summary>
		private int GetColumnAt(ListViewItem item, int x, out Rectangle cell)
		{
			Rectangle row = item.GetBounds(ItemBoundsPortion.Entire);
			ColumnHeader[] shown = new ColumnHeader[Columns.Count];
			foreach (ColumnHeader column in Columns)
				shown[column.DisplayIndex] = column;
			int left = row.Left;
			foreach (ColumnHeader column in shown)
			{
				if (column == null)
					continue;
				if (x >= left && x < left + column.Width)
				{
					cell = new Rectangle(left, row.Top, column.Width, row.Height);
					return column.Index;
				}
				left += column.Width;
			}
			cell = Rectangle.Empty;
			return -1;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			EndEdit(true);
			if (e.Button != MouseButtons.Left || View != View.Details || m_ComboBoxes == null)
				return;
			ListViewItem item = GetItemAt(e.X, e.Y);
			if (item == null)
				return;
			Rectangle cell;
			int column = GetColumnAt(item, e.X, out cell);
			if (column >= 0 && column < m_ComboBoxes.Length && m_ComboBoxes[column] != null)
				StartEdit(item, column, cell);
		}

		/// <summary>
		/// Puts the column's combo box over the cell, showing the cell's text.
		/// </summary>
		private void StartEdit(ListViewItem item, int column, Rectangle cell)
		{
			ComboBox comboBox = m_ComboBoxes[column];
			if (comboBox.Parent == null)
				Controls.Add(comboBox);
			m_EditComboBox = comboBox;
			m_EditItem = item;
			m_EditColumn = column;

			string text = column < item.SubItems.Count ? item.SubItems[column].Text : "";
			int index = comboBox.Items.IndexOf(text);
			if (index >= 0)
				comboBox.SelectedIndex = index;
			else if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
				comboBox.SelectedIndex = -1;
			else
				comboBox.Text = text;

			Rectangle bounds = comboBox.Parent.RectangleToClient(RectangleToScreen(cell));
			comboBox.SetBounds(bounds.Left, bounds.Top, bounds.Width, bounds.Height, BoundsSpecified.Location | BoundsSpecified.Width);
			comboBox.Visible = true;
			comboBox.BringToFront();
			comboBox.Focus();

			comboBox.SelectedIndexChanged += new EventHandler(EditComboBox_SelectedIndexChanged);
			comboBox.Leave += new EventHandler(EditComboBox_Leave);
			comboBox.KeyDown += new KeyEventHandler(EditComboBox_KeyDown);
		}

		/// <summary>
		/// Hides the combo box of the cell being edited; with commit, its text goes into the cell.
		/// </summary>
		private void EndEdit(bool commit)
		{
			if (m_EditComboBox == null)
				return;
			ComboBox comboBox = m_EditComboBox;
			m_EditComboBox = null;
			comboBox.SelectedIndexChanged -= new EventHandler(EditComboBox_SelectedIndexChanged);
			comboBox.Leave -= new EventHandler(EditComboBox_Leave);
			comboBox.KeyDown -= new KeyEventHandler(EditComboBox_KeyDown);
			if (commit)
				WriteCell(comboBox.Text);
			comboBox.Visible = false;
			m_EditItem = null;
			m_EditColumn = -1;
		}

		private void WriteCell(string text)
		{
			if (m_EditItem == null || m_EditItem.ListView != this)
				return;
			while (m_EditItem.SubItems.Count <= m_EditColumn)
				m_EditItem.SubItems.Add("");
			m_EditItem.SubItems[m_EditColumn].Text = text;
		}

		private void EditComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			WriteCell(((ComboBox)sender).Text);
		}

		private void EditComboBox_Leave(object sender, EventArgs e)
		{
			EndEdit(true);
		}

		private void EditComboBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				EndEdit(true);
				Focus();
			}
			else if (e.KeyCode == Keys.Escape)
			{
				EndEdit(false);
				Focus();
			}
		}

		/// <summary>
		/// The combo box would stay where the cell was, so editing ends when the list scrolls.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_HSCROLL || m.Msg == WM_VSCROLL || m.Msg == WM_MOUSEWHEEL)
				EndEdit(true);
			base.WndProc(ref m);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			EndEdit(true);
			base.OnColumnClick(e);
		}

		protected override void OnResize(EventArgs e)
		{
			EndEdit(true);
			base.OnResize(e);
		}

		#endregion
	}
}
