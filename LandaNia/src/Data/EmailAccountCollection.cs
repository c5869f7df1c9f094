/*
 * Holds the user's email accounts as one shared list, loaded from an XML file when the type is
 * first used and written back by SaveEmailAccounts. Accounts added, inserted or set through the
 * indexer get a back-reference to the collection, which is cleared again on removal or clear.
 * Adding, inserting, removing and clearing raise NumberOfEmailAccountsChanged.
 * ChangeDefaultStateOfEmailAccount decides whether an account's default flag may change, unsetting
 * the previous default and raising DefaultEmailAccountChanged when a new one is chosen.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;
using LandaNia.Logic;

namespace LandaNia.Data
{
	public class EmailAccountCollection : CollectionBase
	{
		public event DefaultEmailAccountDelegate DefaultEmailAccountChanged;
		public event EventHandler NumberOfEmailAccountsChanged;

		private static string SavePath = GlobalVariables.LANDANIA_USER_FOLDER + @"EmailAccounts.xml";

		/// <summary>
		/// Static initializers run in textual order, so SavePath is already set when
		/// GetEmailAccounts reads it here.
		/// </summary>
		public static EmailAccountCollection Instance = GetEmailAccounts();

		private EmailAccountCollection()
		{}

		private EmailAccountCollection(EmailAccount[] emailAccounts) : this()
		{
			foreach (EmailAccount emailAccount in emailAccounts)
			{
				Add(emailAccount);
			}
		}

		/// <summary>
		/// An account the list already contains, as judged by InnerList.Contains, is not added
		/// again: its existing index is returned and no event is raised.
		/// </summary>
		public int Add(EmailAccount account)
		{
			if (!InnerList.Contains(account))
			{
				account.EmailAccountCollection = this;
				int index = InnerList.Add(account);
				OnNumberOfEmailAccountsChanged();
				return index;
			}
			else
				return InnerList.IndexOf(account);
		}

		public void InsertAt(int position, EmailAccount account)
		{
			if (!InnerList.Contains(account))
			{
				account.EmailAccountCollection = this;
				InnerList.Insert(position, account);
				OnNumberOfEmailAccountsChanged();
			}
		}


		public void Remove(EmailAccount account)
		{
			// Through RemoveAt, so OnRemove clears the back-reference and reports the change.
			int index = InnerList.IndexOf(account);
			if (index > -1)
				RemoveAt(index);
		}

		/// <summary>
		/// Looks up a new account built from the name, so this relies on EmailAccount equality
		/// matching on that name; with no match IndexOf gives -1 and the indexer returns null.
		/// </summary>
		public EmailAccount GetAccountWithName(string name)
		{
			return this[IndexOf(new EmailAccount(name, null))];
		}

		public int IndexOf(EmailAccount account)
		{
			return InnerList.IndexOf(account);
		}

		public bool Contains(EmailAccount account)
		{
			return InnerList.Contains(account);
		}

		public EmailAccount this[int index]
		{
			get
			{
				// Out-of-range reads, including the -1 from a failed lookup, return null rather
				// than throwing.
				if (index > -1 && index < Count)
				{
					return (EmailAccount)(InnerList[index]);
				}
				else
				{
					return null;
				}
			}
			set
			{
				value.EmailAccountCollection = this;
				InnerList[index] = value;
			}
		}


		/// <summary>
		/// The array is created as EmailAccount[], which lets SaveEmailAccounts cast it for the
		/// serializer.
		/// </summary>
		public Array ToArray()
		{
			EmailAccount[] temp = new EmailAccount[this.Count];
			for (int i = 0; i < this.Count; i++)
			{
				temp[i] = this[i];
			}
			return temp;
		}

		/// <summary>
		/// Returns through newDefaultValue the flag the account should end up with. Setting true
		/// always succeeds: the first current default is cleared and the event names the old and
		/// new accounts. Clearing is allowed only while at least two accounts are default; for
		/// example, with one default account defaultCount is 1, so the value stays true and the
		/// last default cannot be cleared here.
		/// </summary>
		public void ChangeDefaultStateOfEmailAccount(EmailAccount account, bool value, ref bool newDefaultValue)
		{
			if (value)
			{
				EmailAccount prevAccount = GetDefaultEmailAccount();
				newDefaultValue = true;
				if (prevAccount != null)
				{
					prevAccount.Default = false;
				}
				OnDefaultEmailAccountChanged(prevAccount, account);
			}
			else
			{
				int defaultCount = GetDefaultEmailAccounts().Count;
				if (defaultCount >= 2)
				{
					newDefaultValue = false;
				}
				else
				{
					newDefaultValue = true;
				}
			}
		}

		private ArrayList GetDefaultEmailAccounts()
		{
			ArrayList accounts = new ArrayList();
			foreach (EmailAccount account in this)
			{
				if (account.Default)
				{
					accounts.Add(account);
				}
			}
			return accounts;
		}

		public EmailAccount GetDefaultEmailAccount()
		{
			ArrayList accounts = GetDefaultEmailAccounts();
			return (accounts.Count > 0) ? (EmailAccount)accounts[0] : null;
		}

		public void SaveEmailAccounts()
		{
			TextWriter writer = null;
			try
			{
				FileInfo finfo = new FileInfo(SavePath);
				DirectoryInfo dinfo = new DirectoryInfo(finfo.DirectoryName);
				if (!dinfo.Exists)
					System.IO.Directory.CreateDirectory(finfo.DirectoryName);
				// Passing false overwrites any existing file; an I/O or serialization exception
				// reaches the caller after the finally block closes the writer.
				writer = new StreamWriter(SavePath, false);
				XmlSerializer serializer = new XmlSerializer(typeof(EmailAccount[]));
				serializer.Serialize(writer, (EmailAccount[])this.ToArray());
			}
			finally
			{
				if (writer != null)
					writer.Close();
			}
		}

		private static EmailAccountCollection GetEmailAccounts()
		{
			TextReader textReader = null;
			EmailAccount[] temp = null;
			try
			{
				if (File.Exists(SavePath))
				{
					XmlSerializer deSerializer = new XmlSerializer(typeof(EmailAccount[]));
					textReader = new StreamReader(SavePath);
					temp = (EmailAccount[])deSerializer.Deserialize(textReader);
					// Without the multi-account feature only the first stored account is kept, so
					// three saved accounts load as one.
					if ((!AvailableFeatures.IsFeatureAvailable(Feature.MultiEmailAccounts)) && (temp.Length>1))
					{
						EmailAccount[] emailAccounts = new EmailAccount[]{temp[0]};
						temp = emailAccounts;
					}
				}
			}
			catch
			{
				// Keep a copy of the unreadable file, since the next save overwrites it.
				try { File.Copy(SavePath, SavePath + ".bak", true); }
				catch (Exception) {}
			}
			finally
			{
				if (textReader != null)
					textReader.Close();
			}
			// temp stays null when the file is absent or reading failed, which gives an empty
			// collection.
			if (temp != null)
			{
				return new EmailAccountCollection(temp);
			}
			else
				return new EmailAccountCollection();
		}

		/// <summary>
		/// Clears the removed account's back-reference and reports the change in count.
		/// </summary>
		protected override void OnRemove(int index, object value)
		{
			((EmailAccount)value).EmailAccountCollection = null;
			base.OnRemove(index, value);
			OnNumberOfEmailAccountsChanged();
		}

		protected override void OnClear()
		{
			foreach (EmailAccount account in InnerList)
				account.EmailAccountCollection = null;
			base.OnClear();
		}

		/// <summary>
		/// The count event waits until the list is empty, so handlers see a Count of zero.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			OnNumberOfEmailAccountsChanged();
		}

		private void OnDefaultEmailAccountChanged(EmailAccount prevAccount, EmailAccount newAccount)
		{
			if (this.DefaultEmailAccountChanged != null)
			{
				this.DefaultEmailAccountChanged(this, new DefaultEmailAccountChangedEventArgs(prevAccount, newAccount));
			}
		}

		private void OnNumberOfEmailAccountsChanged()
		{
			if (this.NumberOfEmailAccountsChanged != null)
			{
				this.NumberOfEmailAccountsChanged(this, new EventArgs());
			}
		}
	}
}
