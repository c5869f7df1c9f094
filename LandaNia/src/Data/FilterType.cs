/*
 * Serializable kinds of filter value, numbered explicitly from 1 to 4.
 */
using System;

namespace LandaNia.Data
{
	[Serializable]
	public enum FilterType
	{
		StringFilter = 1,
		NumericFilter = 2,
		DateTimeFilter = 3,
		BoolFilter = 4
	}
}
