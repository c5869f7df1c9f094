using System;
using System.Collections;
using System.Text.RegularExpressions;
using Outlook = IxsaRex.OUTLOOK9.Interop;

namespace LandaNia.Logic
{
	/// <summary>
	/// Finds the failure notices (delivery reports, or mails whose sender and subject match one of
	/// the FailureNoticeHeaders) that name one of the given addresses.
	/// </summary>
	public class OutlookBouncedEmailsSearcher
	{
		/// <summary>
		/// The folder for failure notices (FNH folder), below the Inbox.
		/// </summary>
		private const string FNH_FOLDER_NAME = "Failure Notices";

		private string[] m_EmailAddresses;
		private FailureNoticeHeaders m_Headers;

		/// <summary>
		/// The addresses to look for; empty ones are skipped.
		/// </summary>
		public OutlookBouncedEmailsSearcher(string[] emailAddresses)
		{
			m_EmailAddresses = emailAddresses;
			m_Headers = FailureNoticeHeaders.LoadFailureNoticeHeaders();
		}

		#region public static members
		/// <summary>
		/// Tied only to Outlook being installed, not to being logged on.
		/// </summary>
		public static bool CanSearchBouncedEmails
		{
			get
			{
				return OutlookFunctions.IsOutlookInstalled;
			}
		}

		/// <summary>
		/// The mail and report items of the folder received at or after the time, as BaseMailItems.
		/// </summary>
		public static ArrayList GetAllMailsFromFolder(Outlook.MAPIFolder folder, DateTime earliestReceivedTime)
		{
			ArrayList mails = new ArrayList();
			foreach (object item in folder.Items)
			{
				if (item != null && BaseMailItem.IsBaseMailItem(item))
				{
					BaseMailItem mail = new BaseMailItem(item);
					if (mail.ReceivedTime >= earliestReceivedTime)
					{
						mails.Add(mail);
					}
				}
			}
			return mails;
		}

		/// <summary>
		/// True when the Inbox has the folder for failure notices.
		/// </summary>
		public static bool DoesFNHFExist()
		{
			return FindFNHFolder(GetInbox()) != null;
		}

		/// <summary>
		/// Makes the folder for failure notices in the Inbox. Restoring accepts a folder that
		/// exists already; otherwise an existing folder is an error.
		/// </summary>
		public static void CreateFNHFolder(bool restore)
		{
			Outlook.MAPIFolder inbox = GetInbox();
			if (inbox == null)
			{
				throw new InvalidOperationException("Outlook is not available.");
			}
			if (FindFNHFolder(inbox) != null)
			{
				if (restore)
				{
					return;
				}
				throw new InvalidOperationException("The folder " + FNH_FOLDER_NAME + " exists already.");
			}
			inbox.Folders.Add(FNH_FOLDER_NAME, Outlook.OlDefaultFolders.olFolderInbox);
		}
		#endregion

		#region public functions
		/// <summary>
		/// Returns each address named in one of the failure notices among the mails, once, in the
		/// order of the addresses. The failure notices that named one are deleted or marked as
		/// read as the operation says.
		/// </summary>
		public string[] StartChecking(OperationOnFoundEmails operation, ArrayList mails)
		{
			ArrayList found = new ArrayList();
			foreach (BaseMailItem mail in mails)
			{
				if (!IsFailureNotice(mail))
				{
					continue;
				}
				string text = mail.To + "\n" + mail.Subject + "\n" + mail.Body;
				bool namesAddress = false;
				foreach (string address in m_EmailAddresses)
				{
					if (address != null && address.Trim() != "" && ContainsAddress(text, address.Trim()))
					{
						namesAddress = true;
						if (!found.Contains(address.Trim().ToLower()))
						{
							found.Add(address.Trim().ToLower());
						}
					}
				}
				if (namesAddress)
				{
					ApplyOperation(operation, mail);
				}
			}

			// The addresses are returned as given, in the order given.
			ArrayList bounced = new ArrayList();
			foreach (string address in m_EmailAddresses)
			{
				if (address != null && found.Contains(address.Trim().ToLower()))
				{
					found.Remove(address.Trim().ToLower());
					bounced.Add(address.Trim());
				}
			}
			return (string[])bounced.ToArray(typeof(string));
		}
		#endregion

		#region private functions
		/// <summary>
		/// A delivery report, or a mail whose sender and subject contain those of a failure notice
		/// header (case ignored; an empty header sender fits any sender).
		/// </summary>
		private bool IsFailureNotice(BaseMailItem mail)
		{
			string messageClass = mail.MessageClass.ToUpper();
			if (messageClass.StartsWith("REPORT.") && messageClass.IndexOf(".NDR") >= 0)
			{
				return true;
			}
			string sender = mail.SenderName.ToLower();
			string subject = mail.Subject.ToLower();
			foreach (FailureNoticeHeader header in m_Headers)
			{
				string headerFrom = header.FromEmailAddress.Trim().ToLower();
				string headerSubject = header.Subject.Trim().ToLower();
				if (headerSubject != "" && subject.IndexOf(headerSubject) >= 0 &&
					(headerFrom == "" || sender.IndexOf(headerFrom) >= 0))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The address stands on its own in the text: "a@b.com" is not found in "aa@b.com" nor in
		/// "a@b.com.au".
		/// </summary>
		private static bool ContainsAddress(string text, string address)
		{
			string pattern = @"(?<![\w.+\-])" + Regex.Escape(address) + @"(?![\w\-]|\.\w)";
			return Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase);
		}

		private static void ApplyOperation(OperationOnFoundEmails operation, BaseMailItem mail)
		{
			if (operation == OperationOnFoundEmails.DeleteEmails)
			{
				mail.Delete();
			}
			else if (operation == OperationOnFoundEmails.SetAsRead)
			{
				mail.UnRead = false;
				mail.Save();
			}
		}

		private static Outlook.MAPIFolder GetInbox()
		{
			Outlook.NameSpace nameSpace = OutlookFunctions.MapiNameSpace;
			return nameSpace != null ? nameSpace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox) : null;
		}

		private static Outlook.MAPIFolder FindFNHFolder(Outlook.MAPIFolder inbox)
		{
			if (inbox == null)
			{
				return null;
			}
			Outlook.Folders folders = inbox.Folders;
			for (int i = 1; i <= folders.Count; i++)
			{
				Outlook.MAPIFolder folder = folders.Item(i);
				if (string.Compare(folder.Name, FNH_FOLDER_NAME, true) == 0)
				{
					return folder;
				}
			}
			return null;
		}
		#endregion
	}
}
