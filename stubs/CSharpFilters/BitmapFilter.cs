// Stand-in for the CSharpFilters image filters (not the original library): BitmapFilter.Sharpen.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CSharpFilters
{
    /// <summary>
    /// Filters that change a bitmap in place.
    /// </summary>
    public static class BitmapFilter
    {
        /// <summary>
        /// Sharpens the bitmap in place: each inner pixel becomes (weight x itself - its four
        /// neighbours) / (weight - 4), per colour channel, so flat areas keep their colour and edges
        /// stand out more the smaller the weight. Nothing happens for a null bitmap, a bitmap
        /// narrower or lower than 3 pixels, or a weight of 4 or less.
        /// </summary>
        public static void Sharpen(Bitmap bitmap, int weight)
        {
            if (bitmap == null || weight <= 4 || bitmap.Width < 3 || bitmap.Height < 3)
                return;

            var rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            BitmapData data = bitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            try
            {
                int stride = data.Stride;
                var source = new byte[stride * data.Height];
                Marshal.Copy(data.Scan0, source, 0, source.Length);
                var result = (byte[])source.Clone();
                int divisor = weight - 4;

                for (int y = 1; y < data.Height - 1; y++)
                {
                    for (int x = 1; x < data.Width - 1; x++)
                    {
                        int i = y * stride + x * 4;
                        // Blue, green and red; alpha (i + 3) stays.
                        for (int c = 0; c < 3; c++)
                        {
                            int value = weight * source[i + c]
                                - source[i + c - 4] - source[i + c + 4]
                                - source[i + c - stride] - source[i + c + stride];
                            result[i + c] = (byte)Math.Max(0, Math.Min(255, value / divisor));
                        }
                    }
                }
                Marshal.Copy(result, 0, data.Scan0, result.Length);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
