// Stand-in for Outlook's NameSpace (IxsaRex.OUTLOOK9.Interop): the MAPI session over the file store of OutlookStore.cs.
using System;
using System.IO;

namespace IxsaRex.OUTLOOK9.Interop
{
    public class NameSpace
    {
        private bool m_LoggedOff = false;
        private Folders m_Folders = new Folders(null);

        /// <summary>The top-level folders: the store. Always the same collection, so GetNext goes on from GetFirst.</summary>
        public Folders Folders
        {
            get
            {
                CheckSession();
                return m_Folders;
            }
        }

        public void Logon(object profile, object password, object showDialog, object newSession)
        {
            m_LoggedOff = false;
        }

        public void Logoff()
        {
            m_LoggedOff = true;
        }

        /// <summary>The default folder (olFolderInbox: "Inbox") below the store, made when missing.</summary>
        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            CheckSession();
            string path = Path.Combine(OutlookStore.Root, "Inbox");
            Directory.CreateDirectory(path);
            return new MAPIFolder(path);
        }

        private void CheckSession()
        {
            if (m_LoggedOff)
                throw new InvalidOperationException("The session has been logged off.");
        }
    }
}
