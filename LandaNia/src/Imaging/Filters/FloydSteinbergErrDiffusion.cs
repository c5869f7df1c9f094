using System;

namespace LandaNia.Imaging.Filters
{
	/// <summary>
	/// Class that applies the floyd-steinberg error diffusion filter on a given bitmap
	/// </summary>
	public class FloydSteinbergErrDiffusion
	{
		/// <summary>
		/// There is no instance state, and all the work is done by the static methods.
		/// </summary>
		public FloydSteinbergErrDiffusion()
		{
		}

		#region Constants
		//area for L2R
		private static int[] L2Rcoef = {2,6,2};

		//area for R2L
		private static int[] R2Lcoef ={2,6,2};
		#endregion

		#region Public Methods
		/// <summary>
		/// Applies the filter
		/// </summary>
		/// <param name="bmp2Filter">Bitmap which must be filtered</param>
		/// <returns>Filtered bitmap</returns>
		public static System.Drawing.Bitmap ApplyFilter(System.Drawing.Bitmap bmp2Filter)
		{
			//get the bitmap height and width
			int height = bmp2Filter.Height;
			int width = bmp2Filter.Width;
			// The result is 1 bit per pixel: 8 pixels per byte, with the leftmost pixel in the
			// high bit.
			System.Drawing.Bitmap bmpFilterd = new System.Drawing.Bitmap(bmp2Filter.Width,bmp2Filter.Height,System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

			//lock the bit map
			System.Drawing.Imaging.BitmapData bmpDataSource = bmp2Filter.LockBits(new System.Drawing.Rectangle(0,0,bmp2Filter.Width,bmp2Filter.Height),System.Drawing.Imaging.ImageLockMode.ReadOnly,System.Drawing.Imaging.PixelFormat.Format32bppArgb);

			//lock the 1 bppindexed filtered bitmap
			System.Drawing.Imaging.BitmapData bmpDataFiltered = bmpFilterd.LockBits(new System.Drawing.Rectangle(0,0,bmpFilterd.Width,bmpFilterd.Height),System.Drawing.Imaging.ImageLockMode.WriteOnly,bmpFilterd.PixelFormat);

			unsafe
			{
				//get the pointers the the first line of the bitmap data
				byte* p1stLineSourceImage = (byte*)bmpDataSource.Scan0.ToPointer();
				// A negative stride means the rows are stored bottom-up.
				byte* p1stLineFilteredImage = (byte*)bmpDataFiltered.Scan0.ToPointer();

				//if the stride of the source image is negative then goto the last line of the images
				//otherwise wen will alter the memory in a negative locatio
				if (bmpDataSource.Stride <= 0)
				{
					// Moving both pointers to the last stored row lets every row be reached by
					// adding the absolute stride times y.
					p1stLineSourceImage += (bmpDataSource.Stride * (height -1));
					p1stLineFilteredImage += (bmpDataFiltered.Stride *  (height - 1));
				}

				//abs the stride to avoid abs the stride within the for loop
				uint uiSourceStride = (uint) Math.Abs(bmpDataSource.Stride);
				uint uiFilterStride = (uint) Math.Abs(bmpDataFiltered.Stride);

				//create a bitmap for the graysacle colors
				byte[,] grayScale = new byte[height,width];

				//convert the ARGB to grayscale
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{

						//get the values for ARGB from the image
						byte A = *(p1stLineSourceImage + (uiSourceStride * y) + (x * 4) + 3);
						byte R = *(p1stLineSourceImage + (uiSourceStride * y) + (x * 4) + 2);
						byte G = *(p1stLineSourceImage + (uiSourceStride * y) + (x * 4) + 1);
						byte B = *(p1stLineSourceImage + (uiSourceStride * y) + (x * 4));

						//convert it to grayscale
						grayScale[y,x] = ARGB2GrayScale(A,R,G,B);
					}
				}

				// Gray above 140 sets the bit. The error to spread is then gray-255, otherwise
				// gray itself. Example: gray 200 gives -55, and the next pixel gets -55*6/16 =
				// -20, since integer division truncates toward zero.
				int threshold = 140;
			
				//apply floysteingberg drithering
				for (int y = 0; y < height; y++)
				{
					// Pixels are handled strictly in scan order, because Dither changes pixels
					// that are not yet visited.
					for (int x = 0; x < width; x++)
					{
						//get the bit in the byte that has to be set for the current pixel
						byte byteToChange = (byte) (128 >> (x % 8));

						if (grayScale[y,x] > threshold)
						{
							//set the byte to checked
							*(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) = (byte)( *(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) | byteToChange);

							//dither when bit is checked
							Dither(grayScale,x,y,grayScale[y,x] - 255,1);
						}
						else
						{
							//set the byte to unchecked
							*(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) = (byte)( *(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) & ~byteToChange);

							//dither whent bit is unchecked
							Dither(grayScale,x,y,grayScale[y,x],1);
 
						}
					}
					// y also advances here, so each pass handles two rows: even rows left to
					// right, odd rows right to left.
					y ++;
					if (y < height)
					{


						// Going right to left, the error flows toward x-1, which is still
						// unvisited on this row.
						for (int x = width -1; x >= 0; x--)
						{
							//get the bit in the byte that has to be set for the current pixel
							byte byteToChange = (byte) (128 >> (x % 8));

							if (grayScale[y,x] > threshold)
							{
								//set the byte to checked
								*(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) = (byte)( *(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) | byteToChange);

								//dither when bit is checked
								Dither(grayScale,x,y,grayScale[y,x] - 255,-1);
							}
							else
							{
							
								//set the byte to unchecked
								*(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) = (byte)( *(p1stLineFilteredImage + (uiFilterStride * y) + (x/8)) & ~byteToChange);
								
								//dither whent bit is uncheked
								Dither(grayScale,x,y,grayScale[y,x],-1);
							}
						}
					}
				}
			}

			//unlock the bits
			bmp2Filter.UnlockBits(bmpDataSource);
			bmpFilterd.UnlockBits(bmpDataFiltered);
			return bmpFilterd;
		}
		#endregion

		#region private methods
		/// <summary>
		/// Diffuse the value to surrounded pixels
		/// </summary>
		/// <param name="dithered">Grayscale max value = 255</param>
		/// <param name="x">x position</param>
		/// <param name="y">y position</param>
		/// <param name="amountToDivide">value that must be diffued</param>
		/// <param name="direction">1 = Left to Right, -1 = Right to Left</param>
		private static void Dither(byte [,] dithered, int x, int y, int amountToDivide, int direction)
		{
			// The error goes 6/16 to the next pixel in scan direction and 2/16, 6/16, 2/16 to x-1,
			// x, x+1 on the row below. Both tables are equal, so the spread below is the same for
			// either direction.
			int [] coefs;
			if (direction == 1)
			{
				//if left to right set the coef from the L2R list
				coefs = L2Rcoef;

				//diffuse to the next pixel on the line, if there is one
				if (x != dithered.GetLength(1) -1) 
				{
					int newValue = dithered[y,x+1] + (amountToDivide* 6/16);

					//clip the value between 0 to 255
					newValue = newValue <0? 0: ((newValue >255)? 255: newValue);

					dithered[y,x+1] = (byte) newValue;
				}
				
			}
			else
			{
				//if right to left set the coef from the R2L list
				coefs = R2Lcoef;

				//diffuse to the previous pixel on the line, if there is one
				if (x > 0)
				{
					
					int newValue = dithered[y,x-1] + (amountToDivide* 6/16);

					//clip the value between 0-255
					newValue = newValue <0? 0: ((newValue >255)? 255: newValue);
					
					dithered[y,x-1] = (byte) newValue;
									
				}

			}

			//dither the item below
			if (y != dithered.GetLength(0)-1)
			{
				//next row, from the pixel left of the current one to the pixel right of it
				for (int i = -1, j = 0; i <= 1; i++, j++)
				{
					// Neighbours outside the image are skipped, and their share of the error is
					// dropped.
					if (x + i >= 0 && x + i < dithered.GetLength(1))
					{
						// Each result is clipped to 0..255 because it is stored back as a byte.
						// Any part cut off by clipping is not carried on.
						int newValue = dithered[y+1,x + i] + (amountToDivide * coefs[j]/16);

						//clip the value 0-255
						newValue = newValue <0? 0: ((newValue >255)? 255: newValue);

						dithered[y+1,x + i] = (byte) newValue;
					}
				}
			}
		}

		/// <summary>
		/// Converts ARGB values to a single grayscale value
		/// </summary>
		/// <param name="a"></param>
		/// <param name="r"></param>
		/// <param name="g"></param>
		/// <param name="b"></param>
		/// <returns></returns>
		private static byte ARGB2GrayScale(byte a, byte r, byte g, byte b)
		{
			// The weights add up to 1.0, so the result stays within a byte. Alpha is ignored.
			return ((byte) (r* 0.500f + g* 0.419f + b*0.081f));
		}
		#endregion

	}
}
