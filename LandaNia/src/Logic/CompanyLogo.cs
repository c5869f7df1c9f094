using System;
using System.IO;
using System.Drawing;
using System.CodeDom;
using System.Resources;
using System.Xml.Serialization;
using System.Drawing.Imaging;

namespace LandaNia.Logic
{
	/// <summary>
	/// This represents a customer's logo, which is placed on letters he sends via IxsaRex.
	/// </summary>
	[Serializable]
	public class CompanyLogo
	{
		// The GIF to use
		private GIFWrapper m_GIF;
		// Since GIFWrapper only returns an indexed image, we save the original
		private Bitmap		m_OriginalBMP = null;

		/// <summary>
		/// Read through KeepAspectRactio; nothing in this class uses it when building or saving the
		/// logo.
		/// </summary>
		private bool		m_KeepAspectRatio = true;
	
		/// <summary>
		/// Color.Empty in either color field means no transparency has been chosen, and both are
		/// cleared whenever a new logo is assigned.
		/// </summary>
		private Color		m_DeviationColor = Color.Empty;
		private Color		m_TransparentColor = Color.Empty;


		public CompanyLogo()
		{
			// Load the customer's logo
			GetLogo();
		}


		/// <summary>
		/// The logo, NULL if no logo has been set
		/// </summary>
		[XmlIgnore] 
		public Bitmap Logo
		{
			get 
			{ 
				if (m_GIF == null)
					return null;

				return m_GIF.Bitmap;
			
			}

			set 
			{
				if (value != null)
				{
					// Change the GIF and save the original image
					m_GIF = new GIFWrapper(value);
					// The GIF wrapper returns an indexed image, so an independent copy of the
					// input is kept and later written out by SaveLogo.
					m_OriginalBMP = (Bitmap)value.Clone();

					// Reset the properties responsible for the transparency
					m_TransparentColor	= Color.Empty;
					m_DeviationColor	= Color.Empty;
				}
				else
				{
					// Clearing the logo leaves m_OriginalBMP untouched, so SaveLogo still writes
					// the previous original image.
					m_GIF = null;
				}
				
				// Reset the transparency
				LogoChanged();
			}
		}


		/// <summary>
		/// The deviation allowed for the transparent color, Color.Empty if nothing is set
		/// </summary>
		[XmlIgnore]
		public Color Deviation
		{
			get{ return m_DeviationColor; }
			set
			{
				m_DeviationColor = value;				

				// Transparency is recalculated immediately, so setting Deviation before
				// TransparentColor runs the update once with an empty color.
				UpdateTransparencyOfLogo();
			}
		}

		/// <summary>
		/// XML form of Deviation, for example "rgb(10,20,30)", or "rgb()" when empty; unparsable
		/// text is ignored and the value stays as it was.
		/// </summary>
		public string DevationString
		{
			get{ return RGBValue2String(Deviation); }
			set
			{ 
				try{ Deviation = FromRGRString(value); }
				catch{}
			}
		}

		[XmlIgnore]
		public Color TransparentColor
		{
			get{ return m_TransparentColor; }
			set{ m_TransparentColor = value; UpdateTransparencyOfLogo(); }
		}

		/// <summary>
		/// XML form of TransparentColor, in the same "rgb(r,g,b)" format as DevationString;
		/// unparsable text is ignored.
		/// </summary>
		public string TransparentColorString
		{
			get{ return RGBValue2String(TransparentColor); }
			set
			{ 
				try{ TransparentColor = FromRGRString(value); }
				catch{}
			}
		}

		/// <summary>
		/// Get the path to the logo to be loaded
		/// </summary>
		public string PathToLoadCompanyLogo
		{
			// The custom logo takes precedence over the default in the resource folder; an empty
			// string means neither file exists.
			get
			{
				if (File.Exists(PathOfCustomCompanyLogo))
				{
					return PathOfCustomCompanyLogo;
				}
				else if (File.Exists(PathOfDefaultCompanyLogo))
				{
					return PathOfDefaultCompanyLogo;
				}

				return string.Empty; 
			}
		}

		/// <summary>
		/// Get the path to the original logo to be loaded
		/// </summary>
		public string PathToLoadOriginalCompanyLogo
		{
			// Falls back to the default logo when no original has been saved, for example before
			// the first SaveLogo.
			get
			{
				if (File.Exists(PathOfOrignalCompanyLogo))
				{
					return PathOfOrignalCompanyLogo;
				}
				else if (File.Exists(PathOfDefaultCompanyLogo))
				{
					return PathOfDefaultCompanyLogo;
				}

				return string.Empty; 
			}
		}

		/// <summary>
		/// used to save customer's logo
		/// </summary>
		private string PathOfOrignalCompanyLogo
		{
			get{ return GlobalVariables.LANDANIA_USER_FOLDER + "orignalCompanyLogo.gif";}
		}		

		private string PathOfCustomCompanyLogo
		{
			get { return GlobalVariables.LANDANIA_USER_FOLDER + "companyLogo.gif"; }
		}

		private string PathOfDefaultCompanyLogo
		{
			get{ return Path.Combine(GlobalVariables.RESOURCE_FOLDER, "IxsaRex.gif"); }
		}

		private string RGBValue2String(Color clr)
		{
			if (clr.IsEmpty == false)
			{
				// For example, red 255, green 128 and blue 0 give "rgb(255,128,0)"; alpha is not
				// written.
				return "rgb(" + clr.R.ToString() + "," + clr.G.ToString() + "," + clr.B.ToString() + ")";
			}
			else
			{
				return "rgb()";
			}
		}

		/// <summary>
		/// Only text starting with "rgb(" is parsed; anything else yields Color.Empty. Fewer than
		/// three comma-separated parts also yield Color.Empty.
		/// </summary>
		private Color FromRGRString(string rgbString)
		{
			rgbString = rgbString.Trim();

			Color clr = Color.Empty;

			if (rgbString.ToLower().StartsWith("rgb("))
			{
				rgbString = rgbString.Remove(0,4);
				if (rgbString.Length > 0)
				{
					// delete ')'
					rgbString = rgbString.Substring(0,rgbString.Length -1);
					string[] rgb = rgbString.Split(new char[]{','});
					// Each part is reduced to its digits before parsing, so "rgb( 10, 20 ,30)"
					// gives 10, 20, 30. A value above 255 makes FromArgb throw, and the property
					// setters swallow that exception.
					if (rgb.Length > 2)
						clr = Color.FromArgb(int.Parse(OperationsOnString.GetNumberOutOfString(rgb[0])), int.Parse(OperationsOnString.GetNumberOutOfString(rgb[1])), int.Parse(OperationsOnString.GetNumberOutOfString(rgb[2])));
				}
				else
				{
					// Reached only for the exact text "rgb(", where the remaining name is empty.
					try
					{
						clr = Color.FromName(rgbString);
					}
					catch
					{}
				}
			}
			return clr;
		}

		private void LogoChanged()
		{
			// Reset the transparency
			m_TransparentColor	= Color.Empty;
			m_DeviationColor	= Color.Empty;
		}

		private void UpdateTransparencyOfLogo()
		{
			try
			{
				if (m_GIF != null)
				{
					// Palette index 0 is passed as the first argument. Any failure is swallowed so
					// that a bad color never breaks loading or serialization.
					m_GIF.MakeIndexedImageTransparent(0, Deviation, TransparentColor);

				}
			}
			catch
			{ 
			}
		}
		
		/// <summary>
		/// Writes the processed logo to companyLogo.gif and the untouched original to
		/// orignalCompanyLogo.gif in the user folder.
		/// </summary>
		public void SaveLogo()
		{
			// Make sure the logo gets saved 
			if (m_GIF != null)
			{
				// Since GIF does not contain the transparency, this must be triggered
				m_GIF.SaveGIFWithNewColorTable(PathOfCustomCompanyLogo);
			}

			// Save the original image as well
			if (m_OriginalBMP != null)
			{
				m_OriginalBMP.Save(PathOfOrignalCompanyLogo, ImageFormat.Gif);
			}
		}

		/// <summary>
		/// Loading the logo from the user folder, or if that's not found, then from folder of program
		/// </summary>
		private void GetLogo()
		{
			try
			{
				// The existence check uses the custom-logo path, but the stream opened below comes
				// from the original-logo path, which falls back to the default file.
				if (PathToLoadCompanyLogo  != string.Empty)
				{
					// The bitmap reads its stream for as long as it is used, so the file is read into a
					// memory stream that stays open. Any failure leaves m_GIF null, so Logo returns null.
					System.IO.Stream file = new MemoryStream(File.ReadAllBytes(PathToLoadOriginalCompanyLogo));
					
					Bitmap image = (Bitmap)Image.FromStream(file);

					// Create the wrapper
					m_GIF = new GIFWrapper(image);
				}

			}
			catch
			{
			}
		}


		/// <summary>
		/// If false, the logo will be stretched if necessary when loaded from HTML if it is too big
		/// </summary>
		public bool KeepAspectRactio
		{
			get{ return m_KeepAspectRatio;}
			set{ m_KeepAspectRatio = value;}
		}



		/// <summary>
		/// If true, we will try to stick with the size of the image as specified in the Img tag. If not present, we'll use the aspect ratio
		/// </summary>
		public bool UseSizeOfImageTagWhenAdjustingLogo
		{
			get{ return false;}
			set{ ;}
		}

		/// <summary>
		/// Copy the data from another instance to this
		/// </summary>
		public void CopyFrom(CompanyLogo companyLogo)
		{
			// The GIF wrapper and the original bitmap are shared, not duplicated, so changing the
			// transparency on one instance affects both.
			m_TransparentColor	= companyLogo.TransparentColor;
			m_DeviationColor	= companyLogo.Deviation;
			
			// these are merely pointers, so copying is fine
			m_GIF				= companyLogo.m_GIF;
			m_OriginalBMP		= companyLogo.m_OriginalBMP;
		}


		/// <summary>
		/// Make a copy of this instance
		/// </summary>
		public object Clone()
		{
			// The constructor first loads the logo from disk, and then the shared GIF replaces it.
			// The original bitmap is not carried over.
			CompanyLogo logo = new CompanyLogo();

			logo.m_TransparentColor = this.TransparentColor;
			logo.m_DeviationColor   = this.Deviation;
		
			// this is merely a pointer, so copying is fine
			logo.m_GIF			    = m_GIF;
		
			return logo;
		}

		
	}
}
