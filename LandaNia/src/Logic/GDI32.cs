using System;
using System.Runtime.InteropServices; 

namespace LandaNia.Logic
{
	
	/// <summary>
	/// Declarations of GDI functions; handles created with them must be released by the caller with
	/// DeleteObject or DeleteDC.
	/// </summary>
	public class GDI32
	{
		#region Selection

		[ DllImport("Gdi32.dll", EntryPoint="SelectObject") ]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
		#endregion

		#region Managegement

		[ DllImport("Gdi32.dll", EntryPoint="DeleteObject") ]
		public static extern bool DeleteObject(IntPtr hObject);

		#endregion

		#region Memory
		[ DllImport("Gdi32.dll", EntryPoint="CreateCompatibleDC") ]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[ DllImport("Gdi32.dll", EntryPoint="DeleteDC") ]
		public static extern bool DeleteDC(IntPtr hdc);

		#endregion

		#region Bitmaps

		[ DllImport("gdi32.dll") ]
		public static extern IntPtr CreateBitmap(
			int nWidth,      // Width of the bitmap
			int nHeight,     // Height of the bitmap
			uint cPlanes,     // Number of color planes
			uint cBitsPerPel, // Number of bits to identify color
			IntPtr lpvBits // Pointer to array containing color data
			);

		/// <summary>
		/// Field order and sizes follow the Win32 BITMAPINFOHEADER layout and must not change;
		/// biSize must be set to the structure size before use.
		/// </summary>
		[ StructLayout(LayoutKind.Sequential) ]
		public struct BITMAPINFOHEADER   //this works on 32bit address boundry !!!
		{
			public uint biSize;
			public int biWidth ,biHeight;
			public ushort biPlanes,biBitCount ;
			public uint biCompression,biSizeImage;
			public int biXPelsPerMeter,biYPelsPerMeter;
			public uint biClrUsed,biClrImportant ;
		}

		/// <summary>
		/// Header followed by a two-entry color table for a 1-bit bitmap; each entry is a 32-bit
		/// color value.
		/// </summary>
		[ StructLayout(LayoutKind.Sequential) ]
		public struct BITMAPINFOMONO
		{
			public BITMAPINFOHEADER bmh ;
			public int clr1,clr2;
		}

		[ DllImport("gdi32.dll") ]
		public static extern int SetDIBits(
			IntPtr hdc,            // Handle to the device context
			IntPtr hbmp,    // Handle to the compatible bitmap
			uint uStartScan,   // First scan line to set in dest bitmap
			uint cScanLines,   // Number of scan lines to copy
			IntPtr lpvBits, // Array of bitmap bits
			[ In ] ref BITMAPINFOMONO lpbmi, // Bitmap data buffer
			uint fuColorUse    // Use palette or not
			);

		#endregion
	}
}
