// Stand-in for Redemption's RDOSession and RDOSessionClass: a session on the Outlook stand-in's file store (stubs/Outlook/OutlookStore.cs).
using System.IO;

namespace Redemption
{
    public interface RDOSession
    {
        bool LoggedOn { get; }
        void Logon(object profileName, object password, object showDialog, object newSession, object parentWindowHandle, object noMailbox);
        void Logoff();
    }

    public class RDOSessionClass : RDOSession
    {
        private bool m_LoggedOn = false;

        public bool LoggedOn
        {
            get { return m_LoggedOn; }
        }

        /// <summary>Logged on when the store's folder is there.</summary>
        public void Logon(object profileName, object password, object showDialog, object newSession, object parentWindowHandle, object noMailbox)
        {
            m_LoggedOn = Directory.Exists(IxsaRex.OUTLOOK9.Interop.OutlookStore.Root);
        }

        public void Logoff()
        {
            m_LoggedOn = false;
        }
    }
}
