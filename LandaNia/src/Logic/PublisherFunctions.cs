/*
 * Checks once, in the static constructor, whether the program registered under App Paths as
 * MSPUB.EXE exists with a file major version of 11 or more. The answer is cached for
 * IsPublisherInstalled.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

namespace LandaNia.Logic
{
	/// <summary>
	/// Summary description for PublisherFunctions.
	/// </summary>
	public class PublisherFunctions
	{
        private static bool m_IsPublisherInstalled = false;

        static PublisherFunctions()
        {
            m_IsPublisherInstalled = TestIfPublisherIsInstalled();
        }

        public static bool IsPublisherInstalled
        {
            get { return m_IsPublisherInstalled; }
        }

        private static bool TestIfPublisherIsInstalled()
        {
            bool fRetval = false;
            try
            {
                string publisherRegPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\MSPUB.EXE";
                RegistryKey outlookKey = Registry.LocalMachine.OpenSubKey(publisherRegPath);
                if (outlookKey != null)
                {
                    // The key's default value holds the program path. If that value is absent,
                    // GetValue returns the supplied default true, whose text "True" names no file,
                    // so the result stays false.
                    string frontValue = outlookKey.GetValue("", true).ToString();
                    if (System.IO.File.Exists(frontValue))
                    {
                        System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(frontValue);
                        //Publisher 2003 or higher only
                        fRetval = (info.FileMajorPart >= 11);
                    }
                }
            }
            catch (Exception)
            {
            }	
            // Any exception while reading the registry or the file version leaves the result
            // false.
            return fRetval;
        }
    }
}
