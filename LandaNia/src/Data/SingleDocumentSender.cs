/*
 * Base for senders that deliver one document to customers one at a time. Callers bracket sending
 * with StartSending and EndSending, which switch ReadyToSend on and off. Here Send does nothing
 * and returns false, and CanSendDocument accepts everything, so subclasses override these.
 */
namespace LandaNia.Data
{
    public class SingleDocumentSender : ISingleDocumentSender
    {
        private SendableDocument m_Doc;
        private bool m_ReadyToSend;
        private string m_InternalDocSender;

        public SingleDocumentSender(SendableDocument doc)
        {
            m_Doc = doc;
        }

        public SendableDocument Document
        {
            get { return m_Doc; }
        }

        public string ReasonWhyDocumentCantBeUsed
        {
            get { return m_InternalDocSender; }
        }

        public bool ReadyToSend
        {
            get { return m_ReadyToSend; }
        }

        public virtual void StartSending()
        {
            m_ReadyToSend = true;
        }

        public virtual bool Send(Customer recipiant, ref string err)
        {
            return false;
        }

        public virtual void EndSending()
        {
            m_ReadyToSend = false;
        }
        
        public bool CanSendDocument()
        {
            // The parameterless form throws away the message; err starts empty so an override only
            // has to assign it on failure.
            string err = "";
            return CanSendDocument(ref err);
        }

        public virtual bool CanSendDocument(ref string err)
        {
            return true;
        }
    }
}
