/*
 * Event data reporting the outcome for one recipient: whether it succeeded, whether it was moved
 * to another process queue, which process handled it, whether that process has finished, and an
 * optional error text. All values are set once in the constructors and only read afterwards.
 */
using System;

using LandaNia.Data;

namespace LandaNia.Logic
{
	public class RecipientProcessedEventArgs : System.EventArgs
	{
		private bool m_Suceeded = false;
		private Customer m_Recipient = null;
		private bool m_AddedToOtherProcessQueue = false;
		private string m_Err = "";
		private int m_ProcessNumber = 0;
		private bool m_ProcessFinised = false;

		public RecipientProcessedEventArgs(bool suceeded, Customer recipient, bool addedToOtherProcessQueue, int processNumber, bool processFinised)
		{
			m_Suceeded = suceeded;
			m_Recipient = recipient;
			m_AddedToOtherProcessQueue = addedToOtherProcessQueue;
			m_ProcessNumber = processNumber;
			m_ProcessFinised = processFinised;
		}

		/// <summary>
		/// Adds the error text; the shorter constructor leaves it as an empty string.
		/// </summary>
		public RecipientProcessedEventArgs(bool suceeded, Customer recipient, bool addedToOtherProcessQueue, int processNumber, bool processFinised, string err)
			: this(suceeded, recipient, addedToOtherProcessQueue, processNumber, processFinised)
		{
			m_Err = err;
		}

		public bool Suceeded
		{
			get{return m_Suceeded;}
		}


		public Customer Recipient
		{
			get{return m_Recipient;}
		}

		public bool AddedToOtherProcessQueue
		{
			get{return m_AddedToOtherProcessQueue;}
		}

		public int ProcessNumber
		{
			get{return m_ProcessNumber;}
		}

		public string Exception
		{
			get{return m_Err;}
		}

		public bool ProcessFinished
		{
			get{return m_ProcessFinised;}
		}
	}
}
