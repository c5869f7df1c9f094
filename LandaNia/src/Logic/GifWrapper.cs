/*
 * Wraps an 8-bit indexed bitmap so that one palette colour can be made transparent and the result
 * saved as a GIF. The constructor keeps an untouched clone as the pixel source and records any
 * palette entry that is already fully transparent. MakeIndexedImageTransparent then builds a new
 * indexed bitmap from the clone's pixel indices and replaces the current bitmap.
 * SaveGIFWithNewColorTable writes the current bitmap by looking up each pixel's colour in its own
 * palette.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Drawing.Imaging;

namespace LandaNia.Logic
{
    /// <summary>
    /// Represents a GIF image.
    /// </summary>
    public class GIFWrapper
    {
        // Constructor.
        public GIFWrapper(System.Drawing.Bitmap bitmap)
        {
            // Allow only indexed bitmaps.
            if (bitmap.PixelFormat != PixelFormat.Format8bppIndexed)
                throw new Exception("Image must be 8bpp indexed");

            // Assign the bitmap in memory.
            m_Bitmap = bitmap;

            // Initialize the backup bitmap.
            m_OriginalBMP = (Bitmap)m_Bitmap.Clone();

            // save index, if the bitmaping has a transparent index.
            m_IndexOfTransparentColor = this.GetTransparentIndexOfGif(m_OriginalBMP);
        }

        private Bitmap m_Bitmap;
        /// <summary>
        /// Read-only pixel source for MakeIndexedImageTransparent, so repeated calls remap the
        /// original indices rather than an earlier result.
        /// </summary>
        private Bitmap m_OriginalBMP;
        private ArrayList m_TransparentColors = new ArrayList();
        /// <summary>
        /// Index of the first palette entry with alpha 0 in the original image, or -1 when it has
        /// none.
        /// </summary>
        private int m_IndexOfTransparentColor = -1;

        /// <summary>
        /// Gets the image.
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return m_Bitmap;
            }
        }

        private int GetTransparentIndexOfGif(Bitmap bmp)
        {
            int transparent = -1;

            for (int i = 0; i < bmp.Palette.Entries.Length && transparent == -1; i++)
            {
                if (bmp.Palette.Entries[i].A == 0)
                    transparent = i;
            }

            return transparent;
        }

        public unsafe void MakeIndexedImageTransparent(byte alphaValue, Color deviation, Color colorToMakeTransparent)
        {
            Bitmap bmpOut = new Bitmap(m_Bitmap.Width, m_Bitmap.Height, PixelFormat.Format8bppIndexed);

            ColorPalette clrPalette = m_Bitmap.Palette;

            int transparentColorIndex = m_IndexOfTransparentColor;
            // An existing transparent index is reused with the palette unchanged. Otherwise,
            // entries equal to the target colour get alpha 0, all others get alpha 255, and the
            // last exact match becomes the transparent index.
            if (transparentColorIndex == -1)
            {
                int iCounter = 0;
                foreach (Color color in m_Bitmap.Palette.Entries)
                {
                    if (color.Equals(colorToMakeTransparent))
                    {
                        clrPalette.Entries[iCounter] = Color.FromArgb(0, color);
                        transparentColorIndex = iCounter;
                    }
                    else
                    {
                        clrPalette.Entries[iCounter] = Color.FromArgb(255, color);
                    }
                    iCounter++;
                }

                // Without an exact match, the first entry within the deviation becomes transparent.
                if (transparentColorIndex == -1)
                {
                    // Example: with deviation (10,10,10) and target white (255,255,255), an entry
                    // (250,248,255) differs by 5, 7 and 0, all within 10, so it is chosen.
                    for (int i = 0; i < clrPalette.Entries.Length; i++)
                    {
                        if (EqualRGB(clrPalette.Entries[i], colorToMakeTransparent, deviation))
                        {
                            clrPalette.Entries[i] = Color.FromArgb(0, clrPalette.Entries[i]);
                            transparentColorIndex = i;
                            break;
                        }
                    }
                }
            }

            // Put our palette to the bitmap
            bmpOut.Palette = clrPalette;

            // lock the data for bitmaping and write the data unsafe.
            BitmapData bmpdataIn = m_OriginalBMP.LockBits(new Rectangle(0, 0, m_Bitmap.Width, m_Bitmap.Height), ImageLockMode.ReadOnly, m_Bitmap.PixelFormat);
            BitmapData bmpdataOut = bmpOut.LockBits(new Rectangle(0, 0, bmpOut.Width, bmpOut.Height), ImageLockMode.WriteOnly, bmpOut.PixelFormat);

            Byte pixelValueIn = 0;

            unsafe
            {
                for (int y = 0; y < m_Bitmap.Height; ++y)
                {
                    for (int x = 0; x < m_Bitmap.Width; ++x)
                    {
                        // Each pixel is one byte in 8bpp data, so its index sits at Stride * y +
                        // x; Stride can exceed Width because rows are padded.
                        pixelValueIn = ((byte*)(void*)bmpdataIn.Scan0)[(bmpdataIn.Stride * y) + x];
                        // Pixels whose palette colour lies within the deviation, or is already
                        // fully transparent, are remapped to the transparent index; all others
                        // keep their index.
                        if (EqualRGB(clrPalette.Entries[pixelValueIn], colorToMakeTransparent, deviation) || clrPalette.Entries[pixelValueIn].A == 0)
                            ((byte*)(void*)bmpdataOut.Scan0)[(bmpdataOut.Stride * y ) + x] = (byte)transparentColorIndex;
                        else
                            ((byte*)(void*)bmpdataOut.Scan0)[(bmpdataOut.Stride * y ) + x] = pixelValueIn;
                    }
                }

                // relase the bitmaps again
                m_OriginalBMP.UnlockBits(bmpdataIn);
                bmpOut.UnlockBits(bmpdataOut);

                m_Bitmap = bmpOut;
            }
        }

        /// <summary>
        /// Compares only red, green and blue, each within the matching channel of deviation. Alpha
        /// is ignored, and an empty colour never matches a non-empty one.
        /// </summary>
        private bool EqualRGB(Color clr1, Color clr2, Color deviation)
        {
            if (clr1.IsEmpty != clr2.IsEmpty)
                return false;

            if (Math.Abs(clr1.R - clr2.R) > deviation.R ||
                Math.Abs(clr1.G - clr2.G) > deviation.G ||
                Math.Abs(clr1.B - clr2.B) > deviation.B)
                return false;

            return true;
        }

        /// <summary>
        /// Returns bytes per pixel: 3 for 24-bit RGB, 4 for the three 32-bit formats and 1 for any
        /// other format.
        /// </summary>
        private int BytesOfPixelFormat(PixelFormat format)
        {
            int bpp = 1;

            switch (format)
            {
                case PixelFormat.Format24bppRgb:
                    bpp = 3;
                    break;
                case PixelFormat.Format32bppPArgb:
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb:
                    bpp = 4;
                    break;
            }
            return bpp;
        }

        public void SaveGIFWithNewColorTable(string filename)
        {
            try
            {
                // The target is removed before saving. Any failure in this method is passed on to
                // the caller.
                File.Delete(filename);
                int iWidth;
                int iHeight;

                iWidth = this.m_Bitmap.Width;
                iHeight = this.m_Bitmap.Height;

                Bitmap bNew = new Bitmap(iWidth, iHeight, PixelFormat.Format8bppIndexed);

                // first create a new color table from the palette
                ArrayList alNewColorTable = new ArrayList();

                // The palette is copied into a list so each pixel's colour can be turned back into
                // an index with IndexOf.
                foreach (Color clrPal in m_Bitmap.Palette.Entries)
                {
                    alNewColorTable.Add(clrPal);
                }

                bNew.Palette = m_Bitmap.Palette;

                Rectangle bmpRect = new Rectangle(0, 0, iWidth, iHeight);

                // lock the bitmap, but its not neccessary to do so. In use of unsafe code this makes code faster
                BitmapData bmpData = bNew.LockBits(bmpRect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);

                IntPtr pPixel = bmpData.Scan0;
                unsafe
                {
                    byte* pBytes;
                    // With a negative stride the rows are stored bottom-up, so the pointer is
                    // moved to the lowest-addressed row and the loop steps forward by the absolute
                    // stride.
                    if (bmpData.Stride > 0)
                        pBytes = (byte*)pPixel.ToPointer();
                    else
                        pBytes = (byte*)pPixel.ToPointer() + bmpData.Stride * (iHeight - 1);
                    uint iOffset = (uint)System.Math.Abs(bmpData.Stride);

                    //' pixel by pixel...
                    for (uint y = 0; y < iHeight; y++)
                    {
                        for (uint x = 0; x < iWidth; x++)
                        {
                            byte* b = pBytes + y * iOffset + x;
                            // GetPixel returns the palette colour of each pixel, and IndexOf
                            // yields the first palette entry equal to it, so duplicate palette
                            // colours collapse onto the lower index.
                            Color clrPixel = m_Bitmap.GetPixel((int)x, (int)y);

                            //' lookup index...
                            int index = alNewColorTable.IndexOf(clrPixel);
                            *b = (byte)index;
                        }
                    }
                }
                // unlock it
                bNew.UnlockBits(bmpData);

                bNew.Save(filename, System.Drawing.Imaging.ImageFormat.Gif);
                bNew.Dispose();

            }
            catch
            {
                throw;
            }
        }
    }
}
