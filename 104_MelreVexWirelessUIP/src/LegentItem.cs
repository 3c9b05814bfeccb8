/*
 * A legend entry made of a small bordered swatch label followed by an auto-sized description
 * label; LegendColor and LegendText read and write those two labels directly.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;

namespace MelreVex.Wireless.UIP
{
	public class LegentItem : System.Windows.Forms.UserControl
	{
		#region Members

		/// <summary>
		/// Swatch whose appearance back colour is the legend colour.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		/// <summary>
		/// Description label; AutoSize lets it grow beyond its 61-pixel design width for longer
		/// text.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors

		public LegentItem():base()
		{
			InitializeComponent();
		}
		#endregion

		#region Methods
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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
			this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraLabel1.Location = new System.Drawing.Point(2, 4);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(14, 12);
			this.ultraLabel1.TabIndex = 0;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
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

		#region LegendColor(property)
		/// <summary>
		/// The value lives only in the swatch's Appearance.BackColor; the ColorEditor attribute
		/// gives the property grid a colour picker.
		/// </summary>
		[Category("Settings")]
		[Description("Get or set legend item color")]
		[Editor(typeof(ColorEditor),typeof(UITypeEditor))]
		public System.Drawing.Color LegendColor
		{
			get
			{
				return ultraLabel1.Appearance.BackColor;
			}
			set
			{
				ultraLabel1.Appearance.BackColor = value;
			}
		}
				 


		#endregion 

		#region LegendText(property)
		[Category("Settings")]
		[Description("Get or set legend item text")]
		public string LegendText
		{
			get 
			{
				return ultraLabel2.Text;
			}
			set
			{
				// Assigns straight to the label, which resizes itself to fit.
				ultraLabel2.Text = value;
			}
		}
		#endregion 

		#endregion 
	}
}
