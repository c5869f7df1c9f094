/*
 * A serializable pair of a block name and its text value. Equality looks only at the block name,
 * so two fields for the same block with different values are equal.
 */
using System;

namespace LandaNia.Data
{
	[Serializable]
	public class BlockField
	{
		private string m_BlockName = "";
		private string m_Value = "";

		public BlockField(string blockName, string value)
		{
			m_BlockName = blockName;
			m_Value = value;
		}

		public BlockField()
		{
		}

		public string BlockName
		{
			get{ return m_BlockName;}
			set{m_BlockName = value;}
		}

	
		public string Value
		{
			get{return m_Value;}
			set{m_Value = value;}
		}

		public override bool Equals(object obj)
		{
			if(obj != null && obj.GetType().Equals(this.GetType()))
				return this.BlockName.Equals(((BlockField) obj).BlockName);
			return base.Equals (obj);
		}
	}
}
