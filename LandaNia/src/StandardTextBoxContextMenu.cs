namespace LandaNia
{
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The usual edit menu of a text box: Undo, Cut, Copy, Paste, Delete and Select All, acting
	/// on the text box the menu was opened on. Items that cannot act are disabled.
	/// </summary>
	public class StandardTextBoxContextMenu : System.Windows.Forms.ContextMenu
	{
		private MenuItem mnuUndo;
		private MenuItem mnuCut;
		private MenuItem mnuCopy;
		private MenuItem mnuPaste;
		private MenuItem mnuDelete;
		private MenuItem mnuSelectAll;
		/// <summary>
		/// Items added after the standard ones, behind their own separator.
		/// </summary>
		private MenuItem[] m_AdditionalMenuItems = null;
		private MenuItem m_AdditionalSeparator = null;

		public StandardTextBoxContextMenu()
		{
			mnuUndo = new MenuItem("&Undo", new EventHandler(mnuUndo_Click));
			mnuCut = new MenuItem("Cu&t", new EventHandler(mnuCut_Click));
			mnuCopy = new MenuItem("&Copy", new EventHandler(mnuCopy_Click));
			mnuPaste = new MenuItem("&Paste", new EventHandler(mnuPaste_Click));
			mnuDelete = new MenuItem("&Delete", new EventHandler(mnuDelete_Click));
			mnuSelectAll = new MenuItem("Select &All", new EventHandler(mnuSelectAll_Click));
			MenuItems.AddRange(new MenuItem[] {
				mnuUndo, new MenuItem("-"), mnuCut, mnuCopy, mnuPaste, mnuDelete, new MenuItem("-"), mnuSelectAll });
		}

		/// <summary>
		/// Items shown below the standard ones, such as field menus. Setting new items replaces
		/// the former ones.
		/// </summary>
		public MenuItem[] AdditionalMenuItems
		{
			get { return m_AdditionalMenuItems; }
			set
			{
				RemoveAdditionalMenuItems();
				if (value != null && value.Length > 0)
				{
					m_AdditionalSeparator = new MenuItem("-");
					MenuItems.Add(m_AdditionalSeparator);
					MenuItems.AddRange(value);
					m_AdditionalMenuItems = value;
				}
			}
		}

		/// <summary>
		/// Takes the additional items and their separator out of the menu.
		/// </summary>
		public void RemoveAdditionalMenuItems()
		{
			if (m_AdditionalMenuItems != null)
			{
				foreach (MenuItem item in m_AdditionalMenuItems)
				{
					MenuItems.Remove(item);
				}
				MenuItems.Remove(m_AdditionalSeparator);
				m_AdditionalMenuItems = null;
				m_AdditionalSeparator = null;
			}
		}

		/// <summary>
		/// The text box the menu was opened on, or null.
		/// </summary>
		private TextBoxBase TextBox
		{
			get { return SourceControl as TextBoxBase; }
		}

		protected override void OnPopup(EventArgs e)
		{
			TextBoxBase textBox = TextBox;
			bool hasSelection = textBox != null && textBox.SelectionLength > 0;
			bool editable = textBox != null && !textBox.ReadOnly;
			mnuUndo.Enabled = editable && textBox.CanUndo;
			mnuCut.Enabled = editable && hasSelection;
			mnuCopy.Enabled = hasSelection;
			mnuPaste.Enabled = editable && Clipboard.GetDataObject() != null && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);
			mnuDelete.Enabled = editable && hasSelection;
			mnuSelectAll.Enabled = textBox != null && textBox.TextLength > 0;
			base.OnPopup(e);
		}

		private void mnuUndo_Click(object sender, EventArgs e)
		{
			TextBox.Undo();
		}

		private void mnuCut_Click(object sender, EventArgs e)
		{
			TextBox.Cut();
		}

		private void mnuCopy_Click(object sender, EventArgs e)
		{
			TextBox.Copy();
		}

		private void mnuPaste_Click(object sender, EventArgs e)
		{
			TextBox.Paste();
		}

		private void mnuDelete_Click(object sender, EventArgs e)
		{
			TextBox.SelectedText = "";
		}

		private void mnuSelectAll_Click(object sender, EventArgs e)
		{
			TextBox.SelectAll();
		}
	}
}
