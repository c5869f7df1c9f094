using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace LandaNia.Logic
{
	
	/// <summary>
	/// Opens files through the Windows shell and turns known error codes into exceptions.
	/// </summary>
	internal class FileExecuter
	{
		static Hashtable Exceptions;

		[DllImport("Shell32.dll")]
		private static extern int ShellExecute(int hwnd, string operation, string file, string parameters, string directory, int showCmd);

		static FileExecuter()
		{
			// Maps ShellExecute return codes to messages for the ones listed here.
			Exceptions = new Hashtable();
			Exceptions.Add(0,"System out of resources");
			Exceptions.Add(2,"The file wasn't found");
			Exceptions.Add(3,"Path wasn't found");
			Exceptions.Add(11,".exe file is invalid");
			Exceptions.Add(5,"acces denied");
			Exceptions.Add(27,"file name association is invalid");
			Exceptions.Add(31,"There is no application associated with the given file name extension.");
			Exceptions.Add(8,"out of memory");
			Exceptions.Add(26,"A share violation occured");
		}

		/// <summary>
		/// Values are the Windows show-window codes passed straight to ShellExecute.
		/// </summary>
		[Flags()]
		public enum WindowState : uint
		{
			Hide = 0,
			Maximize = 3,
			Minimize = 6,
			Restore = 9,
			Show = 5,
			ShowDefault = 10,
			ShowMinimized = 2,
			ShowInNoActive = 7,
			ShowNA = 8,
			ShowNoActive = 4,
			ShowNormal = 1
		}

		/// <summary>
		/// The lower-case names are passed as the shell verb through ToString, so renaming them
		/// changes the verb.
		/// </summary>
		public enum OperationOnFile
		{
			edit, explore, find, open, print
		}

		/// <summary>
		/// Executes files that have associated executable programs in win. 
		/// e.g: doc-files, html-files, xls-files...
		/// </summary>
		/// <param name="owner">the parent window handle</param>
		/// <param name="file">the file which shall be executed</param>
		/// <param name="operation">operation on file</param>
		/// <param name="defaultDirectory">working directory</param>
		/// <param name="windowState">display mode of runnig appliction</param>
		public static void ExecuteDocumentFile(IntPtr owner, string file, OperationOnFile operation, string defaultDirectory, WindowState windowState)
		{
			int result = ShellExecute((int)owner,operation.ToString(),file,"",defaultDirectory, (int)windowState);
			// ShellExecute returns a value above 32 on success; error codes not in the table are
			// ignored silently.
			if(result<=32 && Exceptions.Contains(result))
			{
				throw new Exception(Exceptions[result].ToString());
			}		
		}

		/// <summary>
		/// Executes files that are executable programs e.g. .exe-files
		/// </summary>
		/// <param name="owner">the parent window handle</param>
		/// <param name="file">the file which shall be executed</param>
		/// <param name="operation">operation on file</param>
		/// <param name="parameters">parameters to pass to the executable</param>
		/// <param name="defaultDirectory">working directory</param>
		/// <param name="windowState">display mode of runnig appliction</param>
		public static void ExecuteExecutableFile(IntPtr owner, string file, OperationOnFile operation, string parameters, string defaultDirectory, WindowState windowState)
		{
			int result = ShellExecute((int)owner,operation.ToString(),file,parameters,defaultDirectory, (int)windowState);
			if(result<=32 && Exceptions.Contains(result))
			{
				throw new Exception(Exceptions[result].ToString());
			}		
		}
	}
}
