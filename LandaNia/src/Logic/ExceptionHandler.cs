using System;
using LandaNia.Data.LogFiles;

namespace LandaNia.Logic
{
	public class ExceptionHandler
	{		
		/// <summary>
		/// Log exception in log-file specified by parameter. 
		/// If parameter is null nothing will be logged.
		/// </summary>
		/// <param name="ex">exception to log</param>
		/// <param name="log2WriteEx">the log-file that shall log the exception is specified 
		/// by this parameter. The exception is not logged if this value is null.</param>
		public static void HandleException(Exception ex, LogFile log2WriteEx)
		{
			if(ex == null) return;

			string msg = ex.Message;
			if(ex.InnerException != null)
				msg += "\n" + ex.InnerException;
			if (ex.StackTrace != null)
				msg += "\n" + ex.StackTrace;

			if(log2WriteEx != null)
				log2WriteEx.WriteMessage( msg, MessageType.Warning);
		}

		/// <summary>
		/// Log exception in main-log-file.
		/// </summary>
		/// <param name="ex">exception to log</param>
		public static void HandleException(Exception ex)
		{
			// Uses the main log singleton.
			HandleException(ex, MainLogFile.Instance);
		}
	}
}
