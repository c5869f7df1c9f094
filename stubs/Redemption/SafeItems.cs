// Stand-in for Redemption's SafeContactItem, SafeDistList and SafeRecipient: the e-mail fields of the Outlook stand-in's items set through Item.
using IxsaRex.OUTLOOK9.Interop;

namespace Redemption
{
    public interface SafeContactItem
    {
        object Item { get; set; }
        string Email1Address { get; }
        string Email1DisplayName { get; }
        string Email2Address { get; }
        string Email2DisplayName { get; }
    }

    /// <summary>Reads the EmailN keys of the contact's file; a missing display name is "FullName (address)".</summary>
    public class SafeContactItemClass : SafeContactItem
    {
        private ContactItem m_Item = null;

        public object Item
        {
            get { return m_Item; }
            set { m_Item = (ContactItem)value; }
        }

        public string Email1Address { get { return m_Item.File.Get("Email1Address"); } }
        public string Email1DisplayName { get { return DisplayName("Email1"); } }
        public string Email2Address { get { return m_Item.File.Get("Email2Address"); } }
        public string Email2DisplayName { get { return DisplayName("Email2"); } }

        private string DisplayName(string email)
        {
            string displayName = m_Item.File.Get(email + "DisplayName");
            string address = m_Item.File.Get(email + "Address");
            if (displayName == "" && address != "")
                displayName = m_Item.FullName != "" ? m_Item.FullName + " (" + address + ")" : address;
            return displayName;
        }
    }

    public interface SafeDistList
    {
        object Item { get; set; }
        int MemberCount { get; }
        SafeRecipient GetMember(int index);
    }

    /// <summary>The members are the Member lines of the list's file.</summary>
    public class SafeDistListClass : SafeDistList
    {
        private DistListItem m_Item = null;

        public object Item
        {
            get { return m_Item; }
            set { m_Item = (DistListItem)value; }
        }

        public int MemberCount
        {
            get { return m_Item.File.GetAll("Member").Length; }
        }

        /// <summary>The member at the position, from 1.</summary>
        public SafeRecipient GetMember(int index)
        {
            string name, address;
            OutlookStore.SplitAddress(m_Item.File.GetAll("Member")[index - 1], out name, out address);
            return new SafeRecipient(name, address);
        }
    }

    /// <summary>
    /// In this stub a SafeRecipient only holds the name and address split from one Member line of
    /// the list's file; Redemption's SafeRecipient also has members such as Type and Resolve, which
    /// this stub lacks.
    /// </summary>
    public class SafeRecipient
    {
        private string m_Name;
        private string m_Address;

        internal SafeRecipient(string name, string address)
        {
            m_Name = name;
            m_Address = address;
        }

        public string Name { get { return m_Name; } }
        public string Address { get { return m_Address; } }
    }
}
