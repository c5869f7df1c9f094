/*
 * Describes a file on disk by its path. Its name and byte length are captured once, at
 * construction, and its small shell icon is fetched through IconReader each time it is requested.
 * Two attachments are equal when their path strings match exactly.
 */
using System;
using System.IO;
using System.Drawing;
using LandaNia.Logic;

namespace LandaNia.Data
{
	public class Attachement
	{
		string m_Path;
		string m_FileName;
		long m_Size;

		/// <summary>
		/// The file must exist, because FileInfo.Length throws when it does not. Later changes to
		/// the file are not reflected in FileSize.
		/// </summary>
		public Attachement(string path)
		{
			m_Path = path;
			FileInfo fi = new FileInfo(path);
			m_FileName = fi.Name;
			m_Size = fi.Length;
		}

		public string FileName
		{
			get{return m_FileName;}
		}

		public long FileSize
		{
			get{return m_Size;}
		}

		public string Path
		{
			get{return m_Path;}
		}

		public Icon IconOfFile
		{
			get
			{ 
				return IconReader.GetFileIcon(m_Path, IconReader.EnumIconSize.Small, false);
			}
		}

		public override bool Equals(object obj)
		{
			if(obj != null && obj.GetType().Equals(this.GetType()))
				return this.Path.Equals(((Attachement) obj).Path);
			return base.Equals (obj);
		}
	}
}
