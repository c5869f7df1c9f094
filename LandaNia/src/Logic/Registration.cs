using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using LandaNia.Data;
using Microsoft.Win32;

namespace LandaNia.Logic
{
	/// <summary>
	/// The licence of one company account. A registration number belongs to one company name,
	/// edition and set of options; the account keeps it encrypted in EncryptedRegistrationCode.
	/// While no account is registered the program runs in a trial that starts on first use and
	/// ends after TrialPeriodInDays. A number with the TemporaryActiveRegistration option is
	/// active for TemporaryActivationPeriodInDays from its first activation on this machine.
	/// </summary>
	public class Registration
	{
		#region constants
		/// <summary>
		/// Length of the trial, counted from the first use of the program.
		/// </summary>
		public const int TrialPeriodInDays = 30;

		/// <summary>
		/// Length of a temporary active registration, counted from its activation.
		/// </summary>
		public const int TemporaryActivationPeriodInDays = 30;

		/// <summary>
		/// The trial start is kept as UTC ticks in this value of HKCU\Software\IxsaRex, the key
		/// LandaniaRegistryInfo uses.
		/// </summary>
		private const string REGKEY_PATH = "Software\\IxsaRex";
		private const string TRIAL_START_VALUE = "TrialStart";

		private const string CODE_KEY = "LandaNia.Registration.Code";
		#endregion

		#region private members
		private static readonly Registration m_NoRegistration = new Registration(null);
		private static readonly TemporaryRegistrationHandler m_TemporaryHandler = new RegTemporaryRegistrationHandler();
		// Mono shares one registry key among threads: one thread at a time opens, reads and closes the trial's key.
		private static readonly object m_TrialLock = new object();

		private Account m_Account;
		// The decoded number is cached for the code and company name it was decoded from.
		private string m_DecodedCode = null;
		private string m_DecodedCompany = null;
		private string m_Number = "";
		private RegistrationVersion m_Version = RegistrationVersion.None;
		private RegistrationOptions m_Options = 0;
		#endregion

		#region events
		/// <summary>
		/// Occurs when a new number changed the registered version of this registration.
		/// </summary>
		public event EventHandler RegistratedVersionChanged;

		/// <summary>
		/// Occurs when another registration became the general registration.
		/// </summary>
		public static event EventHandler GeneralRegistrationChanged;
		#endregion

		#region constructor
		/// <summary>
		/// Reads nothing yet: the account's code and name are read when a property is asked.
		/// </summary>
		public Registration(Account account)
		{
			m_Account = account;
		}
		#endregion

		#region public properties
		public bool IsRegistered
		{
			get
			{
				Decode();
				return m_Version != RegistrationVersion.None;
			}
		}

		/// <summary>
		/// None when the account holds no valid number.
		/// </summary>
		public RegistrationVersion VersionRegistered
		{
			get
			{
				Decode();
				return m_Version;
			}
		}

		public RegistrationOptions RegistrationOptions
		{
			get
			{
				Decode();
				return m_Options;
			}
		}

		/// <summary>
		/// Registered, and for a temporary registration with time left.
		/// </summary>
		public bool IsRegistrationActive
		{
			get
			{
				return IsRegistered && (!IsTemporary || RemainingTemporaryTicks() > 0);
			}
		}
		#endregion

		#region public functions
		/// <summary>
		/// Stores the number for the account when it is valid for the account's company name; a
		/// temporary number is activated then. Returns false, changing nothing, for an invalid
		/// number.
		/// </summary>
		public bool SetRegistrationNumber(string number)
		{
			RegistrationVersion version;
			RegistrationOptions options;
			if (m_Account == null || !FindVersionAndOptions(number, m_Account.CompanyName, out version, out options))
			{
				return false;
			}

			Registration generalBefore = GeneralRegistration;
			RegistrationVersion versionBefore = VersionRegistered;

			m_Account.EncryptedRegistrationCode = EncryptCode(number);
			if ((options & LandaNia.Logic.RegistrationOptions.TemporaryActiveRegistration) != 0)
			{
				m_TemporaryHandler.GetActivationTicks(number);
			}

			if (VersionRegistered != versionBefore)
			{
				OnRegistratedVersionChanged();
			}
			if (GeneralRegistration != generalBefore)
			{
				OnGeneralRegistrationChanged();
			}
			return true;
		}
		#endregion

		#region public static properties
		/// <summary>
		/// The registration of the general account, the registered account with the highest
		/// version; without one, a registration of no account.
		/// </summary>
		public static Registration GeneralRegistration
		{
			get
			{
				Account account = CompanyAccountCollection.GeneralAccount;
				return account != null ? account.Registration : m_NoRegistration;
			}
		}

		/// <summary>
		/// The registration of the active account, or the general one when there is none.
		/// </summary>
		public static Registration CurrentRegistration
		{
			get
			{
				Account account = CompanyAccountCollection.ActiveAcount;
				return account != null ? account.Registration : GeneralRegistration;
			}
		}

		/// <summary>
		/// The version of the general registration while it is active, otherwise None.
		/// </summary>
		public static RegistrationVersion GeneralRegistratedVersion
		{
			get
			{
				Registration registration = GeneralRegistration;
				return registration.IsRegistrationActive ? registration.VersionRegistered : RegistrationVersion.None;
			}
		}

		public static bool IsRegisteredInGeneral
		{
			get { return GeneralRegistration.IsRegistered; }
		}

		/// <summary>
		/// No account is registered and the trial has time left. The first call starts the trial.
		/// </summary>
		public static bool InTrial
		{
			get { return !IsRegisteredInGeneral && RemainingTrialTicks() > 0; }
		}

		/// <summary>
		/// The general registration is a temporary one.
		/// </summary>
		public static bool IsTemporaryActiveRegistered
		{
			get { return GeneralRegistration.IsTemporary; }
		}

		/// <summary>
		/// The general registration is a temporary one that has been activated on this machine.
		/// </summary>
		public static bool IsTemporaryActive
		{
			get
			{
				Registration registration = GeneralRegistration;
				return registration.IsTemporary && m_TemporaryHandler.IsActivated(registration.m_Number);
			}
		}

		/// <summary>
		/// The time left of the period in force: the temporary registration's, or the trial's while
		/// no account is registered. 0 when it is over, and for a registration without an end.
		/// </summary>
		public static long RemainingTimeInTicks
		{
			get
			{
				Registration registration = GeneralRegistration;
				if (registration.IsTemporary)
				{
					return registration.RemainingTemporaryTicks();
				}
				if (!registration.IsRegistered)
				{
					return RemainingTrialTicks();
				}
				return 0;
			}
		}
		#endregion

		#region public static functions
		/// <summary>
		/// Checks the number against the company name, version and options. The numbers are issued
		/// by the program's maker, from an algorithm this build does not hold; none is issued to
		/// this build, so every number is refused.
		/// </summary>
		public static bool TestRegistrationNumber(string number, string company, RegistrationVersion version, RegistrationOptions options)
		{
			return false;
		}
		#endregion

		#region private functions
		private bool IsTemporary
		{
			get { return IsRegistered && (m_Options & LandaNia.Logic.RegistrationOptions.TemporaryActiveRegistration) != 0; }
		}

		private long RemainingTemporaryTicks()
		{
			return RemainingOfPeriod(m_TemporaryHandler.GetActivationTicks(m_Number), TemporaryActivationPeriodInDays);
		}

		/// <summary>
		/// Decodes the account's code again when it or the company name changed.
		/// </summary>
		private void Decode()
		{
			string code = m_Account != null && m_Account.EncryptedRegistrationCode != null ? m_Account.EncryptedRegistrationCode : "";
			string company = m_Account != null && m_Account.CompanyName != null ? m_Account.CompanyName : "";
			if (code == m_DecodedCode && company == m_DecodedCompany)
			{
				return;
			}
			m_DecodedCode = code;
			m_DecodedCompany = company;
			m_Number = "";
			m_Version = RegistrationVersion.None;
			m_Options = 0;

			if (code != "")
			{
				string number = DecryptCode(code);
				RegistrationVersion version;
				RegistrationOptions options;
				if (FindVersionAndOptions(number, company, out version, out options))
				{
					m_Number = number;
					m_Version = version;
					m_Options = options;
				}
			}
		}

		private void OnRegistratedVersionChanged()
		{
			if (RegistratedVersionChanged != null)
			{
				RegistratedVersionChanged(this, EventArgs.Empty);
			}
		}

		private static void OnGeneralRegistrationChanged()
		{
			if (GeneralRegistrationChanged != null)
			{
				GeneralRegistrationChanged(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Finds the version and options the number was given for.
		/// </summary>
		private static bool FindVersionAndOptions(string number, string company, out RegistrationVersion version, out RegistrationOptions options)
		{
			int allOptions = (int)(LandaNia.Logic.RegistrationOptions.PromotionMsg | LandaNia.Logic.RegistrationOptions.TemporaryActiveRegistration);
			foreach (RegistrationVersion v in Enum.GetValues(typeof(RegistrationVersion)))
			{
				for (int o = 0; o <= allOptions; o++)
				{
					if (TestRegistrationNumber(number, company, v, (RegistrationOptions)o))
					{
						version = v;
						options = (RegistrationOptions)o;
						return true;
					}
				}
			}
			version = RegistrationVersion.None;
			options = 0;
			return false;
		}

		private static SymmetricAlgorithm CreateCodeAlgorithm()
		{
			byte[] keyHash;
			using (SHA256 sha = SHA256.Create())
			{
				keyHash = sha.ComputeHash(Encoding.UTF8.GetBytes(CODE_KEY));
			}
			Rijndael rijndael = Rijndael.Create();
			rijndael.Key = keyHash;
			byte[] iv = new byte[16];
			Array.Copy(keyHash, 16, iv, 0, 16);
			rijndael.IV = iv;
			return rijndael;
		}

		private static string EncryptCode(string number)
		{
			using (SymmetricAlgorithm algorithm = CreateCodeAlgorithm())
			{
				return Encryption.Encrypt(number, algorithm);
			}
		}

		/// <summary>
		/// A code that does not decrypt gives an empty number.
		/// </summary>
		private static string DecryptCode(string code)
		{
			try
			{
				using (SymmetricAlgorithm algorithm = CreateCodeAlgorithm())
				{
					return Encryption.Decrypt(code, algorithm);
				}
			}
			catch (Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// The trial's time left; the first call without a recorded start records now. A start that
		/// cannot be read or lies in the future leaves no time.
		/// </summary>
		private static long RemainingTrialTicks()
		{
			lock (m_TrialLock)
			{
				RegistryKey key = Registry.CurrentUser.CreateSubKey(REGKEY_PATH);
				try
				{
					object value = key.GetValue(TRIAL_START_VALUE);
					long start;
					if (value == null)
					{
						start = DateTime.UtcNow.Ticks;
						key.SetValue(TRIAL_START_VALUE, start.ToString(CultureInfo.InvariantCulture));
					}
					else if (!long.TryParse(value.ToString(), NumberStyles.None, CultureInfo.InvariantCulture, out start))
					{
						return 0;
					}
					return RemainingOfPeriod(start, TrialPeriodInDays);
				}
				finally
				{
					key.Close();
				}
			}
		}

		private static long RemainingOfPeriod(long startTicks, int days)
		{
			long elapsed = DateTime.UtcNow.Ticks - startTicks;
			long period = TimeSpan.TicksPerDay * days;
			return (elapsed >= 0 && elapsed < period) ? period - elapsed : 0;
		}
		#endregion
	}
}
