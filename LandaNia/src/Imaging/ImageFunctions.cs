using System;
using System.Drawing;
using System.Collections;

namespace LandaNia.Imaging
{
	/// <summary>
	/// Helper functions to scale, split and convert images.
	/// </summary>
	public class ImageFunctions
	{
		public ImageFunctions()
		{
		}

		/// <summary>
		/// Scales an image
		/// </summary>
		/// <param name="sizeOfImage">The size of the source image</param>
		/// <param name="scale">The scale</param>
		/// <returns>new size</returns>
		private static Size ScaleImage(Size sizeOfImage, float scale)
		{
			// Casting truncates toward zero. Example: 1001x701 at 0.5 gives 500x350.
			return new Size((int)(sizeOfImage.Width * scale),
				(int)(sizeOfImage.Height * scale));
		}

		/// <summary>
		/// Returns the scalled size
		/// </summary>
		/// <param name="maxImageSize">max image size</param>
		/// <param name="curImageSize">Current image size</param>
		/// <returns>scalled size</returns>
		public static Size GetScaledImageSize(Size maxImageSize, Size curImageSize)
		{
			// Height is fitted first, and the recursion then fits the width. Each step leaves the
			// scaled side at or under its maximum, so the recursion ends. Example: max 100x100,
			// current 200x400 gives 50x100.
			if (curImageSize.Height > maxImageSize.Height)
			{
				curImageSize = ScaleImage(curImageSize,
					(float)maxImageSize.Height/(float)curImageSize.Height);

				curImageSize = GetScaledImageSize(maxImageSize, curImageSize);
			}				
			else if (curImageSize.Width > maxImageSize.Width)
			{
				curImageSize = ScaleImage(curImageSize,
					(float)maxImageSize.Width/(float)curImageSize.Width);

				curImageSize = GetScaledImageSize(maxImageSize, curImageSize);
			}				

			return curImageSize;
		}

		/// <summary>
		/// Split an image into pages
		/// </summary>
		/// <param name="marginLeft">Left margin</param>
		/// <param name="marginRight">Right margin</param>
		/// <param name="marginTop">Top margin</param>
		/// <param name="marginBottom">Bottom margin</param>
		/// <param name="img">The image that must be divided</param>
		/// <param name="marginWidth">Workable width</param>
		/// <param name="marginHeight">workable height</param>
		/// <returns>The image devided in pages</returns>
		public static Bitmap [] SplitImageIntoPages(float marginLeft,float marginRight,float marginTop,float marginBottom,Bitmap img,float marginWidth,float marginHeight)
		{
			//arraylist to hold the pages
			ArrayList pages = new ArrayList();

			//I need this object to get a graphics object
			System.Drawing.Graphics gr = null;		

			//The height of the page this is marginheight +topmargin + bottom margin
			int pageHeight = (int)(marginHeight+marginTop+marginBottom);
	
			//this is te width of the page
			int pageWidth = (int)(marginWidth+marginLeft+marginRight);

			//used to check if te image width is not to big
			float tempTestSSize = marginWidth / img.Width;
			// The factor is capped at 1, so images narrower than the workable width are never
			// enlarged.
			if (tempTestSSize > 1)
				tempTestSSize = 1;
		
			//Check how many pixels the image must be scaled down
			int numberOfPxsInLine = (int) (marginHeight / tempTestSSize);

			//check if the margginwidth or the real image size must be taken
			int marginWidth4CalcStartPos = (tempTestSSize == 1 ? img.Width : (int)marginWidth);
			// This offset centres the drawn width inside the workable area, after the left margin.
			int LeftMarginOfMarginWidthArea = (int) (((marginWidth - marginWidth4CalcStartPos) / 2) + marginLeft);

			//this is the numberofpages
			int numberOfPages = (int)System.Math.Ceiling((double)((float)img.Height / (float)numberOfPxsInLine)); 

			//repeat this loop for the number of pages
			for (int i =0; i< numberOfPages; i++)
			{
				//the page where the part of the image must be placed on
				Bitmap newPage = new Bitmap(pageWidth,pageHeight);

				//add this page to the arrayList
				pages.Add(newPage);

				//Get a graphics object from this bitmap
				gr = Graphics.FromImage(newPage);

				//declare a variable to hold the pos in the image
				float startPos = i*numberOfPxsInLine;

				//set the background to white
				gr.Clear(Color.White);

				//if this is not th elast paste there is no problem the calc the number of lines to copy
				if (i < numberOfPages -1)
				{
					//Draw the image onto the page 
					gr.DrawImage(img,new Rectangle(LeftMarginOfMarginWidthArea,(int)marginTop,marginWidth4CalcStartPos,(int)marginHeight),0,startPos,img.Width,numberOfPxsInLine,GraphicsUnit.Pixel);
				}
				else
				{
					//calculate the image left
					float imageLeft = img.Height - startPos;

					//draw image onto the page
					gr.DrawImage(img,new Rectangle(LeftMarginOfMarginWidthArea,(int)marginTop,(int)marginWidth4CalcStartPos,(int)(imageLeft*tempTestSSize)),0,startPos,img.Width,(int)(imageLeft),GraphicsUnit.Pixel);
				}

			}

			//just have a return type create an array and return it
			return (Bitmap []) pages.ToArray(typeof(System.Drawing.Bitmap));
		}


		/// <summary>
		/// Converts a non indexed bmp to a 1bpp image
		/// </summary>
		/// <param name="img2Convert">The image that must be converted</param>
		/// <returns>Converted image</returns>
		public static Bitmap ConvertNonIndexedBMPTo1BPP (Bitmap img2Convert)
		{
			// the image that must be returned
			Bitmap retBitmap = new Bitmap(img2Convert.Width,img2Convert.Height,System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

			//set the resolutions to the original values
			retBitmap.SetResolution(img2Convert.HorizontalResolution, img2Convert.VerticalResolution);

			//set the pallete and tpye to 1bppIndexed
			if (img2Convert.Palette.Entries.Length > 0)
				retBitmap.Palette = img2Convert.Palette;

			//lock the bitmap
			System.Drawing.Imaging.BitmapData SrcData =  img2Convert.LockBits(new Rectangle(0,0, img2Convert.Width, img2Convert.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			// The source is always read as 32-bit ARGB, whatever its own pixel format.
			System.Drawing.Imaging.BitmapData retData = retBitmap.LockBits(new Rectangle(0,0, retBitmap.Width, retBitmap.Height), System.Drawing.Imaging.ImageLockMode.WriteOnly, retBitmap.PixelFormat);

			unsafe
			{
	
				//Get the pointer of the bitmap start line ++ readonly
				byte* pSource = (byte*) SrcData.Scan0.ToPointer();
				
				//Get the pointer of the bitmap start line ++ write only
				byte* pDestination = (byte*) retData.Scan0.ToPointer();

				//make a non minus of the stride to pass through all the pixels
				uint StrideSource = (uint) Math.Abs(SrcData.Stride);
				uint StrideDestination = (uint) Math.Abs(retData.Stride);

				//check if the stride is negative and skip to the end of the destination image
				if (retData.Stride <= 0)
				{
					// Both pointers move to the last stored row only when the destination stride
					// is not positive.
					pSource+= (SrcData.Stride * (img2Convert.Height -1));
					pDestination += (retData.Stride * (img2Convert.Height-1));
				}

				// A pixel is set whenever that channel byte is non-zero. There is no gray
				// threshold here.
				for ( int y =0; y < img2Convert.Height; y++)
				{
					for ( int x =0; x < img2Convert.Width; x++)
					{   
						//Get the ARGB values from the source image -- readonly
						byte a = *(pSource + (StrideSource * y)+(x*4)+3);
						byte r = *(pSource + (StrideSource * y)+(x*4)+2);
						byte g = *(pSource + (StrideSource * y)+(x*4)+1);
						byte b = *(pSource + (StrideSource * y)+(x*4));


						// create a byte for the destination image where we can put wat byte we want on black or white
						byte byteToChange = (byte) (128 >> (x % 8));

						//set the PixelColorIndex to ON when the red value is set
						if ( r != 0)			
						{   
							//change the pixel, to do this we must use the stride value of the destination image instead of a musthave 8 value
							*(pDestination + (StrideDestination * y)+ (x/8)) = (byte) (*(pDestination + (StrideDestination * y)+ (x/8)) | byteToChange);
						}
						else
						{
							//set the pixel color index to OFF
							*(pDestination + (StrideDestination * y)+ (x/8)) = (byte) (*(pDestination + (StrideDestination * y)+ (x/8)) &  ~byteToChange);
						}

					}
				}
			}

			//unlock the bits
			img2Convert.UnlockBits(SrcData);
			retBitmap.UnlockBits(retData);

			return retBitmap;
		}
		
		/// <summary>
		/// Converts an ARGB color to a monocrhome color
		/// </summary>
		/// <param name="g"></param>
		/// <param name="a"></param>
		/// <param name="r"></param>
		/// <param name="b"></param>
		/// <returns>0 = black; 1 = white</returns>
		private static int ConvertARGBColor2MonoChromeColor (int a, int r, int g, int b)
		{
			// Uses luminance weights and ignores alpha. Gray above 128 gives 1. Example:
			// (100,100,100) gives gray 100, which returns 0.
			int gray;

			//Convert the RGB color to an grayscale value				
			gray = (int) ( 0.3 *  r + 0.59  * g + 0.11 * b );

			//if the grayscale is > 128 set the color to white else set it to black
			if (gray > 128)
			{
				return 1;
			}

			return 0;		
		}
	}
}
