using System;

namespace LandaNia.Data
{
    /// <summary>
    /// Carries the old and new default e-mail accounts; the old one is null when no account was
    /// default before.
    /// </summary>
    public class DefaultEmailAccountChangedEventArgs : EventArgs
    {
        EmailAccount m_PrevDefaultAccount;
        EmailAccount m_NewDefaultAccount;
        public DefaultEmailAccountChangedEventArgs(EmailAccount previousDefaultAccount, EmailAccount newDefaultAccount)
        {
            m_PrevDefaultAccount = previousDefaultAccount;
            m_NewDefaultAccount = newDefaultAccount;
        }

        public EmailAccount PrevDefaultAccount
        {
            get { return m_PrevDefaultAccount; }
        }

        public EmailAccount NewDefaultAccount
        {
            get { return m_NewDefaultAccount; }
        }

    }
}
