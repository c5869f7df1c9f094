/*
 * A serializable named profile holding a comment, a field collection and a data storage adapter.
 * Equality and sort order both look only at Name, so two profiles with the same name count as the
 * same entry when a collection searches or sorts them.
 */
using System;
using LandaNia.Logic;

namespace LandaNia.Data
{
	[Serializable]
	public class ApplicationDLAMProfile : IComparable
	{
		private string m_Name = "";
		private string m_Comment = "";
		private FieldCollection m_Fields;
		private DataStorageAdapter m_DataAdapter;

		public ApplicationDLAMProfile()
		{
			
		}

		
		public ApplicationDLAMProfile(string name)
		{
			this.Name = name;
		}

		#region Properties

		
		public string Name
		{
			get{return m_Name;}
			set{m_Name = value;}
		}

		public string Comment
		{
			get{return m_Comment;}
			set{m_Comment = value;}
		}

		public FieldCollection Fields
		{
			get{return m_Fields;}
			set{m_Fields = value;}
		}

		public DataStorageAdapter DataAdapter
		{
			get{return m_DataAdapter;}
			set{m_DataAdapter = value;}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Two profiles are equal when their names match exactly. Any other object, including null,
		/// falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj != null && obj is ApplicationDLAMProfile)
				return ((ApplicationDLAMProfile) obj).Name.Equals(this.Name);
			return base.Equals (obj);
		}

		public override string ToString()
		{
			return this.Name;
		}

		#endregion

		#region IComparable Members

		/// <summary>
		/// An argument that is not a profile compares as 0 instead of raising an error.
		/// string.Compare orders names culture-sensitively, and a null name sorts before any other.
		/// </summary>
		public int CompareTo(object obj)
		{
			if(obj is ApplicationDLAMProfile)
				return string.Compare(this.Name, ((ApplicationDLAMProfile) obj).Name);
			return 0;
		}

		#endregion
	}
}
