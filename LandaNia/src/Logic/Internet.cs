using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace LandaNia.Logic
{
	/// <summary>
	/// Checks and opens the connection to the internet.
	/// </summary>
	public class Internet
	{
		[DllImport("wininet.dll", EntryPoint="InternetAttemptConnect")]
		private static extern int InternetAttemptConnect(int reserved);

		/// <summary>
		/// True when a network connection is up.
		/// </summary>
		public static bool HasInternet()
		{
			return NetworkInterface.GetIsNetworkAvailable();
		}

		/// <summary>
		/// Lets Windows dial the default connection; returns whether a connection is up afterwards.
		/// Where wininet is missing, only the current state is reported.
		/// </summary>
		public static bool AttemptConnect()
		{
			try
			{
				// 0 is ERROR_SUCCESS.
				if (InternetAttemptConnect(0) != 0)
				{
					return false;
				}
			}
			catch (DllNotFoundException)
			{
			}
			catch (EntryPointNotFoundException)
			{
			}
			return HasInternet();
		}
	}
}
