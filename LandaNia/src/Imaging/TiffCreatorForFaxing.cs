using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using LandaNia.Imaging.Filters;
using LandaNia.Logic;
using LandaNia.Data;

namespace LandaNia.Imaging
{
	/// <summary>
	/// Creates a TiffFile from a bitmap
	/// </summary>
	public class TiffCreatorForFaxing
	{
		public TiffCreatorForFaxing()
		{
		}

		/// <summary>
		/// Create the tiff file
		/// </summary>
		/// <param name="bmp">The bitmap to convert</param>
		/// <param name="pathToSave">Path to saveit to</param>
		public static void CreateTiffFile(Bitmap bmp,string pathToSave)
		{
			//get the paper size
			PrintDocument doc = new PrintDocument();

			// Page size and margins come in points and are turned into print units before the
			// image is split.
			Size pSize = LandaniaPreferences.Instance.FaxPageSize;
			PaperMargin margins = LandaniaPreferences.Instance.FaxPageMargins;

			SizeF marginSize = new System.Drawing.SizeF(0,0);

			//convert to printunit from points!
			marginSize.Width = (float)UnitConversions.FromPointToPrintUnit( pSize.Width - margins.Left - margins.Right);
			marginSize.Height = (float)UnitConversions.FromPointToPrintUnit( pSize.Height - margins.Top - margins.Bottom);

			//convert the bitmap to the right pages
            Bitmap[] convertedBPMS = ImageFunctions.SplitImageIntoPages((float)UnitConversions.FromPointToPrintUnit(margins.Left),
                (float)UnitConversions.FromPointToPrintUnit(margins.Right),
                (float)UnitConversions.FromPointToPrintUnit( margins.Top), 
                (float)UnitConversions.FromPointToPrintUnit(margins.Bottom), bmp, 
                marginSize.Width, 
				marginSize.Height);

			//Resize conv img to 204x196
			for (int i = 0; i < convertedBPMS.Length; i++)
			{
				// Every page is replaced by its resized and dithered 1bpp version.
				convertedBPMS[i] = AdjustImage(convertedBPMS[i], 196);
			}
		
			//create the needed parameters objects
			EncoderParameters wir2Tiff = new EncoderParameters(1);
			// For several pages: the first Save uses CCITT4 with MultiFrame, each SaveAdd uses
			// FrameDimensionPage, and a final SaveAdd with Flush closes the file. The steps must
			// run in this order.
			EncoderParameters mpage2Tiff = new EncoderParameters(2);
			EncoderParameters FactPageEncParamsF = new EncoderParameters(1);
			EncoderParameters FactPageEncParamsA = new EncoderParameters(1);

			//Get info about the different codecs and find the tiff codec
			ImageCodecInfo codecInfo = GetImageCodecInfo("image/tiff");

			//create a value for the reational tiff image
			wir2Tiff.Param[0] = new EncoderParameter(Encoder.Compression, 
				Convert.ToInt32( EncoderValue.CompressionCCITT4));

			//create the value for the multipage tiff
			mpage2Tiff.Param[0] = new EncoderParameter(Encoder.Compression, 
				(long) EncoderValue.CompressionCCITT4);

			mpage2Tiff.Param[1] = new EncoderParameter(Encoder.SaveFlag, 
				(long) EncoderValue.MultiFrame);

			//put the values in the encoder and in the enocder parameters object
			// ****   important to create tiff fax, add page to image
			FactPageEncParamsF.Param[0] = new EncoderParameter(Encoder.SaveFlag, 
				(long) EncoderValue.FrameDimensionPage);		

			//***** important to create tiff fax, flush the pages
			FactPageEncParamsA.Param[0] = new EncoderParameter(Encoder.SaveFlag, 
				(long) EncoderValue.Flush);		

			//can it be saved as a multi-page image
			if ( convertedBPMS.Length > 1) 
			{
				//save the first page of the multipage tif image
				convertedBPMS[0].Save(pathToSave, 
					codecInfo, 
					mpage2Tiff);

				//add the rest of the pages to the first page
				for (int i = 1; i < convertedBPMS.Length; i++)
				{
					//add the page
					convertedBPMS[0].SaveAdd(convertedBPMS[i],FactPageEncParamsF);
				}

				//flush all pages to disk
				convertedBPMS[0].SaveAdd(FactPageEncParamsA);
			}
			else// single page reational dit image
			{
				//save the image
				convertedBPMS[0].Save(pathToSave, codecInfo, wir2Tiff);
			}
		}

		/// <summary>
		/// Gets the ImageCOdec from the installed codec in the computer
		/// </summary>
		/// <param name="mimeType">Mimetipe that must be used</param>
		/// <returns>The found image codec info</returns>
		private static ImageCodecInfo GetImageCodecInfo(string mimeType)
		{
			//get the list with installed codecs here
			ImageCodecInfo[] codecInfo = ImageCodecInfo.GetImageDecoders();

			ImageCodecInfo retVal = null;
		
			// Returns the first codec whose MIME type matches exactly, or null if none does.
			for (int i = 0; i < codecInfo.Length && retVal == null; i++)
			{
				//check if we found the right codec
				if (codecInfo[i].MimeType == mimeType)
				{
					retVal = codecInfo[i];
				}
			}

			return retVal; 
		}

		/// <summary>
		/// This function creates a tiff bitmap suitable for faxing.
		/// </summary>
		/// <param name="InputImage">Source image to convert.</param>
		/// <param name="VerticalRes">Vertical res for faxg device. Can be 98 or 196</param>
		/// <returns>The converted image</returns>
		public static Bitmap AdjustImage(Bitmap InputImage, int VerticalRes)
		{
			// Only 98 and 196 are accepted, and the value becomes the vertical DPI.
			if (VerticalRes != 196 && VerticalRes != 98)
				throw new ArgumentException("Vertical resolution must be one of 98 or 196");
			Bitmap SourceBM = new Bitmap(InputImage);
			// The page is stretched to a fixed 1728x2339 whatever its aspect ratio. After
			// filtering, it is tagged 204 x VerticalRes DPI.
			Bitmap ResultBM = new Bitmap(1728, 2339, PixelFormat.Format32bppArgb);
			using(Graphics g = Graphics.FromImage(ResultBM))
			{
				RectangleF DestRect = new RectangleF(0, 0, ResultBM.Width, ResultBM.Height);
				RectangleF SourceRect = new RectangleF(0, 0, SourceBM.Width, SourceBM.Height);
				g.DrawImage(SourceBM, DestRect, SourceRect, GraphicsUnit.Pixel);
			}

			//apply the filter 
			ResultBM = LandaNia.Imaging.Filters.FloydSteinbergErrDiffusion.ApplyFilter(ResultBM);

			//return 204dpi X 196dpi bitmap		
			ResultBM.SetResolution(204f, (float)VerticalRes);
			return ResultBM;
		}
	}
}
