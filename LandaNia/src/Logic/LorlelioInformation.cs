using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace LandaNia.Logic
{
	/// <summary>
	/// Information about the Lorlelio program: whether it is installed, and the document open in a
	/// running instance, reached through its automation object.
	/// </summary>
	public class LorlelioInformation
	{
		private const string PROG_ID = "Lorlelio.Application";
		private const string APP_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\Lorlelio.exe";

		/// <summary>
		/// The App Paths entry points to an existing program file.
		/// </summary>
		public static bool IsLorlelioInstalled
		{
			get
			{
				try
				{
					RegistryKey key = Registry.LocalMachine.OpenSubKey(APP_PATH);
					if (key != null)
					{
						object path = key.GetValue("");
						key.Close();
						return path != null && File.Exists(path.ToString());
					}
				}
				catch (Exception)
				{
				}
				return false;
			}
		}

		/// <summary>
		/// The active document of the running instance; null when none runs or no document is open.
		/// </summary>
		public static LorlelioDocument CurrentActiveDocument
		{
			get
			{
				try
				{
					object app = Marshal.GetActiveObject(PROG_ID);
					object doc = app.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty, null, app, new object[] { });
					return doc != null ? new LorlelioDocument(doc) : null;
				}
				catch (Exception)
				{
					return null;
				}
			}
		}
	}

	/// <summary>
	/// A document of Lorlelio, read by late binding.
	/// </summary>
	public class LorlelioDocument
	{
		private object m_Document;

		public LorlelioDocument(object document)
		{
			m_Document = document;
		}

		/// <summary>
		/// The path of the document's customer table (.dbf).
		/// </summary>
		public string CusDBFLocation
		{
			get { return Convert.ToString(m_Document.GetType().InvokeMember("CusDBFLocation", BindingFlags.GetProperty, null, m_Document, new object[] { })); }
		}

		/// <summary>
		/// The title the document gives a customer variable, e.g. "Variable3".
		/// </summary>
		public string CusVariableFields(string variableName)
		{
			return Convert.ToString(m_Document.GetType().InvokeMember("CusVariableFields", BindingFlags.InvokeMethod, null, m_Document, new object[] { variableName }));
		}
	}
}
