/*
 * Application features, each given an explicit number from 1 to 18, so a value keeps its number
 * even if members are reordered.
 */
namespace LandaNia.Logic
{
	public enum Feature
	{
		EmailAttachments = 1,
		InsertRecepientFields = 2,
		GetRcpntsFromMySql = 3,
		GetRcpntsFromSql = 4,
		GetRcpntsFromLorlelio = 5,
		UseAlternativeEmailAddresses = 6,
		AdjustEmailSendTime = 7,
		EmailValidation = 8,
		UpdateFailedEmailAddresses = 9,
		LorlelioOptions = 10,
		BouncedEmailDetection = 11,
		EmailAnalysis = 12,
		Emailing = 13,
		Faxing = 14,
		Printing = 15,
		SortingRecipients = 16,
		GetRcpntsFromOutlook = 17,
		MultiEmailAccounts = 18
	}
}
