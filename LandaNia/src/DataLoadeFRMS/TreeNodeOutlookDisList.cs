/*
 * Wraps a DistListItem in a tree node whose text is the item's DLName. Two such nodes count as
 * equal when their items' EntryID values match. Every constructor except the parameterless one
 * reads DLName from the list it is given.
 */
using IxsaRex.OUTLOOK9.Interop;
namespace LandaNia.DataLoadeFRMS
{
	internal class TreeNodeOutlookDisList : System.Windows.Forms.TreeNode
	{
		/// <summary>
		/// Set by each constructor that takes a list; the parameterless one leaves it null.
		/// </summary>
		private DistListItem m_List = null;
		public TreeNodeOutlookDisList()
		{
		}
		public TreeNodeOutlookDisList(DistListItem list): base(list.DLName)
		{
			m_List = list;
		}
		public TreeNodeOutlookDisList(DistListItem list, int imageIndex, int selectedImageIndex): base(list.DLName, imageIndex, selectedImageIndex)
		{
			m_List = list;
		}
		public TreeNodeOutlookDisList(DistListItem list, int imageIndex, int selectedImageIndex, System.Windows.Forms.TreeNode[] children): base(list.DLName, imageIndex, selectedImageIndex, children)
		{
			m_List = list;
		}
		public TreeNodeOutlookDisList(DistListItem list, System.Windows.Forms.TreeNode[] children): base(list.DLName, children)
		{
			m_List = list;
		}
		public DistListItem DistributionList
		{
			get
			{
				return m_List;
			}
		}
		public override string ToString()
		{
			return m_List.DLName;
		}
		public override bool Equals(object obj)
		{
			if(obj is TreeNodeOutlookDisList && obj != null)
			{
					// Compares by EntryID instead of by reference, so separate item objects with
					// equal EntryID values count as equal.
					return m_List.EntryID.Equals(((TreeNodeOutlookDisList)obj).DistributionList.EntryID);
			}
			// Any object that is not this node type falls back to the base comparison.
			return base.Equals (obj);
		}

	}
}
