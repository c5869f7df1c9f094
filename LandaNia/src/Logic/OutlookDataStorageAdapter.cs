/*
 * Outlook-backed adapter that bypasses the base class's OLE DB path: its schema, data-loading and
 * default-connection overrides all return null. GetAllContacts turns a caller-supplied list of
 * Outlook contact and distribution-list items into OutlookCustomer records and keeps that list in
 * m_Contacts. UpdateValue later walks the same list to write a changed property back to the
 * contacts whose current value matches the old one. The SearchContactItem pair walks the mailbox
 * folder tree depth-first, looking up a contact by full name.
 */
namespace LandaNia.Logic
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using LandaNia.Data;

    [Serializable]
    public class OutlookDataStorageAdapter : DataStorageAdapter
    {
        /// <summary>
        /// The list last passed to GetAllContacts; UpdateValue does nothing until it is set.
        /// </summary>
        private ArrayList m_Contacts;

        public OutlookDataStorageAdapter()
        {
        }

        /// <summary>
        /// Reads nothing from the serialized data, so a deserialized instance starts with no
        /// connection info, an empty table name and no contact list.
        /// </summary>
        public OutlookDataStorageAdapter(SerializationInfo info, StreamingContext context)
        {
        }

        public override string ProgramName
        {
            get
            {
                return "Microsoft Outlook";
            }
        }

        public override System.Drawing.Image ProgramIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a constant, so unlike the base version it never reads StoragePath from the null
        /// connection info.
        /// </summary>
        public override string LoadedDatabaseInfo
        {
            get
            {
                return "MS Outlook";
            }
        }

        protected override ConnectionInfo CreateDefaultConnectionInfo()
        {
            return null;
        }

        protected override DataSet InternalGetData()
        {
            return null;
        }

        public override System.Data.DataColumnCollection GetAllColumnsOfTable()
        {
            return null;
        }

        public CustomerCollection GetAllContacts(ArrayList contactItems)
        {
            CustomerCollection customers = new CustomerCollection();
            // Without Outlook the method returns an empty collection and leaves m_Contacts
            // unchanged.
            if (OutlookFunctions.IsOutlookInstalled)
            {
                IxsaRex.OUTLOOK9.Interop.ContactItem item;
                IxsaRex.OUTLOOK9.Interop.DistListItem distListItem;
                int processed = 0;
                try
                {
                    this.m_Contacts = contactItems;
                    Redemption.SafeDistList safeDistList;
                    int memberIndex;
                    Redemption.SafeRecipient recipient;
                    OutlookCustomer memberCustomer;
                    foreach (object contactObject in this.m_Contacts)
                    {
                        OutlookCustomer contactCustomer;
                        // A fresh Redemption wrapper is made per object; email addresses and
                        // display names are read through it rather than from the contact item.
                        Redemption.SafeContactItem safeContact = new Redemption.SafeContactItemClass();
                        try
                        {
                            if (contactObject is IxsaRex.OUTLOOK9.Interop.ContactItem)
                            {
                                item = (IxsaRex.OUTLOOK9.Interop.ContactItem) contactObject;
                                safeContact.Item = item;
                                contactCustomer = new OutlookCustomer();
                                contactCustomer.Fields["Address"].Value = item.BusinessAddress;
                                contactCustomer.Fields["City"].Value = item.BusinessAddressCity;
                                contactCustomer.Fields["Country"].Value = item.BusinessAddressCountry;
                                contactCustomer.Fields["ZipCode"].Value = item.BusinessAddressPostalCode;
                                contactCustomer.Fields["BusinessState"].Value = item.BusinessAddressState;
                                contactCustomer.Fields["BusinessStreet"].Value = item.BusinessAddressStreet;
                                contactCustomer.Fields["Fax"].Value = item.BusinessFaxNumber;
                                contactCustomer.Fields["BusinessHomePage"].Value = item.BusinessHomePage;
                                contactCustomer.Fields["HomeAddress"].Value = item.HomeAddress;
                                contactCustomer.Fields["HomeCity"].Value = item.HomeAddressCity;
                                contactCustomer.Fields["HomeCountry"].Value = item.HomeAddressCountry;
                                contactCustomer.Fields["HomePostalCode"].Value = item.HomeAddressPostalCode;
                                contactCustomer.Fields["HomeState"].Value = item.HomeAddressState;
                                contactCustomer.Fields["HomeStreet"].Value = item.HomeAddressStreet;
                                contactCustomer.Fields["HomeFaxNumber"].Value = item.HomeFaxNumber;
                                contactCustomer.Fields["MailingAddress"].Value = item.MailingAddress;
                                contactCustomer.Fields["MailingCity"].Value = item.MailingAddressCity;
                                contactCustomer.Fields["MailingCountry"].Value = item.MailingAddressCountry;
                                contactCustomer.Fields["MailingPostalCode"].Value = item.MailingAddressPostalCode;
                                contactCustomer.Fields["MailingState"].Value = item.MailingAddressState;
                                contactCustomer.Fields["MailingStreet"].Value = item.MailingAddressStreet;
                                contactCustomer.Fields["Name"].Value = item.FirstName;
                                contactCustomer.Fields["LastName"].Value = item.LastName;
                                contactCustomer.Fields["JobTitle"].Value = item.JobTitle;
                                contactCustomer.Fields["CompanyName"].Value = item.CompanyName;
                                contactCustomer.Fields["Mail"].Value = safeContact.Email1Address;
                                contactCustomer.Fields["MailDisplayName"].Value = safeContact.Email1DisplayName;
                                contactCustomer.Fields["Mail2"].Value = safeContact.Email2Address;
                                contactCustomer.Fields["MailDisplayName2"].Value = safeContact.Email2DisplayName;
                                contactCustomer.Fields["Categories"].Value = item.Categories;
                                contactCustomer.Fields["HomePhoneNumber"].Value = item.HomeTelephoneNumber;
                                contactCustomer.Fields["BusinessPhoneNumber"].Value = item.BusinessTelephoneNumber;
                                // The wrapper is detached before the item is closed with olSave
                                // and its COM reference released, and the customer is added only
                                // after all of this succeeds.
                                safeContact.Item = null;
                                item.Close(IxsaRex.OUTLOOK9.Interop.OlInspectorClose.olSave);
                                if (Marshal.IsComObject(item)) Marshal.ReleaseComObject(item);
                                customers.Add(contactCustomer);
                            }
                            else if (contactObject is IxsaRex.OUTLOOK9.Interop.DistListItem)
                            {
                                safeDistList = new Redemption.SafeDistListClass();
                                distListItem = (IxsaRex.OUTLOOK9.Interop.DistListItem) contactObject;
                                safeDistList.Item = distListItem;
                                // Distribution-list members are indexed from 1 to MemberCount.
                                // Each member yields a customer with only Mail and Name filled, so
                                // a list of three members adds three records.
                                for (memberIndex = 1; memberIndex <= safeDistList.MemberCount; memberIndex++)
                                {
                                    recipient = safeDistList.GetMember(memberIndex);
                                    memberCustomer = new OutlookCustomer();
                                    memberCustomer.Fields["Mail"].Value = recipient.Address;
                                    memberCustomer.Fields["Name"].Value = recipient.Name;
                                    customers.Add(memberCustomer);
                                }
                                safeDistList.Item = null;
                                distListItem.Close(IxsaRex.OUTLOOK9.Interop.OlInspectorClose.olSave);
                                if (Marshal.IsComObject(distListItem)) Marshal.ReleaseComObject(distListItem);
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // A failing object is skipped by the empty catch above: a contact that
                        // throws before Add is not added, though members of a distribution list
                        // added before the failure remain. Every object, skipped or not, counts
                        // toward the tally, and each 100th one triggers a finalizer wait and a
                        // full collection to free released COM wrappers.
                        processed++;
                        if ((processed % 100) == 0)
                        {
                            GC.WaitForPendingFinalizers();
                            GC.Collect();
                        }
                    }
                }
                catch
                {
                    throw;
                }
            }
            return customers;
        }

        private object SearchContactItem(string entryID)
        {
            // Searches the top-level folders in 1-based order and stops at the first one whose
            // subtree yields a match; null means no folder did.
            int count = OutlookFunctions.MapiNameSpace.Folders.Count;
            object result = null;
            for (int i = 1; (i <= count) && (result == null); i++)
            {
                result = this.SearchContactItem(OutlookFunctions.MapiNameSpace.Folders.Item(i), entryID);
            }
            return result;
        }

        private object SearchContactItem(IxsaRex.OUTLOOK9.Interop.MAPIFolder folder, string entryID)
        {
            int count = folder.Folders.Count;
            object result = null;
            // Only folders whose default item type is contacts are queried. The value is matched
            // against FullName, and a Find that throws counts as no match. Subfolders are searched
            // afterwards, depth-first, until one returns a result.
            if (folder.DefaultItemType == IxsaRex.OUTLOOK9.Interop.OlItemType.olContactItem)
            {
                try
                {
                    result = folder.Items.Find("[FullName] = \"" + entryID + "\"");
                }
                catch (Exception)
                {
                }
            }
            for (int i = 1; (i <= count) && (result == null); i++)
            {
                result = this.SearchContactItem(folder.Folders.Item(i), entryID);
            }
            return result;
        }

        /// <summary>
        /// Reads a public property by name via reflection on the object's runtime type and returns
        /// its ToString text. A null object, an unknown property or a null value all give an empty
        /// string, e.g. GetPropertyValue(null, "JobTitle") returns "".
        /// </summary>
        private string GetPropertyValue(object obj, string propertyName)
        {
            object value = null;
            System.Reflection.PropertyInfo property = null;
            if (obj != null)
            {
                property = obj.GetType().GetProperty(propertyName);
                if (property != null)
                {
                    value = property.GetValue(obj, null);
                }
            }
            if (value != null)
            {
                return value.ToString();
            }
            return "";
        }

        /// <summary>
        /// Needs Outlook and a prior GetAllContacts call. Distribution lists in the list are
        /// skipped, and every contact whose current value matches oldValue is changed, not just the
        /// first.
        /// </summary>
        public override void UpdateValue(string fieldName, object value, object oldValue)
        {
            if (OutlookFunctions.IsOutlookInstalled && (this.m_Contacts != null))
            {
                IxsaRex.OUTLOOK9.Interop.ContactItem item;
                Redemption.SafeContactItem safeContact = new Redemption.SafeContactItemClass();
                for (int i = 0; i < this.m_Contacts.Count; i++)
                {
                    if (this.m_Contacts[i] is IxsaRex.OUTLOOK9.Interop.ContactItem)
                    {
                        item = (IxsaRex.OUTLOOK9.Interop.ContactItem) this.m_Contacts[i];
                        // Field names containing "email" in any case are read through the
                        // Redemption wrapper, others from the contact item itself. The wrapper
                        // stays attached to the last contact it was given.
                        bool isEmailField = fieldName.ToLower().IndexOf("email") > -1;
                        if (isEmailField)
                        {
                            safeContact.Item = item;
                        }
                        // The comparison is string.Equals(object), so it holds only when oldValue
                        // is a string with the same text; a boxed 5 never equals "5".
                        if ((isEmailField && this.GetPropertyValue(safeContact, fieldName).Equals(oldValue)) || (!isEmailField && this.GetPropertyValue(item, fieldName).Equals(oldValue)))
                        {
                            System.Type type = item.GetType();
                            try
                            {
                                // The new value is set on the contact item by name, even for email
                                // fields, and saved at once; a failing set or save is ignored and
                                // the loop moves on.
                                type.InvokeMember(fieldName, System.Reflection.BindingFlags.SetProperty | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, item, new object[] { value });
                                item.Save();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
    }
}
