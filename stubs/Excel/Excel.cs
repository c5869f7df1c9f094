// Stand-in for Excel's Application, ApplicationClass, Workbooks, Workbook, Sheets, _Worksheet, Range
// and the Xl* enums the program passes (IxsaRex.Excel9.Interop; the six enums of ../IxsaRex.Excel9.Interop are compiled
// into the program). Workbooks live in memory; SaveAs writes a sheet as tab-separated text,
// making the file's folder.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace IxsaRex.Excel9.Interop
{
	public enum XlWBATemplate
	{
		xlWBATWorksheet = 1
	}

	public enum XlFileFormat
	{
		xlWorkbookNormal = 1
	}

	public enum XlSaveAsAccessMode
	{
		xlShared = 2
	}

	/// <summary>An Excel instance running in this process, without a window.</summary>
	public class Application
	{
		private Workbooks m_Workbooks = new Workbooks();
		private bool m_Visible = true;

		public Workbooks Workbooks
		{
			get { return m_Workbooks; }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		/// <summary>Ends the instance: its workbooks are closed without saving.</summary>
		public void Quit()
		{
			m_Workbooks.Clear();
		}
	}

	/// <summary>An Excel instance, created with new.</summary>
	public class ApplicationClass : Application
	{
	}

	/// <summary>The open workbooks.</summary>
	public class Workbooks
	{
		private ArrayList m_List = new ArrayList();

		public int Count
		{
			get { return m_List.Count; }
		}

		/// <summary>Adds a new workbook; a worksheet template gives it one empty sheet.</summary>
		public Workbook Add(object Template)
		{
			Workbook workbook = new Workbook();
			m_List.Add(workbook);
			return workbook;
		}

		internal void Clear()
		{
			m_List.Clear();
		}
	}

	/// <summary>A workbook of one worksheet.</summary>
	public class Workbook
	{
		private Sheets m_Sheets = new Sheets();

		public Sheets Sheets
		{
			get { return m_Sheets; }
		}

		/// <summary>
		/// Writes the first sheet to Filename as text: one line a row from row 1 to the last row
		/// used, cells separated by tabs, up to the last column used. A value holding a tab, a
		/// line break or a quote is quoted, its quotes doubled.
		/// </summary>
		public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout)
		{
			Worksheet sheet = (Worksheet)m_Sheets[1];
			StringBuilder text = new StringBuilder();
			for (int row = 1; row <= sheet.LastRow; row++)
			{
				for (int column = 1; column <= sheet.LastColumn; column++)
				{
					if (column > 1)
						text.Append('\t');
					string value = Convert.ToString(sheet.GetValue(row, column), CultureInfo.InvariantCulture);
					if (value.IndexOfAny(new char[] { '\t', '\r', '\n', '"' }) >= 0)
						value = "\"" + value.Replace("\"", "\"\"") + "\"";
					text.Append(value);
				}
				text.Append("\r\n");
			}
			// Windows always has C:\; under Mono the file's folder ("c:") is made here.
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Filename.ToString())));
			File.WriteAllText(Filename.ToString(), text.ToString(), Encoding.UTF8);
		}
	}

	/// <summary>The sheets of a workbook, numbered from 1.</summary>
	public class Sheets
	{
		private ArrayList m_List = new ArrayList(new object[] { new Worksheet() });

		public object this[object Index]
		{
			get { return m_List[Convert.ToInt32(Index) - 1]; }
		}
	}

	/// <summary>A worksheet.</summary>
	public interface _Worksheet
	{
		Range get_Range(object Cell1, object Cell2);
	}

	/// <summary>A worksheet: the values of its cells, by row and column from 1.</summary>
	public class Worksheet : _Worksheet
	{
		private Hashtable m_Cells = new Hashtable();
		private int m_LastRow = 0;
		private int m_LastColumn = 0;

		internal int LastRow
		{
			get { return m_LastRow; }
		}

		internal int LastColumn
		{
			get { return m_LastColumn; }
		}

		internal object GetValue(int row, int column)
		{
			return m_Cells[row + ":" + column];
		}

		internal void SetValue(int row, int column, object value)
		{
			m_Cells[row + ":" + column] = value;
			if (value != null)
			{
				m_LastRow = Math.Max(m_LastRow, row);
				m_LastColumn = Math.Max(m_LastColumn, column);
			}
		}

		/// <summary>The rectangle of cells between two cell addresses such as "A1" and "AB12".</summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			int row1, column1, row2, column2;
			ParseAddress(Cell1.ToString(), out row1, out column1);
			ParseAddress(Cell2 == null || Cell2 == System.Reflection.Missing.Value ? Cell1.ToString() : Cell2.ToString(), out row2, out column2);
			return new Range(this, Math.Min(row1, row2), Math.Min(column1, column2), Math.Max(row1, row2), Math.Max(column1, column2));
		}

		private static void ParseAddress(string address, out int row, out int column)
		{
			Match match = Regex.Match(address.Replace("$", ""), "^([A-Za-z]+)([0-9]+)$");
			if (!match.Success)
				throw new ArgumentException("Not a cell address: " + address);
			column = 0;
			foreach (char letter in match.Groups[1].Value.ToUpperInvariant())
				column = column * 26 + (letter - 'A' + 1);
			row = int.Parse(match.Groups[2].Value);
		}
	}

	/// <summary>A rectangle of cells of a worksheet.</summary>
	public class Range
	{
		private Worksheet m_Sheet;
		private int m_Row1, m_Column1, m_Row2, m_Column2;

		internal Range(Worksheet sheet, int row1, int column1, int row2, int column2)
		{
			m_Sheet = sheet;
			m_Row1 = row1;
			m_Column1 = column1;
			m_Row2 = row2;
			m_Column2 = column2;
		}

		/// <summary>
		/// The value of a single cell, or of a larger range an array [row, column] from 1;
		/// setting it gives every cell of the range the value.
		/// </summary>
		public object Value2
		{
			get
			{
				if (m_Row1 == m_Row2 && m_Column1 == m_Column2)
					return m_Sheet.GetValue(m_Row1, m_Column1);
				object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { m_Row2 - m_Row1 + 1, m_Column2 - m_Column1 + 1 }, new int[] { 1, 1 });
				for (int row = m_Row1; row <= m_Row2; row++)
					for (int column = m_Column1; column <= m_Column2; column++)
						values[row - m_Row1 + 1, column - m_Column1 + 1] = m_Sheet.GetValue(row, column);
				return values;
			}
			set
			{
				for (int row = m_Row1; row <= m_Row2; row++)
					for (int column = m_Column1; column <= m_Column2; column++)
						m_Sheet.SetValue(row, column, value);
			}
		}
	}
}
