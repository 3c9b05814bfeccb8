/*
 * Decodes a signature sent as printable text into points with pen-up markers, then renders it as
 * an image of a requested size. Decode3ByteAsciiSignature builds the points and their bounding
 * box. GetNormalizedImage shifts them to the origin, scales them to fit, centers them and draws
 * them, and each step relies on the bounds left by the step before. Points and bounds are changed
 * in place, so a second call works on the already transformed signature.
 */
using System;
using System.Drawing;

namespace ValnoLia.Client.IngenicoApi
{
    internal class Signature
    {
        private Rectangle _bounds;
        private int _numPoints;
        /// <summary>
        /// A point at (-1,-1) is a pen-up marker that splits strokes; _numPoints counts the filled
        /// entries.
        /// </summary>
        private Point[] _points;

        public static Signature Decode3ByteAsciiSignature(string sigData)
        {
            int maxPoints = sigData.Length;
            // Every point or stroke marker uses at least one character and slot 0 holds the leading
            // stroke marker, so the input length plus one is an upper bound on the point count.
            Point[] pointArr = new Point[maxPoints + 1];
            string output = sigData;
            int maxX = -1000000;
            int maxY = maxX;
            int minX = Math.Abs(maxX);
            int minY = minX;
            int x = 0, y = 0;
            short i;
            int j = 0;
            pointArr[j] = new Point(-1, -1);
            j++;
            for (i = 0; i < maxPoints; i++)
            {
                // 'p' starts a new stroke: it stores a marker and resets the running position, so
                // the next relative step is measured from 0,0.
                if (output[i] == 'p')
                {
                    pointArr[j] = new Point(-1, -1);
                    j++;
                    x = 0;
                    y = 0;
                    continue;
                }
                // A character from '`' to 'o' starts a 4-character absolute point. Its value less
                // 96 gives, from bits 2 and 3, the top of X, and from bits 0 and 1, the top of Y.
                // The next two characters, less 32 and shifted left by 3, give the middle of X and
                // of Y. The fourth gives the low 3 bits of each: its bits 3 to 5 go to X and bits
                // 0 to 2 to Y.
                if (output[i] >= '`' && output[i] <= 'o')
                {
                    x = ((output[i] - 96) & 12) << 7 | ((output[i + 1] - 32) << 3) | ((output[i + 3] - 32) & 56) >> 3;
                    y = ((output[i] - 96) & 3) << 9 | ((output[i + 2] - 32) << 3) | ((output[i + 3] - 32) & 7);
                    // With the loop's own increment this consumes 4 characters.
                    i += 3;
                    pointArr[j] = new Point(x, y);
                    j++;
                    if (x > maxX)
                    {
                        maxX = x;
                    }
                    if (x < minX)
                    {
                        minX = x;
                    }
                    if (y > maxY)
                    {
                        maxY = y;
                    }
                    if (y < minY)
                    {
                        minY = y;
                    }
                    continue;
                }

                // Any other character starts a 3-character relative step. The first and second
                // characters give the upper parts of the X and Y offsets, the third gives the low
                // 3 bits of each, and the offsets are added to the running position.
                short relX = (short)((((output[i] - 32) << 3) | ((output[i + 2] - 32) & 56) >> 3));
                // Shifting left 7 as a short and back keeps the low 9 bits as a signed value, from
                // -256 to 255: 511 becomes -1, and 255 stays 255.
                relX = (short)((short)(relX << 7) >> 7);
                i++;
                short relY = (short)((((output[i] - 32) << 3) | ((output[i + 1] - 32) & 7)));
                relY = (short)((short)(relY << 7) >> 7);
                // Together with the loop's increment, the step consumes 3 characters.
                i++;
                x += relX;
                y += relY;
                pointArr[j] = new Point(x, y);
                j++;
                if (x > maxX)
                {
                    maxX = x;
                }
                if (x < minX)
                {
                    minX = x;
                }
                if (y > maxY)
                {
                    maxY = y;
                }
                if (y < minY)
                {
                    minY = y;
                }
            }

            // Y is mirrored within the box, so a point at maxY lands at minY and one at minY lands
            // at maxY; markers keep their -1.
            Signature signature = new Signature {_points = new Point[j]};
            if (signature._points != null)
            {
                for (i = 0; i < j; i++)
                {
                    signature._points[i].X = pointArr[i].X;
                    if (pointArr[i].Y == -1)
                    {
                        signature._points[i].Y = pointArr[i].Y;
                    }
                    else
                    {
                        signature._points[i].Y = minY + (maxY - pointArr[i].Y);
                    }
                }
            }
            signature._numPoints = j;
            // With no coordinate points the starting extremes remain, which gives a negative width
            // and height.
            signature._bounds.X = minX;
            signature._bounds.Y = minY;
            signature._bounds.Width = maxX - minX;
            signature._bounds.Height = maxY - minY;
            return signature;
        }

        /// <summary>
        /// Order matters: scaling assumes the points start at 0,0, and centering uses the size that
        /// scaling leaves in the bounds.
        /// </summary>
        public byte[] GetNormalizedImage(int swidth, int sheight)
        {
            NormalizeSignature();
            ScaleSignature(swidth, sheight);
            CenterSignatureInTheBounds(swidth, sheight);
            return GetImage(swidth, sheight);
        }

        /// <summary>
        /// Draws 1-pixel black lines between consecutive points on a white bitmap of the current
        /// bounds size. A point outside 0 to swidth by 0 to sheight, including markers, breaks the
        /// line, and the next valid point starts a new run from itself. The bitmap is returned as
        /// bytes encoded by ImageConverter.
        /// </summary>
        public byte[] GetImage(int swidth, int sheight)
        {
            using (Bitmap bitmap = new Bitmap(_bounds.Width, _bounds.Height))
            {
                using (Pen pen = new Pen(Color.Black, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);

                    Point point = new Point
                    {
                        X = -99999,
                    };

                    foreach (Point p in _points)
                    {
                        if (p.X < 0 || p.Y < 0 || p.X > swidth || p.Y > sheight)
                        {
                            point.X = -99999;
                        }
                        else
                        {
                            if (point.X == -99999)
                            {
                                point = p;
                            }
                            graphics.DrawLine(pen, point.X, point.Y, p.X, p.Y);
                            point = p;
                        }
                    }
                }

                ImageConverter ic = new ImageConverter();
                return (byte[])ic.ConvertTo(bitmap, typeof(byte[]));
            }
        }

        /// <summary>
        /// Shifts points, but not markers, so the smallest X and Y become 0, and sets the bounds to
        /// the resulting extent. For X from 10 to 110, every X gains 10 and the width becomes 100.
        /// </summary>
        private void NormalizeSignature()
        {
            int maxX = -99999;
            int maxY = maxX;
            int minX = Math.Abs(maxX);
            int minY = minX;
            foreach (Point p in _points)
            {
                int x = p.X;
                int y = p.Y;
                if (x != -1 && y != -1)
                {
                    if (x > maxX)
                    {
                        maxX = x;
                    }
                    if (y > maxY)
                    {
                        maxY = y;
                    }
                    if (x < minX)
                    {
                        minX = x;
                    }
                    if (y < minY)
                    {
                        minY = y;
                    }
                }
            }
            minX = -1 * minX;
            minY = -1 * minY;
            // The shift is skipped only when both minimums are already 0.
            if (minX != 0 || minY != 0)
            {
                for (int i = 0; i < _numPoints; i++)
                {
                    if (_points[i].X != -1 && _points[i].Y != -1)
                    {
                        _points[i].X += minX;
                        _points[i].Y += minY;
                    }
                }
            }
            _bounds.X = 0;
            _bounds.Y = 0;
            // Width and height are the shifted extents; minX and minY hold the negated minimums.
            _bounds.Width = maxX + minX;
            _bounds.Height = maxY + minY;
        }

        /// <summary>
        /// Divides every point by one factor, the larger of width over sigWidth-2 and height over
        /// sigHeight-2, then adds 1. This keeps the proportions and leaves a 1-pixel margin. For
        /// bounds 400 by 100 into 202 by 52, the scale is 2, so X 400 maps to 201 and the new width
        /// is 202.
        /// </summary>
        private void ScaleSignature(int sigWidth, int sigHeight)
        {
            float scale = _bounds.Width / (float)(sigWidth - 2);
            if (_bounds.Height / (float)(sigHeight - 2) > scale)
            {
                scale = _bounds.Height / (float)(sigHeight - 2);
            }
            int maxX = -99999;
            int maxY = maxX;
            for (int i = 0; i < _numPoints; i++)
            {
                if (_points[i].X != -1 || _points[i].Y != -1)
                {
                    _points[i].X = (int)Math.Round(_points[i].X / scale) + 1;
                    _points[i].Y = (int)Math.Round(_points[i].Y / scale) + 1;
                    if (_points[i].X > maxX)
                    {
                        maxX = _points[i].X;
                    }
                    if (_points[i].Y > maxY)
                    {
                        maxY = _points[i].Y;
                    }
                }
            }
            _bounds.Width = maxX + 1;
            _bounds.Height = maxY + 1;
        }

        /// <summary>
        /// Moves points by half the unused width and height, rounded down, then sets the bounds to
        /// the full target size. Width 202 in a 300-wide target moves X by 49; a dimension already
        /// at or over the target does not move.
        /// </summary>
        private void CenterSignatureInTheBounds(int bWidth, int bHeight)
        {
            int movepointsX = 0;
            int movepointsY = 0;
            if (_bounds.Width < bWidth)
            {
                movepointsX = (bWidth - _bounds.Width) / 2;
            }
            if (_bounds.Height < bHeight)
            {
                movepointsY = (bHeight - _bounds.Height) / 2;
            }
            if (movepointsX == 0 && movepointsY == 0)
            {
                return;
            }
            for (int i = 0; i < _numPoints; i++)
            {
                if (_points[i].X != -1 && _points[i].Y != -1)
                {
                    _points[i].X += movepointsX;
                    _points[i].Y += movepointsY;
                }
            }
            _bounds.X = 0;
            _bounds.Y = 0;
            _bounds.Width = bWidth;
            _bounds.Height = bHeight;
        }
    }
}
