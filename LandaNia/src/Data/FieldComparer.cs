using System;
using System.Collections;

namespace LandaNia.Data
{
	/// <summary>
	/// Orders fields by the chosen value, for instance to list them alphabetically by title in
	/// the field menus.
	/// </summary>
	public class FieldComparer : IComparer
	{
		public enum Values2Compare
		{
			Title
		}

		private Values2Compare m_Values2Compare;

		public FieldComparer(Values2Compare values2Compare)
		{
			m_Values2Compare = values2Compare;
		}

		public int Compare(object x, object y)
		{
			if (m_Values2Compare == Values2Compare.Title)
			{
				return string.Compare(((Field)x).Title, ((Field)y).Title);
			}
			return 0;
		}
	}
}
