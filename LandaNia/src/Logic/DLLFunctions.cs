using System.Runtime.InteropServices;

namespace LandaNia.Logic
{
    /// <summary>
    /// Native functions of the Windows shell.
    /// </summary>
    public class DLLFunctions
    {
        /// <summary>
        /// The signature declares 64-bit longs for the window handle and show flag, so callers must
        /// match this declaration exactly.
        /// </summary>
        [DllImport("Shell32.dll", EntryPoint="ShellExecute")]
        internal static extern long ShellExecute(long hwnd, string lpOperation, 
            string lpFile, string lpParameters, string lpDirectory, long nShowCMD); 
    }
}
