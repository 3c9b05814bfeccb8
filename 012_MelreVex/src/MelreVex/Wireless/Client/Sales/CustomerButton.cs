/*
 * Paints a customer summary over the base ImageButton image. The name, two address lines and the
 * balance are each shortened or sized to fit, then drawn in one blue brush. Setting the four
 * string properties does not repaint the control; their values are read only inside OnPaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;


namespace MelreVex.Wireless.Client.Sales
{
    internal class CustomerButton : ImageButton
    {
        /// <summary>
        /// One brush per button, reused for the name, address and balance text.
        /// </summary>
        private SolidBrush _addressBrush = new SolidBrush(Color.FromArgb(78, 123, 162));

        public CustomerButton()
            : base()
        {
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            pe.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
            pe.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Every other text position is an offset from this anchor, so the whole block moves
            // one pixel right and down together while _isdown is set.
            PointF pointText = _isdown ? new PointF(121, 10) : new PointF(120, 9);

            // A null or empty CustomerName leaves this empty string to be drawn.
            var name = string.Empty;

            if (!string.IsNullOrEmpty(CustomerName))
            {
                name = CustomerName;

                // Names longer than 22 characters keep only 20 characters plus "...". A
                // 23-character name therefore stays 23 characters long, while a 22-character name
                // is drawn unchanged.
                if (name.Length > 22)
                {
                    name = name.Substring(0, 20) + "...";
                }
            }

            // Each address line over 25 characters becomes its first 25 characters plus "..." (28
            // in all). A null or shorter line is passed through as it is.
            var line1 = CustomerAddressLine1 != null && CustomerAddressLine1.Length > 25 
                ? CustomerAddressLine1.Substring(0, 25) + "..." 
                : CustomerAddressLine1;

            var line2 = CustomerAddressLine2 != null && CustomerAddressLine2.Length > 25 
                ? CustomerAddressLine2.Substring(0, 25) + "..." 
                : CustomerAddressLine2;

            using (var nameFont = new Font("Arial", 11.5f, FontStyle.Bold))
            {
                pe.Graphics.DrawString(name, nameFont, _addressBrush, pointText);
            }
            using (var addressFont = new Font("Arial", 9.5f, FontStyle.Regular))
            {
                // The address lines sit 25 and 40 pixels below the name, in the same column.
                pe.Graphics.DrawString(line1, addressFont, _addressBrush, pointText.X, pointText.Y + 25);
                pe.Graphics.DrawString(line2, addressFont, _addressBrush, pointText.X, pointText.Y + 40);
            }

            // The balance font shrinks and its x offset shifts with its length. "$1,234,567.89"
            // (13 characters) is drawn in 9pt at +200, and "$12,345.67" (10 characters) in 10.5pt
            // at +210. Nine or fewer characters, including a null Balance, use 12pt at +215.
            if (Convert.ToString(Balance ?? string.Empty).Length > 12)
            {
                using (var balanceFont = new Font("Arial", 9f, FontStyle.Bold))
                {
                    pe.Graphics.DrawString(Balance, balanceFont, _addressBrush, pointText.X + 200, pointText.Y + 25);
                }
            }
            else
                if (Convert.ToString(Balance ?? string.Empty).Length > 9)
                {
                    using (var balanceFont = new Font("Arial", 10.5f, FontStyle.Bold))
                    {
                        pe.Graphics.DrawString(Balance, balanceFont, _addressBrush, pointText.X + 210, pointText.Y + 25);
                    }
                }
                else
                {
                    using (var balanceFont = new Font("Arial", 12, FontStyle.Bold))
                    {
                        pe.Graphics.DrawString(Balance, balanceFont, _addressBrush, pointText.X + 215, pointText.Y + 25);
                    }
                }
        }

        public string CustomerName { get; set; }
        public string CustomerAddressLine1 { get; set; }
        public string CustomerAddressLine2 { get; set; }
        public string Balance { get; set; }
    }
}
