/*
 * Converts between System.Drawing bitmaps and flat byte arrays of 8-bit palette indices, saves
 * bitmaps as BMP or PNG, and repacks byte arrays through a repeating bit mask. BytesToBitmap
 * writes indices into a new 8bpp indexed bitmap through InsertBitmapData. BitmapToByte reads them
 * back through ExtractBitmapData, which copies indexed pixels directly or maps every other pixel
 * to its nearest palette colour. Both raw paths lock the bitmap, copy its stride-padded buffer and
 * translate between padded and packed row-major positions. RectToHex and HexToRect are inverse
 * selections: one keeps the bytes at set mask positions, and the other spreads them back with
 * zeros between.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace CalroNor.Controllers
{
    static class BitmapConverter
    {
        /// <summary>
        /// Returns the palette index whose RGB value lies at the smallest Euclidean distance from
        /// search, ignoring alpha, and stores each result in cache so repeated colours skip the
        /// scan. The start value of 200000 is above the largest possible distance (about 441.7,
        /// black against white), so the first entry always replaces it and 255 remains only for an
        /// empty palette. Strict &lt; keeps the earliest of equally close entries: two entries both
        /// 3 away leave the lower index.
        /// </summary>
        private static byte MatchClosestColor(Color search, ColorPalette palette, ColorCache cache)
        {
            if (cache.ContainsColor(search))
            {
                return cache.FetchIndex(search);
            }

            byte index = 255;
            double currentBestMatchValue = 200000;
            foreach (Color color in palette.Entries)
            {
                double calc = Math.Sqrt(Math.Pow(color.R - search.R, 2) + Math.Pow(color.G - search.G, 2) + Math.Pow(color.B - search.B, 2));
                if (calc < currentBestMatchValue)
                {
                    currentBestMatchValue = calc;
                    index = (byte)(Array.IndexOf(palette.Entries, color));
                }
            }
            cache.AddColor(search, index);
            return index;
        }

        /// <summary>
        /// Converts a byte array into a bitmap.
        /// </summary>
        /// <param name="byteArray">Raw bitmap data</param>
        /// <param name="width">Width of the resulting bitmap</param>
        /// <param name="height">Height of the resulting bitmap</param>
        /// <param name="palette">The palette assigned to the resulting bitmap</param>
        /// <returns>A bitmap of specified dimensions filled by the byte array.</returns>
        /// <exception cref="ArgumentNullException">Thrown when the byte array is null or width and/or height are zero</exception>
        public static Bitmap BytesToBitmap(byte[] byteArray, int width, int height, ColorPalette palette)
        {
            // Zero width or height is reported with ArgumentNullException, the same exception type
            // as a null array.
            if (byteArray == null || width == 0 || height == 0)
            {
                throw new ArgumentNullException();
            }

            Bitmap bmp = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            // Pixel indices are written first; the palette attached afterwards is what gives those
            // indices their colours.
            InsertBitmapData(bmp, byteArray);

            bmp.Palette = palette;

            return bmp;
        }

        /// <summary>
        /// Converts a bitmap into a byte array (raw bitmap data)
        /// </summary>
        /// <returns>Byte array of the bitmap.</returns>
        public static byte[] BitmapToByte(Bitmap bitmap, ColorPalette palette)
        {
            // The palette is only consulted when the bitmap is not already 8bpp indexed; indexed
            // pixels are returned unchanged.
            if (bitmap == null)
            {
                throw new ArgumentNullException();
            }

            return ExtractBitmapData(bitmap, palette);
        }

        public static void SaveBitmapToFile(Bitmap bitmap, string filePath, ImageFormat format)
        {
            // Only Bmp and Png are handled; any other format returns without writing a file.
            if (format == ImageFormat.Bmp)
            {
                SaveBitmapToBMP(bitmap, filePath);
            }
            else if (format == ImageFormat.Png)
            {
                SaveBitmapToPNG(bitmap, filePath);
            }
        }

        private static void SaveBitmapToBMP(Bitmap bitmap, string filePath)
        {
            // Both the bitmap and the path are validated before Save is called.
            if (bitmap == null)
            {
                throw new ArgumentNullException("Bitmap was null.");
            }
            else if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("Invalid filepath.");
            }

            bitmap.Save(filePath, ImageFormat.Bmp);
        }

        private static void SaveBitmapToPNG(Bitmap bitmap, string filePath)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("Bitmap was null.");
            }
            else if (string.IsNullOrEmpty(filePath))
            {
                throw new ArgumentNullException("Invalid filepath.");
            }

            bitmap.Save(filePath, ImageFormat.Png);
        }

        /// <summary>
        /// Packs rect_bytes by keeping, in their original order, only the bytes whose position
        /// modulo mask.Length has a set bit.
        /// </summary>
        public static byte[] RectToHex(byte[] rect_bytes, BitArray mask)
        {
            if (mask == null || mask.Length == 0)
            {
                throw new ArgumentNullException("BitArray mask was null or empty.");
            }

            int active = 0;
            foreach (var bit in mask)
            {
                if ((bool)bit) active++;
            }
            // Sizes the output. When rect_bytes holds at least one whole mask length, the set-bit
            // count is multiplied by the number of mask blocks rounded up; otherwise it stays the
            // per-block count. Example: 20 bytes and an 8-bit mask with its first 5 bits set give
            // 20/8 = 2, so the size is 5 × ceil(2.5) = 15.
            active = (int)((float)active * (float)(rect_bytes.Length / mask.Length)) < 1 ? active : (active * ((int)Math.Ceiling((decimal)rect_bytes.Length / (decimal)mask.Length)));

            byte[] new_array = new byte[active];
            int length_multiples = (int)Math.Ceiling((decimal)rect_bytes.Length / (decimal)mask.Length);
            // Walks each mask-length block and skips positions past the end of rect_bytes, so a
            // partial last block leaves trailing zeros. In the example, block 2 covers 16–23 and
            // copies only 16–19, filling 14 of the 15 bytes.
            for (int i = 0, added = 0; i < length_multiples; i++)
            {
                for (int j = 0; j < mask.Length; j++)
                {
                    if (mask[j])
                    {
                        int index = (mask.Length) * i + j;
                        if (rect_bytes.Length > index)
                        {
                            new_array[added] = rect_bytes[index];
                            added++;
                        }
                    }
                }
            }
            return new_array;
        }

        /// <summary>
        /// Reverses RectToHex: each run of active bytes from hex_bytes is spread over one
        /// mask-length block at the set positions, and unset positions stay zero.
        /// </summary>
        public static byte[] HexToRect(byte[] hex_bytes, BitArray mask)
        {
            if (mask == null || mask.Length == 0)
            {
                throw new ArgumentNullException("BitArray mask was null or empty.");
            }

            int active = 0;
            foreach (var bit in mask)
            {
                if ((bool)bit) active++;
            }

            // Only whole groups are placed and leftover bytes are dropped. With an 8-bit mask
            // having 5 set bits and 12 input bytes, 12/5 = 2, giving 16 output bytes built from
            // the first 10. A mask with no set bits makes this division throw
            // DivideByZeroException.
            byte[] new_array = new byte[(hex_bytes.Length / active) * mask.Length];
            int length = new_array.Length / mask.Length;
            for (int i = 0, add = 0; (add < length) && (i < hex_bytes.Length); add++)
            {
                for (int j = 0; j < mask.Length; j++)
                {
                    if (!mask[j]) { continue; }
                    else if (i >= hex_bytes.Length) { break; }
                    else
                    {
                        new_array[j + (add * mask.Length)] = hex_bytes[i];
                        i++;
                    }
                }
            }
            return new_array;
        }

        /// <summary>
        /// Parses palette text with one "R;G;B" line per entry into consecutive entries of the
        /// palette read from bm, each with alpha 255. The edited palette is returned and not
        /// assigned back to bm. More lines than entries, fewer than three fields, non-numeric text
        /// or components outside 0–255 throw.
        /// </summary>
        private static ColorPalette GetPalette(Bitmap bm, string palette)
        {
            if (bm == null)
            {
                throw new ArgumentNullException("Can't apply palette to null bitmap");
            }

            try
            {
                using (StringReader palette_reader = new StringReader(palette))
                {
                    ColorPalette bm_palette = bm.Palette;
                    int index = 0;
                    string line;
                    while ((line = palette_reader.ReadLine()) != null)
                    {
                        string[] bits = line.Split(';');
                        bm_palette.Entries[index] = Color.FromArgb(255, int.Parse(bits[0]), int.Parse(bits[1]), int.Parse(bits[2]));
                        index++;
                    }
                    return bm_palette;
                }
            }
            catch (FileNotFoundException)
            {
                throw new FileNotFoundException("Couldn't load palette.txt.");
            }
            catch
            {
                throw;
            }
        }

        private static byte[] ExtractBitmapData(Bitmap bmp, ColorPalette palette)
        {
            if (bmp == null)
            {
                throw new ArgumentNullException("Can't extract pixel data from a null bitmap");
            }

            // Indexed 8bpp data already holds palette indices and is copied as is; any other
            // format is colour-matched against palette.
            if (bmp.PixelFormat.Equals(PixelFormat.Format8bppIndexed))
            {
                return Extract8bitBitmapData(bmp);
            }
            else
            {
                return ConvertBitmapFormat(bmp, palette);
            }
        }

        private static byte[] ConvertBitmapFormat(Bitmap bmp, ColorPalette palette)
        {
            // One cache spans the whole image, so each distinct colour is searched for only once.
            // Output is row-major: pixel (x=j, y=i) lands at i × Width + j.
            ColorCache cache = new ColorCache();
            byte[] new_array = new byte[Math.Abs(bmp.Width) * bmp.Height];
            for (int i = 0; i < bmp.Height; i++)
            {
                for (int j = 0; j < bmp.Width; j++)
                {
                    new_array[(i * bmp.Width) + j] = MatchClosestColor(bmp.GetPixel(j, i), palette, cache);
                }
            }

            return new_array;
        }

        private static byte[] Extract8bitBitmapData(Bitmap bmp)
        {
            if (bmp == null)
            {
                throw new ArgumentNullException("Can't extract pixel data from a null bitmap");
            }

            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr = data.Scan0;
            int length = (Math.Abs(data.Stride) * bmp.Height);
            byte[] temp_array = new byte[length];
            byte[] new_array = new byte[Math.Abs(data.Width) * bmp.Height];
            Marshal.Copy(ptr, temp_array, 0, length);

            // y is the number of padding bytes at the end of each row.
            int y = data.Stride - bmp.Width;

            // Rows of an 8bpp indexed bitmap are padded to a multiple of 4 bytes, so the stride
            // can be longer than the width (a 12 pixel wide bitmap may have a stride of 16).
            // The padding bytes at the end of every row are skipped.
            for (int i = 0; i < length; i++)
            {
                if ((i % data.Stride) >= bmp.Width)
                {
                    continue;
                }
                else
                {
                    // Subtracting the padding of all earlier rows turns a buffer offset into a
                    // packed one: with width 12 and stride 16, offset 18 (row 1, column 2) becomes
                    // 18 − 4 = 14 = 1 × 12 + 2.
                    new_array[i - (y * (i / data.Stride))] = temp_array[i];
                }
            }

            bmp.UnlockBits(data);

            return new_array;
        }

        /// <summary>
        /// Writes packed row-major indices into the pixel buffer of bmp. The whole locked buffer is
        /// read, every byte is overwritten, and the result is copied back before unlocking.
        /// </summary>
        private static void InsertBitmapData(Bitmap bmp, byte[] bytes)
        {
            Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData data = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);
            IntPtr ptr = data.Scan0;
            int length = Math.Abs(data.Stride) * bmp.Height;
            byte[] temp_array = new byte[length];
            Marshal.Copy(ptr, temp_array, 0, length);

            int y = data.Stride - bmp.Width;

            for (int i = 0; i < length; i++)
            {
                // Uses the same offset mapping as Extract8bitBitmapData. Padding bytes and pixels
                // beyond the end of bytes become 0, so a short array leaves the rest of the image
                // at index 0; extra input bytes are ignored.
                if ((i % data.Stride) < bmp.Width && (i - (y * (i / data.Stride))) < bytes.Length)
                {
                    temp_array[i] = bytes[i - (y * (i / data.Stride))];
                }
                else
                {
                    temp_array[i] = 0;
                }
            }
            Marshal.Copy(temp_array, 0, ptr, length);

            bmp.UnlockBits(data);
        }
    }
}
