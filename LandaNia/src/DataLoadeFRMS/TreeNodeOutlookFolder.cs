/*
 * Wraps an Outlook MAPI folder in a Windows Forms tree node whose text is the folder's name, and
 * treats two such nodes as equal when their folders share an entry ID.
 */
using System;
using System.Windows.Forms;
using IxsaRex.OUTLOOK9.Interop;

namespace LandaNia.DataLoadeFRMS
{
    class TreeNodeOutlookFolder : TreeNode
    {
        private MAPIFolder m_Folder = null;

        public TreeNodeOutlookFolder()
        {
        }

        /// <summary>
        /// Every folder constructor reads folder.Name for the node text before storing the folder.
        /// </summary>
        public TreeNodeOutlookFolder(MAPIFolder folder) : base(folder.Name)
        {
            m_Folder = folder;
        }

        public TreeNodeOutlookFolder(MAPIFolder folder, int imageIndex, int selectedImageIndex) : base(folder.Name, imageIndex, selectedImageIndex)
        {
            m_Folder = folder;
        }

        public TreeNodeOutlookFolder(MAPIFolder folder, int imageIndex, int selectedImageIndex, TreeNode[] children) : base(folder.Name, imageIndex, selectedImageIndex, children)
        {
            m_Folder = folder;
        }

        public TreeNodeOutlookFolder(MAPIFolder folder, TreeNode[] children) : base(folder.Name, children)
        {
            m_Folder = folder;
        }

        public MAPIFolder Folder
        {
            get 
            {
                return m_Folder;
            }
        }

        /// <summary>
        /// Reads the name from the folder on each call, not from the node's Text.
        /// </summary>
        public override string ToString()
        {
            return m_Folder.Name;
        }

        public override bool Equals(object obj)
        {
            if (obj is TreeNodeOutlookFolder && obj != null)
            {
                // Nodes built separately for the same folder compare equal because the check uses
                // the folder's EntryID.
                return m_Folder.EntryID.Equals(((TreeNodeOutlookFolder)obj).Folder.EntryID);
            }
            else
            {
                return base.Equals(obj);
            }
        }
    }
}
