/*
 * Builds one carrier's PIN card on the shared base template by adding a 416 by 216 label at (64,
 * 80). The constructor fills that label with recharge instructions and terms after
 * InitializeComponent has created it and loaded this class's logo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewSTIMobile : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewSTIMobile()
		{
			InitializeComponent();
			// After the dialing line, four consecutive NewLines leave three blank lines before the
			// terms paragraph, which the label wraps to its 416-pixel width.
			label1.Text = " Dial *211 from your STi Mobile cell phone & follow the easy instructions.  "+Environment.NewLine+Environment.NewLine+
						  Environment.NewLine+Environment.NewLine+ "You agree to be bound by the STI Mobile Terms and Conditions. Not responsible for lost or stolen pins. Non-Refundable. No cash redemption value or cash refunds. Recharge Pins number may be invalidated at any time if not paid for by retailer. All rates and fees are subject to change without notice. Visit stimobile.com for current rates and information. For Customer care call 1-800-784-3277 "+Environment.NewLine;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewSTIMobile));
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your  STI  Mobile  PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			this.logo.Location = new System.Drawing.Point(392, 16);
			this.logo.Size = new System.Drawing.Size(128, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(64, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(416, 216);
			this.label1.TabIndex = 31;
			// 
			// PinCardViewSTIMobile
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.logo,
																		  this.lblDateIssuedText,
																		  this.lblControlText,
																		  this.label13,
																		  this.label12,
																		  this.label11,
																		  this.label10,
																		  this.lblControl,
																		  this.lblDateIssued,
																		  this.lblAmount,
																		  this.lblPin,
																		  this.lblTitle,
																		  this.label1});
			this.Name = "PinCardViewSTIMobile";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
