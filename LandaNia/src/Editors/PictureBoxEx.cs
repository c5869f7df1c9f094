namespace LandaNia.Editors
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for PictureBoxEx.
	/// </summary>
	public class PictureBoxEx : System.Windows.Forms.PictureBox
	{
		private PictureBoxSizeModeEx m_SizeModeEx;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Holds the unscaled image; base.Image only ever holds a scaled copy or nothing.
		/// </summary>
		Image m_OriginalImage = null;

		/// <summary>
		/// Creates a new object of type PictureBoxEx
		/// </summary>
		public PictureBoxEx()
		{
			this.InitializeComponent();
			this.SizeMode = PictureBoxSizeModeEx.CenterImageAndKeepAspectRatio;
			// base.Image is still unset here, so this starts as null.
			this.m_OriginalImage = base.Image;
		}
		/// <summary>
		/// Gets or sets the sizemode of the picture box
		/// </summary>
		[DefaultValue(PictureBoxSizeModeEx.CenterImageAndKeepAspectRatio)]
		public PictureBoxSizeModeEx SizeMode
		{
			get{return m_SizeModeEx;}
			set
			{
				if(value!=m_SizeModeEx)
				{
					m_SizeModeEx = value;
					OnSizeModeExChanged();
				}
			}
		}
		/// <summary>
		/// Gets or sets the image for the picture box
		/// </summary>
		public new Image Image
		{
			get{return m_OriginalImage;}
			set
			{
				m_OriginalImage = value;
				this.OnImageChanged();
			}
		}
		/// <summary>
		/// Makes the custom paint of the picture box
		/// <note>
		/// Always call base when overriding this method
		/// </note>
		/// </summary>
		/// <param name="e">Gives the necessary paint parameters</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if(this.SizeMode == PictureBoxSizeModeEx.CenterImageAndKeepAspectRatio)
			{
				if(m_OriginalImage!=null)
				{
					// keep the aspect ratio of the Image and set the Image
					// in the center of the bounding box
					// in this way Blending of the new bitmap 
					// does not appear when there are resized images
					// in eg a word documetn
					Size sizeScaledImage = GetScaledImageSize(base.ClientSize,
						m_OriginalImage.Size);
					// Centers the scaled image; example: 200x100 client with a 100x100 image gives
					// x 50, y 0.
					int x = (base.ClientSize.Width-sizeScaledImage.Width)/2;
					int y = (base.ClientSize.Height-sizeScaledImage.Height)/2;
					e.Graphics.DrawImage(this.Image,
						new Rectangle(new Point(x,y),sizeScaledImage),
						0,
						0,
						this.Image.Width,
						this.Image.Height,
						GraphicsUnit.Pixel);
				}
			}
		}

		/// <summary>
		/// Gets the adjusted image based on
		/// the aspect ratio of the square in whicth the
		/// image should fit
		/// </summary>
		private void OnImageChanged()
		{
			base.Image = (m_SizeModeEx == PictureBoxSizeModeEx.CenterImageAndKeepAspectRatio) ? null : this.GetAdjustedImage();
		}
		private void OnSizeModeExChanged()
		{
			// Relies on the extended modes that match a standard PictureBoxSizeMode by name being
			// ordered up to AutoSize; their names are parsed into the base mode.
			if(m_SizeModeEx <= PictureBoxSizeModeEx.AutoSize)
			{
				base.SizeMode = (PictureBoxSizeMode)Enum.Parse(
					typeof(PictureBoxSizeMode),
					this.m_SizeModeEx.ToString(),
					true);
			}
			else
			{
				// For the custom modes the base draws nothing; OnPaint draws the original image
				// itself.
				base.Image = null;
				base.SizeMode = PictureBoxSizeMode.StretchImage;
			}
		}
		private Image GetAdjustedImage()
		{
			if(m_OriginalImage==null)
				return null;
			if(SizeMode==PictureBoxSizeModeEx.StretchImage)
				return m_OriginalImage;
			// Creates a new bitmap each time the image is set; the previous one is not disposed
			// here.
			return new Bitmap(m_OriginalImage,
				GetScaledImageSize(base.ClientSize,
				m_OriginalImage.Size));
		}
		private Size ScaleImage(Size sizeOfImage,float scale)
		{
			return new Size(
				(int)(sizeOfImage.Width*scale),
				(int)(sizeOfImage.Height*scale));
		}
		
		private Size GetScaledImageSize(Size maxImageSize,Size curImageSize)
		{
			// Scales by height first, then recurses so width is checked after; example: 400x200
			// into 100x100 gives 200x100, then 100x50.
			if(curImageSize.Height > maxImageSize.Height)
			{
				curImageSize = ScaleImage(curImageSize,
					(float)maxImageSize.Height/(float)curImageSize.Height);
				curImageSize = GetScaledImageSize(maxImageSize,curImageSize);
			}
			else if(curImageSize.Width > maxImageSize.Width)
			{
				curImageSize = ScaleImage(curImageSize,
					(float)maxImageSize.Width/(float)curImageSize.Width);
				curImageSize = GetScaledImageSize(maxImageSize,curImageSize);
			}
			// An image already inside the bounds is never enlarged.
			return curImageSize;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// PictureBoxEx
			// 
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
