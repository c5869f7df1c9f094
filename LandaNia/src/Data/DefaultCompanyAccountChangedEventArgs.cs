/*
 * Carries the previous and the new default account for the collection's
 * DefaultCompanyAccountChanged event.
 */
using System;

namespace LandaNia.Data
{
    public class DefaultCompanyAccountChangedEventArgs : EventArgs
    {
        Account m_PrevDefaultAccount;
        Account m_NewDefaultAccount;
        /// <summary>
        /// The previous account is null when no account was default before.
        /// </summary>
        public DefaultCompanyAccountChangedEventArgs(Account previousDefaultAccount, Account newDefaultAccount)
        {
            m_PrevDefaultAccount = previousDefaultAccount;
            m_NewDefaultAccount = newDefaultAccount;
        }

        public Account PrevDefaultAccount
        {
            get { return m_PrevDefaultAccount; }
        }

        public Account NewDefaultAccount
        {
            get { return m_NewDefaultAccount; }
        }

    }
}
