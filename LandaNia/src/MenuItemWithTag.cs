using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using MySql.Data.MySqlClient;
using mshtml;
namespace LandaNia
{
	/// <summary>
	/// Deviation from default WinForms menu control which supports adding data to menus, as would be done in DHTML/VB scripting
	/// </summary>
	internal class MenuItemWithTag : MenuItem
	{
		/// <summary>
		/// Stays null until a caller assigns it, so click handlers must handle entries built
		/// without an attached value.
		/// </summary>
		private Object m_Tag = null;

		public MenuItemWithTag(MenuMerge mergeType, int mergeOrder, Shortcut shortcut, String text, EventHandler onClick, EventHandler onPopup, EventHandler onSelect, MenuItem[] items) : base(mergeType, mergeOrder, shortcut, text, onClick, onPopup, onSelect, items)
		{
		}
		public MenuItemWithTag(String text, EventHandler onClick, System.Windows.Forms.Shortcut shortcut) : base(text, onClick, shortcut)
		{
		}
		public MenuItemWithTag(String text, EventHandler onClick) : base(text, onClick)
		{
		}
		public MenuItemWithTag(String text) : base(text)
		{
		}
		public MenuItemWithTag() : base()
		{
		}
		/// <summary>
		/// This hides the inherited Tag, so code holding the entry as a plain MenuItem reads the
		/// base property, not this field.
		/// </summary>
		public Object Tag
		{
			get
			{
				return m_Tag;
			}
			set
			{
				m_Tag = value;
			}
		}
	}
}
