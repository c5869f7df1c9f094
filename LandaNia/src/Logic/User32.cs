using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LandaNia.Logic
{
	/// <summary>
	/// Declarations of user32 functions and the constants and structures they take.
	/// </summary>
	public class User32
	{
		#region Constants
		public const int HCBT_CREATEWND = 3;
		public const uint BM_CLICK = 0x00F5;
		public const uint WM_PRINT = 0x0317;
		public const uint PRF_NONCLIENT = 0x00000002;
		public const uint PRF_CLIENT = 0x00000004;
		public const uint PRF_ERASEBKGND = 0x00000008;
		public const uint PRF_CHILDREN = 0x00000010;
		public const uint PRF_OWNED = 0x00000020;

		private const int GWL_STYLE = -16;
		private const int WS_CAPTION = 0x00C00000;
		private const int WS_THICKFRAME = 0x00040000;
		private const byte VK_CONTROL = 0x11;
		private const uint KEYEVENTF_KEYUP = 0x0002;
		#endregion

		#region Structures
		/// <summary>
		/// The lParam of a CBT hook call for HCBT_CREATEWND; the field order follows the Win32
		/// layout.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct CBT_CREATEWNDW
		{
			/// <summary>
			/// lpcs points to the new window's CREATESTRUCTW.
			/// </summary>
			public IntPtr lpcs;
			public IntPtr hwndInsertAfter;
		}

		/// <summary>
		/// The field order must match Win32, which puts cy before cx and y before x. The name and
		/// class are kept as raw pointers and read with Marshal.PtrToStringUni during the hook
		/// call.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct CREATESTRUCTW
		{
			public IntPtr lpCreateParams;
			public IntPtr hInstance;
			public IntPtr hMenu;
			public IntPtr hwndParent;
			public int cy;
			public int cx;
			public int y;
			public int x;
			public int style;
			public IntPtr lpszName;
			public IntPtr lpszClass;
			public int dwExStyle;
		}
		#endregion

		#region Windows
		[DllImport("user32.dll", EntryPoint="FindWindowW", CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32.dll", EntryPoint="GetForegroundWindow")]
		public static extern IntPtr GetForegroundWindow();

		[DllImport("user32.dll", EntryPoint="SetForegroundWindow")]
		public static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll", EntryPoint="GetClassNameW", CharSet = CharSet.Unicode)]
		public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

		[DllImport("user32.dll", EntryPoint="GetDlgItem")]
		public static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

		[DllImport("user32.dll", EntryPoint="GetWindowLong")]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll", EntryPoint="SetWindowLong")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		/// <summary>
		/// Shows or removes the caption and sizing border of a window.
		/// </summary>
		public static void ShowWindowBorder(int hWnd, bool show)
		{
			IntPtr handle = new IntPtr(hWnd);
			int style = GetWindowLong(handle, GWL_STYLE);
			if (show)
			{
				// WS_CAPTION covers both the border bit and the dialog-frame bit, so clearing it
				// also drops the thin border.
				style |= WS_CAPTION | WS_THICKFRAME;
			}
			else
			{
				style &= ~(WS_CAPTION | WS_THICKFRAME);
			}
			// Windows caches the frame, so the change shows only after the frame is recalculated,
			// for example on a resize.
			SetWindowLong(handle, GWL_STYLE, style);
		}
		#endregion

		#region Messages and hooks
		[DllImport("user32.dll", EntryPoint="SendMessage")]
		public static extern int SendMessage(IntPtr hWnd, uint Msg, uint wParam, uint lParam);

		[DllImport("user32.dll", EntryPoint="CallNextHookEx")]
		public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
		#endregion

		#region Keyboard
		[DllImport("user32.dll", EntryPoint="keybd_event")]
		private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

		/// <summary>
		/// Presses Ctrl+C in the foreground window.
		/// </summary>
		public static void DoCopyEventOnActiveWindow()
		{
			// Virtual-key codes for letters equal their uppercase ASCII codes, so the letter must
			// stay uppercase.
			PressWithControl((byte)'C');
		}

		/// <summary>
		/// Presses Ctrl+V in the foreground window.
		/// </summary>
		public static void DoPasteEventOnActiveWindow()
		{
			PressWithControl((byte)'V');
		}

		/// <summary>
		/// Presses Ctrl+X in the foreground window.
		/// </summary>
		public static void DoCutEventOnActiveWindow()
		{
			PressWithControl((byte)'X');
		}

		private static void PressWithControl(byte key)
		{
			// Ctrl goes down first and comes up last so that it is held while the letter is
			// pressed. The keys go to whichever window has focus at that moment.
			keybd_event(VK_CONTROL, 0, 0, UIntPtr.Zero);
			keybd_event(key, 0, 0, UIntPtr.Zero);
			keybd_event(key, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
			keybd_event(VK_CONTROL, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
		}
		#endregion
	}
}
