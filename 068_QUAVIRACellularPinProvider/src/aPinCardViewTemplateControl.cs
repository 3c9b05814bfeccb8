using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	/// <summary>
	/// The common layout of every carrier card: the title, the carrier logo, the PIN, the amount,
	/// the control number and the issue date. Each carrier's card derives from it and adds its
	/// own instructions; the sold PIN data is shown in the labels as it is set.
	/// </summary>
	public class aPinCardViewTemplateControl : UserControl, IPinCardView
	{
		protected Label lblTitle;
		protected PictureBox logo;
		protected Label lblPin;
		protected Label lblAmount;
		protected Label lblControl;
		protected Label lblControlText;
		protected Label lblDateIssued;
		protected Label lblDateIssuedText;
		protected Label label10;
		protected Label label11;
		protected Label label12;
		protected Label label13;

		private string _information = String.Empty;
		private string _carrier = String.Empty;
		private double _amount;
		private DateTime _dateIssued;
		private Bitmap _picture;

		public aPinCardViewTemplateControl()
		{
			InitializeComponent();
		}

		public string PIN
		{
			get { return lblPin.Text; }
			set { lblPin.Text = value; }
		}

		public string Information
		{
			get { return _information; }
			set { _information = value ?? String.Empty; }
		}

		public double Amount
		{
			get { return _amount; }
			set
			{
				_amount = value;
				lblAmount.Text = value.ToString("C", CultureInfo.CurrentCulture);
			}
		}

		public string CarrierControlNumber
		{
			get { return lblControl.Text; }
			set { lblControl.Text = value; }
		}

		public DateTime DateIssued
		{
			get { return _dateIssued; }
			set
			{
				_dateIssued = value;
				lblDateIssued.Text = value.ToString("d", CultureInfo.CurrentCulture);
			}
		}

		public string Carrier
		{
			get { return _carrier; }
			set { _carrier = value ?? String.Empty; }
		}

		/// <summary>
		/// Draws the card as it is shown into a bitmap, which GetMyPicture then returns.
		/// </summary>
		public void TakeMyPicture()
		{
			Bitmap picture = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
			DrawToBitmap(picture, new Rectangle(0, 0, picture.Width, picture.Height));
			if (_picture != null)
				_picture.Dispose();
			_picture = picture;
		}

		/// <summary>
		/// The bitmap of the last TakeMyPicture, or null before the first one.
		/// </summary>
		public Bitmap GetMyPicture()
		{
			return _picture;
		}

		/// <summary>
		/// Shows the carrier logo stored as image bytes; no bytes leave the current logo.
		/// </summary>
		public void SetLogo(byte[] flatLogo)
		{
			if (flatLogo == null || flatLogo.Length == 0)
				return;
			using (MemoryStream stream = new MemoryStream(flatLogo))
			using (Image image = Image.FromStream(stream))
			{
				logo.Image = new Bitmap(image);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _picture != null)
			{
				_picture.Dispose();
				_picture = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.logo = new PictureBox();
			this.lblPin = new Label();
			this.lblAmount = new Label();
			this.lblControl = new Label();
			this.lblControlText = new Label();
			this.lblDateIssued = new Label();
			this.lblDateIssuedText = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.lblTitle.Location = new Point(16, 16);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(368, 24);
			// 
			// logo
			// 
			this.logo.Location = new Point(392, 16);
			this.logo.Name = "logo";
			this.logo.Size = new Size(128, 48);
			this.logo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.logo.TabStop = false;
			// 
			// lblPin
			// 
			this.lblPin.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.lblPin.Location = new Point(16, 48);
			this.lblPin.Name = "lblPin";
			this.lblPin.Size = new Size(368, 24);
			// 
			// lblAmount
			// 
			this.lblAmount.Location = new Point(16, 72);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new Size(120, 16);
			// 
			// lblControlText
			// 
			this.lblControlText.Location = new Point(16, 304);
			this.lblControlText.Name = "lblControlText";
			this.lblControlText.Size = new Size(96, 16);
			this.lblControlText.Text = "Control #:";
			// 
			// lblControl
			// 
			this.lblControl.Location = new Point(112, 304);
			this.lblControl.Name = "lblControl";
			this.lblControl.Size = new Size(160, 16);
			// 
			// lblDateIssuedText
			// 
			this.lblDateIssuedText.Location = new Point(280, 304);
			this.lblDateIssuedText.Name = "lblDateIssuedText";
			this.lblDateIssuedText.Size = new Size(80, 16);
			this.lblDateIssuedText.Text = "Date Issued:";
			// 
			// lblDateIssued
			// 
			this.lblDateIssued.Location = new Point(360, 304);
			this.lblDateIssued.Name = "lblDateIssued";
			this.lblDateIssued.Size = new Size(160, 16);
			// 
			// label10 .. label13: placed and filled by the carrier cards that use them
			// 
			this.label10.Name = "label10";
			this.label10.Size = new Size(0, 0);
			this.label11.Name = "label11";
			this.label11.Size = new Size(0, 0);
			this.label12.Name = "label12";
			this.label12.Size = new Size(0, 0);
			this.label13.Name = "label13";
			this.label13.Size = new Size(0, 0);
			// 
			// aPinCardViewTemplateControl
			// 
			this.BackColor = Color.White;
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.logo);
			this.Controls.Add(this.lblPin);
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.lblControlText);
			this.Controls.Add(this.lblControl);
			this.Controls.Add(this.lblDateIssuedText);
			this.Controls.Add(this.lblDateIssued);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label13);
			this.Name = "aPinCardViewTemplateControl";
			this.Size = new Size(536, 328);
			this.ResumeLayout(false);
		}
	}
}
