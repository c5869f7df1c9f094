using System;

namespace LandaNia.Logic
{
	/// <summary>
	/// Encapsulates the number of send emails, fax jobs and letters.
	/// </summary>
	public class SendingFinishedEventArgs : System.EventArgs
	{
		#region private members
		private int m_NumOfSendEmails;
		private int m_NumOfSendFaxes;
		private int m_NumOfPrintedLetters;

		private int m_NumOfFailedEmails;
		private int m_NumOfFailedFaxes;
		private int m_NumOfFailedLetters;

		private int m_NumOfFaxesAdded;
		private int m_NumOfLettersAdded;
		#endregion

		#region constructor
		/// <summary>
		/// Captures the final totals of one sending run; all counts are stored as given and never
		/// changed afterwards.
		/// </summary>
		public SendingFinishedEventArgs(int numOfSendEmails,
										int numOfSendFaxes,
										int numOfPrintedLetters,
										int numOfFailedEmails,
										int numOfFailedFaxes,
										int numOfFailedLetters, 
										int numOfFaxesAdded, 
										int numOfLettersAdded)
		{
			m_NumOfSendEmails = numOfSendEmails;
			m_NumOfSendFaxes = numOfSendFaxes;
			m_NumOfPrintedLetters = numOfPrintedLetters;

			m_NumOfFailedEmails = numOfFailedEmails;
			m_NumOfFailedFaxes = numOfFailedFaxes;
			m_NumOfFailedLetters = numOfFailedLetters;

			m_NumOfFaxesAdded = numOfFaxesAdded;
			m_NumOfLettersAdded = numOfLettersAdded;
		}
		#endregion

		#region public properties
		/// <summary>
		/// Number of send emails.
		/// </summary>
		public int NumOfSendEmails
		{
			get{return m_NumOfSendEmails;}
		}

		/// <summary>
		/// Number of fax jobs.
		/// </summary>
		public int NumOfSendFaxes
		{
			get{return m_NumOfSendFaxes;}
		}

		/// <summary>
		/// Number of letters.
		/// </summary>
		public int NumOfPrintedLetters
		{
			get{return m_NumOfPrintedLetters;}
		}

		/// <summary>
		/// Number of failed email jobs.
		/// </summary>
		public int NumOfFailedEmails
		{
			get{return m_NumOfFailedEmails;}
		}

		/// <summary>
		/// Number of failed fax jobs.
		/// </summary>
		public int NumOfFailedFaxes
		{
			get{return m_NumOfFailedFaxes;}
		}

		/// <summary>
		/// Number of failed letter jobs.
		/// </summary>
		public int NumOfFailedLetters
		{
			get{return m_NumOfFailedLetters;}
		}

		/// <summary>
		/// Number of fax jobs resulted by failed email jobs.
		/// </summary>
		public int NumOfFaxesAdded
		{
			// Faxes counted here came from failed email jobs, so they may also appear in the fax
			// sent or failed counts.
			get{return m_NumOfFaxesAdded;}
		}

		/// <summary>
		/// number of letter jobs resulted by failed fax jobs.
		/// </summary>
		public int NumOfLettersAdded
		{
			// Letters counted here came from failed fax jobs, so they may also appear in the
			// printed or failed letter counts.
			get{return m_NumOfLettersAdded;}
		}
		#endregion
	}
}
