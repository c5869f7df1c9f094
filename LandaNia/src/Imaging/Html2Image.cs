/*
 * Renders an HTML page to image files. It loads the page in a hidden WebBrowser ActiveX control,
 * waits for the load to finish, resizes the browser to the page's scroll size and prints its
 * window into a bitmap. Convert creates a throwaway control, forces its handle to be created and
 * takes the snapshot. It then cuts the snapshot into strips of a given height, each saved as its
 * own file with encoder quality 90. The NavigateComplete2 handler and the polling loops share the
 * m_DocComplete flag, and all waiting is done by pumping the message queue on the calling thread.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using SHDocVw;
using mshtml;
using AxSHDocVw;
using LandaNia.Logic;
using System.ComponentModel;

namespace LandaNia.Imaging
{
    public class Html2Image : System.Windows.Forms.UserControl
    {
        private AxSHDocVw.AxWebBrowser m_IE;
        private System.ComponentModel.Container m_Components = null;
        /// <summary>
        /// Set by NavigateComplete2 and polled by GetSnapShotOfHtml; it is cleared before each
        /// navigation so an earlier completion cannot end the wait.
        /// </summary>
        private bool m_DocComplete = false;
        private int minIEMargin = 40;//controls the distance of the scrollbar and the border of the capture image
        private int minIEWidth = 590; //seems to be the optimal width of an a4 document

        //these declared methods are used to capture the active webbrowser w/o taskbar
        [DllImport("Gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        static extern bool DeleteObject(IntPtr hObject);

        [DllImport("Gdi32.dll", EntryPoint = "CreateCompatibleDC")]
        private static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("Gdi32.dll", EntryPoint = "DeleteDC")]
        private static extern bool DeleteDC(IntPtr hdc);
        [DllImport("User32.dll", EntryPoint = "PrintWindow")]
        private static extern bool PrintWindow(IntPtr hwnd, IntPtr hdcBlt, uint nFlags);

        public Html2Image()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A pageLength of -1 makes the whole snapshot one page, so the result is the single file
        /// path, or an empty string when no snapshot could be taken.
        /// </summary>
        public static string ConvertToOneImage(string url, string outputFile, ImageFormat format2Save)
        {
            string[] output = Convert(url, -1, outputFile, format2Save);

            if (output != null && output.Length > 0)
            {
                return output[0];
            }
            else
            {
                return "";
            }
        }

        public static string[] Convert(string url, int pageLength, string outputFile, ImageFormat format2Save)
        {
            Html2Image thumbnail = new Html2Image();

            // CreateControl forces the window handles to exist before the browser is driven,
            // because GetSnapShotOfHtml waits until the browser reports Created.
            thumbnail.CreateControl();

            string[] output = thumbnail.CreateFiles(url, pageLength, outputFile, format2Save);

            // Dispose runs only after the files are written; an exception from CreateFiles skips
            // it.
            thumbnail.Dispose();

            return output;
        }

        /// <summary>
        /// Pumps messages until the browser exists, the navigation completes, the page has loaded
        /// and a body is available. Each wait has no timeout, so a page that never loads blocks the caller.
        /// </summary>
        public System.Drawing.Bitmap GetSnapShotOfHtml(String url)
        {
            //we need to be sure that the ie control is created first before we call any DoEvents methods
            while (!this.m_IE.Created)
            {
                Application.DoEvents();
            }

            object flags = 0;
            object targetFrameName = "";
            object postData = "";
            object headers = "";
            // The browser starts tiny and is resized to the page's scroll size only in
            // CaptureImage.
            m_IE.ClientSize = new System.Drawing.Size(50, 50);
            m_DocComplete = false;
            m_IE.Navigate(url, ref flags, ref targetFrameName, ref postData, ref headers);

            while (m_DocComplete == false || m_IE.ReadyState != SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE)
            {
                Application.DoEvents();
            }
            //wait for full complete
            Application.DoEvents();

            while (this.GetHtmlBody() == null)
            {
                Application.DoEvents();
            }
            //wait for full complete
            Application.DoEvents();

            return this.CaptureImage();
        }

        /// <summary>
        /// pageLength must be -1 or positive; -1 is replaced by the bitmap height. Example: a
        /// 2500-pixel-high snapshot with pageLength 1000 gives 2500 / 1000 = 2 pages, raised to 3
        /// because 2000 &lt; 2500, and the last page is white below row 500.
        /// </summary>
        private string[] CreateFiles(string url, int pageLength, string outputFile, ImageFormat format2Save)
        {
            System.Drawing.Bitmap m_Bitmap = this.GetSnapShotOfHtml(url);

            if (m_Bitmap != null)
            {
                if (pageLength == -1)
                {
                    pageLength = m_Bitmap.Height;
                }

                Bitmap pagePerscreen = new Bitmap(m_Bitmap.Width, pageLength);
                Graphics g = Graphics.FromImage(pagePerscreen);

                int numberOfPages = (int)Math.Floor((double)(m_Bitmap.Height / pageLength));

                if (numberOfPages * pageLength < m_Bitmap.Height)
                {
                    numberOfPages++;//with this we get the upper value
                }
                string[] output = new string[numberOfPages];
                System.IO.FileInfo outputInfo = new System.IO.FileInfo(outputFile);

                // Files are named from outputFile without its last extension plus the page index;
                // for example, report.png gives report0.png, report1.png and so on in the same
                // folder.
                string outputName = outputInfo.Name.LastIndexOf(".") > -1 ? outputInfo.Name.Substring(0, outputInfo.Name.LastIndexOf(".")) : outputInfo.Name;

                for (int i = 0; i < output.GetLength(0); i++)
                {
                    // Every page reuses one bitmap, so it is cleared to white before the next
                    // strip is copied; source rows beyond the snapshot leave that white showing.
                    g.Clear(System.Drawing.Color.White);
                    g.DrawImage(m_Bitmap, new Rectangle(0, 0, pagePerscreen.Width, pageLength), new Rectangle(0, i * pageLength, pagePerscreen.Width, pageLength), GraphicsUnit.Pixel);
                    output[i] = System.IO.Path.Combine(outputInfo.DirectoryName, outputName + i + outputInfo.Extension);
                    SaveImageWithGoodQuality(pagePerscreen, output[i], format2Save);
                }

                m_Bitmap.Dispose();
                g.Dispose();
                pagePerscreen.Dispose();

                return output;
            }

            return null;
        }
        #region methods to save output with best possibile quality, beacuse standard write of jpg und gif writes a poor quality. Esp. with this type of input with mostly text.
        private void SaveImageWithGoodQuality(System.Drawing.Image img, String output, System.Drawing.Imaging.ImageFormat format)
        {
            ImageCodecInfo myImageCodecInfo;
            Encoder myEncoder;
            EncoderParameter myEncoderParameter;
            EncoderParameters myEncoderParameters;

            //Get an ImageCodecInfo object that represents the encoder
            //that is associated with the given image format.
            myImageCodecInfo = GetEncoder(format);

            // Create an encoder.
            myEncoder = Encoder.Quality;

            // Create an EncoderParameters object.
            // An EncoderParameters object has an array of EncoderParameter
            // objects. In this case, there is only one
            // EncoderParameter object in the array.
            myEncoderParameters = new EncoderParameters(1);

            // Save the image with high quality.
            myEncoderParameter = new EncoderParameter(myEncoder, 90L);
            myEncoderParameters.Param[0] = myEncoderParameter;
            img.Save(output, myImageCodecInfo, myEncoderParameters);
        }


        /// <summary>
        /// Picks the codec by its position in ImageCodecInfo.GetImageEncoders, so the mapping holds
        /// only while that list holds BMP, JPEG, GIF, TIFF and PNG in this order; any other format
        /// returns null.
        /// </summary>
        private ImageCodecInfo GetEncoder(ImageFormat format)
        {
            // Get a list with all codec supported.
            ImageCodecInfo[] codecChoices = ImageCodecInfo.GetImageEncoders();

            // Get a codec for choosend image format.
            ImageCodecInfo choosendCodec = null;
            if (format.Equals(ImageFormat.Bmp))
                choosendCodec = codecChoices[0];
            else if (format.Equals(ImageFormat.Jpeg))
                choosendCodec = codecChoices[1];
            else if (format.Equals(ImageFormat.Gif))
                choosendCodec = codecChoices[2];
            else if (format.Equals(ImageFormat.Tiff))
                choosendCodec = codecChoices[3];
            else if (format.Equals(ImageFormat.Png))
                choosendCodec = codecChoices[4];

            return choosendCodec;
        }
        #endregion

        private void m_IE_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            m_DocComplete = true;
        }

        private Bitmap CaptureImage()
        {
            try
            {
                IHTMLElement2 mhtmlEle = GetHtmlBody();
                System.Windows.Forms.Application.DoEvents();

                // The width is at least minIEWidth plus the margin: a page 400 pixels wide gives
                // 630, and one 800 wide gives 840. The height is scrollHeight plus the margin.
                int width = (mhtmlEle.scrollWidth < this.minIEWidth) ? this.minIEWidth + this.minIEMargin : mhtmlEle.scrollWidth + this.minIEMargin;

                m_IE.ClientSize = new Size(width, mhtmlEle.scrollHeight + this.minIEMargin);
                int height = mhtmlEle.scrollHeight + this.minIEMargin;

                // The browser is made one further margin taller than the bitmap, so the printed
                // window is larger and only its top height rows are kept.
                m_IE.ClientSize = new Size(width, height + this.minIEMargin);
                Bitmap bitMap = new Bitmap(width, height, PixelFormat.Format24bppRgb);

                Graphics gpx = Graphics.FromImage(bitMap);
                IntPtr ptrDc = gpx.GetHdc();
                IntPtr ptrBitmap = bitMap.GetHbitmap();
                // WM_PRINT draws the browser, its children and its frame into the GDI bitmap
                // selected here, and FromHbitmap then copies that bitmap into a managed image.
                SelectObject(ptrDc, ptrBitmap);

                User32.SendMessage(this.m_IE.Handle, User32.WM_PRINT, (uint)(int)ptrDc, User32.PRF_CHILDREN | User32.PRF_CLIENT | User32.PRF_ERASEBKGND | User32.PRF_NONCLIENT | User32.PRF_OWNED);


                Bitmap screenShot = System.Drawing.Image.FromHbitmap(ptrBitmap);
                gpx.ReleaseHdc(ptrDc);
                gpx.Dispose();

                // no borders
                int borderSizeH = SystemInformation.FrameBorderSize.Height;
                int borderSizeW = SystemInformation.FrameBorderSize.Width;

                // The crop skips a frame-border-sized strip at the top and left, and drops the
                // vertical scrollbar width plus two pixels on the right.
                Bitmap bitMapNoBorder = new Bitmap(m_IE.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - borderSizeH - 2, screenShot.Height - borderSizeW, screenShot.PixelFormat);
                gpx = Graphics.FromImage(bitMapNoBorder);
                gpx.DrawImage(screenShot, new Rectangle(0, 0, bitMapNoBorder.Width, bitMapNoBorder.Height), borderSizeH, borderSizeW, bitMapNoBorder.Width, bitMapNoBorder.Height, GraphicsUnit.Pixel);

                // The GDI bitmap from GetHbitmap is deleted explicitly, because the garbage
                // collector does not free it.
                DeleteObject(ptrBitmap);
                bitMap.Dispose();
                gpx.Dispose();
                screenShot.Dispose();

                return bitMapNoBorder;
            }
            catch (DllNotFoundException)
            {
                // Without the Windows GDI (Mono) the page cannot be drawn: no snapshot.
                return null;
            }
            catch (System.Exception e)
            {
                Console.WriteLine("Exception: " + e.Message + "\n");
                Console.WriteLine(" source: " + e.Source + "\n");
                Console.WriteLine(" stacktrace:" + e.StackTrace + "\n");
                throw;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_Components != null)
                {
                    this.m_Components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_IE = new AxSHDocVw.AxWebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.m_IE)).BeginInit();
            this.SuspendLayout();
            // 
            // m_IE
            // 
            this.m_IE.Enabled = true;
            this.m_IE.Location = new System.Drawing.Point(0, 0);
            this.m_IE.Size = new System.Drawing.Size(804, 580);
            this.m_IE.TabIndex = 7;
            this.m_IE.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.m_IE_NavigateComplete2);
            // 
            // Html2Image
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.m_IE});
            this.Size = new System.Drawing.Size(5, 5);
            ((System.ComponentModel.ISupportInitialize)(this.m_IE)).EndInit();
            this.ResumeLayout(false);

        }

        private IHTMLElement2 GetHtmlBody()
        {
            // Each call goes through the ActiveX interface and pumps messages. The result is null
            // until the document has a body, which is what the polling loop waits for.
            SHDocVw.IWebBrowser2 webBrowser = (SHDocVw.IWebBrowser2)m_IE.GetOcx();
            System.Windows.Forms.Application.DoEvents();
            IHTMLDocument2 doc2 = (IHTMLDocument2)webBrowser.Document;
            System.Windows.Forms.Application.DoEvents();
            return (IHTMLElement2)doc2.body;
        }
    }
}
