namespace LandaNia.Editors
{
	using System;
	using System.Windows.Forms;
	using System.Collections;
	/// <summary>
	/// Summary description for ListViewComparer.
	/// </summary>
	public class ListViewComparer:System.Collections.IComparer
	{
		LVComparerType m_TypeOfComparer = LVComparerType.String;
		/// <summary>
		/// Creates a new object of type ListViewComparer
		/// </summary>
		/// <param name="typeOfComparer">
		/// The comparer type (number, string)
		/// </param>
		public ListViewComparer(LVComparerType typeOfComparer)
		{
			m_TypeOfComparer = typeOfComparer;
		}
		/// <summary>
		/// Gets the comparer type (number, string)
		/// </summary>
		public LVComparerType TypeOfComparer
		{
			get{return m_TypeOfComparer;}
		}
		private int CompareStrings(string x,string y)
		{
			return x.CompareTo(y);
		}
		private int CompareNumbers(string x,string y)
		{
			try
			{
				// An empty cell counts as zero, so blanks sort among the numbers instead of
				// failing the parse.
				x = (x==string.Empty)?"0":x;
				y = (y==string.Empty)?"0":y;
				// Parsing uses the current culture; text that does not parse makes the pair
				// compare equal, e.g. "abc" against "5" gives 0.
				double dX = double.Parse(x);
				double dY = double.Parse(y);
				return (dX).CompareTo(dY);
			}
			catch{}
			return 0;
		}

		private int CompareDates(string x,string y)
		{
			try
			{
			    // An empty date sorts before any filled one, and two empty dates are equal.
			    if(x=="" && y!="")
					return -1;
				else if(x!="" && y=="")
					return 1;
				else if(x=="" && y=="")
					return 0;
				// A date that does not parse makes the pair compare equal rather than throwing out
				// of the sort.
				DateTime dX = DateTime.Parse(x);
				DateTime dY = DateTime.Parse(y);
				return DateTime.Compare(dX,dY);
			}
			catch{}
			return 0;
		}

		#region IComparer Members
		/// <summary>
		/// Compares two lisitem based on which type of comparer we have
		/// </summary>
		/// <param name="x">X object in list view</param>
		/// <param name="y">Y object in list view</param>
		/// <returns></returns>
		public int Compare(object x, object y)
		{
			// A null item compares as the empty string, so nulls sort first in string mode and as
			// zero in number mode.
			string lsX = ((x!=null)?x.ToString():string.Empty);
			string lsY = ((y!=null)?y.ToString():string.Empty);
			if(TypeOfComparer == LVComparerType.String)
				return CompareStrings(lsX,lsY);
			else if(TypeOfComparer == LVComparerType.Number)
				return CompareNumbers(lsX,lsY);
			else if(TypeOfComparer == LVComparerType.Date)
				return CompareDates(lsX,lsY);
			return CompareStrings(lsX,lsY);
		}

		/// <summary>
		/// Create 
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		public static ListViewComparer CreateComparer(Type type)
		{
			// Any type not listed here, including null, falls back to string comparison.
			if(type == typeof(string))
				return new ListViewComparer(LVComparerType.String);
			else if(type == typeof(int) || 
				type == typeof(long) ||
				type == typeof(float) ||
				type == typeof(decimal) ||
				type == typeof(double))
				return new ListViewComparer(LVComparerType.Number);
			else if(type == typeof(DateTime))
				return new ListViewComparer(LVComparerType.Date);
			return new ListViewComparer(LVComparerType.String);		
		}
		#endregion
	}


}
