/*
 * Shows one legend entry: a small framed label whose back color is the swatch, next to a text
 * label. LegendColor and LegendText read and write those two labels directly and appear under
 * "Settings" in the designer's property grid, with a color picker for the swatch.
 */
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace MelreVex.Configuration.UIP
{
	public class LegentItem : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.ComponentModel.Container components = null;

		public LegentItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            this.ultraLabel1.Location = new System.Drawing.Point(2, 4);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(14, 12);
            this.ultraLabel1.TabIndex = 0;
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(18, 2);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(61, 14);
            this.ultraLabel2.TabIndex = 1;
            this.ultraLabel2.Text = "Description";
            // 
            // LegentItem
            // 
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "LegentItem";
            this.Size = new System.Drawing.Size(184, 18);
            this.ResumeLayout(false);

		}
		#endregion

		[Category("Settings")]
		[Description("Get or set legend item color")]
        [Editor(typeof(System.Drawing.Design.ColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Color LegendColor
		{
			get
			{
				// The color lives only in the swatch label's appearance, so changing that label's
				// appearance elsewhere also changes this value.
				return this.ultraLabel1.Appearance.BackColor;
			}

			set
			{
				this.ultraLabel1.Appearance.BackColor = value;
			}
		}

		[Category("Settings")]
		[Description("Get or set legend item text")]
		public string LegendText
		{
			get
			{
				// The text label sizes itself automatically, so longer text widens the label,
				// though the control keeps its designed size.
				return this.ultraLabel2.Text;
			}

			set 
			{
				this.ultraLabel2.Text = value;
			}
		}
	}
}
