/*
 * Models a mail recipient whose properties read their values from a per-instance FieldCollection
 * built by reflection over the type's public properties. The static constructor turns each
 * browsable property's Title and MappingField attributes into a Field and serializes that set
 * once. The Fields getter then deserializes a private copy per instance from FieldsSerialized,
 * which subclasses override to supply their own set. Mail, Mail2 and Mail3 may carry
 * slash-separated flags after the address: reading them strips the flags and records them per
 * address, and GetEmailParameters, AddEmailParameter and CheckFields read or extend that record.
 */
namespace LandaNia.Data
{
	using System;
	using System.IO;
	using System.Reflection;
	using System.Collections;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.ComponentModel;

	public class Customer
	{
		/// <summary>
		/// Defaults to true; CheckFields only ever clears it.
		/// </summary>
		private bool m_SendToThisCustomer = true;
		
		protected FieldCollection m_Fields = null;
		/// <summary>
		/// Template field set for Customer, serialized once by the static constructor and read back
		/// from position 0 by each instance.
		/// </summary>
		private static MemoryStream GlobalFieldsSerialized;
		private StringCollection m_AllEmailAddresses = null;
		/// <summary>
		/// Static on the base, so Customer and every subclass share this one counter for
		/// consecutive IDs.
		/// </summary>
		protected static long m_CountOfCustomers = 0;
		
		private long m_ID = 0;

		/// <summary>
		/// Cached results of ParseEmail for Mail, Mail2 and Mail3; null means the address has not
		/// been parsed yet.
		/// </summary>
		private string m_Email1 = null;
		private string m_Email2 = null;
		private string m_Email3 = null;

		/// <summary>
		/// Maps a parsed address to the StringCollection of its slash-prefixed parameters, filled
		/// by ParseEmail and extended by AddEmailParameter.
		/// </summary>
		private Hashtable m_AdditionalEmailParams = new Hashtable();

		static Customer()
		{
			// Every other Customer property is Browsable(false), so the set holds the ten fields
			// from Name through Country.
			FieldCollection fields = Customer.GetFields(typeof(Customer));
      
      GlobalFieldsSerialized = new MemoryStream();
      BinaryFormatter bFormatter = new BinaryFormatter();
      bFormatter.Serialize(GlobalFieldsSerialized, fields);
		}
		
		public Customer()
		{
			// The instance that would get Int64.MaxValue gets 0 instead, so the counter never
			// overflows and IDs start again from 0.
			if (m_CountOfCustomers == Int64.MaxValue)
			{
				m_CountOfCustomers = 0;
			}
			
      m_SendToThisCustomer = true;
			m_ID = m_CountOfCustomers++;
			
			// Three placeholder slots, so the AllEmailAddresses getter can assign indexes 0 to 2
			// without adding.
			m_AllEmailAddresses = new StringCollection();
			m_AllEmailAddresses.Add("");
			m_AllEmailAddresses.Add("");
			m_AllEmailAddresses.Add("");
		}
		
		[Browsable(false)]
		public long ID
		{
			get
			{
				return m_ID;
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data","RES_CUS_Name")]
		[MappingField("Voornaam|Name|naamman")]
		public virtual string Name
		{
			get
			{
				// A null value reads as an empty string, and the other string properties below
				// follow the same rule.
				if (Fields["Name"].Value == null)
				{
					return "";
				}
				return Fields["Name"].Value.ToString();
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_LastName")]
		[MappingField("Naam|Familienaam|LastName")]
		public virtual string LastName
		{
			get
			{
				if (Fields["LastName"].Value == null)
				{
					return "";
				}
				return Fields["LastName"].Value.ToString();
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Mail")]
		[MappingField("E-mail adres|Email|Mail|E-mail")]
		public virtual string Mail
		{
			get
			{
				// Unlike Name, this also returns an empty string when Fields has no Mail entry at
				// all.
				if (Fields["Mail"] == null || Fields["Mail"].Value == null)
				{
					return "";
				}
				
				// The parsed address is cached, so its flags are recorded once. The cache is never
				// cleared, so changing the field value later does not change what this getter
				// returns.
				if (m_Email1 == null)
				{
					m_Email1 = ParseEmail(Fields["Mail"].Value.ToString());
				}
				
				return m_Email1;
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Mail2")]
		[MappingField("Email2")]
		public virtual string Mail2
		{
			get
			{
				if (Fields["Mail2"] == null || Fields["Mail2"].Value == null)
				{
					return "";
				}
				
				if (m_Email2 == null)
				{
					m_Email2 = ParseEmail(Fields["Mail2"].Value.ToString());
				}
				
				return m_Email2;
			}
		}
		
		[MappingField("Email3")]
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Mail3")]
		public virtual string Mail3
		{
			get
			{
				if (Fields["Mail3"] == null || Fields["Mail3"].Value == null)
				{
					return "";
				}
				
				if (m_Email3 == null)
				{
					m_Email3 = ParseEmail(Fields["Mail3"].Value.ToString());
				}
				
				return m_Email3;
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Fax")]
		[MappingField("Fax")]
		public virtual string Fax
		{
			get
			{
				if (Fields["Fax"].Value == null)
				{
					return "";
				}
				return Fields["Fax"].Value.ToString();
			}
		}

		[MappingField("Address|Adres")]
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Address")]
		public virtual string Address
		{
			get
			{
				if (Fields["Address"].Value == null)
				{
					return "";
				}
				return Fields["Address"].Value.ToString();
			}
		}
		
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Zipcode")]
		[MappingField("Postcode|Zipcode")]
		public virtual string ZipCode
		{
			get
			{
				if (Fields["ZipCode"].Value == null)
				{
					return "";
				}
				return Fields["ZipCode"].Value.ToString();
			}
		}
		
		[MappingField("City|stad")]
		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_City")]
		public virtual string City
		{
			get
			{
				if (Fields["City"].Value == null)
				{
					return "";
				}
				return Fields["City"].Value.ToString();
			}
		}

		[Title("LandaNia.Localization.Strings-Data", "RES_CUS_Country")]
		[MappingField("Country|Land")]
		public virtual string Country
		{
			get
			{
				if (Fields["Country"].Value == null)
				{
					return "";
				}
				return Fields["Country"].Value.ToString();
			}
		}
		
		[Browsable(false)]
		public StringCollection AllEmailAddresses
		{
			get
			{
				// Refreshes the three slots from Mail, Mail2 and Mail3 on every read, which also
				// triggers their parsing, and returns the same collection instance each time.
				m_AllEmailAddresses[0] = this.Mail;
				m_AllEmailAddresses[1] = this.Mail2;
				m_AllEmailAddresses[2] = this.Mail3;
				return m_AllEmailAddresses;
			}
		}
		
		[Browsable(false)]
		public bool SendToThisCustomer
		{
			get
			{
				return m_SendToThisCustomer;
			}
			set
			{
				m_SendToThisCustomer = value;
			}
		}
		
		[Browsable(false)]
		public virtual bool AllFieldsKnown
		{
			get
			{
				return false;
			}
		}
		
		[Browsable(false)]
		public virtual FieldCollection Fields
		{
			get
			{
				// Deserializing gives each instance its own FieldCollection, so setting values on
				// one customer leaves the template and other customers untouched.
				if (m_Fields == null)
				{
					try
					{
						FieldsSerialized.Position = 0;
						BinaryFormatter	bFormatter = new BinaryFormatter();
						m_Fields = (FieldCollection) bFormatter.Deserialize(FieldsSerialized);
					}
					catch (Exception)
					{
					}
				}
				
				return m_Fields;
			}
		}
		
		[Browsable(false)]
		public static FieldCollection RequiredFields
		{
			get
			{
				// Each call creates a throwaway Customer, which uses up an ID from the shared
				// counter.
				Customer cus = new Customer();
				
				FieldCollection fc = new FieldCollection();
				fc.Add(cus.Fields["LastName"]);
				fc.Add(cus.Fields["Mail"]);
				fc.Add(cus.Fields["Fax"]);
				
				return fc;
			}
		}
		
		[Browsable(false)]
		public static FieldCollection NotRequiredFields
		{
			get
			{
				Customer cus = new Customer();
				
				// Removing the three fields from the throwaway copy leaves the template intact, so
				// the result is the other seven base fields.
				cus.Fields.Remove("LastName");
				cus.Fields.Remove("Mail");
				cus.Fields.Remove("Fax");
				
				return cus.Fields;
			}
		}
		
		[Browsable(false)]
		public virtual bool CanChangeMapping
		{
			get
			{
				return true;
			}
		}
		
		[Browsable(false)]
		public virtual BlockFields BlockFields
		{
			get
			{
				return new BlockFields();
			}
		}
		
		[Browsable(false)]
		public virtual MemoryStream FieldsSerialized
		{
			get
			{
				// Subclasses override this, so the base Fields getter deserializes their own
				// template instead.
				return GlobalFieldsSerialized;
			}
		}
		
		protected static FieldCollection GetFields(Type cusType)
		{
			FieldCollection Fields = new FieldCollection();
			
			// GetProperties also returns static and inherited public properties, so
			// Browsable(false) is what keeps a property out of the field set.
			PropertyInfo[] properties = cusType.GetProperties();
			
			Title ti = null;
			MappingField mfi = null;
			
			BrowsableAttribute brsbl = null;
			foreach (PropertyInfo pi in properties)
			{
				brsbl =  ((BrowsableAttribute) (Attribute.GetCustomAttribute(pi, typeof(BrowsableAttribute))));
				if (brsbl == null || brsbl.Browsable)
				{
					ti = ((Title) (Attribute.GetCustomAttribute(pi, typeof(Title), false)));
					mfi = ((MappingField) (Attribute.GetCustomAttribute(pi, typeof(MappingField))));
					// Without a Title, the display title is the property name; without a
					// MappingField, the property name is the only mapped name.
					Fields.Add(new Field(pi.Name, ti != null? ti.TitleOfField : pi.Name, mfi != null ? mfi.MappedFields : new string[]{pi.Name}));
				}
			}
			return Fields;
		}

		private string ParseEmail(string originalEmail)
		{
			// An empty value returns an empty string and records no parameters; the getter caches
			// that empty string, so the field is not parsed again.
			if (originalEmail.Length == 0)
			{
				return "";
			}
			
			string[] params_ = originalEmail.Split('/');
			string email = params_[0].Trim();

			if (params_.Length > 1)
			{
				StringCollection allParams = new StringCollection();
				for (int t = 0; t < params_.Length -1; t++)
				{
					allParams.Add(MakeParameter(params_[t + 1]));
				}
				// An address that Mail and Mail2 share keeps the flags of the last one parsed.
				m_AdditionalEmailParams[email] = allParams;
			}
			else
			{
				// An address with no flags still gets an empty list, so that AddEmailParameter can
				// extend it later.
				m_AdditionalEmailParams[email] = new StringCollection();
			}

			return email;
		}
		
		public AdditionEmailParams GetEmailParameters(int emailIndex)
		{
			// Only indexes 0 to 2 are valid, and any other index gives no flags. Reading
			// AllEmailAddresses here parses the addresses first, so their parameters are already
			// recorded.
			if (AllEmailAddresses.Count > emailIndex && emailIndex > -1)
			{
				return GetEmailParameters(AllEmailAddresses[emailIndex]);
			}
			
			return default(AdditionEmailParams);
		}		
		
		public AdditionEmailParams GetEmailParameters(string email)
		{
			AdditionEmailParams aep = default(AdditionEmailParams);
			// An address that was never parsed, including an empty one, gives no flags.
			if (m_AdditionalEmailParams.ContainsKey(email))
			{
				object add = m_AdditionalEmailParams[email];
				if (add != null)
				{
					aep = CreateEmailParams((StringCollection) add);
				}
			}
			return aep;
		}		
		
		public void AddEmailParameter(int emailIndex, string parameter)
		{
			// Acts only on an address that is already parsed and listed in
			// m_AdditionalEmailParams, and adds each normalized parameter at most once.
			if (AllEmailAddresses.Count > emailIndex && emailIndex > -1)
			{
				string email = AllEmailAddresses[emailIndex];
				
				if (m_AdditionalEmailParams.ContainsKey(email))
				{
					object list = m_AdditionalEmailParams[email];
					parameter = MakeParameter(parameter);
					
					if (list != null && !((StringCollection) list).Contains(parameter))
					{
						((StringCollection) list).Add(parameter);
						Field fi = Fields[ConvertEmailIndex2EmailFieldName(emailIndex)];
						fi.Value += " " + parameter;						
					}
				}
			}
		}
		
		private string ConvertEmailIndex2EmailFieldName(int emailIndex)
		{
			if (emailIndex == 0)
			{
				return "Mail";
			}
			
			// 1 maps to "Mail2" and 2 to "Mail3".
			return "Mail" + (emailIndex + 1).ToString();
		}
		
		private AdditionEmailParams CreateEmailParams(StringCollection parameters)
		{
			// Flags are combined with OR, so one address can carry several. Each parameter is
			// lower-cased and looked up with IndexOf in the matching preference list, but the skip
			// parameter must match exactly.
			AdditionEmailParams aep = default(AdditionEmailParams);
			
			foreach (string param in parameters)
			{
				if (LandaniaPreferences.Instance.PictureEmailParameters.IndexOf(param.ToLower()) > -1)
				{
					aep = aep | AdditionEmailParams.SendMailAsPicture;
				}
					
				if (LandaniaPreferences.Instance.HTMLEmailParameters.IndexOf(param.ToLower()) > -1)
				{
					aep = aep | AdditionEmailParams.SendMailAsHTML;
				}
				
				if (LandaniaPreferences.Instance.InvalidEmailParameters.IndexOf(param.ToLower()) > -1)
				{
					aep = aep | AdditionEmailParams.IgnoreEmail;
				}
					
				if (LandaniaPreferences.Instance.GeneralEmailSkipParameter == param.ToLower())
				{
					aep = aep | AdditionEmailParams.SkipCommunicationToCustomer;
				}
			}
			
			return aep;
		}
		
		private string MakeParameter(string parameter)
		{
			parameter = parameter.Trim();
			// Adds a leading slash unless the trimmed text already starts with one, so " html "
			// and "/html" both become "/html".
			if (parameter.IndexOf("/") != 0)
			{
				parameter = "/" + parameter;
			}
			
			return parameter;
		}
		
		public virtual bool IsMailAddressAvailable()
		{
			// True only when street, zip code and city are all non-empty; Country is not checked.
			return (Address != "" && ZipCode != "" && City != "");
		}
		
		public virtual void CheckFields()
		{
			AdditionEmailParams aep = default(AdditionEmailParams);
						
			bool skip = false;
			// The skip flag on any one of the three addresses is enough, and this method never
			// sets the flag back to true.
			foreach (string email in this.AllEmailAddresses)
			{
				aep = GetEmailParameters(email);
				if ((aep & AdditionEmailParams.SkipCommunicationToCustomer) == AdditionEmailParams.SkipCommunicationToCustomer)
				{
					skip = true;
				}
			}
			
			if (skip)
			{
				SendToThisCustomer = false;
			}
		}
    
    // override object.Equals
    public override bool Equals(object obj)
    {
      // Two customers of the same runtime type are equal when their IDs match; for any other
      // object, the base reference comparison decides.
      if (obj != null && obj.GetType().Equals(this.GetType()))
        return (this.ID.Equals(((Customer) obj).ID));
      else
        return base.Equals(obj);
    }
	}
}
