/*
 * Decodes a pen-stroke signature from a compact ASCII encoding into points, with pen-up markers,
 * and renders it as an image. Decode3ByteAsciiSignature fills the points array and raw bounds.
 * GetNormalizedImage then runs three in-place steps that rewrite the shared points and bounds
 * fields: shift to the origin, scale to fit, then center. GetImage draws the result last. The
 * order matters: scaling expects the minimums at zero, and centering works from the scaled bounds.
 * A point whose coordinates are both -1 marks a pen lift, and every step leaves it unchanged.
 */
namespace ValnoLia.Client.IngenicoECR
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Represents Client signature
    /// </summary>
    internal class Signature
    {
        /// <summary>
        /// Number of points
        /// </summary>
        private int numPoints;
        /// <summary>
        /// Vector of signature 
        /// </summary>
        private Point[] points;
        /// <summary>
        /// Bounds of signature
        /// </summary>
        private Rectangle bounds;

        /// <summary>
        /// Decode 3 byte signature
        /// </summary>
        /// <param name="sigData">Encoded signature</param>
        /// <returns>Signature</returns>
        public static Signature Decode3ByteAsciiSignature(string sigData)
        {
            // Every encoded point takes at least one character, and one slot goes to the leading
            // pen-up marker, so len + 1 slots are always enough.
            int len = sigData.Length;
            Point[] resizeBuffer = new Point[len + 1];

            // Signature vector's bounds.
            int max_x = -1000000;
            int max_y = max_x;
            int min_x = Math.Abs(-1000000);
            int min_y = min_x;

            int x = 0;
            int y = 0;

            // Decode the points into the resizeBuffer.
            int pointCount = 0;
            // Slot 0 is always a pen-up marker, so the point list starts with a broken stroke.
            resizeBuffer[pointCount].X = -1;
            resizeBuffer[pointCount].Y = -1;
            pointCount++;

            int I;
            for (I = 0; I < len; I++)
            {
                // A 'p' lifts the pen: it adds a marker and resets x and y to 0, so a following
                // relative step starts from the origin.
                if (sigData[I] == 'p')
                {
                    resizeBuffer[pointCount].X = -1;
                    resizeBuffer[pointCount].Y = -1;
                    pointCount++;
                    x = 0;
                    y = 0;
                }
                else if (sigData[I] >= '`' && sigData[I] <= 'o')
                {
                    // Characters 0x60 to 0x6F start a four-character absolute point. The first
                    // character's low four bits give high bits of x (bits 2-3) and y (bits 0-1).
                    // The next two characters, offset by 0x20, give middle bits of x and y. The
                    // fourth gives the low three bits of each, x from 0x38 and y from 0x07. Adding
                    // 3 here plus the loop increment consumes all four characters.
                    x = (((int)sigData[I] - 0x60 & 0xC) << 7) | (((int)sigData[I + 1] - 0x20 << 3) | (((int)sigData[I + 3] - 0x20 & 0x38) >> 3));
                    y = (((int)sigData[I] - 0x60 & 3) << 9) | (((int)sigData[I + 2] - 0x20 << 3) | ((int)sigData[I + 3] - 0x20 & 7));
                    I += 3;
                    resizeBuffer[pointCount].X = x;
                    resizeBuffer[pointCount].Y = y;
                    pointCount++;
                    if (x > max_x)
                    {
                        max_x = x;
                    }
                    if (x < min_x)
                    {
                        min_x = x;
                    }
                    if (y > max_y)
                    {
                        max_y = y;
                    }
                    if (y < min_y)
                    {
                        min_y = y;
                    }
                }
                else
                {
                    // Any other character starts a three-character relative step. Each delta is 9
                    // bits: six from its own character minus 0x20, and three from the third
                    // character, which carries x bits in 0x38 and y bits in 0x07.
                    short rel_x = (short)(((int)sigData[I] - 32 << 3) | (((int)sigData[I + 2] - 0x20 & 0x38) >> 3));
                    // Shifting the short left 7 and arithmetically right 7 sign-extends the 9-bit
                    // value: 0x1FF becomes -1, while 0x0FF stays 255.
                    rel_x = (short)((short)(rel_x << 7) >> 7);
                    I++;
                    short rel_y = (short)(((int)sigData[I] - 32 << 3) | ((int)sigData[I + 1] - 0x20 & 7));
                    rel_y = (short)((short)(rel_y << 7) >> 7);
                    // The two increments plus the loop's own consume exactly three characters.
                    I++;
                    // Deltas accumulate from the previous point, or from 0,0 after a pen lift.
                    x += (int)rel_x;
                    y += (int)rel_y;
                    resizeBuffer[pointCount].X = x;
                    resizeBuffer[pointCount].Y = y;
                    pointCount++;
                    if (x > max_x)
                    {
                        max_x = x;
                    }
                    if (x < min_x)
                    {
                        min_x = x;
                    }
                    if (y > max_y)
                    {
                        max_y = y;
                    }
                    if (y < min_y)
                    {
                        min_y = y;
                    }
                }
            }

            // Copy resizeBuffer to the signature points,
            // but with 'inverting' the y-axis.
            Signature sig = new Signature();
            sig.points = new Point[pointCount];

            if (sig.points != null)
            {
                I = 0;
                for (; I < pointCount; I++)
                {
                    sig.points[I].X = resizeBuffer[I].X;
                    if (resizeBuffer[I].Y == -1)
                    {
                        sig.points[I].Y = resizeBuffer[I].Y;
                    }
                    else
                    {
                        // Flips y within its range: with min_y 10 and max_y 50, y 10 becomes 50
                        // and y 50 becomes 10. Marker Y values stay -1.
                        sig.points[I].Y = min_y + (max_y - resizeBuffer[I].Y);
                    }
                }
                sig.numPoints = pointCount;
                // These are the raw extents; the normalizing steps recompute bounds.
                sig.bounds.X = min_x;
                sig.bounds.Y = min_y;
                sig.bounds.Width = max_x - min_x;
                sig.bounds.Height = max_y - min_y;
            }

            return sig;
        }

        /// <summary>
        /// Get normalized image 
        /// </summary>
        /// <param name="swidth">Destination width</param>
        /// <param name="sheight">Destination height</param>
        /// <returns>Normalized image</returns>
        public byte[] GetNormalizedImage(int swidth, int sheight)
        {
            // Each step rewrites points and bounds in place, so a second call on the same instance
            // transforms the already transformed points again.
            NormalizeSignature();
            ScaleSignature(swidth, sheight);
            CenterSignatureInTheBounds(swidth, sheight);

            return GetImage(swidth, sheight);
        }

        /// <summary>
        /// Get signature image
        /// </summary>
        /// <param name="swidth">Destination width</param>
        /// <param name="sheight">Destination height</param>
        /// <returns>Image</returns>
        public byte[] GetImage(int swidth, int sheight)
        {
            // The bitmap size comes from bounds. After centering this equals the destination size
            // only when a margin was added; otherwise it is the scaled extent plus one.
            using (Bitmap bmp = new Bitmap(bounds.Width, bounds.Height))
            {
                using (Pen p = new Pen(Color.Black, 1.0f))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    Point prev = new Point();
                    // The sentinel X of -99999 can't match a drawn point, because negative points
                    // are skipped before prev is set.
                    int undef;
                    prev.X = undef = -99999;
                    prev.Y = prev.Y;

                    foreach (Point point in points)
                    {
                        // Any point outside 0..swidth by 0..sheight, including the -1 pen-up
                        // markers, breaks the stroke so no line joins across a lift.
                        if (point.X < 0 || point.Y < 0 || point.X > swidth || point.Y > sheight)
                        {
                            prev.X = undef;
                            continue;
                        }

                        // The first point after a break is joined to itself, which draws a single
                        // dot.
                        if (prev.X == undef)
                        {
                            prev = point;
                        }

                        g.DrawLine(p, prev.X, prev.Y, point.X, point.Y);
                        prev = point;
                    }
                }

                // Encoding runs after the Graphics object is disposed, so every line is already on
                // the bitmap.
                System.Drawing.ImageConverter cvt = new System.Drawing.ImageConverter();
                byte[] dat = (byte[])cvt.ConvertTo(bmp, typeof(byte[]));
                return dat;
            }
        }

        /// <summary>
        /// Normalize signature: min x = 0, min y = 0
        /// </summary>
        private void NormalizeSignature()
        {
            // Find min x and y.
            int max_x = -99999;
            int max_y = max_x;
            int min_x = Math.Abs(-99999);
            int min_y = min_x;

            foreach (Point point in points)
            {
                // Pen-up markers are left out of the extents.
                if (point.X == -1 || point.Y == -1)
                {
                    continue;
                }

                if (point.X > max_x)
                {
                    max_x = point.X;
                }

                if (point.Y > max_y)
                {
                    max_y = point.Y;
                }

                if (point.X < min_x)
                {
                    min_x = point.X;
                }

                if (point.Y < min_y)
                {
                    min_y = point.Y;
                }
            }

            // Negation.
            min_x = -1 * min_x;
            min_y = -1 * min_y;

            // Move to zero position.
            int pointNum;

            // The shift is applied when either minimum is nonzero; if both minimums are
            // already 0, the points stay where they are.
            if (min_x != 0 || min_y != 0)
            {
                for (pointNum = 0; pointNum < numPoints; pointNum++)
                {
                    if (points[pointNum].X != -1 && points[pointNum].Y != -1)
                    {
                        // Example: with x from 120 to 420, min_x is -120 here, so points move to
                        // 0..300 and the width becomes 420 - 120 = 300.
                        points[pointNum].X += min_x;
                        points[pointNum].Y += min_y;
                    }
                }
            }

            bounds.X = 0;
            bounds.Y = 0;
            // The width and height are the extents; min_x and min_y hold the negated minimums.
            bounds.Width = max_x + min_x;
            bounds.Height = max_y + min_y;
        }
        
        /// <summary>
        /// Scale signature with save ratio
        /// </summary>
        /// <param name="sig_width">Destination width</param>
        /// <param name="sig_height">Destination height</param>
        private void ScaleSignature(int sig_width, int sig_height)
        {
            // Find ratio.
            float ratio = (float)bounds.Width / (float)(sig_width - 2);
            // The ratio is the larger of the two shrink factors, so the whole signature fits while
            // keeping its aspect. Subtracting 2 leaves room for the +1 offset and a one-pixel
            // margin. Example: 300 by 100 into 152 by 52 gives 300/150 = 2 and 100/50 = 2, so
            // point (300,100) maps to (151,51).
            if ((float)bounds.Height / (float)(sig_height - 2) > ratio)
            {
                ratio = (float)bounds.Height / (float)(sig_height - 2);
            }

            // Scale it.
            int max_x = -99999;
            int max_y = max_x;
            int pointNum;

            for (pointNum = 0; pointNum < numPoints; pointNum++)
            {
                // Only points whose X and Y are both -1 are skipped, which is how pen-up markers
                // are stored.
                if (points[pointNum].X != -1 || points[pointNum].Y != -1)
                {
                    points[pointNum].X = (int)Math.Round(points[pointNum].X / ratio) + 1;
                    points[pointNum].Y = (int)Math.Round(points[pointNum].Y / ratio) + 1;

                    if (points[pointNum].X > max_x)
                    {
                        max_x = points[pointNum].X;
                    }

                    if (points[pointNum].Y > max_y)
                    {
                        max_y = points[pointNum].Y;
                    }
                }
            }

            // The +1 turns the largest coordinate into a size: in the example, width 152 and
            // height 52.
            bounds.Width = max_x + 1;
            bounds.Height = max_y + 1;
        }
        
        /// <summary>
        /// Alignment the signature drawing to the center of the bounds
        /// </summary>
        /// <param name="b_width">Destination width</param>
        /// <param name="b_height">Destination height</param>
        private void CenterSignatureInTheBounds(int b_width, int b_height)
        {
            int delta_x = 0;
            int delta_y = 0;

            if (bounds.Width < b_width)
            {
                // Each delta is half the unused space, rounded down by integer division: width 100
                // in 152 gives delta_x 26.
                delta_x = (b_width - bounds.Width) / 2;
            }

            if (bounds.Height < b_height)
            {
                delta_y = (b_height - bounds.Height) / 2;
            }

            // When nothing moves, bounds keep the scaled size instead of the destination size.
            if (delta_x == 0 && delta_y == 0)
            {
                return;
            }

            for (int pointNum = 0; pointNum < numPoints; pointNum++)
            {
                if (points[pointNum].X != -1 && points[pointNum].Y != -1)
                {
                    points[pointNum].X += delta_x;
                    points[pointNum].Y += delta_y;
                }
            }

            bounds.X = 0;
            bounds.Y = 0;
            // After a shift, the bounds cover the full destination so GetImage draws at that size.
            bounds.Width = b_width;
            bounds.Height = b_height;
        }
    }
}
