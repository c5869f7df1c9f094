namespace LandaNia.Logic
{
	/// <summary>
	/// The formats numbers are shown with.
	/// </summary>
	public class NumberFormatting
	{
		/// <summary>
		/// Decimal places decimal numbers are rounded to.
		/// </summary>
		public const int DecimalPositions = 2;

		/// <summary>
		/// Thousands grouped, two decimals, e.g. 1234.5 gives "1,234.50" in English.
		/// </summary>
		public static string FormatForDecimalNumbers
		{
			get { return "#,##0." + new string('0', DecimalPositions); }
		}

		/// <summary>
		/// Thousands grouped, e.g. 1234 gives "1,234" in English.
		/// </summary>
		public static string FormatForIntegerNumbers
		{
			get { return "#,##0"; }
		}
	}
}
