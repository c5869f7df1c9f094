// Stand-in for Outlook's MAPIFolder and Folders (IxsaRex.OUTLOOK9.Interop): a directory of the file store of OutlookStore.cs.
using System;
using System.IO;

namespace IxsaRex.OUTLOOK9.Interop
{
    public class MAPIFolder
    {
        private string m_Path;

        internal MAPIFolder(string path)
        {
            m_Path = path;
        }

        internal string Path
        {
            get { return m_Path; }
        }

        public string Name
        {
            get { return new DirectoryInfo(m_Path).Name; }
        }

        public string EntryID
        {
            // The entry id here is the folder's path relative to the store, parts joined by '/',
            // and the store itself gets "", unlike Outlook's opaque hexadecimal identifier.
            get { return OutlookStore.EntryID(m_Path); }
        }

        /// <summary>From folder.txt; else contacts for the top-level "Contacts" folder, else the parent's type.</summary>
        public OlItemType DefaultItemType
        {
            get
            {
                string settings = System.IO.Path.Combine(m_Path, OutlookStore.FolderFile);
                if (File.Exists(settings))
                {
                    string type = new ItemFile(settings).Get("DefaultItemType");
                    if (Enum.IsDefined(typeof(OlItemType), type))
                        return (OlItemType)Enum.Parse(typeof(OlItemType), type);
                }
                string parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(m_Path).TrimEnd(System.IO.Path.DirectorySeparatorChar));
                string root = System.IO.Path.GetFullPath(OutlookStore.Root).TrimEnd(System.IO.Path.DirectorySeparatorChar);
                if (EntryID == "")
                    return OlItemType.olMailItem;
                if (parent == root && Name == "Contacts")
                    return OlItemType.olContactItem;
                return new MAPIFolder(parent).DefaultItemType;
            }
        }

        public Folders Folders
        {
            get { return new Folders(this); }
        }

        public Items Items
        {
            get { return new Items(this); }
        }
    }

    /// <summary>The sub-folders of a folder (live); of no folder: the top-level folders, i.e. the store.</summary>
    public class Folders
    {
        private MAPIFolder m_Parent;
        private int m_Position = 0;

        internal Folders(MAPIFolder parent)
        {
            m_Parent = parent;
        }

        private string[] Paths()
        {
            if (m_Parent == null)
                return new string[] { OutlookStore.Root };
            string[] paths = Directory.GetDirectories(m_Parent.Path);
            Array.Sort(paths, StringComparer.Ordinal);
            return paths;
        }

        public int Count
        {
            get { return Paths().Length; }
        }

        /// <summary>By position, from 1.</summary>
        public MAPIFolder Item(object index)
        {
            string[] paths = Paths();
            // A folder name as index fails here in Convert.ToInt32, unlike Outlook, where
            // Folders.Item also accepts the folder's name.
            int i = Convert.ToInt32(index);
            if (i < 1 || i > paths.Length)
                throw new IndexOutOfRangeException("No folder at " + i);
            return new MAPIFolder(paths[i - 1]);
        }

        public MAPIFolder GetFirst()
        {
            m_Position = 0;
            return GetNext();
        }

        /// <summary>The folder after the one GetFirst or GetNext gave last, or null.</summary>
        public MAPIFolder GetNext()
        {
            string[] paths = Paths();
            if (m_Position >= paths.Length)
                return null;
            m_Position++;
            return new MAPIFolder(paths[m_Position - 1]);
        }

        /// <summary>Makes the sub-folder; a type (olFolderInbox) makes it a mail folder in its folder.txt.</summary>
        public MAPIFolder Add(string name, object type)
        {
            if (m_Parent == null)
                throw new InvalidOperationException("A store cannot be added.");
            string path = System.IO.Path.Combine(m_Parent.Path, name);
            if (Directory.Exists(path))
                throw new ArgumentException("A folder named " + name + " exists already.");
            Directory.CreateDirectory(path);
            if (type is OlDefaultFolders)
                File.WriteAllText(System.IO.Path.Combine(path, OutlookStore.FolderFile), "DefaultItemType: " + OlItemType.olMailItem + Environment.NewLine);
            return new MAPIFolder(path);
        }
    }
}
