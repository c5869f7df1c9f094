/*
 * Pairs an enum value with a display caption. ToString returns the caption, so list controls show
 * it, while comparisons use the wrapped enum value.
 */
using System;

namespace LandaNia.Logic
{
	public class EnumWithCaption
	{
		#region private members
		private string		m_Caption;
		private Enum		m_Enumerator;
		#endregion

		#region constructors
		public EnumWithCaption(string caption, Enum enumerator)
		{
			m_Caption		= caption;
			m_Enumerator	= enumerator;
		}
		#endregion

		#region public properties
		public string Caption
		{
			get{return m_Caption;}
		}

		public Enum Enumerator
		{
			get{return m_Enumerator;}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Counts as equal to a bare Enum or to another wrapper holding an equal value; any other
		/// object falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj != null && obj is Enum)
			{
				return m_Enumerator.Equals((Enum)obj);
			}
			if(obj != null && obj is EnumWithCaption)
			{
				return m_Enumerator.Equals(((EnumWithCaption)obj).Enumerator);
			}
			return base.Equals (obj);
		}

		public override string ToString()
		{
			return Caption;
		}
		#endregion
	}
}
