namespace LandaNia.Data
{
	public interface IFilter
	{
		/// <summary>
		/// This is performed when a list of customers need to be filtered.
		/// </summary>
		/// <param name="customers">A list of customers that needs to be filtered.</param>
		/// <returns>A filtered list of customers.</returns>
		CustomerCollection StartFiltering(CustomerCollection customers);

		string ToString();

		/// <summary>
		/// The owning Filters collection, set when this filter is attached to it.
		/// </summary>
		Filters Parent { get; set; }

	}
}
