/*
 * Appends each message to a private buffer; the MessageAdded handler is raised only through
 * OnMessageAdded, which passes empty event arguments.
 */
using System;
using System.Text;

namespace LandaNia.Logic.EMail
{
	/// <summary>
	/// Collects messages into one text.
	/// </summary>
	public class MessageBuilder
	{
		public EventHandler MessageAdded;

		private StringBuilder m_String = new StringBuilder();

		public MessageBuilder()
		{
		}

		public void AddMessage(string message)
		{
			m_String.Append(message);
		}

		private void OnMessageAdded(string text)
		{
			if (MessageAdded != null) MessageAdded(this,new EventArgs());
		}
	}

}
