/*
 * Writes a customer list to a new Excel workbook through COM automation. Row 1 receives each
 * field's Title, and each customer fills one row from row 2 down, with one column per field whose
 * value is looked up by the field's Name. The finished workbook is saved with SaveAs, and any
 * exception is discarded. The finally block restores the thread culture, then quits and releases
 * the hidden Excel instance.
 */
namespace LandaNia.Logic
{
    using System;
    using System.Globalization;
    using System.Threading;
    using LandaNia.Data;
    using IxsaRex.Excel9.Interop;

    public class CustomerSaver
    {
        public static void SaveToExcel(string fileName, CustomerCollection customers, FieldCollection fields)
        {
            IxsaRex.Excel9.Interop.Application application = null;
            // Saved so the finally block can undo the en-US switch that the retry below may make.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                IxsaRex.Excel9.Interop.Workbook workbook;
                application = new IxsaRex.Excel9.Interop.ApplicationClass();
                application.Visible = false;
                try
                {
                    workbook = application.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
                }
                catch
                {
                    // If the first Add throws, the thread culture is switched to en-US and Add is
                    // tried once more; an exception from the retry falls through to the outer
                    // catch.
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                    workbook = application.Workbooks.Add(XlWBATemplate.xlWBATWorksheet);
                }
                _Worksheet activeSheet = (_Worksheet) workbook.Sheets[1];
                int letterA = 0x41;
                for (int i = 0; i < fields.Count; i++)
                {
                    string cell = "";
                    // Column letters: indexes 0 to 25 map to A to Z, and beyond that a two-letter
                    // name is built. For example, i = 27 gives 27 / 26 = 1 -> 'A' and 27 % 26 = 1
                    // -> 'B', so cell AB1.
                    if (i < 0x1a)
                    {
                        cell = ((char)(letterA + i)) + "1";
                    }
                    else
                    {
                        cell = ((char)(letterA + (i / 0x1a) - 1)).ToString() + ((char)(letterA + (i % 0x1a))) + "1";
                    }
                    IxsaRex.Excel9.Interop.Range range = activeSheet.get_Range(cell, cell);
                    string name = fields.GetFieldAt(i).Title;
                    range.Value2 = name;
                }
                for (int j = 0; j < customers.Count; j++)
                {
                    for (int k = 0; k < fields.Count; k++)
                    {
                        string fieldName = fields.GetFieldAt(k).Name;
                        string cellAddress = "";
                        if (k < 0x1a)
                        {
                            // Same column scheme as the header row, with the row number offset by
                            // 2 so customer 0 lands under the header in row 2.
                            cellAddress = ((char)(letterA + k)) + (j + 2).ToString();
                        }
                        else
                        {
                            cellAddress = ((char)(letterA + (k / 0x1a) - 1)).ToString() + ((char)(letterA + (k % 0x1a))) + (j + 2).ToString();
                        }
                        IxsaRex.Excel9.Interop.Range cell = activeSheet.get_Range(cellAddress, cellAddress);
                        cell.Value2 = customers[j].Fields[fieldName].Value;
                    }
                }
                workbook.SaveAs(fileName, XlFileFormat.xlWorkbookNormal, null, null, false, false, XlSaveAsAccessMode.xlShared, null, true, null, null);
            }
            catch (Exception)
            {
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
                if (application != null)
                {
                    application.Quit();
                    Helpers.ReleaseComObject(application);
                }
            }
        }

        /// <summary>
        /// Assigns a cell's Value through late-bound reflection (InvokeMember with SetProperty)
        /// rather than the typed Value2 property used above.
        /// </summary>
        private static void SetCellValue(IxsaRex.Excel9.Interop.Range cell, object val)
        {
            object[] args = new object[] { val };
            cell.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, cell, args);
        }
    }
}
