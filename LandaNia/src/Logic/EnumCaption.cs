/*
 * Attribute that looks up a field's caption in a resource set when it is constructed. A single
 * static ResourceManager is shared by all instances and is replaced whenever a different base name
 * is passed in.
 */
using System;
using System.Reflection;
using System.Resources;

namespace LandaNia.Logic
{
	public class EnumCaption : System.Attribute
	{
		private string m_CaptionOfField;
		private static ResourceManager m_ResoursManager;

		public EnumCaption(string resManagerRootName, string name)
		{
			if(m_ResoursManager != null && m_ResoursManager.BaseName == resManagerRootName)
			{
				m_CaptionOfField = m_ResoursManager.GetString(name);
			}
			else
			{
				m_ResoursManager = new ResourceManager(resManagerRootName, Assembly.GetExecutingAssembly());		
				m_CaptionOfField = m_ResoursManager.GetString(name);
			}
		}

		public string Caption
		{
			get{ return m_CaptionOfField;}
		}
	}
}
