using System;
using System.Collections;

namespace LandaNia.Data
{
	/// <summary>
	/// The recipients loaded from a source. Remembers the field and direction it was last sorted
	/// on, so the recipients overview can show the same order again.
	/// </summary>
	public class CustomerCollection : CollectionBase
	{
		private string m_SortedField = null;
		private bool m_SortedAscending = true;

		public CustomerCollection()
		{
		}

		public int Add(Customer customer)
		{
			return InnerList.Add(customer);
		}

		public bool Contains(Customer customer)
		{
			return InnerList.Contains(customer);
		}

		public Customer this[int index]
		{
			get { return (Customer)InnerList[index]; }
		}

		/// <summary>
		/// The name of the field last sorted on, or null when the collection was never sorted.
		/// </summary>
		public string SortedField
		{
			get { return m_SortedField; }
		}

		public bool SortedAscending
		{
			get { return m_SortedAscending; }
		}

		/// <summary>
		/// A new collection with the customers that are marked to be sent to, in the same order.
		/// </summary>
		public CustomerCollection GetSendableCustomers()
		{
			CustomerCollection sendable = new CustomerCollection();
			foreach (Customer customer in InnerList)
			{
				if (customer.SendToThisCustomer)
				{
					sendable.Add(customer);
				}
			}
			return sendable;
		}

		/// <summary>
		/// Returns the customer with the given ID, or null when none has it.
		/// </summary>
		public Customer GetCustomerWithID(long id)
		{
			foreach (Customer customer in InnerList)
			{
				if (customer.ID == id)
				{
					return customer;
				}
			}
			return null;
		}

		/// <summary>
		/// Sorts the customers on the value of the named field. Empty values come first when
		/// ascending; text is compared without case.
		/// </summary>
		public void Sort(string fieldName, bool ascending)
		{
			InnerList.Sort(new CustomerFieldComparer(fieldName, ascending));
			m_SortedField = fieldName;
			m_SortedAscending = ascending;
		}

		private class CustomerFieldComparer : IComparer
		{
			private string m_FieldName;
			private bool m_Ascending;

			public CustomerFieldComparer(string fieldName, bool ascending)
			{
				m_FieldName = fieldName;
				m_Ascending = ascending;
			}

			public int Compare(object x, object y)
			{
				int compared = CompareValues(GetValue((Customer)x), GetValue((Customer)y));
				return m_Ascending ? compared : -compared;
			}

			private object GetValue(Customer customer)
			{
				Field field = customer.Fields[m_FieldName];
				if (field == null || field.Value == DBNull.Value)
				{
					return null;
				}
				return field.Value;
			}

			/// <summary>
			/// Values of one comparable type compare as that type; any other pair compares as
			/// text.
			/// </summary>
			private static int CompareValues(object x, object y)
			{
				if (x == null || y == null)
				{
					return (x == null ? 0 : 1) - (y == null ? 0 : 1);
				}
				if (x.GetType() == y.GetType() && x is IComparable)
				{
					return CaseInsensitiveComparer.Default.Compare(x, y);
				}
				return CaseInsensitiveComparer.Default.Compare(x.ToString(), y.ToString());
			}
		}
	}
}
