using System;
using System.Collections;
using System.Runtime.Serialization;

namespace LandaNia.Data
{
	/// <summary>
	/// A group of filters that is itself a filter. With AndFilters a customer must pass every
	/// filter of the group, otherwise passing one of them is enough. An empty group lets every
	/// customer pass.
	/// </summary>
	[Serializable]
	public class Filters : IFilter, IEnumerable
	{
		private ArrayList m_Filters = new ArrayList();
		private bool m_AndFilters = true;
		/// <summary>
		/// Not stored; the group that holds this one sets it again when it is read back.
		/// </summary>
		[NonSerialized]
		private Filters m_Parent = null;

		public Filters()
		{
		}

		public Filters Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		public bool AndFilters
		{
			get { return m_AndFilters; }
			set { m_AndFilters = value; }
		}

		public int Count
		{
			get { return m_Filters.Count; }
		}

		/// <summary>
		/// Adds the filter to this group and makes the group its parent. A filter already in the
		/// group is not added twice.
		/// </summary>
		public void Add(IFilter filter)
		{
			if (!m_Filters.Contains(filter))
			{
				m_Filters.Add(filter);
			}
			filter.Parent = this;
		}

		public void Remove(IFilter filter)
		{
			m_Filters.Remove(filter);
			filter.Parent = null;
		}

		public void Clear()
		{
			m_Filters.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return m_Filters.GetEnumerator();
		}

		/// <summary>
		/// Returns a new collection with the customers that pass, in their original order.
		/// </summary>
		public CustomerCollection StartFiltering(CustomerCollection customers)
		{
			CustomerCollection filtered = new CustomerCollection();
			if (m_AndFilters || m_Filters.Count == 0)
			{
				// Each filter only sees the customers the previous ones let through.
				CustomerCollection passed = customers;
				foreach (IFilter filter in m_Filters)
				{
					passed = filter.StartFiltering(passed);
				}
				foreach (Customer customer in passed)
				{
					filtered.Add(customer);
				}
			}
			else
			{
				Hashtable passed = new Hashtable();
				foreach (IFilter filter in m_Filters)
				{
					foreach (Customer customer in filter.StartFiltering(customers))
					{
						passed[customer] = customer;
					}
				}
				foreach (Customer customer in customers)
				{
					if (passed.ContainsKey(customer))
					{
						filtered.Add(customer);
					}
				}
			}
			return filtered;
		}

		/// <summary>
		/// The filters joined by AND or OR, a nested group between brackets. Example: "Name Like
		/// S* AND (City = Gent OR City = Brugge)".
		/// </summary>
		public override string ToString()
		{
			string text = "";
			foreach (IFilter filter in m_Filters)
			{
				if (text.Length > 0)
				{
					text += m_AndFilters ? " AND " : " OR ";
				}
				text += filter is Filters ? "(" + filter.ToString() + ")" : filter.ToString();
			}
			return text;
		}

		[OnDeserialized]
		private void SetParentOfFilters(StreamingContext context)
		{
			foreach (IFilter filter in m_Filters)
			{
				filter.Parent = this;
			}
		}
	}
}
