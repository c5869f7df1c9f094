using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.Editors
{
	/// <summary>
	/// Summary description for htmlThumbNailViewer.
	/// </summary>
	public class htmlThumbNailViewer : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		private LandaNia.Imaging.Html2Image m_HTML2Image;
		private LandaNia.Editors.PictureBoxEx picThumbNail;

		private Size m_MaxImgSize;
		private int offsetBorders;

		/// <summary>
		/// The renderer is created but never shown; CreateControl gives it the handles its browser
		/// needs to load pages.
		/// </summary>
		public htmlThumbNailViewer()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
			m_HTML2Image = new LandaNia.Imaging.Html2Image();
			m_HTML2Image.CreateControl();
		}

        /// <summary>
        /// An empty path clears the picture. Otherwise the page is captured to a bitmap, split into
        /// pages, and only the first page is shown.
        /// </summary>
        public void ShowThumbNailOfHtmlURL(string htmlFile)
        {
            if (htmlFile == "")
            {
                Image oldImage = picThumbNail.Image;
                picThumbNail.Image = null;
                if (oldImage != null) oldImage.Dispose();
            }
            else
            {
               
                // The picture is placed inside the borders before the snapshot, so its width is
                // the control width minus both border offsets.
                picThumbNail.Left = offsetBorders;
                picThumbNail.Width = this.Width - 2 * offsetBorders; 
                Bitmap  bmp = m_HTML2Image.GetSnapShotOfHtml(htmlFile);

                // No snapshot (the page could not be drawn) leaves the thumbnail blank.
                Bitmap[] bmps = bmp == null ? new Bitmap[0] : LandaNia.Imaging.ImageFunctions.SplitImageIntoPages(5,5,5,5,bmp,105,105);
                // The pages are new bitmaps: the first is shown, the rest and the snapshot go.
                if (bmps.Length >0)
                {
                    Image oldImage = picThumbNail.Image;
                    picThumbNail.Image =  bmps[0];
                    if (oldImage != null) oldImage.Dispose();
                }
                for (int i = 1; i < bmps.Length; i++)
                    bmps[i].Dispose();
                if (bmp != null) bmp.Dispose();
            }
        }

		/// <summary>
		/// The HTML is written to a temporary file only to get a path for rendering. The file is
		/// deleted afterwards, and a failed delete is ignored.
		/// </summary>
		public void ShowThumbNailOfHtmlText(string htmlText)
		{
			if(htmlText == "")
			{
				ShowThumbNailOfHtmlURL("");
			}
			else
			{
                 
                
				string htmlFilePath = LandaNia.Logic.Helpers.SaveHTMLCodeToTempFile (htmlText);

				ShowThumbNailOfHtmlURL(htmlFilePath);
				try
				{
					System.IO.File.Delete(htmlFilePath);
				}
				catch{}
			}

		}

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// The HTML renderer is disposed together with the control.
				m_HTML2Image.Dispose();
				if( components != null )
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
			this.picThumbNail = new LandaNia.Editors.PictureBoxEx();
			this.SuspendLayout();
			// 
			// picThumbNail
			// 
			this.picThumbNail.BackColor = System.Drawing.Color.White;
			this.picThumbNail.BorderStyle = BorderStyle.FixedSingle;
			this.picThumbNail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picThumbNail.Location = new System.Drawing.Point(0, 0);
			this.picThumbNail.Name = "picThumbNail";
			this.picThumbNail.Size = new System.Drawing.Size(150, 150);
			this.picThumbNail.TabIndex = 0;
			this.picThumbNail.TabStop = false;
			// 
			// htmlThumbNailViewer
			// 
			this.Controls.Add(this.picThumbNail);
			this.Name = "htmlThumbNailViewer";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
