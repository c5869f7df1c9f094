using System.Threading;
using LandaNia.Logic;

namespace LandaNia.Data.SingleDocumentSenders
{
    public partial class HTMLFaxer
    {
        /// <summary>
        /// Polls the fax queue every half second until the job has left it (sent) or the device
        /// reports it failed or without a line; jobStatus holds the last status read.
        /// </summary>
        private void WaitTillFaxJobIsComplete(int faxID, ref WinFax.FaxQueueStatus jobStatus)
        {
            WinFax.FaxQueueStatus status;
            while (m_WinFax.GetJobStatus(faxID, out status))
            {
                jobStatus = status;
                if (status == WinFax.FaxQueueStatus.JS_FAILED || status == WinFax.FaxQueueStatus.JS_NOLINE)
                {
                    return;
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Puts back the user's MonitorOnSend value that StartSending saved before turning the fax
        /// monitor off.
        /// </summary>
        private void RestoreUserMonitorOnSend()
        {
            if (ReadyToSend && LandaniaPreferences.Instance.DisableFaxMonitor)
            {
                Microsoft.Win32.RegistryKey registryKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Fax\UserInfo", true);
                if (registryKey != null)
                {
                    registryKey.SetValue("MonitorOnSend", m_UserMonitorOnSend);
                    registryKey.Close();
                }
            }
        }
    }
}
