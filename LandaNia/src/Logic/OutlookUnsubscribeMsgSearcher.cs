/*
 * Exposes the fixed subject text "unsubscribe" and whether such messages can be searched for. That
 * answer depends only on OutlookFunctions.IsOutlookInstalled, which that class's static
 * constructor sets once from the registered version.
 */
using Outlook = IxsaRex.OUTLOOK9.Interop;

namespace LandaNia.Logic
{
	/// <summary>
	/// Summary description for OutlookUnsubscribeMsgSearcher.
	/// </summary>
	public class OutlookUnsubscribeMsgSearcher
	{
		private const string m_emailUnsubscribeSubject = "unsubscribe";

        public static bool CanSearchUnsubscribeMsgs
        {
            get
            {
                return OutlookFunctions.IsOutlookInstalled;
            }
        }

        public static string EmailUnsubscribeSubject
        {
            get
            {
                return m_emailUnsubscribeSubject;
            }
        }
    }
}
