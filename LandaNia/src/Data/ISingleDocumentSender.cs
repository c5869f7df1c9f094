/*
 * Contract for sending a document to Customer recipients; Send and CanSendDocument report failures
 * through a ref error string.
 */
namespace LandaNia.Data
{
	public interface ISingleDocumentSender
	{
		string ReasonWhyDocumentCantBeUsed { get; }

		bool ReadyToSend { get; }

		void StartSending();

		// Send
		bool Send(Customer recipiant, ref string err);

		void EndSending();

		// Can Send Document
		bool CanSendDocument();
		bool CanSendDocument(ref string err);
	}
}
