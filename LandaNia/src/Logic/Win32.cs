using System.Runtime.InteropServices;

namespace LandaNia.Logic
{
	/// <summary>
	/// Window functions of user32 that take window handles as int.
	/// </summary>
	public class Win32
	{
		[DllImport("user32.dll", EntryPoint="SetParent")]
		public static extern int SetParent(int hWndChild, int hWndNewParent);

		[DllImport("user32.dll", EntryPoint="MoveWindow")]
		public static extern bool MoveWindow(int hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);
	}
}
