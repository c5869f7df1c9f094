/*
 * Choices for found emails; values start at 1 and count upward.
 */
namespace LandaNia.Logic
{
	public enum OperationOnFoundEmails
	{
		DoNothing = 1,
		DeleteEmails,
		SetAsRead
	}
}
