// Stand-in for the WinFax wrapper of the Windows fax API (winfax.dll): the fax ports are the devices
// of StubSettings.FaxDevices, the queue is the fax outbox of the FAXCOMLib stand-in (see FaxOutbox).
using System;
using System.Collections.Specialized;
using System.IO;
using Stubs;

namespace LandaNia.Logic
{
	public class WinFax : IDisposable
	{
		/// <summary>A fax device.</summary>
		public struct FAX_PORT_INFO
		{
			public string DeviceName;
		}

		/// <summary>The state of a job in the fax queue.</summary>
		public enum FaxQueueStatus
		{
			JS_PENDING = 0x00,
			JS_INPROGRESS = 0x01,
			JS_FAILED = 0x04,
			JS_NOLINE = 0x10
		}

		private bool m_Disposed = false;

		/// <summary>All fax devices of this machine.</summary>
		public FAX_PORT_INFO[] GetFaxPorts()
		{
			if (m_Disposed)
				throw new ObjectDisposedException("WinFax");
			string[] devices = StubSettings.FaxDevices;
			FAX_PORT_INFO[] ports = new FAX_PORT_INFO[devices.Length];
			for (int i = 0; i < devices.Length; i++)
			{
				ports[i].DeviceName = devices[i];
			}
			return ports;
		}

		/// <summary>The first fax device; an empty structure when there is none.</summary>
		public static FAX_PORT_INFO GetFirstFax()
		{
			using (WinFax winFax = new WinFax())
			{
				FAX_PORT_INFO[] ports = winFax.GetFaxPorts();
				return ports.Length > 0 ? ports[0] : new FAX_PORT_INFO();
			}
		}

		/// <summary>
		/// Polls the queue for a job. Returns false when the job is no longer queued (it has been
		/// transmitted or never existed). Each poll lets the device go on with the job: a pending job
		/// is dialled (a number without digits fails and stays queued as JS_FAILED, any other one
		/// becomes JS_INPROGRESS); a job in progress is then transmitted and leaves the queue.
		/// </summary>
		public bool GetJobStatus(int jobId, out FaxQueueStatus status)
		{
			if (m_Disposed)
				throw new ObjectDisposedException("WinFax");
			status = FaxQueueStatus.JS_PENDING;
			string jobFile = FaxOutbox.JobFile(jobId);
			if (!File.Exists(jobFile))
				return false;

			OrderedDictionary job = FaxOutbox.ReadJob(jobFile);
			string state = (string)job["Status"];
			if (state == "Pending")
			{
				bool hasDigits = false;
				foreach (char c in Convert.ToString(job["FaxNumber"]))
					hasDigits |= char.IsDigit(c);
				job["Status"] = hasDigits ? "Sending" : "Failed";
				FaxOutbox.WriteJob(jobFile, job);
				status = hasDigits ? FaxQueueStatus.JS_INPROGRESS : FaxQueueStatus.JS_FAILED;
				return true;
			}
			if (state == "Failed")
			{
				status = FaxQueueStatus.JS_FAILED;
				return true;
			}
			File.Move(jobFile, Path.ChangeExtension(jobFile, ".sent"));
			return false;
		}

		public void Dispose()
		{
			m_Disposed = true;
		}
	}
}
