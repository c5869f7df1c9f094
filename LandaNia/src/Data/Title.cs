using System;
using System.Collections;
using System.Reflection;
using System.Resources;

namespace LandaNia.Data
{
	/// <summary>
	/// Attribute that gives a property the title of its field, either as plain text or looked up
	/// in a resource file of this assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class Title : Attribute
	{
		/// <summary>
		/// One manager per base name, shared by all titles, since attributes are built anew on
		/// every lookup.
		/// </summary>
		private static Hashtable m_ResourceManagers = new Hashtable();

		private string m_TitleOfField;
		protected ResourceManager m_ResoursManager;

		public Title(string titleOfField)
		{
			m_TitleOfField = titleOfField;
		}

		public Title(string resManagerRootName, string name)
		{
			lock (m_ResourceManagers)
			{
				m_ResoursManager = (ResourceManager)m_ResourceManagers[resManagerRootName];
				if (m_ResoursManager == null)
				{
					m_ResoursManager = new ResourceManager(resManagerRootName, Assembly.GetExecutingAssembly());
					m_ResourceManagers[resManagerRootName] = m_ResoursManager;
				}
			}
			m_TitleOfField = GetString(name);
		}

		/// <summary>
		/// Reads the resource in the current UI culture.
		/// </summary>
		protected virtual string GetString(string name)
		{
			return m_ResoursManager.GetString(name);
		}

		public string TitleOfField
		{
			get { return m_TitleOfField; }
		}
	}
}
