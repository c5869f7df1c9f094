// Stand-in for the companion print program SilentHTMLPrinter: its job file (.spf, the file the fax
// service hands to the program registered for the extension) and the check which print
// application is available on this machine.
using System;
using System.IO;
using Microsoft.Win32;

namespace LandaNia.Logic
{
	public static class SilentHTMLPrinter
	{
		/// <summary>The application that prints the job's file.</summary>
		public enum PrintApp2Use
		{
			IE,
			MSWord
		}

		/// <summary>A print job: the file to print and the application to print it with.</summary>
		public class JobInfoSPFile
		{
			/// <summary>The extension of job files, with its dot.</summary>
			public const string Extension = ".spf";

			private string m_File2Print = "";
			private PrintApp2Use m_PrintApp2Use = PrintApp2Use.IE;

			public string File2Print
			{
				get { return m_File2Print; }
				set { m_File2Print = value; }
			}

			public PrintApp2Use PrintApp2Use
			{
				get { return m_PrintApp2Use; }
				set { m_PrintApp2Use = value; }
			}

			/// <summary>True when the extension is bound to a program in the registry (HKCR\.spf with a default value).</summary>
			public static bool IsExtensionRegisteredInRegistry
			{
				get
				{
					RegistryKey key = Registry.ClassesRoot.OpenSubKey(Extension);
					if (key == null)
						return false;
					object progId = key.GetValue("");
					key.Close();
					return progId != null && progId.ToString() != "";
				}
			}

			/// <summary>Writes the job as "name=value" lines.</summary>
			public void Save(Stream stream)
			{
				StreamWriter writer = new StreamWriter(stream);
				writer.WriteLine("File2Print=" + m_File2Print);
				writer.WriteLine("PrintApp2Use=" + m_PrintApp2Use.ToString());
				writer.Flush();
			}

			/// <summary>Reads a job written by Save.</summary>
			internal static JobInfoSPFile Load(Stream stream)
			{
				JobInfoSPFile job = new JobInfoSPFile();
				StreamReader reader = new StreamReader(stream);
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					int pos = line.IndexOf('=');
					if (pos < 0)
						continue;
					string name = line.Substring(0, pos);
					string value = line.Substring(pos + 1);
					if (name == "File2Print")
						job.File2Print = value;
					else if (name == "PrintApp2Use")
						job.PrintApp2Use = (PrintApp2Use)Enum.Parse(typeof(PrintApp2Use), value);
				}
				return job;
			}
		}

		/// <summary>The print side of the program.</summary>
		public static class PrintServer
		{
			/// <summary>
			/// True when the application is installed: Word by its registered automation class,
			/// IE by its App Paths entry pointing at an existing file.
			/// </summary>
			public static bool CanPrint(PrintApp2Use app)
			{
				if (app == PrintApp2Use.MSWord)
				{
					RegistryKey word = Registry.ClassesRoot.OpenSubKey(@"Word.Application\CLSID");
					if (word == null)
						return false;
					word.Close();
					return true;
				}
				RegistryKey ie = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\IEXPLORE.EXE");
				if (ie == null)
					return false;
				object path = ie.GetValue("");
				ie.Close();
				return path != null && File.Exists(path.ToString());
			}
		}
	}
}
