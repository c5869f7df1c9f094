using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace LandaNia.Logic
{
	/// <summary>
	/// Composes a logo onto a banner image, inset Offset pixels from the banner edges.
	/// </summary>
	public class LogoOnBannerDrawer
	{
		/// <summary>
		/// The offset in pixels between border of the logo and the border of the banner
		/// </summary>
		private static int Offset = 10;
		
		/// <summary>
		/// Draw the logo file on top of the specified banner file and saving it to the stream
		/// </summary>
		/// <param name="logoPath">Logo File</param>
		/// <param name="bannerPath">Banner File</param>
		/// <param name="alignment">Alignment</param>
		/// <param name="os">OutputStream</param>
		public static bool DrawLogoOnBanner( string logoPath, string bannerPath, ContentAlignment alignment, System.IO.Stream os )
		{
			Bitmap result = DrawLogoOnBanner( logoPath, bannerPath, alignment );
			if ( result != null )
			{
				// The result is always encoded as PNG whatever the input formats were, and it is
				// disposed once written.
				result.Save( os, ImageFormat.Png );
				result.Dispose();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Draw the logo on top of the specified banner and saving it to the stream
		/// </summary>
		/// <param name="logo">Logo</param>
		/// <param name="banner">Banner</param>
		/// <param name="alignment">Alignment</param>
		/// <param name="os">OutputStream</param>
		public static bool DrawLogoOnBanner( Image logo, Image banner, ContentAlignment alignment, System.IO.Stream os )
		{       
			Bitmap result = DrawLogoOnBanner( logo, banner, alignment );
			if ( result != null )
			{
				result.Save( os, ImageFormat.Png );
				result.Dispose();

				return true;
			}
			return false;
		}

		/// <summary>
		/// Draw the logo file on top of the specified banner file
		/// </summary>
		/// <param name="logoPath">Logo File</param>
		/// <param name="bannerPath">Banner File</param>
		/// <param name="alignment">Alignment</param>
		/// <returns>The resulting bitmap, null if the files could not be loaded</returns>
		public static Bitmap DrawLogoOnBanner( string logoPath, string bannerPath, ContentAlignment alignment )
		{
			Image logo = null;
			Image banner = null;
			
			try
			{
				logo = Image.FromFile( logoPath );
				banner = Image.FromFile( bannerPath );
            
				// Both source images are disposed after composing, which is possible because the
				// result is drawn on a clone of the banner.
				Bitmap result = DrawLogoOnBanner( logo, banner, alignment );

				banner.Dispose();
				logo.Dispose();

				return result;
			}
			catch
			{
				if ( logo != null )
				{
					logo.Dispose();
				}
				if ( banner != null )
				{
					banner.Dispose();
				}
			}
			// Null means a file could not be loaded or composing failed; both images are disposed
			// on that path.
			return null;
		}

		public static Bitmap DrawLogoOnBanner( Image logo, Image banner, ContentAlignment alignment )
		{       
			// Draws on a clone of the banner, so the caller's banner stays unchanged.
			Bitmap result = (Bitmap)banner.Clone();

			Graphics graphics = Graphics.FromImage( result );
			try
			{            
				// The logo is scaled to fit the banner minus a 10 px margin on each side; for
				// example, a 400x100 banner gives a 380x80 box.
				Size logoSize = LandaNia.Imaging.ImageFunctions.GetScaledImageSize( new Size ( banner.Width - 2 * Offset,  banner.Height - 2 * Offset), logo.Size );
				// Get the logo's location
				Point logoLocation = GetLogoLocation( alignment, banner.Size, logoSize, Offset );
				// Draw it
				graphics.DrawImage( logo, new Rectangle ( logoLocation, logoSize ), 0, 0, logo.Width, logo.Height, GraphicsUnit.Pixel );
				graphics.Dispose();
			} 
			catch
			{
				// The Graphics object is disposed here when drawing throws, and the partly drawn
				// result is still returned.
				graphics.Dispose();
			}

			return result;
		}

		/// <summary>
		/// Only the horizontal part of the alignment counts: left and center are centered
		/// vertically, while every right alignment sits at the top.
		/// </summary>
		private static Point GetLogoLocation( ContentAlignment alignment, Size bannerSize, Size logoSize, int offset )
		{
			switch ( alignment )
			{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.TopLeft:
				case ContentAlignment.BottomLeft:
					return new Point( offset, (bannerSize.Height - logoSize.Height) / 2);
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.TopCenter:
				case ContentAlignment.BottomCenter:
					return new Point( (bannerSize.Width - logoSize.Width) / 2, (bannerSize.Height - logoSize.Height) / 2);
				case ContentAlignment.MiddleRight:
				case ContentAlignment.TopRight:
				case ContentAlignment.BottomRight:
					// For example, with a banner 400 wide and a logo 100 wide, x = 400 - 100 - 10
					// = 290 and y = 10.
					return new Point( ( bannerSize.Width - logoSize.Width ) - offset, offset );
			}
			// default alignment
			return new Point(offset, (bannerSize.Height - logoSize.Height)/2);
		}
	}
}
