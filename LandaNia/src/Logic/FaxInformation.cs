/*
 * Reports whether the local fax service can be reached and lists its fax ports by device name. The
 * static constructor probes the service by connecting a fax server COM object to this machine and
 * disconnecting it. Only if that succeeds does it create the WinFax helper and set the
 * availability flag. The port list is fetched on first access to FaxPorts and cached, while
 * GetFaxNames rebuilds the name list from it on every call.
 */
using System;
using System.Collections;

namespace LandaNia.Logic
{

	/// <summary>
	/// Provides informations about faxport.
	/// </summary>
	public class FaxInformation
	{
		#region private members
		private static ArrayList faxNames = null;
		private static ArrayList faxPorts = null;

		private static bool FaxServiceInstalled = false;

		private static WinFax winFax = null;
		#endregion

		#region private methods

		static FaxInformation()
		{
			try
			{
				FAXCOMLib.FaxServer fs = new FAXCOMLib.FaxServerClass();
				fs.Connect(System.Environment.MachineName);
				fs.Disconnect();

				winFax = new WinFax();
				FaxServiceInstalled = true;
			}
			catch{}
		}
		#endregion

		#region public properties
		public static bool FaxServiceAvailable
		{
			get
			{
				return FaxServiceInstalled;
			}
		}

		public static bool LocalFaxPrinterInstalled
		{
			get
			{
				return FaxServiceInstalled && GetFaxNames().Length > 0;
			}
		}

		public static ArrayList FaxPorts
		{
			get
			{
				// When the service is unavailable, GetAllFaxPorts leaves faxPorts null, so the
				// lookup is repeated on every access and callers receive null.
				if(faxPorts == null)
				{
					GetAllFaxPorts();
				}
				return faxPorts;
			}
		}
		#endregion

		#region public functions
		public static string GetFirstFaxName()
		{			
			WinFax.FAX_PORT_INFO port = WinFax.GetFirstFax();
			if(port.DeviceName != null && port.DeviceName != "")
			{
				return port.DeviceName;
			}
			return string.Empty;
		}

		private static void GetAllFaxPorts()
		{
			if (FaxServiceAvailable)
			{
				faxPorts = new ArrayList();
				WinFax.FAX_PORT_INFO[] infos = winFax.GetFaxPorts();
				foreach (WinFax.FAX_PORT_INFO port in infos)
				{
					faxPorts.Add(port);
				}
			}
		}

		public static WinFax.FAX_PORT_INFO GetFaxPort(string faxName)
		{
			WinFax.FAX_PORT_INFO faxPort = new WinFax.FAX_PORT_INFO();
			if(FaxPorts != null)
			{
				bool faxFound = false;
				// Stops at the first port whose device name matches; if none matches, the
				// default-constructed struct is returned.
				for(int i = 0; i < FaxPorts.Count && !faxFound; i++)
				{
					faxFound = ((WinFax.FAX_PORT_INFO)FaxPorts[i]).DeviceName == faxName;
					if(faxFound)
					{
						faxPort = (WinFax.FAX_PORT_INFO)FaxPorts[i];
					}
				}
			}
			return faxPort;
		}

		public static string[] GetFaxNames()
		{
			if(FaxPorts != null)
			{
				faxNames = new ArrayList();
				foreach (WinFax.FAX_PORT_INFO port in FaxPorts)
				{
					faxNames.Add(port.DeviceName);
				}
			}
			if(faxNames != null)
				return (string[])faxNames.ToArray(typeof(string));
			else
			{
				string [] result = new string[0];
				return result;
			}
		}
		#endregion
	}
}
