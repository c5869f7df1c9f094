using System;
using LandaNia.Data;

namespace LandaNia.Editors.ComponentOverviewer
{
	/// <summary>
	/// Creates the operator and value editor of a filter line for a type of filter.
	/// </summary>
	public class FactoryFilterWhere
	{
		private FactoryFilterWhere()
		{
		}

		public static FilterWhere CreateFilterWhere(FilterType filterType)
		{
			switch (filterType)
			{
				case FilterType.NumericFilter:
					return new FilterWhereNumber();
				case FilterType.DateTimeFilter:
					return new FilterWhereDate();
				case FilterType.BoolFilter:
					return new FilterWhereBool();
				default:
					return new FilterWhereString();
			}
		}
	}
}
