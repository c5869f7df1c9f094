/*
 * Decides whether a feature may be used, based on the trial state and the registered edition. A
 * trial unlocks every feature, no registration blocks every feature, and otherwise each named
 * feature is checked against the edition. Two patterns are used. Some features list the editions
 * that are refused and fall through to the final true. Others list the editions that are allowed
 * and return false for the rest. So a newly added edition gains features of the first kind and
 * loses those of the second until it is listed.
 */
namespace LandaNia.Logic
{
    public class AvailableFeatures
    {
        public static bool IsFeatureAvailable(Feature f)
        {
            // Checked before the registration, so a trial gets every feature even when the edition
            // is None.
            if (Registration.InTrial)
                return true;
            RegistrationVersion rv = Registration.GeneralRegistratedVersion;
           
            // Refuses even features that have no branch below and would otherwise reach the final
            // true.
            if (rv == RegistrationVersion.None)
                return false;
            // Faxing and Printing are refused only for Mail; Lite and every higher edition fall
            // through to true.
            if (f == Feature.Faxing)
            {
                if (rv == RegistrationVersion.Mail)
                    return false;
            }
            else if (f == Feature.Printing)
            {
                if (rv == RegistrationVersion.Mail)
                    return false;
            }
            else if (f == Feature.EmailAttachments)
            {
                // Refusal list: Mail and Lite get false, and any other edition leaves the chain
                // and reaches the final true.
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.InsertRecepientFields)
            {
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.GetRcpntsFromMySql)
            {
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.GetRcpntsFromSql)
            {
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.UseAlternativeEmailAddresses)
            {
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.AdjustEmailSendTime)
            {
                if (rv == RegistrationVersion.Mail || rv == RegistrationVersion.Lite)
                    return false;
            }
            else if (f == Feature.UpdateFailedEmailAddresses)
            {
                // Allow list: only these three editions pass, so Lite or Mail, for example,
                // returns false here.
                if (rv == RegistrationVersion.Professional ||
                    rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.BouncedEmailDetection)
            {
                if (rv == RegistrationVersion.Professional ||
                    rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.EmailAnalysis)
            {
                if (rv == RegistrationVersion.Professional ||
                    rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.SortingRecipients)
            {
                if (rv == RegistrationVersion.Professional ||
                    rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.GetRcpntsFromOutlook)
            {
                // Narrower allow list: Professional is refused here, though it passes the four
                // features above.
                if (rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.MultiEmailAccounts)
            {
                if (rv == RegistrationVersion.Corporate ||
                    rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            else if (f == Feature.LorlelioOptions)
            {
                // Only Enterprise passes; every other registered edition gets false.
                if (rv == RegistrationVersion.Enterprise)
                    return true;
                return false;
            }
            // Reached by features with no branch, and by refusal-list features whose edition was
            // not refused.
            return true;
        }
    }
}
