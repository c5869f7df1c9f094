// Stand-in for Outlook's ContactItem and DistListItem (IxsaRex.OUTLOOK9.Interop): .contact and .distlist files of the store of OutlookStore.cs.
namespace IxsaRex.OUTLOOK9.Interop
{
    /// <summary>A contact; each member is the file's key of that name.</summary>
    public class ContactItem
    {
        private ItemFile m_File;

        internal ContactItem(ItemFile file)
        {
            m_File = file;
        }

        internal ItemFile File
        {
            get { return m_File; }
        }

        /// <summary>The FullName key, else first and last name.</summary>
        public string FullName
        {
            get
            {
                string fullName = m_File.Get("FullName");
                return fullName != "" ? fullName : (FirstName + " " + LastName).Trim();
            }
        }

        /// <summary>
        /// These members can only be read in this stub, and only Email1Address has a setter, while
        /// Outlook lets a contact's properties be set as well.
        /// </summary>
        public string FirstName { get { return m_File.Get("FirstName"); } }
        public string LastName { get { return m_File.Get("LastName"); } }
        public string JobTitle { get { return m_File.Get("JobTitle"); } }
        public string CompanyName { get { return m_File.Get("CompanyName"); } }
        public string Categories { get { return m_File.Get("Categories"); } }
        public string BusinessAddress { get { return m_File.Get("BusinessAddress"); } }
        public string BusinessAddressCity { get { return m_File.Get("BusinessAddressCity"); } }
        public string BusinessAddressCountry { get { return m_File.Get("BusinessAddressCountry"); } }
        public string BusinessAddressPostalCode { get { return m_File.Get("BusinessAddressPostalCode"); } }
        public string BusinessAddressState { get { return m_File.Get("BusinessAddressState"); } }
        public string BusinessAddressStreet { get { return m_File.Get("BusinessAddressStreet"); } }
        public string BusinessFaxNumber { get { return m_File.Get("BusinessFaxNumber"); } }
        public string BusinessHomePage { get { return m_File.Get("BusinessHomePage"); } }
        public string BusinessTelephoneNumber { get { return m_File.Get("BusinessTelephoneNumber"); } }
        public string HomeAddress { get { return m_File.Get("HomeAddress"); } }
        public string HomeAddressCity { get { return m_File.Get("HomeAddressCity"); } }
        public string HomeAddressCountry { get { return m_File.Get("HomeAddressCountry"); } }
        public string HomeAddressPostalCode { get { return m_File.Get("HomeAddressPostalCode"); } }
        public string HomeAddressState { get { return m_File.Get("HomeAddressState"); } }
        public string HomeAddressStreet { get { return m_File.Get("HomeAddressStreet"); } }
        public string HomeFaxNumber { get { return m_File.Get("HomeFaxNumber"); } }
        public string HomeTelephoneNumber { get { return m_File.Get("HomeTelephoneNumber"); } }
        public string MailingAddress { get { return m_File.Get("MailingAddress"); } }
        public string MailingAddressCity { get { return m_File.Get("MailingAddressCity"); } }
        public string MailingAddressCountry { get { return m_File.Get("MailingAddressCountry"); } }
        public string MailingAddressPostalCode { get { return m_File.Get("MailingAddressPostalCode"); } }
        public string MailingAddressState { get { return m_File.Get("MailingAddressState"); } }
        public string MailingAddressStreet { get { return m_File.Get("MailingAddressStreet"); } }

        /// <summary>Written to the file by Save.</summary>
        public string Email1Address
        {
            get { return m_File.Get("Email1Address"); }
            set { m_File.Set("Email1Address", value); }
        }

        public void Save()
        {
            m_File.Save();
        }

        /// <summary>olSave saves what was changed.</summary>
        public void Close(OlInspectorClose saveMode)
        {
            if (saveMode == OlInspectorClose.olSave && m_File.Changed)
                m_File.Save();
        }
    }

    /// <summary>A distribution list; its members are the file's Member lines.</summary>
    public class DistListItem
    {
        private ItemFile m_File;

        internal DistListItem(ItemFile file)
        {
            m_File = file;
        }

        internal ItemFile File
        {
            get { return m_File; }
        }

        /// <summary>
        /// The entry id here is the list file's path relative to the store, parts joined by '/',
        /// unlike Outlook's opaque hexadecimal identifier.
        /// </summary>
        public string EntryID { get { return OutlookStore.EntryID(m_File.Path); } }

        public string DLName { get { return m_File.Get("DLName"); } }

        /// <summary>Nothing of a list can be changed here, so there is nothing to save.</summary>
        public void Close(OlInspectorClose saveMode)
        {
        }
    }
}
