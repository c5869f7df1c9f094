using System;
using System.IO;
using System.Drawing;
using System.CodeDom;
using System.Resources;
using System.Xml.Serialization;

namespace LandaNia.Logic
{
	/// <summary>
	/// This class represents a customer's banner, which is placed on letters he sends via IxsaRex.
	/// Banner stands for the extensioned html, where the body of letter is placed.
	/// </summary>
	[Serializable]
	public class CustomBanner
	{
		private Bitmap m_Banner					= null;
		private string m_CustomerBannerPath		= "";


		public CustomBanner()
		{

		}

		/// <summary>
		/// Customer's Banner, smth that is placed around the letter's body.
		/// </summary>
		[XmlIgnore] 
		public Bitmap Banner
		{
			get{ return m_Banner;}
			set{ m_Banner = value;}
		}

		private string DefaultOfCustomBannerPath
		{
			get{ return GlobalVariables.LANDANIA_USER_FOLDER;}
		}

		/// <summary>
		/// Path to customer's banner
		/// </summary>
		public string CustomerBannerPath
		{
			get{ return m_CustomerBannerPath;}
			// Ignores paths that do not exist or that are unchanged. A change loads the banner
			// immediately.
			set
			{
				if (m_CustomerBannerPath != value)
					if (File.Exists(value))
					{
						m_CustomerBannerPath = value;
						LoadCustomBanner();
					}
			}
		}

		/// <summary>
		/// Loaddign new banner for user
		/// </summary>
		/// <param name="path"></param>
		public void LoaddNewBanner(string path)
		{
			if (m_CustomerBannerPath != path)
			{
				DeleteCustomBanner();
				LoadBanner(path);
				m_CustomerBannerPath = Path.Combine(this.DefaultOfCustomBannerPath, (new FileInfo(path)).Name);
				SaveBanner();
			}
		}

		/// <summary>
		/// Saving new banner for user
		/// </summary>
		private void SaveBanner()
		{
			if (m_Banner != null)
				if (this.CustomerBannerPath != "")
				{
					bool error = false;

					// When saving over an existing file fails, an underscore is prefixed to the file
					// name and the save is retried; any other failure ends the loop.
					do
					{
						bool taken = File.Exists(this.CustomerBannerPath);
						try
						{
							error = false;
							m_Banner.Save(this.CustomerBannerPath);
						}
						catch
						{
							error = taken;
						}
						if (error)
						{
							//it is hard defining which
							//part is a file name
							int i = m_CustomerBannerPath.LastIndexOf("\\");
							//inserting begin symbol for name
							//using this character extension we wont
							//maintain any conditions for banner names
							m_CustomerBannerPath = m_CustomerBannerPath.Insert(i + 1, "_");
						}
					}
					while (error);
			
				}
		}

		/// <summary>
		/// Deleting banner for user
		/// </summary>
		private void DeleteCustomBanner()
		{
			if (File.Exists(CustomerBannerPath))
			{
				try
				{
					File.Delete(CustomerBannerPath);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Loading customer's banner
		/// </summary>
		private void LoadCustomBanner()
		{
			LoadBanner(this.CustomerBannerPath);
		}

		/// <summary>
		/// Loading banner for file located with path
		/// </summary>
		/// <param name="path"></param>
		private void LoadBanner(string path)
		{
			if (path != string.Empty)
			{

				// Image.FromFile keeps the file locked while the bitmap is alive.
				Bitmap image = (Bitmap)Image.FromFile(path);
				m_Banner = image;
			}
		}

		/// <summary>
		/// Substituting template of banner in html with customer's
		/// </summary>
		public static string PlaceBannerInHTML(string html, string newImagePath, bool keepAspectRatio)
		{
			// Only null leaves the HTML unchanged; an empty path is also passed through unchanged
			// by the replacer.
			if (newImagePath == null)
				return html;

			ImagesReplacerInHTML replacer = new ImagesReplacerInHTML(newImagePath, keepAspectRatio, "banner", html);
			return replacer.AdjustedHTML;
		}

		/// <summary>
		/// Substituting template of banner in html with customer's
		/// </summary>
		public static string PlaceBannerInHTML(string html, string newImagePath)
		{
			return PlaceBannerInHTML(html, newImagePath, false);
		}
		/// <summary>
		/// Uses the aspect ratio of the tag and the stored banner path.
		/// </summary>
		public string PlaceBannerInHTML(string html)
		{
			return PlaceBannerInHTML(html, CustomerBannerPath, true);
		}

		
	}

}
