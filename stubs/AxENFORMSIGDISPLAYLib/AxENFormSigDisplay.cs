// Stand-in for the Windows Forms host of the signature display ActiveX control
// (AxENFORMSIGDISPLAYLib.AxENFormSigDisplay), not the original library: a plain control, with no
// ActiveX behind it, that takes a signature pad's points and draws them into an image buffer.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AxENFORMSIGDISPLAYLib
{
    /// <summary>The signature display: the signature set last, drawn on request.</summary>
    public class AxENFormSigDisplay : Control, ISupportInitialize
    {
        private readonly List<List<Point>> _strokes = new List<List<Point>>();

        /// <summary>The designer's saved control state; the stand-in has none to apply.</summary>
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The points as an OPOS signature capture gives them with the nibble binary conversion:
        /// each byte is two characters (0x30 plus its high, then its low half); each point is X then
        /// Y, 16 bits each, low byte first; the point (0xFFFF, 0xFFFF) ends a stroke.
        /// </summary>
        public virtual void SetOPOSBCNIBBLESignatureData(string lpszSigData)
        {
            _strokes.Clear();
            var bytes = new byte[lpszSigData.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)(((lpszSigData[2 * i] - 0x30) << 4) | (lpszSigData[2 * i + 1] - 0x30));
            }
            var stroke = new List<Point>();
            for (int i = 0; i + 3 < bytes.Length; i += 4)
            {
                int x = bytes[i] | bytes[i + 1] << 8;
                int y = bytes[i + 2] | bytes[i + 3] << 8;
                if (x == 0xFFFF && y == 0xFFFF)
                {
                    stroke = new List<Point>();
                    continue;
                }
                if (stroke.Count == 0)
                {
                    _strokes.Add(stroke);
                }
                stroke.Add(new Point(x, y));
            }
        }

        /// <summary>
        /// The signature drawn black on white, scaled to fit lOutputWidth by lOutputHeight (with a
        /// border when asked), as a PNG image whatever the format asked; its bytes come back as the
        /// machine's ANSI text, which the caller reads back with the same encoding.
        /// </summary>
        public virtual string ConvertSignatureToImageBuffer(int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder)
        {
            using (var bitmap = new Bitmap(lOutputWidth, lOutputHeight))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                var points = _strokes.SelectMany(s => s).ToList();
                if (points.Count > 0)
                {
                    int left = points.Min(p => p.X), top = points.Min(p => p.Y);
                    float width = points.Max(p => p.X) - left + 1, height = points.Max(p => p.Y) - top + 1;
                    float scale = System.Math.Min((lOutputWidth - 2) / width, (lOutputHeight - 2) / height);
                    foreach (var stroke in _strokes)
                    {
                        var scaled = stroke.Select(p => new PointF(1 + (p.X - left) * scale, 1 + (p.Y - top) * scale)).ToArray();
                        if (scaled.Length > 1)
                        {
                            graphics.DrawLines(Pens.Black, scaled);
                        }
                    }
                }
                if (bDrawBorder)
                {
                    graphics.DrawRectangle(Pens.Black, 0, 0, lOutputWidth - 1, lOutputHeight - 1);
                }
                bitmap.Save(stream, ImageFormat.Png);
                return System.Text.Encoding.Default.GetString(stream.ToArray());
            }
        }
    }
}
