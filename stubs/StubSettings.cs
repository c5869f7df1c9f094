// Stand-in support: the settings that point the stand-ins in stubs/ at folders of this machine.
// Each one is an environment variable; unset, it falls back to a folder under the user's
// application data.
using System;
using System.IO;

namespace Stubs
{
    public static class StubSettings
    {
        /// <summary>LANDANIA_OUTLOOK_STORE: the folder that holds the Outlook stand-in's message store.</summary>
        public static string OutlookStoreFolder { get { return Folder("LANDANIA_OUTLOOK_STORE", "OutlookStore"); } }

        /// <summary>LANDANIA_PRINTOUT: the folder the stand-in hosts print into, one file a job.</summary>
        public static string PrintOutFolder { get { return Folder("LANDANIA_PRINTOUT", "PrintOut"); } }

        /// <summary>LANDANIA_FAX_OUTBOX: the folder the fax service stand-in puts its jobs into.</summary>
        public static string FaxOutboxFolder { get { return Folder("LANDANIA_FAX_OUTBOX", "FaxOutbox"); } }

        /// <summary>LANDANIA_FAX_DEVICES: the fax devices, separated by ';' (default: one device "Fax").</summary>
        public static string[] FaxDevices
        {
            get
            {
                string value = Environment.GetEnvironmentVariable("LANDANIA_FAX_DEVICES");
                return (value == null || value.Trim() == "" ? "Fax" : value).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        private static string Folder(string variable, string defaultName)
        {
            string folder = Environment.GetEnvironmentVariable(variable);
            if (folder == null || folder.Trim() == "")
                folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LandaNiaStubs"), defaultName);
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
