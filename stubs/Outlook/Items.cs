// Stand-in for Outlook's Items (IxsaRex.OUTLOOK9.Interop): the item files of a folder of the file store of OutlookStore.cs.
using System;
using System.Collections;
using System.Reflection;
using System.Text.RegularExpressions;

namespace IxsaRex.OUTLOOK9.Interop
{
    /// <summary>The items of a folder, read anew from its files on each call.</summary>
    public class Items : IEnumerable
    {
        private MAPIFolder m_Folder;

        internal Items(MAPIFolder folder)
        {
            m_Folder = folder;
        }

        public int Count
        {
            get { return OutlookStore.ItemFiles(m_Folder.Path).Length; }
        }

        /// <summary>The item at the position, from 1.</summary>
        public object Item(object index)
        {
            string[] files = OutlookStore.ItemFiles(m_Folder.Path);
            int i = Convert.ToInt32(index);
            if (i < 1 || i > files.Length)
                throw new IndexOutOfRangeException("No item at " + i);
            return OutlookStore.OpenItem(files[i - 1]);
        }

        public IEnumerator GetEnumerator()
        {
            ArrayList items = new ArrayList();
            foreach (string file in OutlookStore.ItemFiles(m_Folder.Path))
                items.Add(OutlookStore.OpenItem(file));
            return items.GetEnumerator();
        }

        /// <summary>The first item that a filter "[Member] = "value"" (or 'value') fits, case ignored; null if none.</summary>
        public object Find(string filter)
        {
            Match match = Regex.Match(filter, "^\\s*\\[([^\\]]+)\\]\\s*=\\s*(\"([^\"]*)\"|'([^']*)')\\s*$");
            if (!match.Success)
                throw new ArgumentException("Cannot parse the filter: " + filter);
            string member = match.Groups[1].Value;
            string value = match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Value;
            foreach (object item in this)
            {
                PropertyInfo property = item.GetType().GetProperty(member, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    continue;
                object itemValue = property.GetValue(item, null);
                if (itemValue != null && string.Compare(itemValue.ToString(), value, StringComparison.OrdinalIgnoreCase) == 0)
                    return item;
            }
            return null;
        }
    }
}
