using System;
using System.Reflection;

namespace LandaNia.Data
{
	/// <summary>
	/// One named value of a customer, an account or a document, with the title shown to the user
	/// and the source column names it is mapped on. A field made with an owner reads and writes
	/// the owner's property of the same name instead of holding its own value.
	/// </summary>
	[Serializable]
	public class Field
	{
		private string m_Name;
		private string m_Title;
		private string[] m_MappingFields;
		private Type m_TypeOfField = typeof(string);
		private object m_Value = null;
		private object m_Owner = null;

		public Field(string name, string title, params string[] mappingFields)
		{
			m_Name = name;
			m_Title = title;
			m_MappingFields = mappingFields;
		}

		/// <summary>
		/// Binds the field to the property of owner; the type of the field is the property's type.
		/// </summary>
		public Field(object owner, string property, string title, params string[] mappingFields)
			: this(property, title, mappingFields)
		{
			m_Owner = owner;
			m_TypeOfField = OwnerProperty.PropertyType;
		}

		public string Name
		{
			get { return m_Name; }
		}

		public string Title
		{
			get { return m_Title; }
		}

		public string[] MappingFields
		{
			get { return m_MappingFields; }
			set { m_MappingFields = value; }
		}

		public Type TypeOfField
		{
			get { return m_TypeOfField; }
			set { m_TypeOfField = value; }
		}

		/// <summary>
		/// A bound field passes DBNull on to its owner's property as null.
		/// </summary>
		public virtual object Value
		{
			get
			{
				if (m_Owner != null)
				{
					return OwnerProperty.GetValue(m_Owner, null);
				}
				return m_Value;
			}
			set
			{
				if (m_Owner != null)
				{
					OwnerProperty.SetValue(m_Owner, value == DBNull.Value ? null : value, null);
				}
				else
				{
					m_Value = value;
				}
			}
		}

		private PropertyInfo OwnerProperty
		{
			get { return m_Owner.GetType().GetProperty(m_Name); }
		}

		/// <summary>
		/// Fields are equal by name, so a field read back from a file matches the field of the
		/// loaded source.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj != null && obj is Field)
			{
				return ((Field)obj).Name == Name;
			}
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return m_Name == null ? 0 : m_Name.GetHashCode();
		}

		/// <summary>
		/// The source column the field is read from, or its title when it has no mapping.
		/// </summary>
		public override string ToString()
		{
			if (m_MappingFields != null && m_MappingFields.Length > 0)
			{
				return m_MappingFields[0];
			}
			return Title;
		}
	}
}
