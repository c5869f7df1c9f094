using System ; 
using System.Runtime.InteropServices ; 
using System.Collections ; 

namespace LandaNia.Logic.EMail 
{
	/// <summary>
	/// This class uses the dnsapi.dll supplied as part of windows to lookup MX records 
	/// for a given host. 
	/// With point to point applications like this, the MX lookup rarely needs to be used
	/// but it nevertheless has its purpose. E.g. the sending password needs to be chosen from
	/// the receivers host. MX records need to be returned in priority order which this
	/// class takes care of.
	/// </summary>	
	public class MXRecordsResolver
	{
		public MXRecordsResolver()
		{
		}

		/// <summary>
		/// Returns records in the order the resolver's list gives them; no sorting by preference is
		/// done here. An empty collection results when the lookup fails or finds no MX records.
		/// </summary>
		public MxRecordCollection GetMxRecords(string host) 
		{
			DNSLookup lookup = new DNSLookup();
			DNSLookup.DNS_RECORD [] records = lookup.Lookup(host, DNSLookup.DNS_TYPE_MX, DNSLookup.DNS_QUERY_STANDARD);
			MxRecordCollection mxRecords = new MxRecordCollection();
			foreach (DNSLookup.DNS_RECORD record in records) 
			{
				// The answer list can also hold other record types, such as the A records of the
				// mail hosts, so only MX entries are kept.
				if (record.Type == DNSLookup.DNS_TYPE_MX) 
				{
					mxRecords.Add(new MxRecord((int)record.Data.wPreference, record.Data.pNameHost));
				}
			}
			// Frees the unmanaged record list, which stays allocated until this call even though
			// the managed copies were already made.
			lookup.CleanUp();
			return mxRecords;
		}

		/// <summary>
		/// See Microsoft's dns.h
		/// </summary>
		private class DNSLookup 
		{
			public const ushort DNS_TYPE_A= 0x0001 ;
			public const ushort DNS_TYPE_NS= 0x0002 ;
			public const ushort DNS_TYPE_MD= 0x0003 ;
			public const ushort DNS_TYPE_MF= 0x0004 ;
			public const ushort DNS_TYPE_CNAME= 0x0005 ;
			public const ushort DNS_TYPE_SOA= 0x0006 ;
			public const ushort DNS_TYPE_MB= 0x0007 ;
			public const ushort DNS_TYPE_MG= 0x0008 ;
			public const ushort DNS_TYPE_MR= 0x0009 ;
			public const ushort DNS_TYPE_NULL= 0x000a ;
			public const ushort DNS_TYPE_WKS= 0x000b ;
			public const ushort DNS_TYPE_PTR= 0x000c ;
			public const ushort DNS_TYPE_HINFO= 0x000d ;
			public const ushort DNS_TYPE_MINFO= 0x000e ;
			public const ushort DNS_TYPE_MX= 0x000f ;
			public const ushort DNS_TYPE_TEXT= 0x0010 ;
			public const ushort DNS_TYPE_ALL= 0x00ff ;

			public const uint DNS_QUERY_STANDARD = 0x00000000;
			public const uint DNS_QUERY_ACCEPT_TRUNCATED_RESPONSE =   0x00000001;
			public const uint DNS_QUERY_USE_TCP_ONLY = 0x00000002;
			public const uint DNS_QUERY_NO_RECURSION = 0x00000004;
			public const uint DNS_QUERY_BYPASS_CACHE = 0x00000008;
			public const uint DNS_QUERY_CACHE_ONLY = 0x00000010;
			public const uint DNS_QUERY_SOCKET_KEEPALIVE = 0x00000100;
			public const uint DNS_QUERY_TREAT_AS_FQDN = 0x00001000;
			public const uint DNS_QUERY_ALLOW_EMPTY_AUTH_RESP = 0x00010000;
			public const uint DNS_QUERY_DONT_RESET_TTL_VALUES = 0x00100000;
			public const uint DNS_QUERY_RESERVED = 0xff000000;

			/// <summary>
			/// The two unnamed pointer parameters are passed as null; the return status is not checked,
			/// so a failed query shows up only as an empty result pointer.
			/// </summary>
			[DllImport("dnsapi.dll", EntryPoint="DnsQuery_A", CharSet=CharSet.Ansi, SetLastError=true,ExactSpelling=true)]
			private static extern uint DnsQuery( 
				string lpstrName, 
				ushort wType,
				uint fOptions,
				IntPtr t1,
				out IntPtr ppQueryResultsSet,
				IntPtr t3
		                );

			/// <summary>
			/// The DnsRecordListFree function frees a linked list of DNS records or a single record.
			/// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/dnsapi/dns/dnsrecordlistfree.asp
			/// </summary>
			[DllImport("dnsapi.dll", CharSet=CharSet.Ansi, SetLastError=true, ExactSpelling=true)]
			private static extern void DnsRecordListFree( 
				IntPtr ppQueryResultsSet, 
				int FreeType 
				);				


			///
			/// query
			///
			private IntPtr ppQueryResultsSet= IntPtr.Zero;


			/// <summary>
			/// Returns an empty array rather than throwing when anything fails; errors are only
			/// written to the console.
			/// </summary>
			public DNS_RECORD [] Lookup(string host, ushort qtype, uint querymode)
			{
				try 
				{
					ArrayList results = new ArrayList();

					// clean up
					if (ppQueryResultsSet != IntPtr.Zero) 
					{
						// A second lookup on the same instance would otherwise leak the list
						// returned by the previous query.
						CleanUp();
					}
					
					// query the dns entries
					DnsQuery(host,qtype,querymode,IntPtr.Zero,out ppQueryResultsSet,IntPtr.Zero);
					
					// get the pointer list
					IntPtr pointer = ppQueryResultsSet;

					// marshal it
					DNS_RECORD record = null;
					while (pointer != IntPtr.Zero)
					{
						try 
						{
							// get the structure out
							record = new DNS_RECORD();
							// Each record is copied into managed memory; the native list must not
							// be freed before this loop ends.
							record = (DNS_RECORD)Marshal.PtrToStructure(pointer,typeof(DNS_RECORD)); 
							pointer = record.Next;
							results.Add(record);
						}
						catch 
						{
							// A record that cannot be marshalled ends the walk, keeping the
							// records read so far.
							pointer = IntPtr.Zero;
						}
					}
					return (DNS_RECORD []) results.ToArray(typeof(DNS_RECORD));
				}
				catch (Exception ex) 
				{
					Console.WriteLine(ex.Message);
				}
				return new DNS_RECORD[0];
			}

			public void CleanUp()
			{
				// The second argument selects the kind of list to free, here a whole record list.
				// Nothing to free when the query gave no list (or could not run).
				if (ppQueryResultsSet != IntPtr.Zero)
					DnsRecordListFree(ppQueryResultsSet,1);
			}

			/// <summary>
			/// The field order must match the native MX data that follows the fixed record header,
			/// because the structure is marshalled by position.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public class DNS_PTR_DATA 
			{		
				public string pNameHost=null ;
				public uint wPreference=0 ;
			}

			/// <summary>
			/// Sequential layout must mirror the native record header exactly; reordering or
			/// resizing a field shifts every field after it.
			/// </summary>
			[ StructLayout( LayoutKind.Sequential )]
			public class DNS_RECORD
			{
				public IntPtr 	Next=IntPtr.Zero;
				public string 	Name=null;
				public short	Type=0 ;
				public short	wDataLength=0;
				public uint 	Flags=0;
				public uint 	dwTtl=0;
				public uint 	dwReserved=0;
				public DNS_PTR_DATA Data=null;
			}						
		}

	}
}
