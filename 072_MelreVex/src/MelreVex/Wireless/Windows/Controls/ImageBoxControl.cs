/*
 * Shows an image centered in a PictureBox that fills the control. Assigning Image stores a copy
 * scaled to fit the control's current size with its aspect ratio kept, and disposes the copy shown
 * before; assigning null only removes the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace MelreVex.Wireless.Windows.Controls
{
	/// <summary>
	/// Summary description for ImageBoxControl.
	/// </summary>
	public class ImageBoxControl : ScrollableControl
	{
		private PictureBox pictureBox = new PictureBox();
		public ImageBoxControl()
		{
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
			this.pictureBox.Dock = DockStyle.Fill;
			this.Controls.Add(this.pictureBox);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public Image Image
		{
			get
			{
				return this.pictureBox.Image;
			}
			set
			{
				// The getter returns the scaled copy, not the assigned image. The caller keeps the
				// image it passed in, while the previous copy is disposed here only after the new
				// one is in place.
				if (value != null)
				{
					Image oldImage = pictureBox.Image;
					pictureBox.Image = ScaleImage(value,this.Size);
					if (oldImage != null) oldImage.Dispose();
				}
				else
				{
					pictureBox.Image = null;
				}
			}
		}
		
		/// <summary>
		/// Uses the smaller of the width and height ratios so the whole image fits. For a 200x100
		/// control and a 400x400 image the ratios are 0.5 and 0.25, so the copy is 100x100.
		/// </summary>
		private Image ScaleImage(Image image, Size size)
		{
			int newWidth = size.Width;
			int newHeight = size.Height;
			double xRatio = (double)newWidth / image.Width;
			double yRatio = (double)newHeight / image.Height;
			double ratio = Math.Min(xRatio, yRatio);
			int realNewWidth = Math.Max(1, (int)(image.Width * ratio));
			int realNewHeight = Math.Max(1, (int)(image.Height * ratio));
			// A very small box could round a side down to 0, so each side is kept at least 1.
			Bitmap newImage = new Bitmap(realNewWidth, realNewHeight);
			using (Graphics g = Graphics.FromImage(newImage))
			{
				g.DrawImage(image, 0, 0, realNewWidth,realNewHeight);
			}
			return newImage;
		}
	}
}
