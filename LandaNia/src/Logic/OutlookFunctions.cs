using System;
using System.Windows.Forms;

namespace LandaNia.Logic
{
    /// <summary>
    /// Summary description for OutlookFunctions.
    /// </summary>
	public class OutlookFunctions
	{
		#region Members
        /// <summary>
        /// Set only by the static constructor; stays false if the registry lookup or version read
        /// fails.
        /// </summary>
        private static bool OutlookInstalled = false;
        private static int OutlookVersion = -1;
        private static Redemption.RDOSession m_RDOSession = null;
        private static IxsaRex.OUTLOOK9.Interop.Application m_OutlookApp = null;
        private static IxsaRex.OUTLOOK9.Interop.NameSpace m_NameSpace = null;
		#endregion

		#region implementation
        // Class constructor
        static OutlookFunctions()
        {
            try
            {
                // Check if Outlook is installed by reading the Registry
                string outlookRegPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";
                // App Paths under HKLM is read; a missing key leaves Outlook marked as not
                // installed with version -1.
                Microsoft.Win32.RegistryKey outlookKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(outlookRegPath);
                if (outlookKey != null)
                {
                    // If the default value points to an existing file, Outlook is installed
                    string frontValue = outlookKey.GetValue("", true).ToString();
                    System.IO.FileInfo outlookPath = new System.IO.FileInfo(frontValue);
                    if (outlookPath.Exists)
                    {
                        System.Diagnostics.FileVersionInfo info = System.Diagnostics.FileVersionInfo.GetVersionInfo(frontValue);
                        // Only the major file version is kept, e.g. 9 for an Outlook 2000
                        // executable, 16 for a later one.
                        OutlookVersion = info.FileMajorPart;
                        OutlookInstalled = (OutlookVersion >= 9); //need outlook 2000 to load this
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        // is the Outlook user interface in English?
        public static bool IsLanguageEnglish
        {
            get
            {
                // Going through the Application property may start a reconnect before the language
                // is read.
                int i = Application.LanguageSettings.get_LanguageID(Office.MsoAppLanguageID.msoLanguageIDUI);
                // 1033 and 2057 are the English (US) and English (UK) locale IDs; any other UI
                // language returns false.
                return (i == 2057 || i == 1033);
            }
        }

        // is the user logged on to outlook?
        public static bool IsLoggedOn
		{
			get
			{
                return (m_RDOSession != null ? m_RDOSession.LoggedOn : false);
            }
		}

        // returns the Redemption session
        public static Redemption.RDOSession RDOSession
		{
			get
			{
                // Every accessor below first probes the session, so a closed Outlook is
                // reconnected lazily on next use.
                CheckIfOutlookIsStilActive();
                return m_RDOSession;
			}
		}

        // returns the COM object for Outlook
        public static IxsaRex.OUTLOOK9.Interop.Application Application
		{
			get
			{
                CheckIfOutlookIsStilActive();
                return m_OutlookApp;
			}
		}

		// gets a handle to the current MAPI NameSpace
        public static IxsaRex.OUTLOOK9.Interop.NameSpace MapiNameSpace
		{
			get
			{
                CheckIfOutlookIsStilActive();
				return m_NameSpace;
			}
		}

		// gets a handle on the users root folder
        public static IxsaRex.OUTLOOK9.Interop.MAPIFolder UserMailBoxFolder
		{
			get
			{
                CheckIfOutlookIsStilActive();

                IxsaRex.OUTLOOK9.Interop.MAPIFolder returnValue = null;

                // Find root
                // There could be more than one root folder in mapi
                // Each logged in account could have one or more.
                if (MapiNameSpace != null)
                {
                    IxsaRex.OUTLOOK9.Interop.Folders rootFolders = MapiNameSpace.Folders;
                    IxsaRex.OUTLOOK9.Interop.MAPIFolder mapiFolder = rootFolders.GetFirst();
                    // Count bounds the GetFirst/GetNext walk so it stops even if GetNext keeps
                    // returning folders.
                    int count = rootFolders.Count;
                    while(mapiFolder != null && returnValue == null && count > 0)
                    {
                        // This is the user information store (personal folders)
                        if (mapiFolder.DefaultItemType == IxsaRex.OUTLOOK9.Interop.OlItemType.olMailItem)
                        {
                            returnValue = mapiFolder;
                        }
                        mapiFolder = rootFolders.GetNext();
                        count--;
                    }
                }
				return returnValue;
			}
		}

        // tests whether outlook is installed
        public static bool IsOutlookInstalled
		{
			get
			{
                return OutlookInstalled;
			}
		}
        
        public static void ReConnect()
        {
            ConnectToOutlook();
        }

        private static void CheckIfOutlookIsStilActive()
        {
            if (m_NameSpace == null)
            {
                // Outlook has been closed
                ReConnect();
            }
            else
            {
                try
                {
                    // A cheap call used only as a liveness probe; any COM failure is taken to mean
                    // Outlook was closed.
                    m_NameSpace.GetDefaultFolder(IxsaRex.OUTLOOK9.Interop.OlDefaultFolders.olFolderInbox);
                }
                catch (Exception)
                {
                    // Outlook has been closed
                    ReConnect();
                }
            }
        }

        // establish the connection to Outlook
        private static void ConnectToOutlook()
        {
            try
            {
                m_OutlookApp = new IxsaRex.OUTLOOK9.Interop.ApplicationClass();
                m_NameSpace = m_OutlookApp.GetNamespace("MAPI");
                // Logs on with the current profile and may show the profile dialog; failures leave
                // fields partly set and are only traced.
                m_NameSpace.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                m_RDOSession = new Redemption.RDOSessionClass();
                // Redemption gets its own logon, so IsLoggedOn reflects this session and not the
                // Outlook one.
                m_RDOSession.Logon("", "", false, false, 0, false);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
        }

        // disconnect us from the Outlook session
        private static void DisconnectFromOutlook()
        {
			try
			{
                // If either logoff throws, the fields are not cleared and the next accessor still
                // sees the old objects.
                m_NameSpace.Logoff();
                if (m_RDOSession.LoggedOn)
                {
                    m_RDOSession.Logoff();
                }

                m_NameSpace = null;
                m_RDOSession = null;
                m_OutlookApp = null;
			}
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }
		}



		#endregion

        public static void CleanUpResources()
        {
            DisconnectFromOutlook();
        }
    }
}
