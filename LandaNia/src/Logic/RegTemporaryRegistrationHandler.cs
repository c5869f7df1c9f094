using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.Win32;

namespace LandaNia.Logic
{
	/// <summary>
	/// This class handles temporary registrations stored
	/// via the Windows Registry
	/// </summary>
	public class RegTemporaryRegistrationHandler : TemporaryRegistrationHandler
	{
		public RegTemporaryRegistrationHandler()
		{

		}

		#region overriden functions of the base class

		/// <summary>
		/// Leaves allTempActivations as an empty list when the key or value is missing or holds no
		/// bytes. Read and deserialization errors propagate after the key and stream are closed.
		/// </summary>
		protected override void LoadTemporaryRegistrations()
		{
			// create an empty list
			allTempActivations = new ArrayList();
			// open the corresponding registry key			
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegSubPath, false);
			if (regKey != null) 
			{
				MemoryStream objectStream = null;
				try
				{ 
					// read the stream into a byte array
					byte[] streamArr = (byte[]) regKey.GetValue(RegValueName);
					// create a memory stream from that array
					objectStream = new MemoryStream();
					if(streamArr != null)
						objectStream.Write(streamArr, 0, streamArr.Length);
					// Rewinds after the write so Deserialize starts reading at the first byte.
					objectStream.Position = 0;
					// deserialize the binary format
					BinaryFormatter f = new BinaryFormatter();
					// assure that the object stream contains some contents
					if(objectStream.Length > 0)
					{
						allTempActivations = (ArrayList) f.Deserialize(objectStream);
					}
				}
				catch
				{
					throw;
				}
				finally
				{
					regKey.Close();
					if(objectStream!=null)
						objectStream.Close();
				}
			}
		}

	
		/// <summary>
		/// Opens the key writable and creates it on first save. An empty list removes the stored
		/// value instead of writing an empty one, so the next load yields an empty list.
		/// </summary>
		protected override void SaveTemporaryRegistrations()
		{
			MemoryStream objectStream = null;
			RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegSubPath, true);
			
			try
			{
				if(regKey == null)
				{
					// create the registry key
					regKey = Registry.CurrentUser.CreateSubKey(RegSubPath);
				}
				if(allTempActivations.Count > 0)
				{
					// serialize the object into memory
					objectStream = new MemoryStream();
					BinaryFormatter f = new BinaryFormatter();
					f.Serialize(objectStream, allTempActivations);
					// serialize the memory stream buffers to a byte array
					byte[] streamArr = objectStream.GetBuffer();
					// write the byte array to the according registry value
					regKey.SetValue(RegValueName, streamArr);
				}
				else
				{
					// simply delete the registry value
					regKey.DeleteValue(RegValueName);
				}

			}
			catch
			{
				throw;
			}
			finally
			{
				if(regKey!=null)
					regKey.Close();
				if(objectStream!=null)
					objectStream.Close();
			}
		}

		#endregion overriden functions of the base class

		private static string RegSubPath = "Software\\Microsoft\\ExternProgs";
		private static string RegValueName = "omri";
	}
}
