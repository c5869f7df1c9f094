using System;
using System.Collections;

namespace LandaNia.Data
{
	/// <summary>
	/// Ordered list of fields that is also reached by field name. Built on the non-generic
	/// CollectionBase so that both the binary and the SOAP formatter can store it.
	/// </summary>
	[Serializable]
	public class FieldCollection : CollectionBase
	{
		public FieldCollection()
		{
		}

		public int Add(Field field)
		{
			return InnerList.Add(field);
		}

		public void Remove(Field field)
		{
			InnerList.Remove(field);
		}

		public void Remove(string name)
		{
			int index = IndexOf(name);
			if (index > -1)
			{
				InnerList.RemoveAt(index);
			}
		}

		public bool Contains(Field field)
		{
			return InnerList.Contains(field);
		}

		public bool Contains(string name)
		{
			return IndexOf(name) > -1;
		}

		/// <summary>
		/// Gets the field with the given name, or null. Setting replaces the field of that name in
		/// its place, or adds the field when there is none.
		/// </summary>
		public Field this[string name]
		{
			get
			{
				int index = IndexOf(name);
				return index > -1 ? (Field)InnerList[index] : null;
			}
			set
			{
				int index = IndexOf(name);
				if (index > -1)
				{
					InnerList[index] = value;
				}
				else
				{
					InnerList.Add(value);
				}
			}
		}

		public Field GetFieldAt(int index)
		{
			return (Field)InnerList[index];
		}

		/// <summary>
		/// Returns the first field that is mapped on the column name, compared without case as
		/// column names of data sources are; null when none is.
		/// </summary>
		public Field GetFieldByMappingField(string mappingField)
		{
			foreach (Field field in InnerList)
			{
				if (field.MappingFields != null)
				{
					foreach (string mapped in field.MappingFields)
					{
						if (string.Compare(mapped, mappingField, true) == 0)
						{
							return field;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The names of all fields, in collection order.
		/// </summary>
		public string[] AllFieldNames
		{
			get
			{
				string[] names = new string[InnerList.Count];
				for (int i = 0; i < names.Length; i++)
				{
					names[i] = ((Field)InnerList[i]).Name;
				}
				return names;
			}
		}

		private int IndexOf(string name)
		{
			for (int i = 0; i < InnerList.Count; i++)
			{
				if (((Field)InnerList[i]).Name == name)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
