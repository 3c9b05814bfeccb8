using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using Infragistics.Win.Misc;
using Infragistics.Win;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Makes the TableLayoutPanel Transparent. The associated Property should be checked in the Control so that it appears transparent in the designer
    /// </summary>
    public class TransparentTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Gets or sets a value indicating whether the control has a transparent background.
        /// </summary>
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Appearance")]
        [Description("Marks the control as transparent")]
        public bool IsTransparent { get; set; }

		protected override void OnPaint(
	    PaintEventArgs pevent)
		{
			// The panel is always filled with the theme fill color, whatever IsTransparent is set
			// to.
			pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (Brush brush = new SolidBrush(
			Color.FromArgb(54,101,144)))
			{
				pevent.Graphics.FillRectangle(brush, 
				this.ClientRectangle);
			}
		}
		
        /// <summary>
        /// Overrides the paint background. Eliminating the paint background will not cause the control to be transparent
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            // When transparent, the background is not painted, so what lies underneath shows
            // through.
            if (IsTransparent)
            {
                return;
            }
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Overrides the Move method. Force the control to move
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMove(EventArgs e)
        {
            // The handle is recreated on move so the newly exposed background is repainted. The
            // base OnMove, and its Move event, then does not run.
            if (IsTransparent)
            {
                this.RecreateHandle();
                return;
            }
            base.OnMove(e); // Calls OnMove.
        }

        /// <summary>
        /// Helps create the windows handle
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which paints the window after its siblings so they
                // show through. The other extended styles from the base class are kept.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        
    }

    /// <summary>
    /// Makes the UltraPanel Transparent. The associated Property should be checked in the Control so that it appears transparent in the designer
    /// </summary>
    internal class TransparentUltraPanel : UltraPanel
    {

        /// <summary>
        /// Overrides the paint background. Eliminating the paint background will not cause the control to be transparent
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Overrides the Move method.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMove(EventArgs e)
        {
            // The base OnMove is never called, so Move is not raised. Each move recreates the
            // handle so the see-through area is repainted.
            base.RecreateHandle();
        }

        /// <summary>
        /// Helps create the windows handle
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_TRANSPARENT, which replaces all other extended styles.
                cp.ExStyle = 0x20;
                return cp;
            }
        }
    }

        
}
