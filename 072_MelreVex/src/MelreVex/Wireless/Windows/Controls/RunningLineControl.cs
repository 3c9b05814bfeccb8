/*
 * A Windows Forms control that draws its Text as a scrolling line. A timer invalidates the control
 * on each tick, and while scrolling is on each paint moves the text two pixels before drawing it,
 * so the timer interval sets the speed. ScrollSpeed maps a 1..10 scale onto that interval through
 * a fixed table. Borders are applied through CreateParams when the window handle is created, and
 * through Win32 style calls when BorderStyle changes later. The timer is created disabled, so the
 * text only moves after Start or StartStop.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;

namespace MelreVex.Wireless.Windows.Controls
{
    public class RunningLineControl : System.Windows.Forms.Control
    {
        #region Members

        public enum VerticalTextPosition
        {
            Top = 0,
            Center = 1,
            Botom = 2
        }

        public enum ScrollDirection
        {
            RightToLeft = 0,
            LeftToRight = 1,
            Bouncing = 2
        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.BorderStyle _BorderStyle;

        private System.Windows.Forms.Timer _Timer;
        /// <summary>
        /// Initial value only; the constructor's ScrollSpeed = 5 replaces it with 150 ms.
        /// </summary>
        private int _Interval = 40;
        private bool scrollOn = true;
        private RectangleF lastKnownRect;
        /// <summary>
        /// Left edge of the text in client pixels; starts at 0 and is moved by CalcTextPosition on
        /// each paint.
        /// </summary>
        private float staticTextPos;
        private float yPos;
        /// <summary>
        /// Not assigned in this class, so it stays RightToLeft, the enum's zero value.
        /// </summary>
        private ScrollDirection scrollDirection;
        /// <summary>
        /// Read only in Bouncing mode, where it remembers which way the text is currently moving.
        /// </summary>
        private ScrollDirection currentDirection = ScrollDirection.LeftToRight;
        /// <summary>
        /// Pixels the text moves per paint; at the 150 ms interval set by the constructor this is
        /// about 13 pixels a second.
        /// </summary>
        private int scrollPixelDistance = 2;
        private Brush PaintBrush;
        /// <summary>
        /// Speed n uses speedValues[n-1] as the timer interval in milliseconds, so speed 1 is 250
        /// ms and speed 10 is 25 ms; a higher speed means more frequent repaints.
        /// </summary>
        private int[] speedValues = new int[] { 250, 225, 200, 175, 150, 125, 100, 75, 50, 25 };

        #endregion

        #region API Interop

        //API Constants
        private const int GWL_STYLE = (-16);
        private const int GWL_EXSTYLE = (-20);
        private const Int32 WS_BORDER = 0x800000; //window with border
        private const Int32 WS_EX_CLIENTEDGE = 0x200; //border with a sunken edge

        // Constants for SetWindowPos()
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOREDRAW = 0x0008;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint SWP_FRAMECHANGED = 0x0020;  /* The frame changed: send WM_NCCALCSIZE */
        private const uint SWP_SHOWWINDOW = 0x0040;
        private const uint SWP_HIDEWINDOW = 0x0080;
        private const uint SWP_NOCOPYBITS = 0x0100;
        private const uint SWP_NOOWNERZORDER = 0x0200;  /* Don't do owner Z ordering */
        private const uint SWP_NOSENDCHANGING = 0x0400;  /* Don't send WM_WINDOWPOSCHANGING */

        //Common Bit Patterns for SetWindowPos()
        private const uint FLAGS_SETPOS =
            SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_NOOWNERZORDER | SWP_NOACTIVATE;    //No move, size, or z-order
        private const uint FLAGS_REFRESH = FLAGS_SETPOS | SWP_FRAMECHANGED;            //Redraw Frame

        /// <summary>
        /// Read and write a window's style bits; the BorderStyle setter uses them on the existing
        /// handle.
        /// </summary>
        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern int GetWindowLong(IntPtr hWnd, int Index);

        [DllImport("User32", CharSet = CharSet.Auto)]
        private static extern int SetWindowLong(IntPtr hWnd, int Index, int Value);

        /// <summary>
        /// Called only with FLAGS_REFRESH, so Windows recomputes the frame without moving, sizing
        /// or reordering the window.
        /// </summary>
        [DllImport("User32", ExactSpelling = true)]
        private static extern int SetWindowPos(
            IntPtr hWnd,             // handle to window
            IntPtr hWndInsertAfter,  // placement-order handle
            int x,             // horizontal position
            int y,             // vertical position
            int cx,            // width
            int cy,            // height
            uint uFlags   // window-positioning options
            );

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here: the timer must exist before ScrollSpeed is set, because that setter
        /// writes through Interval into _Timer.Interval.
        /// </summary>
        public RunningLineControl()
        {
            InitializeComponent();

            _Timer = new System.Windows.Forms.Timer();
            _Timer.Interval = _Interval;
            _Timer.Enabled = false;
            _Timer.Tick += new EventHandler(Animate);

            this.ScrollSpeed = 5;
            // The brush must exist before any ForeColor assignment, since that setter disposes the
            // current brush.
            PaintBrush = new SolidBrush(this.ForeColor);

            // Turn on WM_PAINT
            SetStyle(ControlStyles.DoubleBuffer, true);
            // UserPaint with AllPaintingInWmPaint skips the separate background erase, and double
            // buffering draws each repaint off-screen first, which avoids flicker when the control
            // repaints on every tick.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        #endregion

        #region Override and New Properties


        [Category("Appearance")]
        [Description("The foreground color used to display text and graphics in the control")]
        [DefaultValue(typeof(Color), "Black")]
        public new Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            // The brush is rebuilt on every change because DrawString paints with PaintBrush, not
            // with ForeColor directly.
            set
            {
                base.ForeColor = value;
                PaintBrush.Dispose();
                PaintBrush = new SolidBrush(this.ForeColor);
            }
        }


        [Category("Appearance")]
        [Description("The text contained in the control")]
        [DefaultValue(typeof(string), "")]
        public new string Text
        {
            get
            {
                return base.Text;
            }
            // Expects a non-null value. CRLF pairs become spaces, then spaces, CR and LF are
            // trimmed from both ends, so "\r\nNews\r\nToday \r\n" becomes " News Today  " and then
            // "News Today"; a lone CR or LF inside the text is kept.
            set
            {
                string strTmp = value;
                strTmp = strTmp.Replace("\r\n", " ");
                char[] chrsToTrim = { ' ', '\r', '\n' };
                strTmp = strTmp.Trim(chrsToTrim);

                base.Text = strTmp;
            }
        }


        [Category("Appearance")]
        [Description("Border style of the control")]
        [DefaultValue(typeof(System.Windows.Forms.BorderStyle), "None")]
        public new System.Windows.Forms.BorderStyle BorderStyle
        {
            get
            {
                return _BorderStyle;
            }
            // Reading Handle creates the window if it does not exist yet. The border bits are
            // cleared and reapplied on copies of the current styles, and SetWindowPos with
            // FLAGS_REFRESH then makes Windows recalculate and redraw the frame, which a style
            // change alone does not trigger.
            set
            {
                _BorderStyle = value;

                try
                {
                int winStyle = GetWindowLong(this.Handle, GWL_STYLE);
                int winStyleEx = GetWindowLong(this.Handle, GWL_EXSTYLE);

                //call the helper proc to modify the copies
                BorderStyleToWindowStyle(ref winStyle, ref winStyleEx);

                //set the new styles
                SetWindowLong(this.Handle, GWL_STYLE, winStyle);
                SetWindowLong(this.Handle, GWL_EXSTYLE, winStyleEx);

                //redraw the window
                SetWindowPos(this.Handle, IntPtr.Zero, 0, 0, 0, 0, FLAGS_REFRESH);
                }
                catch (EntryPointNotFoundException)
                {
                    // no Windows API (Mono on Linux): the border stays as the toolkit draws it
                }
            }
        }

        [Category("Configuration")]
        [Description("Animation interval in milliseconds")]
        [DefaultValue(typeof(int), "150")]
        public int Interval
        {
            get
            {
                return _Interval;
            }
            // Changes the running timer's period at once; Timer.Interval rejects values below 1.
            set
            {
                _Interval = value;
                _Timer.Interval = this._Interval;
            }
        }

        [Category("Configuration")]
        [Description("Scrolling speed, in units [1..10]")]
        [DefaultValue(typeof(int), "5")]
        public int ScrollSpeed
        {
            // Returns the 1-based position of Interval in speedValues, so 100 ms reads as speed 7;
            // an interval not in the table, such as 120, reads as 5.
            get
            {
                int i = 1;
                foreach (int value in speedValues)
                {
                    if (value == this.Interval)
                        return i;
                    i++;
                }
                return 5;
            }
            // Zero or negative falls back to 5 (150 ms) and anything above 10 is capped at 10 (25
            // ms), so the index value - 1 stays within 0..9.
            set
            {
                if (value <= 0)
                    value = 5;
                if (value > 10)
                    value = 10;

                this.Interval = speedValues[value - 1];
            }
        }

        #endregion

        #region Override Events

        /// <summary>
        /// Only invalidates; the text moves in OnPaint, so a hidden control neither repaints nor
        /// advances.
        /// </summary>
        private void Animate(object sender, EventArgs e)
        {
            if (this.Visible)
                this.Invalidate();
        }

        #endregion

        #region Methods

        public void Start()
        {
            _Timer.Enabled = true;
        }

        public void Stop()
        {
            _Timer.Enabled = false;
        }

        public void StartStop()
        {
            _Timer.Enabled = !_Timer.Enabled;
        }

        /// <summary>
        /// Blinks the text SandyBrown twice over about 600 ms on the calling thread: DoEvents lets
        /// each pending paint run before Thread.Sleep blocks, and the original color is restored at
        /// the end. Each ForeColor change also rebuilds the brush.
        /// </summary>
        public void Flash()
        {
            Color tmpColor;

            tmpColor = this.ForeColor;

            this.ForeColor = Color.SandyBrown;
            this.Invalidate();
            Application.DoEvents();
            Thread.Sleep(200);

            this.ForeColor = tmpColor;
            this.Invalidate();
            Application.DoEvents();
            Thread.Sleep(200);

            this.ForeColor = Color.SandyBrown;
            this.Invalidate();
            Application.DoEvents();
            Thread.Sleep(200);

            this.ForeColor = tmpColor;
            this.Invalidate();
            Application.DoEvents();
        }

        /// <summary>
        /// Any repaint advances the text, including one caused by resizing or uncovering the
        /// control, not only a timer tick.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            lock (this)
            {
                pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                DrawScrollingText(pe.Graphics);
            }
        }

        /// <summary>
        /// Public, so drawing onto another Graphics through this method also advances the shared
        /// text position.
        /// </summary>
        public void DrawScrollingText(Graphics canvas)
        {
            SizeF stringSize = canvas.MeasureString(this.Text, this.Font);

            if (this.scrollOn)
            {
                //Re-position the text
                CalcTextPosition(stringSize);
            }

            // Centers the text vertically and truncates to whole pixels: a height of 18 with a
            // 13-pixel font gives 9 - 6.5 = 2.5, drawn at y = 2.
            yPos = (int)(((Decimal)this.Height / 2) - ((Decimal)this.Font.Height / 2));
            canvas.DrawString(this.Text, this.Font, PaintBrush, staticTextPos, yPos);
            lastKnownRect = new RectangleF(this.staticTextPos, this.yPos, stringSize.Width, stringSize.Height);
        }

        /// <summary>
        /// Example for RightToLeft with a 180-pixel client and 60-pixel text: the position drops by
        /// 2 per paint from 0 until it is below -60 (at -62), and the next paint puts it back at
        /// 179, the right edge.
        /// </summary>
        private void CalcTextPosition(SizeF stringSize)
        {
            switch (this.scrollDirection)
            {
                case ScrollDirection.RightToLeft:
                    if (this.staticTextPos < (-1 * stringSize.Width))
                    {
                        this.staticTextPos = this.ClientSize.Width - 1;
                    }
                    else
                    {
                        this.staticTextPos -= scrollPixelDistance;
                    }
                    break;
                // Wraps once the left edge passes the right side of the client area, restarting
                // with the text just off the left edge.
                case ScrollDirection.LeftToRight:
                    if (this.staticTextPos > this.ClientSize.Width)
                    {
                        this.staticTextPos = (-1 * stringSize.Width);
                    }
                    else
                    {
                        this.staticTextPos += scrollPixelDistance;
                    }
                    break;
                // Bounces between the left edge and the point where the text's right end meets the
                // client's right edge; on the paint that flips the direction, the text does not
                // move.
                case ScrollDirection.Bouncing:
                    if (this.currentDirection == ScrollDirection.RightToLeft)
                    {
                        if (this.staticTextPos < 0)
                        {
                            this.currentDirection = ScrollDirection.LeftToRight;
                        }
                        else
                        {
                            this.staticTextPos -= scrollPixelDistance;
                        }
                    }
                    else if (this.currentDirection == ScrollDirection.LeftToRight)
                    {
                        if (this.staticTextPos > (this.ClientSize.Width - stringSize.Width))
                        {
                            this.currentDirection = ScrollDirection.RightToLeft;
                        }
                        else
                        {
                            this.staticTextPos += scrollPixelDistance;
                        }
                    }
                    break;
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Works on copies passed by ref; both border bits are cleared first so that switching
        /// styles never leaves two borders, and None leaves both cleared.
        /// </summary>
        private void BorderStyleToWindowStyle(ref int style, ref int exStyle)
        {
            //Strip any existing border flags
            style = style & ~WS_BORDER;
            exStyle = exStyle & ~WS_EX_CLIENTEDGE;

            //Apply new border flags
            switch (_BorderStyle)
            {
                case System.Windows.Forms.BorderStyle.Fixed3D:
                    exStyle = exStyle | WS_EX_CLIENTEDGE;
                    break;
                case System.Windows.Forms.BorderStyle.FixedSingle:
                    style = style | WS_BORDER;
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Applies the current border whenever the window handle is created or recreated, so the
        /// border survives handle recreation even though the setter only changed the old window.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                int style = cp.Style;
                int exStyle = cp.ExStyle;

                this.BorderStyleToWindowStyle(ref style, ref exStyle);

                cp.Style = style;
                cp.ExStyle = exStyle;

                return cp;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the brush and the timer made in the constructor, along with the designer
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (PaintBrush != null)
                {
                    PaintBrush.Dispose();
                }

                if (_Timer != null)
                {
                    _Timer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(180, 18);
        }

        #endregion
    }
}
