/*
 * Filters customers on one field. A Filter holds the field, an operator and a compare value, and
 * picks an inner filter by the field's type; that inner filter converts each customer's value and
 * asks the OperatorType whether it passes. Setting a non-null Field sets FilterType, which
 * replaces the inner filter. Every Filter takes a numeric ID from a static list shared by all
 * filters, releases it in its finalizer and compares equal by that ID. OperatorType stores only
 * its number and maps back to the static operator on load.
 */
using System ;
using System.Runtime.Serialization ;

namespace LandaNia.Data
{
    //=========================================================
    // Filter class. Each filter controls a field to be
    // compared with a specific value by a specific link.
    //
    // Example: Name contains Smith
    //
    //=========================================================

    [Serializable]
	public class Filter : IFilter, ISerializable
	{
        //=========================================================
        // Storage/Data section
        //=========================================================

        private static System.Collections.ArrayList m_AllUsedIDS = new System.Collections.ArrayList();

		/// <summary>
		/// Result of the last StartFiltering call; null until it runs.
		/// </summary>
		private CustomerCollection	m_FilteredCustomers = null;
		private Field				m_Field = null;
		/// <summary>
		/// None, value 0, until set; with None no customer passes.
		/// </summary>
		protected OperatorType		m_OperatorType = OperatorType.None;
		private object				m_ValueToCompare = null;
		private uint				m_FilterID = 0 ;
		private Filters				m_Filters = null ;
		private FilterType			m_FilterType = FilterType.StringFilter ;

        /// <summary>
        /// Chosen by SetInternalFilter; the private constructor already selects the string filter,
        /// so one exists before any Field is given.
        /// </summary>
        private InternalFilter      m_InternalFilter = null ; 


        //=========================================================
        // Construction/Destruction section
        //=========================================================
		
		private Filter()
		{
            // The ID is registered at once, so the next filter made gets a different one.
            m_FilterID = GetID() ;
            m_AllUsedIDS.Add(m_FilterID) ;
			this.FilterType		= FilterType.StringFilter ;
		}


		public Filter(Field field) : this()
		{
			this.Field			= field ;
		}

        /// <summary>
        /// Deserialization runs this() too, so the filter gets a fresh ID rather than a stored one,
        /// and assigning Field rebuilds the inner filter for that field's type.
        /// </summary>
        public Filter(SerializationInfo info, StreamingContext context) : this()
        {
            if(info.GetValue("Field", typeof(Field ) ) != null) 
            {
                this.Field = (Field) info.GetValue("Field", typeof(Field ) ) ;
            }
            if(info.GetValue("OperatorType", typeof(OperatorType  ) ) != null) 
            {
                this.OperatorType = (OperatorType  ) info.GetValue("OperatorType", typeof(OperatorType  ) ) ;
            }
            if(info.GetValue("ValueToCompare", typeof(object) ) != null) 
            {
                ValueToCompare = info.GetValue("ValueToCompare", typeof(object  ) );
            }
        }

		public Filters Parent
		{
			get { return m_Filters ; }
			set { m_Filters = value ; }
		}




        /// <summary>
        /// Starts from the last ID in the list when it holds more than one, otherwise from 0, then
        /// counts up to the first unused number. With 0, 1 and 2 used it starts at 2 and returns 3;
        /// with only 5 used it starts at 0 and returns 0.
        /// </summary>
        private static uint GetID()
		{
			uint nNewID = 0 ;
			if(m_AllUsedIDS.Count > 1)
			{
				nNewID =(uint) m_AllUsedIDS[m_AllUsedIDS.Count-1] ;
			}
            while(m_AllUsedIDS.Contains(nNewID))
			{
				nNewID++ ;
			}
			return nNewID ;
		}



		public uint ID
		{
			get { return m_FilterID ; }
			set 
			{ 
				// The old ID is released first; a value already in the list is not added twice, so
				// two filters may then share an ID and compare equal.
				m_AllUsedIDS.Remove(m_FilterID) ;
				m_FilterID = value ; 
				if(!m_AllUsedIDS.Contains(value))
				{
					m_AllUsedIDS.Add(m_FilterID) ;
				}
			}
		}


        private FilterType FilterType
        {
            get { return m_FilterType ; }
            set 
            { 
                m_FilterType = value ; 
                SetInternalFilter( ) ;
            }
        }


		public Field Field
		{
            get { return m_Field ; }
            set
            { 
                m_Field = value ;
                // A null field leaves FilterType and the inner filter as they were.
                if(m_Field != null)
                {
                    FilterType = GetFilterType(m_Field.TypeOfField) ;
                }
            }
		}



		public OperatorType OperatorType
		{
			get { return m_OperatorType ; }
			set { m_OperatorType = value ; }
		}

		public object ValueToCompare
		{
			get { return m_ValueToCompare ; }
			set { m_ValueToCompare = value ; } 
        }

        /// <summary>
        /// A numeric filter with no value compares against 0, a string filter against the empty
        /// string.
        /// </summary>
        protected object InternalValueToCompare
        {
            get 
            {
                if(ValueToCompare !=  null)
                {
                    return ValueToCompare ;
                }
                return m_InternalFilter.DefaultValue ;
            }
        }



		public CustomerCollection FilteredCustomers
		{
			get { return m_FilteredCustomers ; }
		}

        /// <summary>
        /// Needs Field set and every customer to hold a field of that name; each call builds a new
        /// collection, which FilteredCustomers also returns.
        /// </summary>
        public CustomerCollection StartFiltering(CustomerCollection customers)
		{
			m_FilteredCustomers = new CustomerCollection();
			foreach(Customer cust in customers) 
			{
                if(m_InternalFilter.IsValid(cust.Fields[Field.Name].Value))
				{
					m_FilteredCustomers.Add(cust) ;
				}
			}
			return m_FilteredCustomers ;
		}

        private void SetInternalFilter()
        {
            // The new inner filter reads OperatorType and the compare value from this filter at
            // test time, so later changes to them take effect.
            if (m_FilterType == FilterType.StringFilter )
            {
                m_InternalFilter = new StringFilter(this) ;
            }
            else if (m_FilterType == FilterType.NumericFilter )
            {
                m_InternalFilter = new NumericFilter(this) ;
            }
            else if (m_FilterType == FilterType.DateTimeFilter )
            {
                m_InternalFilter = new DateFilter(this) ;
            }
            else if (m_FilterType == FilterType.BoolFilter )
            {
                m_InternalFilter = new BoolFilter(this) ;
            }
        }

        public static FilterType GetFilterType(Type type)
        {
            // A null type and any type not listed, such as System.Int16, filter as text.
            switch (type == null ? null : type.FullName)
            {
                case "System.String":
                    return FilterType.StringFilter;
                case "System.Int32":
                case "System.Int64":
                case "System.Single":
                case "System.Decimal":
                case "System.Double":
                    return FilterType.NumericFilter;
                case "System.DateTime":
                    return FilterType.DateTimeFilter;
                case "System.Boolean":
                    return FilterType.BoolFilter;
                default:
                    return FilterType.StringFilter;
            }
        }

        public override string ToString()
		{
            // Title "Name", operator Equal and value "Smith" give "Name = Smith"; without a value
            // the type's default is shown.
            return  m_Field.Title + " " + OperatorType.Name + " " + InternalValueToCompare.ToString()  ;
		}

        public override bool Equals(object obj)
        {
            if ( obj != null && obj is Filter)
            {
                // Field, operator and value play no part; two filters are equal by ID alone.
                return ((Filter) obj).ID == ID ;
            }
            return base.Equals(obj);
        }



        ~Filter( )
        {
            // Returns the ID to the shared list when the filter is collected, so GetID can hand it
            // out again.
            m_AllUsedIDS.Remove(m_FilterID) ;
        }

        /// <summary>
        ///  Stores the field, the operator type and the value to compare in the specified SerializationInfo
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
           // ID and Parent are not stored; a loaded filter gets a new ID and no parent.
           info.AddValue("Field", Field ) ;
           info.AddValue("OperatorType", OperatorType  ) ;
           info.AddValue("ValueToCompare", ValueToCompare ) ;

        }











        /// <summary>
        /// Per-type strategy: IsValid converts one customer value and passes it with the compare
        /// value to the filter's OperatorType, and DefaultValue is what InternalValueToCompare
        /// falls back to.
        /// </summary>
        public abstract class InternalFilter
        {
            private Filter m_Filter = null ;
            public InternalFilter(Filter filter)
            {
                m_Filter = filter ;
            }
            
            public Filter Fitler
            {
                get { return m_Filter ; }
            }
            public abstract bool IsValid(object value) ;

            public abstract object DefaultValue { get; }
        }



        [Serializable()]
        public class NumericFilter : InternalFilter
        {
            public NumericFilter(Filter f):base(f)
            {
            }

            public override bool IsValid(object value)
            {
                // A missing value never passes, whatever the operator.
                if ( value == null )
                {
                    return false ;
                }

                // A value that cannot be converted stays Decimal.MinValue and counts as smaller
                // than any number: "abc" passes "< 0" but not "> 0".
                decimal valueToTest =  Decimal.MinValue ;
                try
                {
                    valueToTest = Convert.ToDecimal(value) ;
                }
                catch 
                {
                }

                // The compare value is converted as well, so both sides compare as decimals.
                return Fitler.OperatorType.IsValid(valueToTest, Convert.ToDecimal(Fitler.InternalValueToCompare)  ) ;
            }

            public override object DefaultValue
            {
                get { return 0 ; }
            }
        }

        [Serializable()]
        public class StringFilter : InternalFilter
        {
            public StringFilter(Filter f):base(f)
            {
            }
            public override bool IsValid(object value)
            {
                if(value == null)
                {
                    return false ;
                }
                return Fitler.OperatorType.IsValid(value.ToString(), Fitler.InternalValueToCompare ) ;
            }

            public override object DefaultValue
            {
                get { return string.Empty  ; }
            }
        }

        [Serializable()]
        public class DateFilter : InternalFilter
        {
            public DateFilter(Filter f):base(f)
            {
            }

            public override bool IsValid(object value)
            {
                if(value == null)
                {
                    return false ;
                }

                // An unconvertible value falls back to the ticks of DateTime.MinValue.
                PartialDateTime valueToTest = new PartialDateTime(DateTime.MinValue.Ticks);
                try
                {
                    valueToTest = new PartialDateTime(Convert.ToDateTime(value).Ticks);
                }
                catch 
                {
                }
                return Fitler.OperatorType.IsValid(valueToTest, Fitler.InternalValueToCompare) ;
            }


            public override object DefaultValue
            {
                get { return DateTime.MinValue; }
            }

        }


        [Serializable()]
        public class BoolFilter : InternalFilter
        {
            public BoolFilter(Filter f):base(f)
            {
            }

            public override bool IsValid(object value)
            {
                if(value == null)
                {
                    return false ;
                }
                // A value Convert.ToBoolean cannot read counts as false.
                bool internalValue = false;
                try
                {
                    internalValue = Convert.ToBoolean(value);
                }
                catch 
                {
                }

                return Fitler.OperatorType.IsValid(internalValue, Fitler.InternalValueToCompare) ;
            }

            public override object DefaultValue
            {
                get { return false; }
            }
        }
    }

    /// <summary>
    /// Operator types will be stored in the filter. Operators are defined here.
    /// </summary>
    [Serializable()]
    public class OperatorType : ISerializable
    {
        /// <summary>
        /// Value identifies each operator in equality, serialization and GetOperatorType; IsValid
        /// treats every Value below RegEx as a comparison, so the numbering matters.
        /// </summary>
        public static OperatorType None				= new OperatorType("" ,0) ;
        public static OperatorType GreaterOrEqual	= new OperatorType(">=" ,1) ;
        public static OperatorType Greater			= new OperatorType(">" ,2) ;
        public static OperatorType SmallerOrEqual	= new OperatorType("<=" ,3) ;
        public static OperatorType Smaller			= new OperatorType("<" ,4) ;
        public static OperatorType Equal			= new OperatorType("=" ,5) ;
        public static OperatorType NotEqual			= new OperatorType("<>" ,6) ;
        public static OperatorType RegEx			= new OperatorType("Like" ,7) ;
		
		private string m_Name = "" ;
		private int m_Value = 0 ;

        private OperatorType(string name, int value)
		{
			m_Name = name ;
			m_Value = value ;
		}


		private OperatorType() : this("", 0)
		{
		}

        /// <summary>
        /// Copies name and value from the static operator with the stored number; that number must
        /// belong to one of them.
        /// </summary>
        public OperatorType(SerializationInfo info, StreamingContext context) : this()
        {
            int nValue = info.GetInt32("Value") ;
            OperatorType objValue = OperatorType.GetOperatorType(nValue) ;
            this.m_Name = objValue.Name ;
            this.m_Value = objValue.Value ;
        }

		public static System.Collections.ArrayList GetAllOperatorTypes()
		{
			System.Collections.ArrayList operatorTypes = new System.Collections.ArrayList() ;
			// GetFields returns the public fields, which here are the static operators;
			// entityObject is only the target passed to GetValue.
			System.Reflection.FieldInfo[] fields = typeof(OperatorType).GetFields() ;

			OperatorType entityObject = new OperatorType() ;
			foreach(System.Reflection.FieldInfo fi in fields)
			{
				operatorTypes.Add(fi.GetValue(entityObject)) ;
			}

			return operatorTypes ;
		}
        /// <summary>
        /// Returns the first operator with the given Value, or null when none has it.
        /// </summary>
        public static OperatorType GetOperatorType(int value)
        {

            System.Collections.ArrayList operatorTypes = GetAllOperatorTypes();
            bool found = false;
            int i = 0;
            while (i < operatorTypes.Count && !found)
            {
                found = ((OperatorType)operatorTypes[i]).Value.Equals(value);
                i++;
            }
            if (found)
            {
                i -= 1;
                return ((OperatorType)operatorTypes[i]);
            }
            else
            {
                return null;
            }

        }

		/// <summary>
		/// Name property. Not to be changed.
		/// </summary>
		public string Name
		{
			get { return m_Name ; }
		}


		/// <summary>
		/// Value property. Not to be changed.
		/// </summary>
		public int Value
		{
			get { return m_Value ; }
		}


		public bool IsValid(object valToCheck, object refValue)
		{
			bool valid = false ;

			// None, value 0, enters this branch but matches no case, so valid stays false.
			if( Value < RegEx.Value )
			{
				try
				{
					// The checked value is the first argument, so compared is 1 when it is larger
					// than the reference. Greater holds when the checked value is greater.
					int compared = System.Collections.CaseInsensitiveComparer.Default.Compare(valToCheck, refValue) ;
					if(Equals(Greater))
					{
						valid = compared == 1 ;
					}
					else if(Equals(GreaterOrEqual))
					{
						valid = (compared == 1) || (compared == 0);
					}
					else if(Equals(Smaller))
					{
						valid = compared == -1 ;
					}
					else if(Equals(SmallerOrEqual))
					{
						valid = (compared == -1) ||(compared == 0) ;
					}
					else if(Equals(Equal))
					{
						valid = (compared == 0);
					}
					else if (Equals(NotEqual))
					{
						valid = (compared != 0);
					}
				}
				catch(System.Exception)
				{
                    // it could be that the two test values cannot be compared. 
                    // Just treat it as if comparison failed.
				}

			}
			else 
			{
				if(valToCheck == null) 
				{
					// In the Like branch a missing value never matches.
					return false;
				}

				// The pattern is not anchored and ignores case, so "smith" matches "Goldsmith" and
				// "Sm?th*" matches "Smyth Ltd".
				System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(ParseSearchString(refValue.ToString()),System.Text.RegularExpressions.RegexOptions.IgnoreCase);
				return r.IsMatch(valToCheck.ToString());
			}
			return valid ;
		}


		private string ParseSearchString(string searchString)
        {
			// Every other character is escaped first so only "?" and "*" become wildcards.
            string search = System.Text.RegularExpressions.Regex.Escape(searchString);
			// "Sm?th*" is escaped to "Sm\?th\*" and ends as "Sm.th.*".
			search = search.Replace("\\?",".");
			search = search.Replace("\\*",".*");
			return search;
		}

        public override bool Equals(object obj)
        {
            if ( obj != null && obj is OperatorType )
            {
                // Operators are equal by number, so a deserialized copy equals its static
                // instance.
                return ((OperatorType) obj).Value.Equals(Value) ;
            }
            return base.Equals(obj);
        }


        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Stores the Value in the specified SerializationInfo
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the number is stored; the name is taken from the static operator on load.
            info.AddValue("Value", Value);
        }
	}

}
