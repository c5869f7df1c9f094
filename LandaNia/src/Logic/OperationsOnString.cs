using System.Globalization;
using System.Text;

namespace LandaNia.Logic
{
	/// <summary>
	/// Operations on strings.
	/// </summary>
	public class OperationsOnString
	{
		public enum TypeOfNumber
		{
			Integer,
			Decimal
		}

		/// <summary>
		/// The digits of the text, e.g. "12-345 A" gives "12345"; "" when there are none.
		/// </summary>
		public static string GetNumberOutOfString(string text)
		{
			return GetNumberOutOfString(text, TypeOfNumber.Integer);
		}

		/// <summary>
		/// The digits of the text; for a decimal also the first decimal separator of the current
		/// culture, e.g. "1.5 cm" gives "1.5". A text without digits gives "".
		/// </summary>
		public static string GetNumberOutOfString(string text, TypeOfNumber type)
		{
			string separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			StringBuilder number = new StringBuilder();
			bool hasDigits = false;
			bool hasSeparator = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (char.IsDigit(text[i]))
				{
					number.Append(text[i]);
					hasDigits = true;
				}
				else if (type == TypeOfNumber.Decimal && !hasSeparator && string.CompareOrdinal(text, i, separator, 0, separator.Length) == 0)
				{
					number.Append(separator);
					hasSeparator = true;
					i += separator.Length - 1;
				}
			}
			return hasDigits ? number.ToString() : "";
		}
	}
}
