using System.Data;

namespace LandaNia.Logic
{
	/// <summary>
	/// This is how LandaNia will acess a ColumnMapper class. 
	/// This interface should be used for all column mappers used to map database or excel columns.
	/// </summary>
	public interface IColumnMapper
	{
		/// <summary>
		/// Checks if we need to use given column to fetch customer data.
		/// </summary>
		/// <param name="ColumnName">Name of the column</param>
		/// <returns>True if it matches, else false.</returns>
		bool IsColumnUsable(string ColumnName);

		/// <summary>
		/// Checks if we need to use given column to fetch customer data.
		/// </summary>
		/// <param name="dtColumn">A datacolumn</param>
		/// <returns>True if it matches, else false.</returns>
		bool IsColumnUsable(DataColumn dtColumn);

		/// <summary>
		/// Gets a nicer version of the column name that the end user will understand better.
		/// If no messages are defined it returns the column name.
		/// </summary>
		/// <param name="ColumnName">Name of the column</param>
		/// <returns>Nicer way of calling the column name.</returns>
		string GetColumnTitle(string ColumnName);
	
		/// <summary>
		/// Gets a nicer version of the column name that the end user will understand better.
		/// If no messages are defined it returns the column name.
		/// </summary>
		/// <param name="dtColumn">DataColumn</param>
		/// <returns>Nicer way of calling the column name.</returns>
		string GetColumnTitle(DataColumn dtColumn);
	}
}
