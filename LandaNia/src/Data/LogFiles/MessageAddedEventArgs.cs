/*
 * Carries a message text and its MessageType as read-only event data; the one-argument constructor
 * defaults the type to Normal.
 */
using System ;
using System.Windows.Forms ;

namespace LandaNia.Data.LogFiles
{
	public class MessageAddedEventArgs : EventArgs
	{
		private string	m_Message = "" ;
		private MessageType	m_MessageType = MessageType.Normal ;

		public MessageAddedEventArgs(string message, MessageType messageType) 
		{
			// The "" initializer is always overwritten here, so a null argument is stored as null.
			m_Message =  message ; 
			m_MessageType = messageType ;
		}
        public MessageAddedEventArgs(string message) : this(message, MessageType.Normal)
		{
		}
        public string Message
		{
			get { return m_Message ; }
		}

        public MessageType MessageType
		{
			get { return m_MessageType ; }
		}

    }
}
