/*
 * Specializes Customer for company records by relabelling and remapping the inherited fields,
 * hiding LastName and Mail3, and adding company fields such as Group, Ceo, Phone, VatNumber and
 * Balance. Its static constructor builds and serializes its own field template from its own
 * properties. Because it overrides FieldsSerialized, the inherited Fields getter deserializes that
 * template instead of Customer's. The Fields override then rebinds the ContactTitle entry to this
 * instance. ContactTitle converts a stored term of address through two preference tables, and
 * BlockFields builds a cached HTML address block.
 */
namespace LandaNia.Data
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using System.Runtime.Serialization.Formatters.Binary;
	using LandaNia.Logic;

	public class LorlelioCustomer : Customer
	{
		/// <summary>
		/// Hides Customer's static field of the same name; this one holds the LorlelioCustomer
		/// template that FieldsSerialized returns.
		/// </summary>
		private static MemoryStream GlobalFieldsSerialized;
		private static FieldCollection GlobalFields;
		private BlockFields m_blockFields = null;
		private string m_ContactTitle = null;
		
		static LorlelioCustomer()
		{
			// Reflects over this type, so each overridden property uses the Title declared here,
			// and Browsable(false) on LastName and Mail3 drops them from the set.
			FieldCollection fields = Customer.GetFields(typeof(LorlelioCustomer));
      
      GlobalFieldsSerialized = new MemoryStream();
      BinaryFormatter bFormatter = new BinaryFormatter();
      bFormatter.Serialize(GlobalFieldsSerialized, fields);
		}
		
		/// <summary>
		/// The base constructor assigns the ID from the counter shared with Customer.
		/// </summary>
		public LorlelioCustomer() : base()
		{
		}
		
		[Title("LandaNia.Localization.Strings-Data","RES_FPC_CompanyName")]
		[MappingField("Name")]
		public override string Name
		{
			get
			{
				return base.Name;
			}
		}
		
		[Browsable(false)]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_LASTNAME")]
		public override string LastName
		{
			get
			{
				// Always empty for this type, whatever the field holds.
				return "";
			}
		}

   
		[MappingField("Email")]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_MAIL")]
		public override string Mail
		{
			get
			{
				return base.Mail;
			}
		}
		
		[MappingField("Xtrfld3")]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_MAIL2")]
		public override string Mail2
		{
			get
			{
				return base.Mail2;
			}
		}
		
		/// <summary>
		/// Browsable(false) keeps Mail3 out of this type's field set.
		/// </summary>
		[Browsable(false)]
		public override string Mail3
		{
			get
			{
				return base.Mail3;
			}
		}
		
		[MappingField("Fax")]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_FAX")]
		public override string Fax
		{
			get
			{
				return base.Fax;
			}
		}
		
		[MappingField("Zipcode")]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_ZIPCODE")]
		public override string ZipCode
		{
			get
			{
				return base.ZipCode;
			}
		}
		
		[MappingField("Cntrycode")]
		[Title("LandaNia.Localization.Strings-Data", "RES_BCO_Country")]
		public override string Country
		{
			get
			{
				return base.Country;
			}
		}
		
		[MappingField("Address")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Address")]
		public override string Address
		{
			get
			{
				return base.Address;
			}
		}
		
		[MappingField("City")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_City")]
		public override string City
		{
			get
			{
				return base.City;
			}
		}
		
		[MappingField("Group")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Group")]
		public string Group
		{
			get
			{
				// As with the inherited string properties, a null value reads as an empty string.
				if (Fields["Group"].Value == null)
				{
					return "";
				}
				return Fields["Group"].Value.ToString();
			}
		}

		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Ceo")]
		[MappingField("Ceo")]
		public string Ceo
		{
			get
			{
				if (Fields["Ceo"].Value == null)
				{
					return "";
				}
				return Fields["Ceo"].Value.ToString();
			}
		}
		
		[MappingField("Ceotitle")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_CeoTitle")]
		public string CeoTitle
		{
			get
			{
				if (Fields["CeoTitle"].Value == null)
				{
					return "";
				}
				return Fields["CeoTitle"].Value.ToString();
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data","RES_FPC_Phone")]
		[MappingField("Phone")]
		public string Phone
		{
			get
			{
				if (Fields["Phone"].Value == null)
				{
					return "";
				}
				return Fields["Phone"].Value.ToString();
			}
		}
		
		[MappingField("Contact")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Contact")]
		public string Contact
		{
			get
			{
				if (Fields["Contact"].Value == null)
				{
					return "";
				}
				return Fields["Contact"].Value.ToString();
			}
		}

		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_ContactPhone")]
		[MappingField("Contphone")]
		public string ContactPhone
		{
			get
			{
				if (Fields["ContactPhone"].Value == null)
				{
					return "";
				}
				return Fields["ContactPhone"].Value.ToString();
			}
		}
		
		[MappingField("Conttitle")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_ContactTitle")]
		public string ContactTitle
		{
			get
			{
        // Reads the stored title, not the Fields entry, and with conversion off returns it
        // unchanged, which may be null.
        string result = this.m_ContactTitle;
				
				if (LandaniaPreferences.Instance.ConvertLorlelioTermsOfAddresses)
				{
					int foundIndex;
          string[] ToAs;
          TermsOfAddressConversion toaConversion = LandaniaPreferences.Instance.TOAConversion1;

					// Each table holds a semicolon-separated list of original terms, and a title
					// that exactly equals one of them, case included, is replaced by that table's
					// parsed term. Example: with originals "Mr;Mister", the title "Mister" returns
					// the first table's parsed term.
					ToAs = toaConversion.OriginalTermsOffAddresses.Split(';');
					foundIndex = Array.IndexOf(ToAs, m_ContactTitle);
					
					if (foundIndex > -1)
					{
						toaConversion = LandaniaPreferences.Instance.TOAConversion1;
            result = toaConversion.ParsedTermsOffAddress;
					}
					
					// The second table is checked only when the first has no match, so the first
					// table wins for a title listed in both.
					if (foundIndex == -1)
					{
						toaConversion = LandaniaPreferences.Instance.TOAConversion2;
            ToAs = toaConversion.OriginalTermsOffAddresses.Split(';');
            
						if (Array.IndexOf(ToAs, this.m_ContactTitle) > -1)
						{
							toaConversion = LandaniaPreferences.Instance.TOAConversion2;
              result = toaConversion.ParsedTermsOffAddress;
						}
					}
				}
				
				return result;
			}
			set
			{
				// Stores the raw value; conversion runs on every read.
				m_ContactTitle = value;
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_VatNumber")]
		[MappingField("Vatnumber")]
		public string VatNumber
		{
			get
			{
				if (Fields["VatNumber"].Value == null)
				{
					return "";
				}
				return Fields["VatNumber"].Value.ToString();
			}
		}
		
		[MappingField("Bankaccount")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_BankAccount")]
		public string BankAccount
		{
			get
			{
				if (Fields["BankAccount"].Value == null)
				{
					return "";
				}
				return Fields["BankAccount"].Value.ToString();
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_CashDiscount")]
		[MappingField("Cashdisc")]
		public double CashDiscount
		{
			get
			{
				if (Fields["CashDiscount"].Value == null)
				{
					return 0;
				}
				// The cast unboxes, so a non-null value that is not a boxed double throws
				// InvalidCastException; Balance and TurnOver behave the same way.
				return (double) Fields["CashDiscount"].Value;
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Remark")]
		[MappingField("Remark")]
		public string Remark
		{
			get
			{
				if (Fields["Remark"].Value == null)
				{
					return "";
				}
				return Fields["Remark"].Value.ToString();
			}
		}
		
		[MappingField("Balance")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_Balance")]
		public double Balance
		{
			get
			{
				if (Fields["Balance"].Value == null)
				{
					return 0;
				}
				return (double) Fields["Balance"].Value;
			}
		}
		
		[MappingField("Turnover")]
		[Title("LandaNia.Localization.Strings-Data", "RES_FPC_TurnOver")]
		public double TurnOver
		{
			get
			{
				if (Fields["TurnOver"].Value == null)
				{
					return 0;
				}
				return (double) Fields["TurnOver"].Value;
			}
		}
		
		[Browsable(false)]
		public override BlockFields BlockFields
		{
			get
			{
				// Built once per instance from the current Address, ZipCode, City and Country
				// fields; later field changes do not rebuild it.
				if (m_blockFields == null)
				{
					string Address = "<HTML><HEAD></HEAD><BODY><BLOCKQUOTE dir=ltr style=\"MARGIN-RIGHT: 0px\"><P dir=ltr style=\"MARGIN-RIGHT: 0px\">" + 
						DocumentParser.FormatCompanyField(Fields["Address"], true) + "<BR>" + 
						DocumentParser.FormatCompanyField(Fields["ZipCode"], true) + "&nbsp;" + 
						DocumentParser.FormatCompanyField(Fields["City"], true) + "<BR>" + DocumentParser.FormatCompanyField(Fields["Country"], true) + "</BLOCKQUOTE></p></BODY></HTML>";
          // Localized label for the single block field.
          string resStr = ResLocator.GetResStr(ResLocator.DataResManager, "RES_BF_AddressBlock");
					m_blockFields = new BlockFields();
					m_blockFields.Add(new BlockField(resStr, Address));
				}
				
				return m_blockFields;
			}
		}
		
		public override FieldCollection Fields
		{
			get
			{
				// On first read, the base getter deserializes this type's template, and the
				// ContactTitle entry is then replaced by a Field built with this instance, keeping
				// its title and mapping names.
				if (m_Fields == null)
				{
					m_Fields = base.Fields;
					
					m_Fields["ContactTitle"] = new Field(this, "ContactTitle", m_Fields["ContactTitle"].Title, m_Fields["ContactTitle"].MappingFields);
          
					return m_Fields;
				}
				
				// Later reads return the cached collection through the base getter.
				return base.Fields;
			}
		}
		
		public override bool CanChangeMapping
		{
			get
			{
				// Field mapping is fixed for this type.
				return false;
			}
		}
		
		public override MemoryStream FieldsSerialized
		{
			get
			{
				// The inherited Fields getter deserializes from this stream, giving each instance
				// a copy of this type's template.
				return GlobalFieldsSerialized;
			}
		}
	}
}
