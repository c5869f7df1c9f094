/*
 * Ways a list comparer can compare values, numbered 1 to 3.
 */
using System;

namespace LandaNia.Editors
{
	public enum LVComparerType
	{
		String = 1,
		Number = 2,
		Date = 3
	}
}
