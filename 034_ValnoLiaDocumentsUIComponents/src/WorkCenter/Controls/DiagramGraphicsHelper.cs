using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// Draws the lines, arrows and captions of a process diagram.
    /// </summary>
    public class DiagramGraphicsHelper {
        private const int ArrowSize = 5;
        private readonly Color lineColor = Color.FromArgb(128, 128, 128);
        private readonly Color captionColor = Color.FromArgb(64, 64, 64);
        private readonly Font captionFont = new Font("Tahoma", 8.25F, FontStyle.Bold);

        /// <summary>
        /// Draws a plain line between two points.
        /// </summary>
        public void DrawRegularLine(Graphics graphics, Point start, Point end) {
            using (Pen pen = new Pen(lineColor, 1)) {
                graphics.DrawLine(pen, start, end);
            }
        }

        /// <summary>
        /// Draws a caption with its top-left corner at the given point.
        /// </summary>
        public void DrawCaption(Graphics graphics, Point location, string caption) {
            if (String.IsNullOrEmpty(caption)) {
                return;
            }
            using (Brush brush = new SolidBrush(captionColor)) {
                graphics.DrawString(caption, captionFont, brush, location);
            }
        }

        /// <summary>
        /// Draws a connector from start to end: horizontal, then vertical half way, then horizontal
        /// again when the points are on different heights. The arrow head is drawn at the end
        /// when HasArrow is set.
        /// </summary>
        public void DrawArrowLine(Graphics graphics, Point start, Point end, bool Dashed, bool HasArrow) {
            using (Pen pen = new Pen(lineColor, 1)) {
                if (Dashed) {
                    pen.DashStyle = DashStyle.Dash;
                }
                if (start.Y == end.Y) {
                    graphics.DrawLine(pen, start, end);
                } else {
                    int middleX = start.X + (end.X - start.X) / 2;
                    graphics.DrawLines(pen, new Point[] {
                        start,
                        new Point(middleX, start.Y),
                        new Point(middleX, end.Y),
                        end
                    });
                }
            }
            if (HasArrow) {
                int direction = end.X >= start.X ? 1 : -1;
                Point[] head = new Point[] {
                    end,
                    new Point(end.X - direction * ArrowSize * 2, end.Y - ArrowSize),
                    new Point(end.X - direction * ArrowSize * 2, end.Y + ArrowSize)
                };
                using (Brush brush = new SolidBrush(lineColor)) {
                    graphics.FillPolygon(brush, head);
                }
            }
        }
    }
}
