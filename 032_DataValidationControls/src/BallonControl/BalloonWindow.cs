using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DataValidation.Controls.BallonControl
{
	/// <summary>
	/// A borderless, rounded tip window shown beside a control (the anchor) without taking the focus.
	/// It is placed on the side AnchorQuadrant names (Auto: below the control, or above it where the
	/// screen has no room), kept inside the screen, and hides itself after Timeout milliseconds.
	/// </summary>
	public class BalloonWindow : Form
	{
		private const int CornerRadius = 10;
		private const int Gap = 2;

		private readonly Timer hideTimer = new Timer();
		private AnchorQuadrant anchorQuadrant = AnchorQuadrant.Auto;
		private bool allowObscure = true;
		private int timeout;
		private Control anchorControl;

		public BalloonWindow()
		{
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.TopMost = true;
			this.BackColor = SystemColors.Info;
			this.ForeColor = SystemColors.InfoText;
			this.hideTimer.Tick += new EventHandler(this.hideTimer_Tick);
		}

		/// <summary>The side of the anchor control the balloon is shown on.</summary>
		public AnchorQuadrant AnchorQuadrant
		{
			get { return anchorQuadrant; }
			set
			{
				anchorQuadrant = value;
				if (this.Visible)
					RecalcLayout();
			}
		}

		/// <summary>
		/// Whether the balloon may cover its anchor control when it does not fit on the screen on
		/// its side; when false it is moved to the opposite side instead.
		/// </summary>
		public bool AllowObscure
		{
			get { return allowObscure; }
			set { allowObscure = value; }
		}

		/// <summary>Milliseconds after which a shown balloon hides itself; 0 keeps it shown.</summary>
		public int Timeout
		{
			get { return timeout; }
			set
			{
				timeout = value < 0 ? 0 : value;
				if (this.Visible)
					RestartTimer();
			}
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>Shows the balloon beside the given control.</summary>
		public void Show(Control anchor)
		{
			if (anchor == null)
				throw new ArgumentNullException("anchor");
			this.anchorControl = anchor;
			RecalcLayout();
			base.Show();
			RestartTimer();
		}

		/// <summary>
		/// Recomputes the rounded outline for the current size and places the balloon beside its
		/// anchor control again (after a change of size or of AnchorQuadrant).
		/// </summary>
		protected void RecalcLayout()
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				int d = CornerRadius * 2;
				Rectangle r = new Rectangle(0, 0, this.Width, this.Height);
				path.AddArc(r.Left, r.Top, d, d, 180, 90);
				path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
				path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
				path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
				path.CloseFigure();
				this.Region = new Region(path);
			}

			if (anchorControl == null || anchorControl.IsDisposed)
				return;

			Rectangle target = anchorControl.RectangleToScreen(anchorControl.ClientRectangle);
			Rectangle screen = Screen.FromControl(anchorControl).WorkingArea;
			Size size = this.Size;

			AnchorQuadrant side = anchorQuadrant;
			if (side == AnchorQuadrant.Auto)
				side = target.Bottom + Gap + size.Height <= screen.Bottom ? AnchorQuadrant.Bottom : AnchorQuadrant.Top;

			Point location = PlaceAt(side, target, size);
			if (!allowObscure && !screen.Contains(new Rectangle(location, size)))
			{
				// The opposite side keeps the anchor control visible.
				AnchorQuadrant opposite = Opposite(side);
				Point other = PlaceAt(opposite, target, size);
				if (screen.Contains(new Rectangle(other, size)))
					location = other;
			}

			// Whatever the side, the balloon stays inside the working area of the screen.
			location.X = Math.Max(screen.Left, Math.Min(location.X, screen.Right - size.Width));
			location.Y = Math.Max(screen.Top, Math.Min(location.Y, screen.Bottom - size.Height));
			this.Location = location;
		}

		private static Point PlaceAt(AnchorQuadrant side, Rectangle target, Size size)
		{
			switch (side)
			{
				case AnchorQuadrant.Top:
					return new Point(target.Left, target.Top - Gap - size.Height);
				case AnchorQuadrant.Left:
					return new Point(target.Left - Gap - size.Width, target.Top);
				case AnchorQuadrant.Right:
					return new Point(target.Right + Gap, target.Top);
				default:
					return new Point(target.Left, target.Bottom + Gap);
			}
		}

		private static AnchorQuadrant Opposite(AnchorQuadrant side)
		{
			switch (side)
			{
				case AnchorQuadrant.Top:
					return AnchorQuadrant.Bottom;
				case AnchorQuadrant.Left:
					return AnchorQuadrant.Right;
				case AnchorQuadrant.Right:
					return AnchorQuadrant.Left;
				default:
					return AnchorQuadrant.Top;
			}
		}

		private void RestartTimer()
		{
			hideTimer.Stop();
			if (timeout > 0)
			{
				hideTimer.Interval = timeout;
				hideTimer.Start();
			}
		}

		private void hideTimer_Tick(object sender, EventArgs e)
		{
			hideTimer.Stop();
			this.Hide();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (!this.Visible)
				hideTimer.Stop();
			base.OnVisibleChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Pen pen = new Pen(SystemColors.InfoText))
			{
				Rectangle r = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
				int d = CornerRadius * 2;
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddArc(r.Left, r.Top, d, d, 180, 90);
					path.AddArc(r.Right - d, r.Top, d, d, 270, 90);
					path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
					path.AddArc(r.Left, r.Bottom - d, d, d, 90, 90);
					path.CloseFigure();
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.DrawPath(pen, path);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				hideTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
