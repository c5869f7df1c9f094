/*
 * Holds one mail exchanger entry, its preference and server name, plus a list type that stores
 * these entries and returns them by index.
 */
using System.Collections;
using System;

namespace LandaNia.Logic.EMail
{
	/// <summary>
	/// A mail exchanger record: preference and SMTP server.
	/// </summary>
	public class MxRecord : IComparable
	{
		private int m_Preference;
		private string m_SMPTServer;

		public MxRecord() : this(-1,"") {  }

		public MxRecord(int preference, string smtpServer)
		{
			m_Preference = preference;
			m_SMPTServer = smtpServer;
		}

		public int Preference
		{
			get
			{
				return m_Preference;
			}
			set
			{
				m_Preference = value;
			}
		}

		public string SMPTServer
		{
			get
			{
				return m_SMPTServer;
			}
			set
			{
				m_SMPTServer = value;
			}
		}

		public override string ToString()
		{
			return string.Format(@"Preference: {0}, SMPT Server: {1}",m_Preference, m_SMPTServer);
		}

		#region "IComparable Members"

		/// <summary>
		/// Orders by preference alone, so sorting puts lower values first; null or an object of
		/// another type counts as equal.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null || !obj.GetType().Equals(this.GetType())) return 0;

			return m_Preference.CompareTo(((MxRecord) obj).Preference);
		}

		#endregion

	}

	public class MxRecordCollection : System.Collections.CollectionBase
	{

		public MxRecordCollection()
		{
		}

		public int Add(MxRecord record)
		{
			return base.List.Add(record);
		}

		/// <summary>
		/// Sets the name under which the indexer is exposed to languages that use named indexed
		/// properties.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("MxRecord")]
		public MxRecord this[int index]
		{
			get
			{
				return (MxRecord) base.List[index];
			}
		}
	}
}
