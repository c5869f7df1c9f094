using System;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;

namespace LandaNia.Logic
{
	/// <summary>
	/// Replacing new images in just loaded HTML
	/// </summary>
	public class ImagesReplacerInHTML
	{
		/// <summary>
		/// uint.MaxValue for both maxima means the width and height are limited only by the tag's
		/// existing attributes.
		/// </summary>
		public ImagesReplacerInHTML(string pathOfNewImage, bool keepAspectRatio, string altTextOfImg, string html) : this(pathOfNewImage,  keepAspectRatio,  altTextOfImg, html, uint.MaxValue, uint.MaxValue)
		{
		}

		private string		m_PathOfNewImage    = "";
		private bool		m_KeepAspectRatio	= true;
		private string		m_AdjustedHTML		= "";

		/// <summary>
		/// The maximum width of the new image. uint.MaxValue means no restriction
		/// </summary>
		private uint		m_MaxWidth			= 0;
		/// <summary>
		/// The maximum height of the new image. uint.MaxValue means no restriction
		/// </summary>
		private uint		m_MaxHeight			= 0;
		
		/// <summary>
		/// Note the parameter order: maxHeight comes before maxWidth.
		/// </summary>
		public ImagesReplacerInHTML(string pathOfNewImage, bool keepAspectRatio, string altTextOfImg, string html, uint maxHeight, uint maxWidth)
		{
			m_PathOfNewImage	= pathOfNewImage;
			m_KeepAspectRatio	= keepAspectRatio;
			
			m_MaxWidth			= maxWidth;
			m_MaxHeight			= maxHeight;

			m_AdjustedHTML		= html;
			
			if (m_PathOfNewImage != null && m_PathOfNewImage.Length != 0)
			{
				ReplaceImages(html, altTextOfImg);
			}
		}


		public string AdjustedHTML
		{
			get{ return m_AdjustedHTML; }
		}

		/// <summary>
		/// Replacing the new image in pattern img
		/// </summary>
		/// <param name="html"></param>
		/// <param name="altTextOfImg"></param>
		private void ReplaceImages(string html, string altTextOfImg)
		{
			MatchEvaluator evaluator = new MatchEvaluator(ReplaceIMG);

			// here every tag with img is searched
			string alt = Regex.Escape(altTextOfImg ?? "");
			string searchPattern = @"<img[^>]*?((alt=""" + alt + @""")|(alt='" + alt + @"')|(alt=" + alt + @"))[^>]*?\>";
			m_AdjustedHTML = Regex.Replace(html, searchPattern, evaluator);
			return;
		}

		/// <summary>
		/// Replacing old image path in img tag on a new path
		/// </summary>
		/// <param name="m"></param>
		private string ReplaceIMG(Match m)
		{
			
			string HTMLtag = m.Value;

			// parsing HTMLtag for "src=<some path>" tag
			int pos = HTMLtag.IndexOf("src=", 0);

			if (pos > -1)
			{
				int valueStart = pos + 4;
				int j;
				if (HTMLtag[valueStart] == '"' || HTMLtag[valueStart] == '\'')
					j = HTMLtag.IndexOf(HTMLtag[valueStart], valueStart + 1) + 1;
				else
					j = HTMLtag.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '>' }, valueStart);
				if (j <= 0)
					j = HTMLtag.Length - 1;

				// The old value runs from "src=" to the end of the attribute, closing quote
				// included, and is replaced by a quoted new path.
				string oldUrl = HTMLtag.Substring(pos, j - pos);
				HTMLtag = HTMLtag.Replace(oldUrl, "src=\"" + m_PathOfNewImage + "\"");
			}
			if (m_KeepAspectRatio)
			{
				Match widthMatch = GetFirstWidthAttribute(HTMLtag);
				int oldImageWidth = int.MaxValue;

				// workaround for relative sizes
				if (widthMatch != null && widthMatch.Value.IndexOf("%") == -1)
				{
					oldImageWidth = int.Parse(OperationsOnString.GetNumberOutOfString(widthMatch.Value));
				}
				
				Match heightMatch = GetFirstHeightAttribute(HTMLtag);
				int oldImageHeight = int.MaxValue;
				if (heightMatch != null && heightMatch.Value.IndexOf("%") == -1)
				{
					oldImageHeight = int.Parse(OperationsOnString.GetNumberOutOfString(heightMatch.Value));
				}

				// Rescales only when the tag gives at least one pixel size. A missing dimension
				// stays at int.MaxValue, which means unrestricted.
				if (oldImageWidth != int.MaxValue || oldImageHeight != int.MaxValue)
				{
					if (File.Exists(m_PathOfNewImage))
					{						
						
						Image clientBanner = Image.FromFile(m_PathOfNewImage);
						Size size = new Size(clientBanner.Width, clientBanner.Height);
					
						int MaxWidth = m_MaxWidth != uint.MaxValue ? (int)m_MaxWidth : oldImageWidth;
						int MaxHeight = m_MaxHeight != uint.MaxValue ? (int)m_MaxHeight : oldImageHeight;

						size = LandaNia.Imaging.ImageFunctions.GetScaledImageSize( new Size(MaxWidth, MaxHeight), size);

						if (size.Width != int.MaxValue)
						{
							if (widthMatch != null)
							{
								// The attribute is edited by text replacement of the old number,
								// so width="100" becomes, for example, width="80".
								string newWidthAttribute = widthMatch.Value.Replace(oldImageWidth.ToString(), size.Width.ToString());
								HTMLtag = HTMLtag.Replace(widthMatch.Value,  newWidthAttribute);
							}
							else
							{
								// Inserted before the final '>' of the tag.
								HTMLtag = HTMLtag.Insert(HTMLtag.Length - 1, " width=\"" + size.Width + "\"");
							}

						}

						if (size.Height != int.MaxValue)
						{
							if (heightMatch != null)
							{
								string newHeightAttribute = heightMatch.Value.Replace(oldImageHeight.ToString(), size.Height.ToString());
								HTMLtag = HTMLtag.Replace(heightMatch.Value,  newHeightAttribute);
							}
							else
							{
								HTMLtag = HTMLtag.Insert(HTMLtag.Length - 1, " height=\"" + size.Height + "\"");
							}

						}

						clientBanner.Dispose();
					}
				}
			}

			return HTMLtag;
		}

		/// <summary>
		/// Get the first attribute that specifies a width
		/// </summary>
		/// <param name="htmlTag"></param>
		private Match GetFirstWidthAttribute(string htmlTag)
		{
           	// Matches an HTML attribute such as width="120" or a CSS rule such as width:120px,
           	// stopping at whitespace, a quote, '>' or ';'.
           	const string ipAdres	= "width(:|=)\"?\\s*[0-9]*.*?(\\s|\"|\\>|;)";

			Regex ip = new Regex(ipAdres, RegexOptions.IgnoreCase);
		
			MatchCollection matches = ip.Matches(htmlTag);

			if (matches.Count > 0)
			{
				return matches[0];
			}

			return null;
		}

		/// <summary>
		/// Get the first attribute that specifies a height
		/// </summary>
		/// <param name="htmlTag"></param>
		private Match GetFirstHeightAttribute(string htmlTag)
		{
           	const string ipAdres	= "height(:|=)\"?\\s*[0-9]*.*?(\\s|\"|\\>|;)";

			Regex ip = new Regex(ipAdres, RegexOptions.IgnoreCase);
		
			MatchCollection matches = ip.Matches(htmlTag);

			if (matches.Count > 0)
			{
				return matches[0];
			}

			return null;
		}

	}

}
