/*
 * Holds the company and user details of each account and keeps all accounts in one shared
 * collection, loaded from and saved to an XML file in the user folder. Each Account builds its
 * list of printable fields by reflection over its browsable properties. It rebuilds that list when
 * the country changes, since countries with extended address info show a state and a combined zip
 * code instead of the plain zip code. Accounts keep a back-reference to their collection, and the
 * Default setter goes through it: making one account default clears the previous one, and the last
 * default cannot be cleared. The collection lives in the static Instance, read from the file when
 * the type is first used, and offers an active account that falls back to the default one.
 * Accounts compare equal by company name, so lookups, duplicate checks and removal all match by
 * name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using LandaNia.Logic;
using System.Globalization;

namespace LandaNia.Data
{
	#region Account

	/// <summary>
	/// Company and user information of an account.
	/// </summary>
	[Serializable]
	public class Account
	{
        /// <summary>
        /// Occurs when the number of available fields has been changed
        /// </summary>
        public event EventHandler NumberOfAvailableFieldsChanged;

        /// <summary>
        /// Occurs when the default state of the account has been changed
        /// </summary>
        public event EventHandler DefaultStateChanged;

        #region Constructors

        /// <summary>
        /// Chains to the main constructor with an empty name and no collection; XmlSerializer needs
        /// this public parameterless constructor to build accounts when loading.
        /// </summary>
        public Account() : this("", null)
        {
        }

        /// <summary>
        /// Setting the country from the current region's three-letter code goes through the
        /// CompanyCountry setter, so the field list for that country is built before the
        /// Registration object is created from this account. The parameter shares the field's name,
        /// so the assignment needs this. to reach the field.
        /// </summary>
        public Account(string companyName, CompanyAccountCollection m_Companies)
        {
            CompanyName = companyName;
            this.m_Companies = m_Companies;
            CompanyCountry = RegionInfo.CurrentRegion.ThreeLetterISORegionName;
            m_Registration = new LandaNia.Logic.Registration(this);
        }

        /// <summary>
        /// Runs the parameterless constructor first, then records whether the account came from
        /// stored data.
        /// </summary>
        private Account(bool createdFromDataSource) : this()
        {
            m_IsCreatedFromDataSource = createdFromDataSource;
        }

        #endregion

        #region Properties
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_COMPANYNAME")]
		public virtual string CompanyName
		{
			get { return m_CompanyName; }
			set { m_CompanyName = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_VAT")]
		public virtual string VAT
		{
			get { return m_VAT; }
			set { m_VAT = value; }
		}
		

		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_ADDRESS")]
		public virtual string CompanyAddress
		{
			get { return m_Address; }
			set { m_Address = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_ADDRESS2")]
		public virtual string CompanyAddress2
		{
			get {return m_Address2;}
			set {m_Address2 = value;}
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_CITY")]
		public virtual string CompanyCity
		{
			get {return m_Place;}
			set {m_Place = value;}
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_ZIPCODE")]
		public virtual string CompanyZipCode
		{
			get { return m_ZipCode; }
			set { m_ZipCode = value; }
		}
		
		
		/// <summary>
		/// Hidden from the field list, so it shows only through ZipCodeFull; as a public read/write
		/// property it is still written to XML and copied by CopyTo.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string CompanyZipCodeExtra
		{
			get { return m_ZipCodeExtra; } 
			set { m_ZipCodeExtra = value; }
		}

		
		/// <summary>
		/// Read-only, so XmlSerializer and CopyTo both skip it; it shares the zip title with
		/// CompanyZipCode, and OnCountryCodeChanged keeps only one of the two in Fields.
		/// </summary>
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_ZIPCODE")]
		public string ZipCodeFull
		{
			get 
			{
				// Example: zip 02345 with extra 0789 gives "02345-0789"; with no extra only "02345"
				// is returned. Account files written when zip codes were numbers hold 0 for none.
				if (CompanyZipCodeExtra != "" && CompanyZipCodeExtra != "0")
					return CompanyZipCode + "-" + CompanyZipCodeExtra;
				else
					return CompanyZipCode;
			}
		}


		/// <summary>
		/// Listed in Fields only for countries with extended address info; for any other country
		/// OnCountryCodeChanged removes it.
		/// </summary>
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_STATE")]
		public string CompanyState
		{
			get {return m_State;}
			set {m_State = value;}
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_COUNTRY")]
		public virtual string CompanyCountry
		{
			get { return m_Country; }
			set		
			{
				// Only a real change reaches OnCountryCodeChanged, so assigning the same code
				// again keeps the cached field list and raises no event.
				if (value != m_Country)
				{
					m_Country = value;
					OnCountryCodeChanged();
				}
			}
		}
		
		
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_PHONE")]
		public virtual string CompanyPhone
		{
			get { return m_CompanyPhone; }
			set { m_CompanyPhone = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_FAX")]
		public virtual string CompanyFax
		{
			get { return m_CompanyFax; }
			set { m_CompanyFax = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_MAIL")]
		public virtual string CompanyMail
		{
			get { return m_CompanyMail; }
			set { m_CompanyMail = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_COMPANY_URL")]
		public virtual string CompanyURL
		{
			get { return m_CompanyURL; }
			set { m_CompanyURL = value; }
		}

		[Title("LandaNia.Localization.Strings-Data","RES_USER_PHONE")]
		public virtual string UserPhone
		{
			get { return m_UserPhone; }
			set { m_UserPhone = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_USER_FAX")]
		public virtual string UserFax
		{
			get { return m_UserFax; }
			set { m_UserFax = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_USER_MAIL")]
		public virtual string UserMail
		{
			get { return m_UserMail; }
			set { m_UserMail = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_USER_NAME")]
		public virtual string UserName
		{
			get { return m_UserName; }
			set { m_UserName = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_USER_DEPARTMENT")]
		public virtual string UserDepartment
		{
			get { return m_UserDepartment; }
			set { m_UserDepartment = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_USER_FUNCTION")]
		public virtual string UserFunction
		{
			get { return m_UserFunction; }
			set { m_UserFunction = value; }
		}


		[Title("LandaNia.Localization.Strings-Data","RES_USER_MESSAGE1")]
		public virtual string UserMessage1
		{
			get { return m_UserMessage1; }
			set { m_UserMessage1 = value; }
		}

		
		[Title("LandaNia.Localization.Strings-Data","RES_USER_MESSAGE2")]
		public virtual string UserMessage2
		{
			get { return m_UserMessage2; }
			set { m_UserMessage2 = value; }
		}


        /// <summary>
        /// Has no setter, so it is not written to XML; GetCompanyAccounts sets it through
        /// SetIsCreatedFromDataSource after loading.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsCreatedFromDataSource
        {
            get { return m_IsCreatedFromDataSource;}
        }

		#endregion


        /// <summary>
        /// The collection sets this back-reference when an account is added or inserted and clears
        /// it on removal; XmlIgnore keeps it out of the file, so freshly deserialized accounts have
        /// none until the collection adopts them.
        /// </summary>
        [System.ComponentModel.Browsable(false), XmlIgnore]
        public CompanyAccountCollection CompanyAccountCollection
        {
            get { return m_Companies; }
            set { m_Companies = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public string EncryptedRegistrationCode
        {
            get { return m_EncryptedRegistrationCode; }
            set { m_EncryptedRegistrationCode = value; }
        }

        [System.ComponentModel.Browsable(false), XmlIgnore]
        public LandaNia.Logic.Registration Registration
        {
            get { return m_Registration; }
        }

        /// <summary>
        /// Written to XML. While the account has no collection, as during deserialization, the
        /// setter stores the value directly; once it has one, the collection decides the outcome
        /// through the ref argument.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Default
        {
            get { return m_Default; }
            set
            {
                if (m_Default != value)
                {
                    if (m_Companies != null)
                    {
                        m_Companies.ChangeDefaultStateOfCompanyAccount(this, value, ref m_Default);
                    }
                    else
                    {
                        m_Default = value;
                    }
                    // The collection may refuse the change (clearing the only default leaves
                    // m_Default true), so DefaultStateChanged is raised only when the stored value
                    // ends up equal to the requested one.
                    if (value == m_Default)
                    {
                        OnDefaultStateChanged();
                    }
                }
            }
        }

        [System.ComponentModel.Browsable(false), XmlIgnore]
        public BlockFields BlockFields
        {
            get
            {
                // Built on first access and then kept; unlike m_Fields, nothing in this class
                // clears it, so later changes to the field list do not alter it.
                if (m_blockFields == null)
                {
                    // Lays out name, address, zip and city on one line, and the country, each
                    // formatted through DocumentParser from the matching entry in Fields.
                    string addressBlock = "<HTML><HEAD></HEAD><BODY><BLOCKQUOTE dir=ltr style=\"MARGIN-RIGHT: 0px\"><P dir=ltr style=\"MARGIN-RIGHT: 0px\">" +
                        DocumentParser.FormatCompanyField(Fields["CompanyName"], true) + "<BR>" +
                        DocumentParser.FormatCompanyField(Fields["CompanyAddress"], true) + "<BR>" +
                        DocumentParser.FormatCompanyField(Fields["CompanyZipCode"], true) + "&nbsp;" +
                        DocumentParser.FormatCompanyField(Fields["CompanyCity"], true) + "<BR>" +
                        DocumentParser.FormatCompanyField(Fields["CompanyCountry"], true) +
                        "</BLOCKQUOTE></p></BODY></HTML>";
                    // The block's title comes from the data resources under RES_BF_AddressBlock.
                    string blockTitle = ResLocator.GetResStr(ResLocator.DataResManager, "RES_BF_AddressBlock");
                    m_blockFields = new BlockFields();
                    m_blockFields.Add(new BlockField(blockTitle, addressBlock));
                }
                return m_blockFields;
            }
        }

        [XmlIgnore, System.ComponentModel.Browsable(false)]
        public FieldCollection Fields
        {
            get
            {
                // Filled lazily by reflection over the runtime type's public properties;
                // OnCountryCodeChanged sets m_Fields to null so the next read builds a fresh list.
                if (m_Fields == null)
                {
                    m_Fields = new FieldCollection();
                    System.Reflection.PropertyInfo[] properties = this.GetType().GetProperties();
                    foreach (System.Reflection.PropertyInfo property in properties)
                    {
                        BrowsableAttribute browsable = (BrowsableAttribute)Attribute.GetCustomAttribute(property, typeof(BrowsableAttribute));
                        // Properties with no Browsable attribute count as browsable, so only those
                        // marked Browsable(false) are left out.
                        if (browsable == null || browsable.Browsable)
                        {
                            Title title = (Title)Attribute.GetCustomAttribute(property, typeof(Title));
                            MappingField mapping = (MappingField)Attribute.GetCustomAttribute(property, typeof(MappingField));
                            // Without a Title attribute the title falls back to the property name;
                            // without a MappingField attribute the field maps only to its own
                            // property name.
                            string fieldTitle = title != null ? title.TitleOfField : property.Name;
                            string[] mappedFields;
                            if (mapping == null)
                            {
                                mappedFields = new string[] { property.Name };
                            }
                            else
                            {
                                mappedFields = mapping.MappedFields;
                            }
                            m_Fields.Add(new Field(this, property.Name, fieldTitle, mappedFields));
                        }
                    }
                }
                return m_Fields;
            }
        }

        [XmlIgnore, System.ComponentModel.Browsable(false)]
        public bool HasExtendedAddressInfo
        {
            get { return IsAccountWithExtendedAddressInfo(CompanyCountry); }
        }

        private FieldCollection m_Fields;
        private CompanyAccountCollection m_Companies;
        private string m_CompanyName = "", m_VAT = "", m_CompanyPhone = "", m_CompanyFax = "", m_CompanyMail = ""; 
        private string m_CompanyURL = "", m_Address = "", m_Address2 = "", m_Place = "", m_Country = "";
        private string m_ZipCode = "", m_ZipCodeExtra = "";
        private string m_State = "";
        private string m_UserName = "", m_UserDepartment = "", m_UserFunction = "", m_UserMessage1 = "";
        private string m_UserMessage2 = "", m_UserPhone = "", m_UserFax = "", m_UserMail = "";
        /// <summary>
        /// m_PrevCountryCode starts empty, so the first country assigned always rebuilds the field
        /// list.
        /// </summary>
        private string m_PrevCountryCode = "", m_EncryptedRegistrationCode = "";
        /// <summary>
        /// Three-letter ISO region codes, the same form the constructor takes from RegionInfo;
        /// IsAccountWithExtendedAddressInfo compares them against the upper-cased code.
        /// </summary>
        private static string[] CountriesWithExtendAddressInfo = new string[]{"USA", "GBR"};

        private bool m_IsCreatedFromDataSource = false;
        private LandaNia.Logic.Registration m_Registration = null;
        private bool m_Default = false;
        private BlockFields m_blockFields = null;
        
        
        /// <summary>
        /// Raises the DefaultStateChanged event
        /// </summary>
        private void OnDefaultStateChanged()
        {
            if (DefaultStateChanged != null)
            {
                DefaultStateChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Two accounts are equal when their company names match exactly (case-sensitive); the
        /// collection's Contains, IndexOf and Remove rely on this, so renaming an account changes
        /// what it matches. Any other object falls back to base Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Account)
            {
                return CompanyName.Equals(((Account)obj).CompanyName);
            }
            return base.Equals(obj);
        }

        public override string ToString()
        {
            return CompanyName;
        }

        /// <summary>
        /// GetCompanyAccounts calls this to mark every loaded account; the property itself has no
        /// setter, so the flag is not saved.
        /// </summary>
        public void SetIsCreatedFromDataSource(bool value)
        {
            m_IsCreatedFromDataSource = value;
        }

        private void OnCountryCodeChanged()
        {
            // Compares against the code the list was last built for, so each distinct country
            // rebuilds the list only once.
            if (m_Country != m_PrevCountryCode)
            {
                // Clearing the cache makes the next read of Fields rebuild the full browsable list
                // by reflection; the country-specific field is then taken out of that list.
                m_Fields = null;
                // Example: USA or GBR keep CompanyState and ZipCodeFull and drop CompanyZipCode;
                // any other code, such as FRA, keeps CompanyZipCode and drops CompanyState and
                // ZipCodeFull.
                if (HasExtendedAddressInfo)
                {
                    Field field = Fields["CompanyZipCode"];
                    Fields.Remove(field);
                }
                else
                {
                    Field field = Fields["CompanyState"];
                    Fields.Remove(field);
                    field = Fields["ZipCodeFull"];
                    Fields.Remove(field);
                }
                m_PrevCountryCode = m_Country;
                // Notify account's listeners
                OnNumberOfAvailableFieldsChanged();
            }
        }

        /// <summary>
        /// Raises the NumberOfAvailableFieldsChanged event
        /// </summary>
        private void OnNumberOfAvailableFieldsChanged()
        {
            if (NumberOfAvailableFieldsChanged != null)
            {
                NumberOfAvailableFieldsChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copy method
        /// </summary>
        /// <param name="account"></param>
        public void CopyTo(Account account)
        {
            // A null target is ignored. Properties are matched by name on the target's runtime
            // type, so a target of another type receives only the names it shares.
            if (account != null)
            {
        
                System.Reflection.PropertyInfo[] ps = this.GetType().GetProperties();
                Type accountType = account.GetType();
                foreach(System.Reflection.PropertyInfo p in ps)
                {
                    // Copy only properties with set & get and exists in the target
                    if (p.CanWrite && p.CanRead &&
                        accountType.GetProperty(p.Name) != null)
                    {
                        // Read-only properties such as ZipCodeFull, Registration and Fields are
                        // skipped. The setters that do run keep their side effects: copying
                        // CompanyCountry rebuilds the target's field list, and copying Default
                        // goes through the target's collection, if it has one.
                        accountType.GetProperty(p.Name).SetValue(account, p.GetValue(this, null), null);
                    }
                }
            }
        }

        /// <summary>
        /// countryCode must not be null, because ToUpper is called on it. Example: "gbr" becomes
        /// "GBR", matches the second entry and returns true; "DEU" matches neither and returns
        /// false. The loop stops at the first match.
        /// </summary>
        public static bool IsAccountWithExtendedAddressInfo(string countryCode)
        {
            bool found = false;
            for (int i = 0; i < CountriesWithExtendAddressInfo.Length && !found; i++)
            {
                found = CountriesWithExtendAddressInfo[i].Equals(countryCode.ToUpper());
            }
            return found;
        }
    }
    #endregion

	#region CompanyAccountCollection

	/// <summary>
	/// Ordered list of all accounts, reached through the static Instance; it keeps each member's
	/// back-reference current and raises NumberOfAccountsChanged after inserts, replacements and
	/// removals made through its List.
	/// </summary>
	public class CompanyAccountCollection : System.Collections.CollectionBase
	{
        /// <summary>
        /// Occurs when an account was defined as default
        /// </summary>
        public event DefaultCompanyAccountDelegate DefaultCompanyAccountChanged;

        /// <summary>
        /// Occurs when the number of accounts have been changed
        /// </summary>
        public event EventHandler NumberOfAccountsChanged;

        #region Constructors

        /// <summary>
        /// Both constructors are private, so instances come only from GetCompanyAccounts.
        /// </summary>
        private CompanyAccountCollection()
        {
        }

        /// <summary>
        /// Adopts loaded accounts through InternalAdd, which skips the duplicate check and the
        /// first-account default rule, so the Default flags read from the file are kept as stored.
        /// </summary>
        private CompanyAccountCollection(Account[] companyAccounts)
            : this()
        {
            foreach (Account account in companyAccounts)
            {
                InternalAdd(account);
            }
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Gets or set the active company
        /// </summary>
        public static Account ActiveAcount
        {
            get
            {
                // With no active account yet, the default account is used; if there is none the
                // result is null, and the lookup runs again on the next read.
                if (m_ActiveAccount == null)
                {
                    m_ActiveAccount = Instance.GetDefaultCompanyAccount();
                    return m_ActiveAccount;
                }
                return m_ActiveAccount;
            }
            set 
            {
                // Contains compares company names, so any account whose name is in Instance is
                // accepted; other values are ignored without error.
                if (Instance.Contains(value))
                {
                    m_ActiveAccount = value;
                }
            }

        }


        /// <summary>
        /// General Account is the account with the highest registration code
        /// </summary>
        public static Account GeneralAccount
        {
            get
            {
                Account tempAccount = null;
                // Only registered accounts compete, and the strict greater-than keeps the first of
                // equal versions. Example: registered versions converting to 2, 3 and 3 return the
                // first account with 3; with no registered account the result is null.
                for (int i = 0; i < CompanyAccountCollection.Instance.Count; i++)
                {
                    if (CompanyAccountCollection.Instance[i].Registration.IsRegistered == true)
                    {
                        if (tempAccount == null || 
                            ((int) CompanyAccountCollection.Instance[i].Registration.VersionRegistered) > 
                            ((int)tempAccount.Registration.VersionRegistered))
                        {
                            tempAccount = CompanyAccountCollection.Instance[i];
                        }
                    }
                }
                return tempAccount;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the back-reference before adding, so the account's Default setter already routes
        /// through this collection; returns the new index.
        /// </summary>
        private int InternalAdd(Account account)
        {
            account.CompanyAccountCollection = this;
            return this.List.Add(account);
        }

		public int Add(Account account)
		{
            // An account whose company name is already present is not added; the index of the
            // matching account is returned instead.
            if (!this.List.Contains(account))
            {
                int index = InternalAdd(account);
                // The first account added becomes the default through its Default setter and
                // ChangeDefaultStateOfCompanyAccount.
                if (this.Count == 1)
                {
                    account.Default = true;
                }
                return index;
            }
            else
            {
                return this.List.IndexOf(account);
            }
		}

        public void InsertAt(int position, Account account)
        {
            // Unlike Add, an existing name is ignored silently, and no default is assigned even
            // when the collection was empty.
            if (!this.List.Contains(account))
            {
                account.CompanyAccountCollection = this;
                this.List.Insert(position, account);
            }
        }

		/// <summary>
		/// Matches by company name; removing the default account does not make another one default.
		/// </summary>
		public void Remove(Account account)
		{
			this.List.Remove(account);
		}


		public Account GetAccountWithName(string name)
		{
			// Looks up a temporary account that carries only the name, relying on Equals; a
			// missing name makes IndexOf return -1, which the indexer turns into null.
			return(this[IndexOf(new Account(name, null))]);
		}


		public int IndexOf(Account account)
		{
			return(this.List.IndexOf(account));
		}


		public bool Contains(Account account)
		{
			return(this.List.Contains(account));
		}


		public Account this[int index]
		{
            get 
            {
                // Out-of-range indexes return null instead of throwing.
                if (index > -1 && index < this.Count)
                {
                    return (Account)this.List[index];
                }
                return null;
            }
			set 
            {
                // value must not be null; replacing an entry raises NumberOfAccountsChanged
                // through OnSetComplete even though the count stays the same.
                value.CompanyAccountCollection = this;
                this.List[index] = value;    
            }
		}


		/// <summary>
		/// Returns an Account[] typed as Array; SaveCompanyAccounts serializes it as Account[].
		/// </summary>
		public Array ToArray()
		{
			Account[] accounts = new Account[this.Count];
			for (int i = 0; i < this.Count; i ++)
			{
				accounts[i] = this[i];
			}
			return(accounts);
		}
        
        /// <summary>
        /// Change the account's Default state 
        /// </summary>
        /// <param name="account"></param>
        /// <param name="value"></param>
        public void ChangeDefaultStateOfCompanyAccount(Account account, bool value, ref bool newDefaultValue)
        {
            // Account.Default calls this, passing the account's own m_Default as newDefaultValue.
            // When setting true, the new account is marked default before the old one is cleared,
            // so when the old account's setter calls back here with false, two defaults exist and
            // the clear is allowed. Example: A is default and B is set true: B becomes true,
            // A.Default = false sees 2 defaults and is cleared, then the event reports A to B.
            if (value)
            {
                // Setting one existing account to be default will make the previous account 
                // non-default (this way we keep the DefaultAccounts count to be 1)
                Account prevDefaultAccount = GetDefaultCompanyAccount();
                newDefaultValue = true;
                if (prevDefaultAccount != null)
                {
                    prevDefaultAccount.Default = false;
                }
                OnDefaultCompanyAccountChanged(prevDefaultAccount, account);
            }
            else
            {
                // One of the accounts has to be the default account
                if (GetDefaultCompanyAccounts().Count >= 2)
                {
                    newDefaultValue = false;
                }
                else
                {
                    // With only one default, clearing it is refused and the value stays true, so
                    // Account.Default raises no DefaultStateChanged.
                    newDefaultValue = true;
                }
            }
        }

        private System.Collections.ArrayList GetDefaultCompanyAccounts()
        {
            System.Collections.ArrayList defaultAccounts = new System.Collections.ArrayList();
            // Scans in list order; GetDefaultCompanyAccount takes the first match.
            foreach (Account account in this)
            {
                if (account.Default)
                {
                    defaultAccounts.Add(account);
                }
            }
            return defaultAccounts;
        }

        public Account GetDefaultCompanyAccount()
        {
            System.Collections.ArrayList defaultAccounts = GetDefaultCompanyAccounts();
            // Null when no account is default, as with an empty collection.
            if (defaultAccounts.Count > 0)
            {
                return (Account)defaultAccounts[0];
            }
            return null;
        }

		public void SaveCompanyAccounts()
		{
			System.IO.TextWriter writer = null;
			try
			{
				// Creates the folder if it is missing, then overwrites the file; errors while
				// writing pass to the caller, and the writer is closed either way.
				System.IO.FileInfo file = new System.IO.FileInfo(SavePath);
				System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(file.DirectoryName);
				if (dir.Exists == false)
                {
                    System.IO.Directory.CreateDirectory(file.DirectoryName);
                }
                // Always writes to SavePath, so data loaded from OldSavePath moves to the new file
                // name on the first save, and loading prefers that file afterwards.
                writer = new System.IO.StreamWriter(SavePath, false);
				System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Account[]));
				serializer.Serialize(writer, this.ToArray());
			}
			finally
			{
				if (writer != null) writer.Close();
			}
		}


		private static CompanyAccountCollection GetCompanyAccounts()
		{
			System.IO.TextReader reader = null;
            Account[] companyAccounts = null;
            string path = "";
			try
			{
                // There is the company new account file
                if (System.IO.File.Exists(SavePath))
                {
                    path = SavePath;
                }
                // There are the company old account file
                else if (System.IO.File.Exists(OldSavePath))
                {
                    path = OldSavePath;
                }

                // When neither file exists, path stays empty and the collection starts empty.
                if (path != "")
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Account[]));
                    reader = new System.IO.StreamReader(path);
                    // Deserializing calls each account's parameterless constructor and setters;
                    // with no collection set yet, the Default values are stored directly.
                    companyAccounts = (Account[])serializer.Deserialize(reader);
                    foreach (Account account in companyAccounts)
                    {
                        account.SetIsCreatedFromDataSource(true);
                    }
                }
			}
			catch(Exception)
			{
                // Keep a copy of the unreadable file, since the next save overwrites it.
                if (path != "")
                {
                    try { System.IO.File.Copy(path, path + ".bak", true); }
                    catch (Exception) {}
                }
			}
			finally
			{
				if (reader != null) reader.Close();
			}
            // companyAccounts stays null when no file exists or reading failed, which gives an
            // empty collection.
            if (companyAccounts != null)
            {
                return (new CompanyAccountCollection(companyAccounts));
            }
            return (new CompanyAccountCollection());
		}

        #endregion 


        #region CollectionBase overridings
        
		/// <summary>
		/// Clears the back-reference so a removed account's Default setter no longer goes through
		/// this collection.
		/// </summary>
		protected override void OnRemove(int index, object value)
		{
            ((Account)value).CompanyAccountCollection = null;
			base.OnRemove (index, value);
		}

		/// <summary>
		/// CollectionBase calls these after each change made through List, so Add, InsertAt, the
		/// indexer setter and Remove each raise NumberOfAccountsChanged once.
		/// </summary>
		protected override void OnInsertComplete(int index, object value)
		{
            OnNumberOfAccountsChanged(); 
			base.OnInsertComplete (index, value);
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
            OnNumberOfAccountsChanged();
			base.OnSetComplete (index, oldValue, newValue);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
            OnNumberOfAccountsChanged();
			base.OnRemoveComplete (index, value);
		}

        #endregion


        #region Event Raisers
        
        /// <summary>
        /// Raises the DefaultCompanyAccountChanged event 
        /// </summary>
        /// <param name="prevAccount">Account before change</param>
        /// <param name="newAccount">Account after change</param>
        private void OnDefaultCompanyAccountChanged(Account prevAccount, Account newAccount)
        {
            if (DefaultCompanyAccountChanged != null)
            {
                DefaultCompanyAccountChanged(this, new DefaultCompanyAccountChangedEventArgs(prevAccount, newAccount));
            }
        }

        /// <summary>
        /// Raises the NumberOfAccountsChanged event 
        /// </summary>
        private void OnNumberOfAccountsChanged()
        {
            if (NumberOfAccountsChanged != null)
            {
                NumberOfAccountsChanged(this, new EventArgs());
            }
        }

        #endregion
        
        #region Values
        
        /// <summary>
        /// Plain concatenation, so GlobalVariables.LANDANIA_USER_FOLDER must end with a path
        /// separator.
        /// </summary>
        private static string SavePath = GlobalVariables.LANDANIA_USER_FOLDER + "CompanyAccounts.xml";
		private static string OldSavePath = GlobalVariables.LANDANIA_USER_FOLDER + "Account.xml";
        
        /// <summary>
        /// Static initializers run in text order, so SavePath and OldSavePath are set before
        /// GetCompanyAccounts reads them; if this line moved above them, loading would see null
        /// paths.
        /// </summary>
        public static CompanyAccountCollection Instance = GetCompanyAccounts(); 
        /// <summary>
        /// Not saved; each run starts from the default account through ActiveAcount.
        /// </summary>
        private static Account m_ActiveAccount = null;

        #endregion
	}

	#endregion
}
