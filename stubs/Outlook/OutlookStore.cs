// Stand-in for the MAPI message store behind Outlook (IxsaRex.OUTLOOK9.Interop): the store is kept as plain files.
//
// Layout of the store, in the folder that Stubs.StubSettings.OutlookStoreFolder names (env LANDANIA_OUTLOOK_STORE):
//   <store>/                 the namespace's one top-level folder (named like the directory); a mail folder
//   <store>/Inbox/           the default inbox (made when first asked for)
//   <folder>/<sub-folder>/   every directory is a folder, its sub-directories are its sub-folders
//   <folder>/folder.txt      optional: "DefaultItemType: olContactItem" (or olMailItem). Without it the
//                            top-level "Contacts" folder holds contacts and any other folder holds what its
//                            parent holds (the store itself: mails)
//   <folder>/*.eml           a mail: header lines "Key: value" (a line starting with a blank continues the
//                            one before), an empty line, the body. From gives SenderName, To and Subject
//                            their members, Date gives CreationTime, the time it came in (without it: the
//                            file's time). X-Outlook-MessageClass: the message class (default IPM.Note, or
//                            REPORT.IPM.Note.NDR for a Content-Type with report-type=delivery-status); a
//                            class starting with "REPORT." makes the item a ReportItem.
//                            X-Outlook-UnRead: true or false (default true)
//   <folder>/*.contact       a contact: "Key: value" lines, the keys being ContactItem members (FirstName,
//                            LastName, FullName, CompanyName, BusinessAddressCity, Email1Address,
//                            Email1DisplayName, Email2Address, ...); FullName defaults to first and last name
//   <folder>/*.distlist      a distribution list: "DLName: name" and, in order, one line
//                            "Member: Name <address>" (or "Member: address") for each member
// Items come in the order of their file names. The EntryID of a folder or list is its path relative to
// the store, parts separated by '/'. What the program changes is written back: a saved item rewrites its
// file (other keys kept, the file's time too), a deleted item deletes it, an added folder makes a
// directory.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace IxsaRex.OUTLOOK9.Interop
{
    /// <summary>The store's folders and item files.</summary>
    internal class OutlookStore
    {
        public const string FolderFile = "folder.txt";

        /// <summary>The store's root directory.</summary>
        public static string Root
        {
            get { return Stubs.StubSettings.OutlookStoreFolder; }
        }

        public static string EntryID(string path)
        {
            string root = Path.GetFullPath(Root).TrimEnd(Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            if (full == root)
                return "";
            return full.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>The item of a file by its extension, or null for files that are no items.</summary>
        public static object OpenItem(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".eml":
                    ItemFile mail = new ItemFile(path);
                    if (MailClass(mail).StartsWith("REPORT.", StringComparison.OrdinalIgnoreCase))
                        return new ReportItem(mail);
                    return new MailItem(mail);
                case ".contact":
                    return new ContactItem(new ItemFile(path));
                case ".distlist":
                    return new DistListItem(new ItemFile(path));
            }
            return null;
        }

        public static string[] ItemFiles(string folder)
        {
            ArrayList files = new ArrayList();
            foreach (string file in Directory.GetFiles(folder))
            {
                string extension = Path.GetExtension(file).ToLowerInvariant();
                if (extension == ".eml" || extension == ".contact" || extension == ".distlist")
                    files.Add(file);
            }
            string[] result = (string[])files.ToArray(typeof(string));
            Array.Sort(result, StringComparer.Ordinal);
            return result;
        }

        public static string MailClass(ItemFile mail)
        {
            string messageClass = mail.Get("X-Outlook-MessageClass");
            if (messageClass != "")
                return messageClass;
            if (mail.Get("Content-Type").ToLowerInvariant().IndexOf("report-type=delivery-status") > -1)
                return "REPORT.IPM.Note.NDR";
            return "IPM.Note";
        }

        /// <summary>An RFC 2822 date ("Tue, 1 Dec 2026 10:00:00 +0100 (CET)") as local time, or MinValue.</summary>
        public static DateTime ParseMailDate(string value)
        {
            string text = value;
            int comment = text.IndexOf('(');
            if (comment > -1)
                text = text.Substring(0, comment);
            int comma = text.IndexOf(',');
            if (comma > -1)
                text = text.Substring(comma + 1);
            string[] parts = text.Trim().Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return DateTime.MinValue;
            string zone = parts[parts.Length - 1];
            if ((zone.StartsWith("+") || zone.StartsWith("-")) && zone.Length == 5)
                parts[parts.Length - 1] = zone.Substring(0, 3) + ":" + zone.Substring(3);
            else if (zone == "GMT" || zone == "UT" || zone == "UTC" || zone == "Z")
                parts[parts.Length - 1] = "+00:00";
            DateTimeOffset date;
            if (DateTimeOffset.TryParse(string.Join(" ", parts), CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out date))
                return date.LocalDateTime;
            return DateTime.MinValue;
        }

        /// <summary>Splits "Name &lt;address&gt;", "address (Name)" or "address" into name and address.</summary>
        public static void SplitAddress(string value, out string name, out string address)
        {
            string text = value.Trim();
            int open = text.IndexOf('<');
            int close = text.LastIndexOf('>');
            name = "";
            if (open > -1 && close > open)
            {
                address = text.Substring(open + 1, close - open - 1).Trim();
                name = text.Substring(0, open).Trim().Trim('"').Trim();
            }
            else
            {
                address = text;
                open = text.IndexOf('(');
                close = text.LastIndexOf(')');
                if (open > -1 && close > open)
                {
                    address = text.Substring(0, open).Trim();
                    name = text.Substring(open + 1, close - open - 1).Trim();
                }
            }
            if (name == "")
                name = address;
        }
    }

    /// <summary>One item file: "Key: value" lines, an empty line and a body.</summary>
    internal class ItemFile
    {
        private string m_Path;
        // [key, value] pairs in file order; a key may repeat
        private ArrayList m_Fields = new ArrayList();
        private string m_Body = "";
        private bool m_Changed = false;

        public ItemFile(string path)
        {
            m_Path = path;
            string[] lines = File.ReadAllText(path).Replace("\r\n", "\n").Split('\n');
            int i = 0;
            for (; i < lines.Length && lines[i] != ""; i++)
            {
                if ((lines[i][0] == ' ' || lines[i][0] == '\t') && m_Fields.Count > 0)
                {
                    string[] last = (string[])m_Fields[m_Fields.Count - 1];
                    last[1] += " " + lines[i].Trim();
                    continue;
                }
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    m_Fields.Add(new string[] { lines[i].Substring(0, colon).Trim(), lines[i].Substring(colon + 1).Trim() });
            }
            if (i < lines.Length - 1)
                m_Body = string.Join(Environment.NewLine, lines, i + 1, lines.Length - i - 1);
        }

        public string Path
        {
            get { return m_Path; }
        }

        public bool Changed
        {
            get { return m_Changed; }
        }

        public string Body
        {
            get { return m_Body; }
        }

        /// <summary>The first value of the key (any case), or "".</summary>
        public string Get(string key)
        {
            foreach (string[] field in m_Fields)
            {
                if (string.Compare(field[0], key, StringComparison.OrdinalIgnoreCase) == 0)
                    return field[1];
            }
            return "";
        }

        public string[] GetAll(string key)
        {
            ArrayList values = new ArrayList();
            foreach (string[] field in m_Fields)
            {
                if (string.Compare(field[0], key, StringComparison.OrdinalIgnoreCase) == 0)
                    values.Add(field[1]);
            }
            return (string[])values.ToArray(typeof(string));
        }

        /// <summary>Sets the first value of the key, or adds the key.</summary>
        public void Set(string key, string value)
        {
            foreach (string[] field in m_Fields)
            {
                if (string.Compare(field[0], key, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    m_Changed |= field[1] != value;
                    field[1] = value;
                    return;
                }
            }
            m_Fields.Add(new string[] { key, value });
            m_Changed = true;
        }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (string[] field in m_Fields)
                text.Append(field[0]).Append(": ").Append(field[1]).Append(Environment.NewLine);
            if (m_Body != "")
                text.Append(Environment.NewLine).Append(m_Body);
            // the file's time is a mail's received time when it has no Date line: keep it
            DateTime written = File.GetLastWriteTime(m_Path);
            File.WriteAllText(m_Path, text.ToString());
            File.SetLastWriteTime(m_Path, written);
            m_Changed = false;
        }

        public void Delete()
        {
            File.Delete(m_Path);
        }
    }
}
