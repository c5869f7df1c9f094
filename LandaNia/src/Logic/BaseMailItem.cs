/*
 * Wraps an item taken from an Outlook folder and reaches its members by late binding through
 * Type.InvokeMember on the item's runtime type, so the same code serves any item that exposes
 * members with these names. IsBaseMailItem lets callers keep only mail and report items before
 * wrapping them. Every read or call catches its own exception, writes it to debug output and falls
 * back to a default: DateTime.MinValue, false or an empty string for reads, and nothing for
 * Delete, Save and the UnRead setter. Callers therefore cannot tell a failure from a real default
 * value.
 */
using System;
using Outlook = IxsaRex.OUTLOOK9.Interop;

namespace LandaNia.Logic
{
    /// <summary>
    /// Summary description for BaseMailItem.
    /// </summary>
    internal class BaseMailItem
    {
        #region Members
        /// <summary>
        /// The wrapped item; every member below acts on it, and it is never replaced after
        /// construction.
        /// </summary>
        private object m_Item = null;
        /// <summary>
        /// Runtime type of m_Item, looked up once and reused as the target of each InvokeMember
        /// call.
        /// </summary>
        private Type m_Type = null;
        #endregion

        public BaseMailItem(object itemFromOutlookFolder)
        {
            m_Item = itemFromOutlookFolder;
            // A null item makes GetType throw here, so callers must pass a real item, such as one
            // that passed IsBaseMailItem.
            m_Type = itemFromOutlookFolder.GetType();
        }

        public static bool IsBaseMailItem(object itemFromOutlookFolder)
        {
            // True for Outlook.MailItem and Outlook.ReportItem only; any other folder item, or
            // null, gives false.
            bool b =  ((itemFromOutlookFolder is Outlook.MailItem
                     || itemFromOutlookFolder is Outlook.ReportItem));

            return b;
        }

        #region Properties
        public DateTime ReceivedTime
        {
            get
            {
                object obj = null;
                try
                {
                    // Reads the item's CreationTime member; GetField together with GetProperty
                    // lets InvokeMember match either a field or a property of that name.
                    obj = m_Type.InvokeMember("CreationTime", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty, null, m_Item, new object[] { });
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }

                // When the read failed, obj stays null and the result is DateTime.MinValue, which
                // callers can test as meaning no date.
                DateTime returnValue = DateTime.MinValue;
                if (obj != null)
                {
                    returnValue = (DateTime)obj;
                }
                return returnValue;
            }
        }

        public string MessageClass
        {
            get
            {
                return GetStringProperty("MessageClass");
            }
        }

        public bool UnRead
        {
            get
            {
                object obj = null;
                try
                {
                    obj = m_Type.InvokeMember("UnRead", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty, null, m_Item, new object[] { });
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }

                // A failed read yields false, the same value as an item that really has been read.
                bool returnValue = false;
                if (obj != null)
                {
                    returnValue = (bool)obj;
                }
                return returnValue;
            }
            set
            {
                try
                {
                    // Writes the flag on the wrapped item; an error is only logged, so the
                    // assignment may have no effect without the caller knowing.
                    m_Type.InvokeMember("UnRead", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetField | System.Reflection.BindingFlags.SetProperty, null, m_Item, new object[] { value });
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.Message);
                    System.Diagnostics.Debug.WriteLine(ex.ToString()); 
                }
            }
        }

        public string To
        {
            get { return GetStringProperty("To"); }
        }
        public string Subject
        {
            get { return GetStringProperty("Subject"); }
        }
        public string SenderName
        {
            get { return GetStringProperty("SenderName"); }
        }
        public string Body
        {
            get { return GetStringProperty("Body"); }
        }

        /// <summary>
        /// The item's property of that name as text, or an empty string when it is null or cannot
        /// be read.
        /// </summary>
        private string GetStringProperty(string name)
        {
            object obj = null;
            try
            {
                obj = m_Type.InvokeMember(name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField | System.Reflection.BindingFlags.GetProperty, null, m_Item, new object[] { });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

            // A null member value and a failed read both give string.Empty; any other value is
            // turned into text by its own ToString.
            string returnValue = string.Empty;
            if (obj != null)
            {
                returnValue = obj.ToString();
            }
            return returnValue;
        }

        #endregion

        #region public helper functions

        public void Delete()
        {
            try
            {
                // Calls the item's Delete method with no arguments; this wrapper keeps its
                // reference to the item afterwards.
                m_Type.InvokeMember("Delete", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, m_Item, new object[] { });	
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }

        public void Save()
        {
            try
            {
                // Calls the item's Save method with no arguments; as with Delete, a failure is
                // only written to debug output.
                m_Type.InvokeMember("Save", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod, null, m_Item, new object[] { });
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.ToString());
            }

        }
        #endregion
    }
}
