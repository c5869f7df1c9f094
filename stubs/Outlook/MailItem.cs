// Stand-in for Outlook's MailItem and ReportItem (IxsaRex.OUTLOOK9.Interop): .eml files of the store of OutlookStore.cs.
using System;

namespace IxsaRex.OUTLOOK9.Interop
{
    /// <summary>A mail; its members come from the file's header lines and body.</summary>
    public class MailItem
    {
        private ItemFile m_File;

        internal MailItem(ItemFile file)
        {
            m_File = file;
        }

        public string MessageClass { get { return OutlookStore.MailClass(m_File); } }
        public string Subject { get { return m_File.Get("Subject"); } }
        public string To { get { return m_File.Get("To"); } }
        public string SenderName { get { return MailParts.SenderName(m_File); } }
        public string Body { get { return m_File.Body; } }
        public DateTime CreationTime { get { return MailParts.CreationTime(m_File); } }

        /// <summary>Kept in the file by Save.</summary>
        public bool UnRead
        {
            get { return MailParts.UnRead(m_File); }
            set { m_File.Set("X-Outlook-UnRead", value ? "true" : "false"); }
        }

        public void Save()
        {
            m_File.Save();
        }

        public void Delete()
        {
            m_File.Delete();
        }
    }

    /// <summary>A delivery report; a mail whose message class starts with "REPORT.".</summary>
    public class ReportItem
    {
        private ItemFile m_File;

        internal ReportItem(ItemFile file)
        {
            m_File = file;
        }

        public string MessageClass { get { return OutlookStore.MailClass(m_File); } }
        public string Subject { get { return m_File.Get("Subject"); } }
        public string To { get { return m_File.Get("To"); } }
        public string SenderName { get { return MailParts.SenderName(m_File); } }
        public string Body { get { return m_File.Body; } }
        public DateTime CreationTime { get { return MailParts.CreationTime(m_File); } }

        /// <summary>Kept in the file by Save.</summary>
        public bool UnRead
        {
            get { return MailParts.UnRead(m_File); }
            set { m_File.Set("X-Outlook-UnRead", value ? "true" : "false"); }
        }

        public void Save()
        {
            m_File.Save();
        }

        public void Delete()
        {
            m_File.Delete();
        }
    }

    /// <summary>What MailItem and ReportItem read from a mail file alike.</summary>
    internal class MailParts
    {
        public static string SenderName(ItemFile mail)
        {
            string name, address;
            OutlookStore.SplitAddress(mail.Get("From"), out name, out address);
            return name;
        }

        /// <summary>The Date header, else the time the file was written.</summary>
        public static DateTime CreationTime(ItemFile mail)
        {
            DateTime date = OutlookStore.ParseMailDate(mail.Get("Date"));
            return date != DateTime.MinValue ? date : System.IO.File.GetLastWriteTime(mail.Path);
        }

        public static bool UnRead(ItemFile mail)
        {
            return mail.Get("X-Outlook-UnRead").ToLowerInvariant() != "false";
        }
    }
}
