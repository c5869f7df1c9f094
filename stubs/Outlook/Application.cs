// Stand-in for Outlook's Application and ApplicationClass (IxsaRex.OUTLOOK9.Interop); the store is in OutlookStore.cs.
using System;

namespace IxsaRex.OUTLOOK9.Interop
{
    public interface Application
    {
        Office.LanguageSettings LanguageSettings { get; }
        NameSpace GetNamespace(string type);
    }

    /// <summary>The application over the file store; made directly, no COM server is started.</summary>
    public class ApplicationClass : Application
    {
        private Office.LanguageSettings m_LanguageSettings = new Office.LanguageSettings();

        public Office.LanguageSettings LanguageSettings
        {
            get { return m_LanguageSettings; }
        }

        /// <summary>Only "MAPI" is a namespace.</summary>
        public NameSpace GetNamespace(string type)
        {
            if (string.Compare(type, "MAPI", StringComparison.OrdinalIgnoreCase) != 0)
                throw new ArgumentException("Unknown namespace: " + type);
            return new NameSpace();
        }
    }
}
