using System;

namespace LandaNia.Data
{
	/// <summary>
	/// Document field "Date" whose value is the moment it is read, so a document shows the date
	/// it is sent on.
	/// </summary>
	[Serializable]
	public class DateField : Field
	{
		public DateField() : base("Date", "Date", "Date")
		{
			TypeOfField = typeof(DateTime);
		}

		public override object Value
		{
			get { return DateTime.Now; }
		}
	}
}
