// Stand-in for Outlook's MailItem and ReportItem (IxsaRex.OUTLOOK9.Interop): .eml files of the store of OutlookStore.cs.
using System;

namespace IxsaRex.OUTLOOK9.Interop
{
    /// <summary>What MailItem and ReportItem read from a mail file alike: its header lines and body.</summary>
    public abstract class MailFileItem
    {
        private ItemFile m_File;

        internal MailFileItem(ItemFile file)
        {
            m_File = file;
        }

        public string MessageClass { get { return OutlookStore.MailClass(m_File); } }
        public string Subject { get { return m_File.Get("Subject"); } }
        public string To { get { return m_File.Get("To"); } }

        public string SenderName
        {
            get
            {
                string name, address;
                OutlookStore.SplitAddress(m_File.Get("From"), out name, out address);
                return name;
            }
        }

        public string Body { get { return m_File.Body; } }

        /// <summary>The Date header, else the time the file was written.</summary>
        public DateTime CreationTime
        {
            get
            {
                DateTime date = OutlookStore.ParseMailDate(m_File.Get("Date"));
                return date != DateTime.MinValue ? date : System.IO.File.GetLastWriteTime(m_File.Path);
            }
        }

        /// <summary>Kept in the file by Save.</summary>
        public bool UnRead
        {
            get { return m_File.Get("X-Outlook-UnRead").ToLowerInvariant() != "false"; }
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

    /// <summary>A mail.</summary>
    public class MailItem : MailFileItem
    {
        internal MailItem(ItemFile file) : base(file)
        {
        }
    }

    /// <summary>A delivery report; a mail whose message class starts with "REPORT.".</summary>
    public class ReportItem : MailFileItem
    {
        internal ReportItem(ItemFile file) : base(file)
        {
        }
    }
}
