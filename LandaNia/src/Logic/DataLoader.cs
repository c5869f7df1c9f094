/*
 * Defines a recipient source that exposes its fields, customers and storage adapter. It derives
 * mail, fax and bounce-recovery abilities from field names and shows a loading screen while data
 * loads. The Outlook loader loads lazily: the first read of its fields or customers asks the user
 * for a contact folder or distribution list. The adapter then turns the chosen items into
 * customers. The bounced-email updater walks those customers, appends a parameter to matching
 * addresses and writes each changed address back to the source once.
 */
using System;
using LandaNia.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LandaNia.DataLoadeFRMS;

namespace LandaNia.Logic
{
    [Serializable()]
    public abstract class DataLoaderAndMapper
    {
        public abstract string LoadedDatabaseInfo
        {
            get;
        }
        public abstract String SourceFile
        {
            get;
        }

        public abstract FieldCollection FieldsAvailableInSource
        {
            get;
        }

        public  abstract Type TypeOfCustomer
        {
            get;
        }
        public abstract CustomerCollection GetCustomers
        {
            get;
        }
        public abstract DataStorageAdapter DataStorageAdapter
        {
            get;
        }
        public abstract  void RemapData();
        public abstract void ReloadData();
        public abstract void TryToLoadData();
        
        
        /// <summary>
        /// The loading screen currently tracked; each BeginLoadingData replaces it.
        /// </summary>
        LoadingScreenNotifier lsNotifier;

        public virtual string ProgramLoadedFrom
        {
            get
            {
                return DataStorageAdapter.ProgramName;
            }
        }

        public bool CanMail
        {
            get
            {
                // Checks for a field named exactly Mail; on the Outlook loader, reading
                // FieldsAvailableInSource can itself start a load and its dialog.
                return FieldsAvailableInSource != null && FieldsAvailableInSource.Contains("Mail");
            }
        }
        public bool CanFax
        {
            get
            {
                return FieldsAvailableInSource != null && FieldsAvailableInSource.Contains("Fax");
            }
        }
        protected void BeginLoadingData()
        {
            // Hides any screen left from an earlier load first, since the reference to it is
            // overwritten a few lines below.
            EndLoadingData();
            string message = string.Format(ResLocator.GetResStr(ResLocator.UIResManager, "RES_INFO_LoadingRecipients"), ProgramLoadedFrom);
            lsNotifier = new LoadingScreenNotifier();
            lsNotifier.CreateLoadingScreen(DataStorageAdapter.ProgramIcon, message);
        }
        protected void EndLoadingData()
        {
            if (lsNotifier != null)
                lsNotifier.HideLoadingScreen();
        }
        public bool CanPrint
        {
            get
            {
                return true;
            }
        }

        public bool CanRecoverBouncedMails
        {
            get
            {
                // Bounce recovery needs both a Mail and a Name field.
                return FieldsAvailableInSource != null && FieldsAvailableInSource.Contains("Mail") &&
                        FieldsAvailableInSource.Contains("Name");
            }
        }
    }

    [Serializable()]
    public class OutlookDataLoader
        : DataLoaderAndMapper, ISerializable
    {
        FieldCollection m_FieldsAvailableInSource;
        CustomerCollection m_CusCollection;

        OutlookDataStorageAdapter m_OutlookAdapter;
        bool m_DataLoaded=false;

        public OutlookDataLoader()
        {
            m_OutlookAdapter = new OutlookDataStorageAdapter();
            OutlookCustomer c = new OutlookCustomer();
            // The field list comes from a blank Outlook customer, and every field is then typed as
            // string.
            m_FieldsAvailableInSource = c.Fields;
            foreach (Field f in m_FieldsAvailableInSource)
            {
                f.TypeOfField = typeof(string);
            }
            
       }
        /// <summary>
        /// Reads nothing from info, and GetObjectData writes nothing, so a deserialized loader
        /// starts unloaded and asks the user again on first access.
        /// </summary>
        public OutlookDataLoader(SerializationInfo info, StreamingContext context)
            : this()
        {
        }
        public override string LoadedDatabaseInfo
        {
            get
            {
                return "Contacts from outlook";
            }
        }
        public override string SourceFile
        {
            get
            {
                return "";
            }
        }
        public override FieldCollection FieldsAvailableInSource
        {
            get
            {
                TryToLoadData();
                return m_FieldsAvailableInSource;
            }
        }
        public override CustomerCollection GetCustomers
        {
            get
            {
                TryToLoadData();
                return m_CusCollection;
            }
        }
        public override Type TypeOfCustomer
        {
            get
            {
                return typeof(OutlookCustomer);
            }
        }

        /// <summary>
        /// Loads even when data is already loaded, unlike TryToLoadData.
        /// </summary>
        public override void ReloadData()
        {
            LoadData();
        }

        public override void RemapData()
        {
        }
        public override DataStorageAdapter DataStorageAdapter
        {
            get
            {
                return m_OutlookAdapter;
            }
        }

        public override void TryToLoadData()
        {
            // The flag is set in LoadData's finally block, so after a failed load this no longer
            // retries.
            if (!m_DataLoaded)
                LoadData();
        }
        
        void LoadData()
        {
            Exception ex=null;
            try
            {
                // The chooser dialog runs before the loading screen is shown; cancelling it throws
                // here, so only the hide step in finally runs.
                System.Collections.ArrayList start =GetAllContactItems();
                BeginLoadingData();
                m_CusCollection = m_OutlookAdapter.GetAllContacts(start);
            }
            catch (Exception exc)
            {
                // The caught exception is held so the finally block can mark the load done and
                // hide the screen before throwing a resource message in its place.
                ex = exc;
            }
            finally
            {
                m_DataLoaded = true;
                EndLoadingData();
                if (ex!=null)
                    throw new Exception(ResLocator.GetResStr(ResLocator.UIResManager, "RES_LOG_CouldNotLoadFromOutlook"));
            }
        }
        void GetContactFolderOrDistriList(out IxsaRex.OUTLOOK9.Interop.MAPIFolder folder, out IxsaRex.OUTLOOK9.Interop.DistListItem distList)
        {
            folder = null;
            distList = null;
            OutlookContactFolderChooser ocpSel = new OutlookContactFolderChooser();
            ocpSel.ShowDialog();
            // On any other dialog result both outputs stay null, which GetAllContactItems turns
            // into an exception.
            if (ocpSel.DialogResult == DialogResult.OK)
            {
                folder = ocpSel.ChosenFolder;
                distList = ocpSel.ChosenDistributionList;
            }
        }
        System.Collections.ArrayList GetAllContactItems()
        {
            IxsaRex.OUTLOOK9.Interop.MAPIFolder folder;
            IxsaRex.OUTLOOK9.Interop.DistListItem distList;

            System.Collections.ArrayList start = new System.Collections.ArrayList();
            GetContactFolderOrDistriList(out folder, out distList);
            if (folder!=null )
            {
                IxsaRex.OUTLOOK9.Interop.Items subjectList = folder.Items;
                // Outlook item collections are indexed from 1, so the loop runs from 1 through
                // Count inclusive.
                for (int i = 1; i <= subjectList.Count; i++)
                {
                    start.Add(subjectList.Item(i));
                }
            }
            else if (distList!=null)
            {
                // A distribution list is passed on as a single entry, not as its members.
                start.Add(distList);
            }
            else
                throw new Exception("No folder chosen");
            return start;
        }

        // Serialization function.
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
    }

    public class BouncedEmailsUpdater
    {
        DataLoaderAndMapper m_dataLAM;
        public BouncedEmailsUpdater(DataLoaderAndMapper dataLAM)
        {
            m_dataLAM = dataLAM;
        }
        public CustomerCollection UpdateDataSourceOfBouncedEmails(string[] EmailAddresses, string parameterToAdd)
        {
            CustomerCollection updatedCol = new CustomerCollection();
            System.Collections.Specialized.StringCollection done = new System.Collections.Specialized.StringCollection();
            // Indexes the field list by the name Mail, so the source must have that field;
            // CanRecoverBouncedMails checks for it.
            Field emailField = m_dataLAM.FieldsAvailableInSource["Mail"];
            foreach (Customer c in m_dataLAM.GetCustomers)
            {
                // Matches with Equals, so the address must equal a list entry exactly.
                if (Array.IndexOf(EmailAddresses, c.Mail) > -1)
                {
                    // The first mapped name is the column written back in the data source.
                    string fieldNameInDataSource = emailField.MappingFields[0];
                    // Read before AddEmailParameter is called, so UpdateValue receives the value
                    // from before the call as well as the one after it.
                    string oldAddress = c.Fields["Mail"].Value.ToString();
                    c.AddEmailParameter(0,parameterToAdd);
                    // done is keyed by c.Mail as read after the parameter is added, so customers
                    // that end with the same value cause only one UpdateValue call.
                    if (!done.Contains(c.Mail))
                    {
                        m_dataLAM.DataStorageAdapter.UpdateValue(fieldNameInDataSource, c.Fields["Mail"].Value, oldAddress);
                        done.Add(c.Mail);
                    }
                    // Every matching customer is returned, including those whose write-back was
                    // skipped.
                    updatedCol.Add(c);
                }
            }
            return updatedCol;
        }
    }
}
