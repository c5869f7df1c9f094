using System.Runtime.InteropServices;

namespace LandaNia.Logic
{
    /// <summary>
    /// Native functions of the Windows shell.
    /// </summary>
    public class DLLFunctions
    {
        /// <summary>
        /// The window handle and the result are pointer-sized and the show flag is an int, as the
        /// native function declares them, in 32-bit and 64-bit processes alike.
        /// </summary>
        [DllImport("Shell32.dll", EntryPoint="ShellExecute")]
        internal static extern System.IntPtr ShellExecute(System.IntPtr hwnd, string lpOperation, 
            string lpFile, string lpParameters, string lpDirectory, int nShowCMD); 
    }
}
