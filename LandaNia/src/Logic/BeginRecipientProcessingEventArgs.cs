/*
 * Event data for the recipient about to be processed and the number of the process handling it.
 * Both values are set at construction and can only be read afterwards.
 */
using System;

using LandaNia.Data;

namespace LandaNia.Logic
{
	public class BeginRecipientProcessingEventArgs : System.EventArgs
	{
		private Customer m_Recipient = null;
		private int m_ProcessNumber = 0;

		public BeginRecipientProcessingEventArgs(Customer recipient, int processNumber)
		{
			m_Recipient = recipient;
			m_ProcessNumber = processNumber;
		}

		public Customer Recipient
		{
			get{return m_Recipient;}
		}

		public int ProcessNumber
		{
			get{return m_ProcessNumber;}
		}
	}
}
