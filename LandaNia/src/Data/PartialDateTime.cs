using System;

namespace LandaNia.Data
{
	/// <summary>
	/// A date value that date filters compare with; it compares with other PartialDateTimes and
	/// with DateTimes by their ticks.
	/// </summary>
	[Serializable]
	public class PartialDateTime : IComparable
	{
		/// <summary>
		/// The date that stands for "no date" in date fields.
		/// </summary>
		public static readonly DateTime NullPartialDateTime = DateTime.MinValue;

		private long m_Ticks;

		public PartialDateTime(long ticks)
		{
			m_Ticks = ticks;
		}

		public int CompareTo(object obj)
		{
			if (obj is PartialDateTime)
			{
				return m_Ticks.CompareTo(((PartialDateTime)obj).m_Ticks);
			}
			if (obj is DateTime)
			{
				return m_Ticks.CompareTo(((DateTime)obj).Ticks);
			}
			throw new ArgumentException("Object must be a PartialDateTime or a DateTime.");
		}

		public override string ToString()
		{
			return new DateTime(m_Ticks).ToShortDateString();
		}
	}
}
