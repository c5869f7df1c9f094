/*
 * Queries and changes printers on the local machine. Installed printer names come from
 * PrinterSettings and the default printer from a fresh PrintDocument. Setting the default printer
 * and listing queued jobs go through the WMI classes Win32_Printer and Win32_PrintJob in
 * root\CIMV2. Each call asks the system again; nothing is cached between calls.
 */
using System;
using System.Collections.Specialized;
using System.Management;

namespace LandaNia.Logic
{
    public class PrintInformation
    {
        #region Installed Printers
        public static StringCollection InstalledPrinters()
        {
            StringCollection printerList = new StringCollection();

            System.Drawing.Printing.PrinterSettings.StringCollection installPrinters;
            installPrinters = System.Drawing.Printing.PrinterSettings.InstalledPrinters;
            foreach (String strInstPrinter in installPrinters)
            {
                printerList.Add(strInstPrinter);
            }

            return printerList;
        }

        public static bool DoesPrinterExist(string printer)
        {
            // Builds a fresh list on each call; StringCollection.Contains compares with Equals, so
            // the match is exact and case-sensitive.
            return InstalledPrinters().Contains(printer);
        }
        #endregion

        #region Default Printer
        
        public static string GetDefaultPrinter()
        {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // A new PrintDocument starts with the system default printer selected, so its printer
            // name is the default printer's name.
            return pd.PrinterSettings.PrinterName;
        }

        public static void SetDefaultPrinter(string PrinterID)
        {
            ManagementPath path = new ManagementPath();
            ManagementBaseObject outArgs = null;

            path.Server = System.Environment.MachineName;
            path.NamespacePath = ("root\\CIMV2");
            // Backslashes and single quotes are escaped for the quoted key in the WMI object path,
            // so \\srv\lab becomes \\\\srv\\lab; a null ID formats as DeviceID=''.
            string escapedPrinterID = PrinterID == null ? null : PrinterID.Replace("\\", "\\\\").Replace("'", "\\'");
            string relPath = string.Format("Win32_Printer.DeviceID='{0}'", escapedPrinterID);
            path.RelativePath = relPath;
            try
            {
                ManagementObject defaultPrinter = new ManagementObject(path);
                // The method is invoked without input parameters; any failure is only written to
                // the console, and the caller gets no result.
                defaultPrinter.InvokeMethod("SetDefaultPrinter", outArgs, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #endregion

        #region Printer Jobs
        public static string GetLastPrintJob(string printerName)
        {
            StringCollection printJobCollection = GetPrintJobsCollection(printerName);

            if (printJobCollection.Count > 0)
            {
                // Returns the first job in the order WMI listed them, or an empty string when that
                // printer has no jobs.
                return printJobCollection[0];
            }
            else
            {
                return "";
            }
        }

        public static StringCollection GetPrintJobsCollection(string printerName)
        {
            StringCollection printJobCollection = new StringCollection();

            // Fetches the jobs of every printer; filtering by printer happens in the loop below.
            string scope = "SELECT * FROM Win32_PrintJob";
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope);
            ManagementObjectCollection results = searcher.Get();
            foreach (ManagementObject obj in results)
            {
                String fullPrinterName = obj.Properties["Name"].Value.ToString();
                // A job's Name holds the printer name, a comma and the job number, so "Office, 12"
                // gives "Office", which is then compared to printerName ignoring case.
                string currPrinterName = fullPrinterName.Split(',')[0];

                string currPrintJobName = obj.Properties["Document"].Value.ToString();

                if (string.Compare(currPrinterName, printerName, true) == 0)
                {
                    printJobCollection.Add(currPrintJobName);
                }
            }

            return printJobCollection;
        }

        #endregion
    }
}
