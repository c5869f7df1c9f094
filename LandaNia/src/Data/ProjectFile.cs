/*
 * Holds a mail, a fax and a letter document together with the recipient loader, the filters and
 * the time of the latest mailing, and writes them to and reads them from a binary project file.
 * Save first backs up any existing file and its resource folder into a temporary folder. It then
 * moves each document's HTML resources into a folder beside the file, keeps the rewritten HTML in
 * private fields, and serializes the object; GetObjectData writes those fields, so it depends on
 * Save filling them first. Load reads only files with the right extension, lets only the types
 * that ProjectFileBinder accepts be read, and passes the file path as context so the deserializing
 * constructor can turn relative links back into absolute ones. If saving fails, the backup is
 * copied back and the exception is rethrown.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.IO;
using LandaNia.Logic;


namespace LandaNia.Data
{
	/// <summary>
	/// Summary description for ProjectFile.
	/// </summary>
	[Serializable]
	public class ProjectFile : ISerializable, IDisposable
	{
		/// <summary>
		/// IsValidFile checks for this extension, and RestorePreviousSave uses it to find the
		/// backed-up project.
		/// </summary>
		public static string EXTENSION = ".ops";
		/// <summary>
		/// Save strips the leading ".\" to build the folder on disk and keeps the full form as the
		/// link prefix: C:\p\a.ops gives the folder C:\p\Additional Resources\a.ops and the links
		/// .\Additional Resources\a.ops.
		/// </summary>
		private static string RelativeResourcePath = @".\Additional Resources\";

		#region public

		/// <summary>
		/// A new, unsaved project with an empty mail, fax and letter.
		/// </summary>
		public ProjectFile()
		{
			// The deserializing constructor chains here, so these objects exist before its stored
			// values are assigned to them.
			m_Email = new LandaNia.Data.Mail();
			m_Fax = new Fax();
			m_Letter = new LandaNia.Data.Letter();
			m_LastSavePath = "";
			// Zero ticks means nothing has been mailed with the current source, which is what
			// HasMailedWithCurrentSource tests.
			m_LatestMailTime = new DateTime(0);
		}

		/// <summary>
		/// Reads back what GetObjectData stored. The streaming context carries the path of the
		/// file, against which the documents' relative resource links are made absolute again.
		/// </summary>
		public ProjectFile(SerializationInfo info, StreamingContext context) : this()
		{
			// Only Load supplies the file path as the context, and its directory is the base for
			// the relative links.
			string directory = new FileInfo((string)context.Context).DirectoryName;
			Mail.EditorType = (UsableEditors)int.Parse(info.GetString("MailEditor"));
			Fax.EditorType = (UsableEditors)int.Parse(info.GetString("FaxEditor"));
			Letter.EditorType = (UsableEditors)int.Parse(info.GetString("LetterEditor"));
			Mail.HTML = Helpers.ConvertRelativePathsToAbsolutePaths(directory, info.GetString("Mail"));
			Fax.HTML = Helpers.ConvertRelativePathsToAbsolutePaths(directory, info.GetString("Fax"));
			Letter.HTML = Helpers.ConvertRelativePathsToAbsolutePaths(directory, info.GetString("Letter"));
			// Snapshots are taken after the HTML is set, so a freshly loaded project counts as
			// unchanged.
			Mail.TakeSnapshotHTML();
			Fax.TakeSnapshotHTML();
			Letter.TakeSnapshotHTML();
			m_LatestMailTime = new DateTime(info.GetInt64("LatestMailTime"));
			// The loader and the filters are read through the binder, so their types must pass
			// ProjectFileBinder.
			m_RecipientsLoader = (DataLoaderAndMapper)info.GetValue("DLAM", typeof(DataLoaderAndMapper));
			Mail.Subject = info.GetString("EmailSubject");
			m_Filters = (Filters)info.GetValue("Filter", typeof(Filters));
		}

		#region Changeevents

		/// <summary>
		/// The LatestMailTime setter raises this, including the resets done by RecipientsLoader and
		/// ClearAll.
		/// </summary>
		public event System.EventHandler LatestMailTimeChanged;

		#endregion

		#region properties

		public LandaNia.Data.Mail Mail
		{
			get { return m_Email; } 
			set
			{
				// Null is ignored, so the document properties keep a value after construction.
				if(value!=null) 
					m_Email = value;
			}
		}

		public Fax Fax
		{
			get { return m_Fax; }
			set 
			{
				if(value!=null) 
					m_Fax=value;
			}
		}

		public LandaNia.Data.Letter Letter
		{
			get { return m_Letter; }
			set 
			{
				if(value!=null) 
					m_Letter=value;
			}
		}

		public string LastSavePath
		{
			get
			{
				return m_LastSavePath;
			}
		}

		
		public DateTime LatestMailTime
		{
			get
			{
				return m_LatestMailTime;
			}
			set
			{
				// The event fires on every assignment, even when the value is the same.
				m_LatestMailTime = value;
				OnLatestMailTimeChanged();
			}
		}

		public DataLoaderAndMapper RecipientsLoader
		{
			get{return m_RecipientsLoader;}
			set
			{
				m_RecipientsLoader = value;
				// A new source resets the mailing time to zero, so HasMailedWithCurrentSource
				// returns false until a new time is set.
				LatestMailTime = new DateTime(0);
			}
		}

		public Filters Filters
		{
			get{return m_Filters;}
			set{m_Filters = value;}
		}

		#endregion


		#region Functions

		public bool HasMailedWithCurrentSource()
		{
			return LatestMailTime.Ticks != 0;
		}

		public static bool IsValidFile(string path)
		{
			// The last dot must start the last ".ops" in the path: "a.ops" gives 1 and 1, so true;
			// "a.ops.bak" gives 5 and 1, so false; "a" gives -1 for both, which the second test
			// rejects.
			return path.LastIndexOf(".")==path.LastIndexOf(EXTENSION)&&path.LastIndexOf(".")!=-1;
		}

		public static ProjectFile Load(string path)
		{
			ProjectFile newProject = null;
			// The method returns null if the file is missing, has the wrong extension, or fails to
			// deserialize, because exceptions are swallowed.
			if(File.Exists(path) && ProjectFile.IsValidFile(path))
			{
				Stream steam = null;
				try
				{					
					steam = new FileStream(path, FileMode.Open, FileAccess.Read);
					BinaryFormatter bf = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.All, path));
					bf.Binder = new ProjectFileBinder();
					newProject = (ProjectFile)bf.Deserialize(steam);

					// The save path is not serialized, so it is set after reading.
					newProject.SetLastSavePath(path);
				}
				catch(Exception)
				{
				}
				finally
				{
					if(steam != null) steam.Close();
				}
			}

			return newProject;
		}

		/// <summary>
		/// Lets a project file name only the program's own types and the framework types a saved
		/// project holds (a list, and the holder of a field's type); any other type stops the load.
		/// </summary>
		private class ProjectFileBinder : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// A type that cannot be resolved gives null and is rejected in the same way as a
				// type that is not allowed.
				Type type = Type.GetType(typeName + ", " + assemblyName);
				if (type == null || !(type.Assembly == typeof(ProjectFile).Assembly || type.IsPrimitive || type == typeof(string)
					|| type == typeof(System.Collections.ArrayList) || type.FullName == "System.UnitySerializationHolder"))
					throw new SerializationException("A project file does not hold " + typeName);
				return type;
			}
		}

		public void LoadTemplate(string template)
		{
			// All three documents are kept, so a failure part way through, such as after Mail has
			// already loaded, is fully undone.
			string mailHTML = Mail.HTML;
			string faxHTML = Fax.HTML;
			string letterHTML = Letter.HTML;
			
			try
			{
				Mail.LoadURL(template);
				Letter.LoadURL(template);
				Fax.LoadURL(template);
			}
			catch
			{
				Mail.HTML = mailHTML;
				Fax.HTML = faxHTML;
				Letter.HTML = letterHTML;
				// The rethrow passes the original exception to the caller after the HTML has been
				// restored.
				throw;
			}
		}


		public void ClearAll()
		{
			Mail.HTML = "";
			Mail.Attachements.Clear();
			Fax.HTML = "";
			Letter.HTML = "";
			m_LastSavePath = "";
			// The time is reset through the property so that LatestMailTimeChanged fires.
			LatestMailTime = new DateTime(0);
			m_RecipientsLoader = null;
			Filters = null;
		}

		private void SetLastSavePath(string path)
		{
			m_LastSavePath = path;
		}

		public bool HasBeenSaved()
		{
			// Only Load and Save set a path, and ClearAll empties it.
			return (m_LastSavePath.Length > 0);
		}

		public bool IsProjectChangedSinceLastSave()
		{
			// Only the HTML snapshots of the three documents are compared; changes to the loader,
			// filters or mailing time do not count.
			bool changed = Mail.IsChangedSinceLastSnapshotHTML || 
				Fax.IsChangedSinceLastSnapshotHTML || 
				Letter.IsChangedSinceLastSnapshotHTML ;
  
			return changed;
		}

		private void BackupPreviousSave(string saveFile, string resourcePath, string backupPath)
		{
			try
			{				
				FileInfo fileInfo = new FileInfo(saveFile);
				// Errors are swallowed, so a failed backup does not stop the save: a.ops is copied
				// to backup\a.ops and its resources to backup\Ba.ops.
				if(fileInfo.Exists)
				{
					File.Copy(saveFile, backupPath + @"\" + fileInfo.Name, true);

					CopyDirectory(resourcePath, backupPath + @"\B" + fileInfo.Name, true);
				}
			}
			catch
			{
			}
		}

		private void CopyDirectory(string fromPath, string destPath, bool recursive)
		{
			// Files are copied first, then each subfolder is copied by recursion.
			Directory.CreateDirectory(destPath);

			string[] fileNames = Directory.GetFiles(fromPath);
			foreach(string fileName in fileNames)
			{
				FileInfo dir = new FileInfo(fileName);
				// This copy does not overwrite, so it throws if the destination already holds a
				// file with that name.
				File.Copy(fileName, destPath + @"\" + dir.Name);
			}

			string[] dirNames = Directory.GetDirectories(fromPath);
			foreach(string name in dirNames)
			{
				DirectoryInfo dir = new DirectoryInfo(name);
				CopyDirectory(name, destPath + @"\" + dir.Name, true);
			}
		}

		private void RestorePreviousSave(string backupPath, string fileToRestore, string resourcePath)
		{
			try
			{
				// BackupPreviousSave puts one project file here, and its resources are stored
				// under "B" plus its name.
				string[] fileNames = Directory.GetFiles(backupPath, "*" + EXTENSION);
				if(fileNames.Length > 0)
				{
					FileInfo fileInfo = new FileInfo(fileNames[0]);

					File.Copy(fileInfo.FullName, fileToRestore, true);
					// The partly written resource folder is deleted before the backup is copied
					// back, so that non-overwriting copies succeed.
					if(Directory.Exists(resourcePath))
						Directory.Delete(resourcePath, true);
					CopyDirectory(backupPath + @"\B" + fileInfo.Name, resourcePath, true);
				}
			}
			catch
			{
			}
		}

		#region Save.Stub		
		public void Save(string path)
		{
			Stream steam = null;

			// The backup folder is deleted in the finally block whether the save succeeds or
			// fails.
			string backupPath = PathEx.GetTempFolderName();
			// For C:\p\a.ops, fileSavePath is "C:\p\" and fileName is "a.ops".
			string fileSavePath = path.Substring(0, path.LastIndexOf(Path.DirectorySeparatorChar)+1);
			string fileName = path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar)+1);
			string fileResourcePath = fileSavePath + ProjectFile.RelativeResourcePath.Remove(0,2)+fileName;
			string absoluteResourcePath = ProjectFile.RelativeResourcePath+fileName;

			Exception ex = null;
			try
			{
				// The backup must happen before resources are moved into the folder or the file is
				// truncated.
				BackupPreviousSave(path, fileResourcePath, backupPath);
				string html = Mail.FullHTML;
				Directory.CreateDirectory(fileResourcePath + @"\OPSM\");
				// MoveHTMLResources gets the folder on disk and the ".\" link prefix, and the
				// rewritten html goes to mailToSave for GetObjectData.
				Conversion.MoveHTMLResources(ref html, fileResourcePath + @"\OPSM\", absoluteResourcePath + @"\OPSM\"); 
				mailToSave = html;
				// The snapshot makes IsProjectChangedSinceLastSave false once the save has
				// succeeded.
				Mail.TakeSnapshotHTML();

				html = Fax.FullHTML;
				Directory.CreateDirectory(fileResourcePath + @"\OPSF\");
				Conversion.MoveHTMLResources(ref html, fileResourcePath + @"\OPSF\", absoluteResourcePath + @"\OPSF\");
				faxToSave = html;
				Fax.TakeSnapshotHTML();

				html = Letter.FullHTML;
				Directory.CreateDirectory(fileResourcePath + @"\OPSL\");
				Conversion.MoveHTMLResources(ref html, fileResourcePath + @"\OPSL\", absoluteResourcePath + @"\OPSL\");
				letterToSave = html;
				Letter.TakeSnapshotHTML();

				// FileMode.Create truncates an existing file, which is why the backup is taken
				// first.
				steam = new FileStream(path, FileMode.Create);
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(steam, this);
				// The path is recorded only after serialization has succeeded.
				SetLastSavePath(path);
			}
			catch(Exception e)
			{
				// The exception is kept and rethrown in finally, after the stream is closed and
				// the backup folder is removed.
				RestorePreviousSave(backupPath, path, fileResourcePath);
				ex = e;
			}
			finally
			{
				// The list is cleared on every exit path.
				Conversion.CreatedFiles.Clear();
				if(steam!=null)
					steam.Close();
				if(Directory.Exists(backupPath))
					Directory.Delete(backupPath, true);
				if(ex != null)
					throw ex;
			}
		}
		#endregion

		public void RemoveNonExistingFieldsInDocs()
		{
			// RecipientsLoader must be set first; it is null in a new project and after ClearAll.
			Mail.RemoveNonExistingRecFields(this.RecipientsLoader.FieldsAvailableInSource);
			Fax.RemoveNonExistingRecFields(this.RecipientsLoader.FieldsAvailableInSource);
			Letter.RemoveNonExistingRecFields(this.RecipientsLoader.FieldsAvailableInSource);
		}
 
		#endregion
		#endregion

		#region private
		private void OnLatestMailTimeChanged()
		{
			if(LatestMailTimeChanged!=null)
				LatestMailTimeChanged(this, new System.EventArgs());
		}
		#endregion


		/// <summary>
		/// The keys and formats must match the deserializing constructor, and the HTML values come
		/// from Save.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("MailEditor", ((int)Mail.EditorType).ToString());
			info.AddValue("FaxEditor", ((int)Fax.EditorType).ToString());
			info.AddValue("LetterEditor", ((int)Letter.EditorType).ToString());		
			info.AddValue("Mail",	mailToSave);
			info.AddValue("Fax",	faxToSave);
			info.AddValue("Letter",	letterToSave);
			info.AddValue("LatestMailTime", LatestMailTime.Ticks);
			info.AddValue("DLAM", RecipientsLoader);
			info.AddValue("EmailSubject", Mail.Subject);
			info.AddValue("Filter", Filters);
		}

		/// <summary>
		/// These hold the resource-rewritten HTML produced by Save, which is stored instead of the
		/// live HTML.
		/// </summary>
		private string mailToSave;
		private string faxToSave;
		private string letterToSave;

		private LandaNia.Data.Mail m_Email;
		private Fax m_Fax;
		private LandaNia.Data.Letter m_Letter;
		private string m_LastSavePath;
		private DateTime m_LatestMailTime;
		private DataLoaderAndMapper m_RecipientsLoader;
		private Filters m_Filters;

		public void Dispose()
		{
			// The three documents are disposed, while the loader and filters are only dropped.
			m_Email.Dispose();
			m_Fax.Dispose();
			m_Letter.Dispose();
			m_RecipientsLoader = null;
			m_Filters = null;
		}

	}
}
