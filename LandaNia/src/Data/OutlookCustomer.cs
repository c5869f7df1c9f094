/*
 * Describes a contact that reads its values through its own field template. The static constructor
 * reflects over OutlookCustomer and serializes the resulting field list, and the FieldsSerialized
 * override hands that stream to the base Fields getter, which deserializes a separate copy for
 * each instance. Overridden properties change only their attributes and defer to the base getters,
 * so values are still read from Fields by property name and the Mail getters keep the base flag
 * parsing. Added properties return "" when their value is null, Mail3 is hidden from the field
 * list, and the postal address check uses the mailing fields.
 */
namespace LandaNia.Data
{
	using System.IO;
	using System.ComponentModel;
	using System.Runtime.Serialization.Formatters.Binary;

	/// <summary>
	/// Contact type whose fields are titled with OutlookTitle. Mapping cannot be edited.
	/// </summary>
	public class OutlookCustomer : Customer
	{
		/// <summary>
		/// Hides the base static field, so this type has its own field template.
		/// </summary>
		private static MemoryStream GlobalFieldsSerialized;
	  
		/// <summary>
		/// GetFields looks only for Title and MappingField. Unless OutlookTitle derives from Title,
		/// these properties get their own names as titles, and where no MappingField is present the
		/// mapping is the property name itself.
		/// </summary>
		static OutlookCustomer()
		{
			// Reads the public properties of this type, inherited ones included, so the template
			// holds the base fields under this type's attributes next to the added ones.
			FieldCollection fields = Customer.GetFields(typeof(OutlookCustomer));
      
			// Written once here and only read afterwards. Serializing leaves the position at the
			// end, which does no harm because the Fields getter resets it before each read.
			GlobalFieldsSerialized = new MemoryStream();
			BinaryFormatter bFormatter = new BinaryFormatter();
			bFormatter.Serialize(GlobalFieldsSerialized, fields);
		}
		
		/// <summary>
		/// Takes its ID from the counter shared with Customer and its other subclasses, and gets
		/// the three empty address slots from the base constructor.
		/// </summary>
		public OutlookCustomer() : base()
		{
		}
		
		/// <summary>
		/// Properties added in this type exist only in this type's template, so Fields finds them
		/// only because FieldsSerialized is overridden below.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data","RES_FPC_CompanyName")]
		public string CompanyName
		{
			get
			{
				if (Fields["CompanyName"].Value == null)
				{
					return "";
				}
				return Fields["CompanyName"].Value.ToString();
			}
		}
		
		#region overrides
		
		
		#region Work
		/// <summary>
		/// The business overrides keep the base field keys, such as "Address", so code that reads
		/// Customer properties gets the business values. Only the title attribute differs.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessAddress")]
		public override string Address
		{
			get
			{
				return base.Address;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessCity")]
		public override string City
		{
			get
			{
				return base.City;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessCountry")]
		public override string Country
		{
			get
			{
				return base.Country;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessPostalCode")]
		public override string ZipCode
		{
			get
			{
				return base.ZipCode;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessState")]
		public string BusinessState
		{
			get
			{
				if (Fields["BusinessState"].Value == null)
				{
					return "";
				}
				return Fields["BusinessState"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_BusinessStreet")]
		public string BusinessStreet
		{
			get
			{
				if (Fields["BusinessStreet"].Value == null)
				{
					return "";
				}
				return Fields["BusinessStreet"].Value.ToString();
			}
		}
  	
		/// <summary>
		/// Still the "Fax" entry, which is one of the base RequiredFields. Those are built from a
		/// plain Customer, so they carry Customer's titles rather than this type's.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_BusinessFaxNumber")]
		public override string Fax
		{
			get
			{
				return base.Fax;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_BusinessHomePage")]
		public string BusinessHomePage
		{
			get
			{
				if (Fields["BusinessHomePage"].Value == null)
				{
					return "";
				}
				return Fields["BusinessHomePage"].Value.ToString();
			}
		}

		#endregion
	
		#region Home
		/// <summary>
		/// Home and mailing properties are separate entries with no link to the business ones, so a
		/// value held in one is not seen by the other.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomeAddress")]
		public string HomeAddress
		{
			get
			{
				if (Fields["HomeAddress"].Value == null)
				{
					return "";
				}
				return Fields["HomeAddress"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomeCity")]
		public string HomeCity
		{
			get
			{
				if (Fields["HomeCity"].Value == null)
				{
					return "";
				}
				return Fields["HomeCity"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomeCountry")]
		public string HomeCountry
		{
			get
			{
				if (Fields["HomeCountry"].Value == null)
				{
					return "";
				}
				return Fields["HomeCountry"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomePostalCode")]
		public string HomePostalCode
		{
			get
			{
				if (Fields["HomePostalCode"].Value == null)
				{
					return "";
				}
				return Fields["HomePostalCode"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomeState")]
		public string HomeState
		{
			get
			{
				if (Fields["HomeState"].Value == null)
				{
					return "";
				}
				return Fields["HomeState"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_HomeStreet")]
		public string HomeStreet
		{
			get
			{
				if (Fields["HomeStreet"].Value == null)
				{
					return "";
				}
				return Fields["HomeStreet"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_HomeFaxNumber")]
		public string HomeFaxNumber
		{
			get
			{
				if (Fields["HomeFaxNumber"].Value == null)
				{
					return "";
				}
				return Fields["HomeFaxNumber"].Value.ToString();
			}
		}
		#endregion
		
		#region Mailing
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingAddress")]
		public string MailingAddress
		{
			get
			{
				if (Fields["MailingAddress"].Value == null)
				{
					return "";
				}
				return Fields["MailingAddress"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingCity")]
		public string MailingCity
		{
			get
			{
				if (Fields["MailingCity"].Value == null)
				{
					return "";
				}
				return Fields["MailingCity"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingCountry")]
		public string MailingCountry
		{
			get
			{
				if (Fields["MailingCountry"].Value == null)
				{
					return "";
				}
				return Fields["MailingCountry"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingPostalCode")]
		public string MailingPostalCode
		{
			get
			{
				if (Fields["MailingPostalCode"].Value == null)
				{
					return "";
				}
				return Fields["MailingPostalCode"].Value.ToString();
			}
		}
		

		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingState")]
		public string MailingState
		{
			get
			{
				if (Fields["MailingState"].Value == null)
				{
					return "";
				}
				return Fields["MailingState"].Value.ToString();
			}
		}	
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_MailingStreet")]
		public string MailingStreet
		{
			get
			{
				if (Fields["MailingStreet"].Value == null)
				{
					return "";
				}
				return Fields["MailingStreet"].Value.ToString();
			}
		}
		#endregion
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_FPC_JobTitle")]
		public string JobTitle
		{
			get
			{
				if (Fields["JobTitle"].Value == null)
				{
					return "";
				}
				return Fields["JobTitle"].Value.ToString();
			}
		}
		
		/// <summary>
		/// The only explicit mapping in this type, so the mail column is matched on this name
		/// instead of "Mail".
		/// </summary>
		[MappingField("Email1Address")]
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_MAIL")]
		public override string Mail
		{
			get
			{
				return base.Mail;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_MAILDisplayName1")]
		public string MailDisplayName
		{
			get
			{
				// The field key is "MailDisplayName", the same as the property, because
				// GetFields keys fields by property name.
				if (Fields["MailDisplayName"].Value == null)
				{
					return "";
				}
				return Fields["MailDisplayName"].Value.ToString();
			}
		}
		
		/// <summary>
		/// Fills slot 1 of AllEmailAddresses, so index 1 in GetEmailParameters and
		/// AddEmailParameter refers to this address.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_MAIL2")]
		public override string Mail2
		{
			get
			{
				return base.Mail2;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_MAILDisplayName2")]
		public string MailDisplayName2
		{
			get
			{
				if (Fields["MailDisplayName2"].Value == null)
				{
					return "";
				}
				return Fields["MailDisplayName2"].Value.ToString();
			}
		}
		
		/// <summary>
		/// The null check turns a missing value into "" rather than calling ToString on null.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_HomePhone")]
		public string HomePhoneNumber
		{
			get
			{
				if (Fields["HomePhoneNumber"].Value == null)
				{
					return "";
				}
				return Fields["HomePhoneNumber"].Value.ToString();
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_BusinessPhone")]
		public string BusinessPhoneNumber
		{
			get
			{
				if (Fields["BusinessPhoneNumber"].Value == null)
				{
					return "";
				}
				return Fields["BusinessPhoneNumber"].Value.ToString();
			}
		}
		
		/// <summary>
		/// Hidden from the field list. The base getter returns "" when the "Mail3" entry is absent.
		/// </summary>
		[Browsable(false)]
		public override string Mail3
		{
			get
			{
				// AllEmailAddresses still reads this getter for slot 2, and CheckFields therefore
				// visits that slot as well.
				return base.Mail3;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_BCO_Categories")]
		public string Categories
		{
			get
			{
				if (Fields["Categories"].Value == null)
				{
					return "";
				}
				return Fields["Categories"].Value.ToString();
			}
		}
		
		/// <summary>
		/// The name overrides change only the titles. The values come from the "Name" and
		/// "LastName" entries, as in Customer.
		/// </summary>
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_OL_Name")]
		public override string Name
		{
			get
			{
				return base.Name;
			}
		}
		
		[OutlookTitle("LandaNia.Localization.Strings-Data", "RES_OL_LastName")]
		public override string LastName
		{
			get
			{
				return base.LastName;
			}
		}
		#endregion
		/// <summary>
		/// The base returns true. Here the mappings come only from the attributes read when the
		/// type's template is built.
		/// </summary>
		public override bool CanChangeMapping
		{
			get
			{
				return false;
			}
		}
		
		/// <summary>
		/// Without this override the base Fields getter would deserialize Customer's template,
		/// which has no entries such as CompanyName or HomeCity.
		/// </summary>
		public override MemoryStream FieldsSerialized
		{
			get
			{
				return GlobalFieldsSerialized;
			}
		}
		
		/// <summary>
		/// Checks the mailing address instead of the base business fields. Either city or state is
		/// enough, but street and postal code are required.
		/// </summary>
		public override bool IsMailAddressAvailable()
		{
			// For example, street "Main 1", postal code "1000", city "" and state "X" gives true.
			// An empty street gives false whatever the other values are.
			return (MailingStreet != "" && MailingPostalCode != "" && (MailingCity != "" || MailingState != ""));
		}
	}
}
