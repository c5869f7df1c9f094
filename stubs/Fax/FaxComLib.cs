// Stand-in for FAXCOMLib, the fax service's COM library (FaxServer, FaxDoc). The devices come from
// StubSettings.FaxDevices; a sent document becomes a job in StubSettings.FaxOutboxFolder (see FaxOutbox).
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using LandaNia.Logic;
using Stubs;

namespace FAXCOMLib
{
	public interface FaxServer
	{
		void Connect(string ServerName);
		void Disconnect();
		object CreateDocument(string FileName);
		int UseDeviceTsid { get; set; }
		int Retries { get; set; }
	}

	public class FaxServerClass : FaxServer
	{
		private string m_ServerName = null;
		private int m_UseDeviceTsid = 1;
		private int m_Retries = 3;

		/// <summary>Connects to the fax service of this machine; it fails for another machine or when no fax device exists.</summary>
		public void Connect(string ServerName)
		{
			if (ServerName != null && ServerName != "" && string.Compare(ServerName, Environment.MachineName, true) != 0)
				throw new InvalidOperationException("The fax server " + ServerName + " is not available.");
			if (StubSettings.FaxDevices.Length == 0)
				throw new InvalidOperationException("The fax service is not installed.");
			m_ServerName = Environment.MachineName;
		}

		public void Disconnect()
		{
			m_ServerName = null;
		}

		/// <summary>A document for the given file, sent through this server.</summary>
		public object CreateDocument(string FileName)
		{
			if (m_ServerName == null)
				throw new InvalidOperationException("The fax server is not connected.");
			return new FaxDoc(this, FileName);
		}

		public int UseDeviceTsid
		{
			get { return m_UseDeviceTsid; }
			set { m_UseDeviceTsid = value; }
		}

		public int Retries
		{
			get { return m_Retries; }
			set { m_Retries = value; }
		}

		internal bool Connected
		{
			get { return m_ServerName != null; }
		}
	}

	public class FaxDoc
	{
		private FaxServerClass m_Server;
		private string m_FileName;

		internal FaxDoc(FaxServerClass server, string fileName)
		{
			m_Server = server;
			m_FileName = fileName;
			Tsid = "";
			RecipientName = "";
			FaxNumber = "";
			SenderAddress = "";
			SenderFax = "";
			SenderHomePhone = "";
			SenderName = "";
			SenderCompany = "";
			DisplayName = "";
		}

		public string Tsid { get; set; }
		public string RecipientName { get; set; }
		public string FaxNumber { get; set; }
		public string SenderAddress { get; set; }
		public string SenderFax { get; set; }
		public string SenderHomePhone { get; set; }
		public string SenderName { get; set; }
		public string SenderCompany { get; set; }
		public string DisplayName { get; set; }

		/// <summary>
		/// Renders the document and queues it for the first fax device; returns the job number.
		/// A SilentHTMLPrinter job file is rendered from the file it names, as the fax service
		/// would have it printed by the program registered for its extension.
		/// </summary>
		public int Send()
		{
			if (!m_Server.Connected)
				throw new InvalidOperationException("The fax server is not connected.");
			string document = m_FileName;
			string extension = Path.GetExtension(m_FileName);
			if (string.Compare(extension, SilentHTMLPrinter.JobInfoSPFile.Extension, true) == 0)
			{
				using (FileStream stream = File.OpenRead(m_FileName))
				{
					document = SilentHTMLPrinter.JobInfoSPFile.Load(stream).File2Print;
				}
				extension = ".html";
			}

			OrderedDictionary values = new OrderedDictionary();
			values["Device"] = StubSettings.FaxDevices[0];
			values["FaxNumber"] = FaxNumber;
			values["RecipientName"] = RecipientName;
			values["DisplayName"] = DisplayName;
			values["Tsid"] = m_Server.UseDeviceTsid != 0 ? StubSettings.FaxDevices[0] : Tsid;
			values["SenderName"] = SenderName;
			values["SenderCompany"] = SenderCompany;
			values["SenderAddress"] = SenderAddress;
			values["SenderFax"] = SenderFax;
			values["SenderHomePhone"] = SenderHomePhone;
			values["Retries"] = m_Server.Retries.ToString();
			return FaxOutbox.AddJob(values, document, extension);
		}
	}
}
