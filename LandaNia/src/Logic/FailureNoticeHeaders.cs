/*
 * Loads sender/subject pairs from an XML file in the resource folder into a typed collection.
 * LoadFailureNoticeHeaders deserializes the file as a FailureNoticeHeader array and copies it into
 * a new collection. When the file is absent or unreadable, it returns an empty collection.
 * FailureNoticeHeader compares both strings for equality, and Contains and
 * RemoveFailureNoticeHeader rely on that comparison.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections;

namespace LandaNia.Logic
{
	public class FailureNoticeHeaders : CollectionBase
	{
		/// <summary>
		/// path to the xml-file. Example:
		/// <?xml version="1.0"?>
		///	<ArrayOfFailureNoticeHeader xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
		///	<FailureNoticeHeader>
		///		<FromEmailAddress>mailer-daemon</FromEmailAddress>
		///		<Subject>delivery has failed
		///		</Subject>
		///	</FailureNoticeHeader>
		///	<FailureNoticeHeader>
		///		<FromEmailAddress>Mail Delivery Subsystem</FromEmailAddress>
		///		<Subject>Mail delivery failed: returning message to sender
		///		</Subject>
		///	</FailureNoticeHeader>
		///	<FailureNoticeHeader>
		///		<FromEmailAddress>Postmaster</FromEmailAddress>
		///		<Subject>Undelivered Mail
		///		</Subject>
		///	</FailureNoticeHeader>
		/// </ArrayOfFailureNoticeHeader>
		/// </summary>
		private static string FILE_PATH = GlobalVariables.RESOURCE_FOLDER + @"\FailureNoticeHeaders.xml";

		#region constructor
		public FailureNoticeHeaders()
		{
		}

		/// <summary>
		/// Used by the loader to wrap the deserialized array, appending the entries in file order.
		/// </summary>
		private FailureNoticeHeaders(FailureNoticeHeader[] headers)
		{
			foreach (FailureNoticeHeader header in headers)
			{
				AddFailureNoticeHeader(header);
			}
		}
		#endregion

		#region public static methods
		/// <summary>
		/// Loads FailureNoticeHeaders from File FailureNoticeHeaders.xml.
		/// </summary>
		public static FailureNoticeHeaders LoadFailureNoticeHeaders()
		{
			StreamReader reader = null;
			FailureNoticeHeader[] loadedHeaders = null;
			// Deserialization errors are caught and ignored, so a malformed file leaves
			// loadedHeaders null and also yields an empty collection.
			try
			{
				if (File.Exists(FILE_PATH))
				{
					// Deserialize the header data, and place it
					// in an array.
					XmlSerializer mySerializer = new XmlSerializer(typeof(FailureNoticeHeader[]));
					reader = new StreamReader(FILE_PATH);                        
					loadedHeaders = (FailureNoticeHeader[]) mySerializer.Deserialize(reader);
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				// The reader is closed in finally, so the file is released even when
				// deserialization throws.
				if (reader != null)
				{
					reader.Close();
				}
			}
			if(loadedHeaders != null)
				return new FailureNoticeHeaders(loadedHeaders);
			else
				return new FailureNoticeHeaders();
		}
		#endregion

		#region indexer
		public FailureNoticeHeader this[int i] 
		{
			get { return (FailureNoticeHeader) InnerList[i]; }
			set { InnerList[i]=value;}
		}
		#endregion

		#region public methods
		public void AddFailureNoticeHeader(FailureNoticeHeader header)
		{
			InnerList.Add(header);
		}

		public void RemoveFailureNoticeHeader(FailureNoticeHeader header)
		{
			InnerList.Remove(header);
		}

		public bool Contains(FailureNoticeHeader header)
		{
			return InnerList.Contains(header);
		}
		#endregion		
	}

	/// <summary>
	/// Public fields and a parameterless constructor let XmlSerializer create and fill instances.
	/// </summary>
	[Serializable]
	public class FailureNoticeHeader
	{
		public string FromEmailAddress;
		public string Subject;

		public FailureNoticeHeader(string fromEmailAddress, string subject)
		{
			// Null arguments become empty strings, so Equals can call Equals on both fields of
			// instances built through this constructor.
			FromEmailAddress = fromEmailAddress != null ? fromEmailAddress : "";
			Subject = subject != null ? subject : "";
		}

		public FailureNoticeHeader()
			: this("","")
		{
		}		

		public override bool Equals(object obj)
		{
			if (obj != null && obj is FailureNoticeHeader)
			{
				FailureNoticeHeader failureNoticeHeader = (FailureNoticeHeader)obj;
				// Both fields must match exactly and case-sensitively; for example, "Postmaster"
				// does not equal "postmaster".
				return failureNoticeHeader.FromEmailAddress.Equals(this.FromEmailAddress) &&
							 failureNoticeHeader.Subject.Equals(this.Subject);
			}
			else
				return base.Equals(obj);
		}
	}
}
