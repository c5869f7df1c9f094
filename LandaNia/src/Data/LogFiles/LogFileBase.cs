using System;
using System.Collections;
using System.IO;
using System.Text;
using LandaNia.Logic;

namespace LandaNia.Data.LogFiles
{
	/// <summary>
	/// A log of timed messages. Every message is raised through MessageAdded, so the main window
	/// can show it, and kept until Save writes the log to its file under the user's application
	/// data. A log made without a path is never written.
	/// </summary>
	public class LogFile : IDisposable
	{
		/// <summary>
		/// Raised for each message that is shown; the text carries its time and line end.
		/// </summary>
		public event MessageAddedDelegate MessageAdded;

		/// <summary>
		/// The folder of the log files, with a trailing separator.
		/// </summary>
		public static readonly string LogPath = GlobalVariables.LANDANIA_USER_FOLDER + @"Logs\";

		private string m_Path;
		private StringBuilder m_Lines = new StringBuilder();

		public LogFile() : this(null)
		{
		}

		public LogFile(string path)
		{
			m_Path = path;
		}

		/// <summary>
		/// The date and time the program started, for example "_2026-12-13_16-05-09", so each
		/// run writes its own files.
		/// </summary>
		protected static string GetFileNameSuffix()
		{
			return "_" + StartTime.ToString("yyyy-MM-dd_HH-mm-ss");
		}

		private static readonly DateTime StartTime = DateTime.Now;

		public void WriteMessage(string message)
		{
			WriteMessage(message, MessageType.Normal);
		}

		public void WriteMessage(string message, MessageType messageType)
		{
			DateTime time = DateTime.Now;
			AddLine(time, messageType, message);
			OnMessageAdded(time, messageType, message);
		}

		/// <summary>
		/// writeToFile false leaves the message out of the file and showMessage false does not
		/// raise MessageAdded, for milestones that are only of use in the file.
		/// </summary>
		public void WriteMessage(string message, bool writeToFile, bool showMessage)
		{
			DateTime time = DateTime.Now;
			if (writeToFile)
			{
				AddLine(time, MessageType.Normal, message);
			}
			if (showMessage)
			{
				OnMessageAdded(time, MessageType.Normal, message);
			}
		}

		private void AddLine(DateTime time, MessageType messageType, string message)
		{
			lock (m_Lines)
			{
				m_Lines.Append(time.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + messageType.ToString() + "\t" + message + Environment.NewLine);
			}
		}

		private void OnMessageAdded(DateTime time, MessageType messageType, string message)
		{
			if (MessageAdded != null)
			{
				MessageAdded(this, new MessageAddedEventArgs(time.ToLongTimeString() + "  " + message + Environment.NewLine, messageType));
			}
		}

		/// <summary>
		/// Writes every message so far to the log's file, replacing what the file held.
		/// </summary>
		public void Save()
		{
			if (m_Path == null || m_Path.Length == 0)
			{
				return;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(m_Path)));
			lock (m_Lines)
			{
				using (StreamWriter writer = new StreamWriter(m_Path, false, Encoding.UTF8))
				{
					writer.Write(m_Lines.ToString());
				}
			}
		}

		/// <summary>
		/// Forgets the messages and deletes the log's file.
		/// </summary>
		public void Clear()
		{
			lock (m_Lines)
			{
				m_Lines.Length = 0;
			}
			if (m_Path != null && File.Exists(m_Path))
			{
				File.Delete(m_Path);
			}
		}

		/// <summary>
		/// Saves the log when it holds messages and stops raising MessageAdded.
		/// </summary>
		public void Dispose()
		{
			if (m_Lines.Length > 0)
			{
				Save();
			}
			MessageAdded = null;
		}
	}
}
