using System;

namespace LandaNia.Data
{
	/// <summary>
	/// Attribute that lists the source column names a property's field is matched on, separated
	/// by '|'. Example: "Postcode|Zipcode".
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MappingField : Attribute
	{
		private string[] m_MappedFields;

		public MappingField(string mappedFields)
		{
			m_MappedFields = mappedFields.Split('|');
		}

		public string[] MappedFields
		{
			get { return m_MappedFields; }
		}
	}
}
