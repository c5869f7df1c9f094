/*
 * Keeps one application-wide list of profiles, read from a SOAP-serialized file in the startup
 * folder when the type is initialized and written back to that file by Save. Adding, removing or
 * clearing through the collection raises NumberOfProfilesChanged via a lazily created Events
 * object. That object is excluded from serialization, so handlers are never written to the file.
 * Lookups and removals match profiles through their name-based Equals.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;

namespace LandaNia.Data
{
	[Serializable]
	public class ApplicationDLAMProfiles : CollectionBase
	{
		private ApplicationDLAMProfiles()
		{
		}

		private static string ProfilePath = Application.StartupPath + @"\DLAMProfiles.xml";

		/// <summary>
		/// This must stay below ProfilePath, because static initializers run in textual order. If
		/// it came first, the loader would get a null path, fail, and always start with an empty
		/// list.
		/// </summary>
		public static ApplicationDLAMProfiles Instance = LoadApplicationDLAMProfiles(ProfilePath);

		#region Public Members

		/// <summary>
		/// Each call builds a new ArrayList copy and sorts it with Comparer.Default, which calls
		/// the profiles' CompareTo and so sorts them by name. The stored order is left unchanged.
		/// </summary>
		public IList SortedItems
		{
			get 
			{
				ArrayList list = new ArrayList();
				foreach (object ob in InnerList)
				{
					list.Add(ob);
				}
				list.Sort(Comparer.Default); 
				return list;
			}
		}
		#region Events
		/// <summary>
		/// Not serialized, so after deserialization this is null until ClassEvents first creates
		/// it.
		/// </summary>
		[NonSerialized] private Events m_ClassEvents;

		public Events ClassEvents
		{
			get
			{
				if (m_ClassEvents == null)
					m_ClassEvents = new Events();
				return m_ClassEvents;
			}
		}

		public class Events
		{
			public event EventHandler NumberOfProfilesChanged;
			
			public void OnNumberOfProfilesChanged()
			{
				if (NumberOfProfilesChanged != null)
					NumberOfProfilesChanged(this, new EventArgs());
			}
		}
		#endregion

		/// <summary>
		/// Adding through List rather than InnerList makes CollectionBase call OnInsertComplete,
		/// which raises NumberOfProfilesChanged.
		/// </summary>
		public int Add(ApplicationDLAMProfile profile)
		{
			return List.Add(profile);
		}

		public void Remove(ApplicationDLAMProfile profile)
		{			
			// The match uses the argument's Equals, so the first stored profile with the same name
			// is removed, even if it is a different object.
			List.Remove(profile);
		}

		public bool Contains(ApplicationDLAMProfile profile)
		{
			// Also matches by name. ContainsProfileWithName relies on this by passing a temporary
			// profile that carries only the name.
			return InnerList.Contains(profile);
		}
		
		public bool ContainsProfileWithName(string name)
		{
			return Contains(new ApplicationDLAMProfile(name));
		}

		public ApplicationDLAMProfile FindProfileWithName(string name)
		{
			int i;
			// The loop has an empty body and stops at the first exact, case-sensitive name match.
			// If it reaches Count, no profile matched and null is returned.
			for(i = 0; i < Count && this[i].Name != name; i++);
			if(i < Count)
				return this[i];
			return null;
		}

		public ApplicationDLAMProfile this[int index]
		{
			get
			{
				return (ApplicationDLAMProfile) InnerList[index];
			}
			set
			{
				// Writing to InnerList directly skips CollectionBase validation and hooks, so
				// OnSetComplete does not run for this setter.
				InnerList[index] = value;
			}
		}

		public void Save()
		{
			// Serializes into memory first, so the file is only truncated once serialization has
			// succeeded. Errors are passed on to the caller.
			MemoryStream buffer = new MemoryStream();
			SoapFormatter formatter= new SoapFormatter();
			formatter.Serialize(buffer,this);
			Stream stream = new FileStream(ProfilePath, FileMode.Create);
			try
			{
				buffer.WriteTo(stream);
			}
			finally
			{
				stream.Close();
			}
		}

		public ApplicationDLAMProfile CreateNewProfile()
		{
			string defName = "Profile";
			// The search starts at Count + 1 and counts up past names already taken. For example,
			// with two profiles named Profile3 and X it tries Profile3, finds it used, and returns
			// Profile4. The new profile is not added to the list.
			int num = Count + 1;
			while(ContainsProfileWithName(defName + num.ToString()))  num++;
			return new ApplicationDLAMProfile(defName + num.ToString());
		}

		#region Protected Members

		/// <summary>
		/// OpenOrCreate creates an empty file when none exists. Deserializing that file throws, and
		/// any exception is swallowed, so a missing, empty or unreadable file yields an empty
		/// collection.
		/// </summary>
		private static ApplicationDLAMProfiles LoadApplicationDLAMProfiles(string location)
		{
			ApplicationDLAMProfiles profs = new ApplicationDLAMProfiles();
			Stream stream = null;
			try
			{
				stream = new FileStream(location, FileMode.OpenOrCreate);
				SoapFormatter formatter = new SoapFormatter();
				profs =  (ApplicationDLAMProfiles) formatter.Deserialize(stream); 
			}
			catch (Exception)
			{
			}
			finally
			{
				if (stream != null)
					stream.Close();
			}
			return profs;
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			ClassEvents.OnNumberOfProfilesChanged();
		}

		
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			ClassEvents.OnNumberOfProfilesChanged();
		}
		

		
		/// <summary>
		/// Replacing an item leaves the count unchanged, so no event is raised here.
		/// </summary>
		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
		}

		
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			ClassEvents.OnNumberOfProfilesChanged();
		}

		#endregion
		#endregion
	}
}
