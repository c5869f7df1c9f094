/*
 * Obtains and applies format strings for field values. Date fields get their format from a dialog,
 * and date and numeric values are rendered with their own ToString(format).
 */
using System;
using LandaNia.Data;
using LandaNia.UI.FieldFormatForms;

namespace LandaNia.Logic
{
	public class FieldFormatProvider
	{
		public static string GetFieldFormat(Field f)
		{
			Type type = f.TypeOfField;
			if(type == typeof(System.DateTime))
			{
                DateTimeFieldFormat dtpForm = new DateTimeFieldFormat();
				// Cancelling the dialog gives an empty format; numeric and other types never
				// receive a non-empty format here.
				if(dtpForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					return dtpForm.DateTimeFormat;
				}
				return "";
			}
			else if(type == typeof(int) || type == typeof(long) || type == typeof(float) || 
				type == typeof(decimal) || type == typeof(double))
			{
				return "";
			}
			
			return string.Empty;
		}

		public static string FormatObject(object objToFormat, string formatString)
		{
			if(objToFormat == null)
				return string.Empty;
			Type type = objToFormat.GetType();
			// An invalid format string throws FormatException, which is caught so the value falls
			// back to plain ToString; types not listed here end there too.
			try
			{
				if(type == typeof(System.DateTime))
				{
					return ((DateTime)objToFormat).ToString(formatString);
				}
				else if(type == typeof(int))
				{
					return ((int)objToFormat).ToString(formatString);
				}
				else if(type == typeof(long))
				{
					return ((long)objToFormat).ToString(formatString);
				}
				else if(type == typeof(float))
				{
					return ((float)objToFormat).ToString(formatString);
				}
				else if(type == typeof(decimal))
				{
					return ((decimal)objToFormat).ToString(formatString);
				}
				else if(type == typeof(double))
				{
					return ((double)objToFormat).ToString(formatString);
				}

			}
			catch
			{}
			return objToFormat.ToString();
		}
	}
}
