/*
 * An ImageButton that draws a wish-list label and an item count on top of the base image. OnPaint
 * lets the base class paint first and then draws both strings. While _isdown is set, both strings
 * shift one pixel right and down so the text follows the pressed look. Count is only read at paint
 * time, and changing it does not repaint the button by itself.
 */
using System.Drawing.Drawing2D;
using System.Drawing;
using MelreVex.Wireless.Client.Sales;
using System.Windows.Forms;
using System.ComponentModel;


namespace ValnoLia.Client.PhoneChooser
{
	public class WishListButton : ImageButton
	{
		#region -- Fields -------------------------------------------------------
		#region - Property Fields -
		#endregion
		#region - Non-Property Fields -
		/// <summary>
		/// The brushes are created once per button and reused on every paint.
		/// </summary>
		private SolidBrush _textBrush = new SolidBrush(Color.FromArgb(89, 89, 89));
		private SolidBrush _countBrush = new SolidBrush(Color.FromArgb(41, 62, 96));
		#endregion
		#endregion

		#region -- Constructors -------------------------------------------------
		public WishListButton()
		{
			InitializeComponent();
		}
		#endregion

		#region -- Methods ------------------------------------------------------
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);

			// SourceOver blends the antialiased text onto the already painted base image instead
			// of replacing its pixels.
			pe.Graphics.CompositingMode = CompositingMode.SourceOver;
			pe.Graphics.CompositingQuality = CompositingQuality.HighQuality;
			pe.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			PointF location = _isdown ? new PointF( 39f,  9f) :new PointF( 38f,  8f);

			// The font is created and disposed on each paint; the using statement covers only the
			// single DrawString call that follows.
			using (Font textFont = new Font("Arial", 11.5f, FontStyle.Regular))
			pe.Graphics.DrawString(Properties.Resources.WishList, 
				textFont, 
				_textBrush, 
				location);

			
			// The count is drawn at (150,10), or (151,11) while pressed, with Count passed as the
			// format argument to the WishListCount resource string.
			location = _isdown ? new PointF( 151f, 11f) : new PointF(150f, 10f);
			using (Font countFont = new Font("Arial", 8f, FontStyle.Regular))
			pe.Graphics.DrawString(string.Format(Properties.Resources.WishListCount, Count),
				countFont,
				_countBrush,
				location.X, location.Y);          

		}
		#endregion

		#region -- Properties ---------------------------------------------------
		/// <summary>
		/// The value is not range-checked; any int, including zero or a negative number, is
		/// formatted as it is.
		/// </summary>
		public int Count
		{
			get; set;
		}
		#endregion

		#region -- Other Code ---------------------------------------------------
		#endregion

		#region -- Component Designer generated code ----------------------------
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
