using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace LandaNia.Logic
{
	/// <summary>
	/// Reads the icon the shell shows for a file.
	/// </summary>
	public class IconReader
	{
		public enum EnumIconSize
		{
			Large = 0,
			Small = 1
		}

		#region shell32
		private const uint SHGFI_ICON = 0x000000100;
		private const uint SHGFI_LINKOVERLAY = 0x000008000;
		private const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;
		private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public int iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		[DllImport("shell32.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);
		#endregion

		/// <summary>
		/// The icon for the file's type, in the size asked, with the shortcut arrow when
		/// linkOverlay is set. Where the shell is missing, the icon associated with the file.
		/// </summary>
		public static Icon GetFileIcon(string path, EnumIconSize size, bool linkOverlay)
		{
			uint flags = SHGFI_ICON | SHGFI_USEFILEATTRIBUTES | (uint)size;
			if (linkOverlay)
			{
				flags |= SHGFI_LINKOVERLAY;
			}
			SHFILEINFO info = new SHFILEINFO();
			try
			{
				SHGetFileInfo(path, FILE_ATTRIBUTE_NORMAL, ref info, (uint)Marshal.SizeOf(info), flags);
			}
			catch (DllNotFoundException)
			{
				return Icon.ExtractAssociatedIcon(path);
			}
			if (info.hIcon == IntPtr.Zero)
			{
				return null;
			}
			// The handle belongs to the caller; a managed copy is kept and the handle destroyed.
			Icon icon = (Icon)Icon.FromHandle(info.hIcon).Clone();
			DestroyIcon(info.hIcon);
			return icon;
		}
	}
}
