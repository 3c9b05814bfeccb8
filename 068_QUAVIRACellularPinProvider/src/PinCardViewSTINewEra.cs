/*
 * Builds one carrier's PIN card on the shared base template with one wide label for calling steps,
 * surcharges and card terms. InitializeComponent creates the label at (24, 80) with a size of 496
 * by 224, sets the title, places the logo and loads it from this class's resources. The
 * constructor then supplies the label's text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewSTINewEra : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		/// <summary>
		/// The only control this class adds; every other control it touches comes from the base
		/// template.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewSTINewEra()
		{
			// label1 is null until this call creates it, so the text below has to come after it.
			InitializeComponent();
			// The long fee paragraph is a single line of text, so the label's word wrap decides
			// where it breaks. If it runs past 224 pixels, the end is clipped.
			label1.Text = "USING A TOUCH TONE PHONE"+Environment.NewLine+
						"DIAL: 1-800-805-0661 / MARQUE: 1-800-805-1498"+Environment.NewLine+Environment.NewLine+
						" 1. When prompted, enter your PIN number:"+Environment.NewLine+
						" 2. Calls within United States, To Canada or the Carribean: Dial 1 + area code + number"+Environment.NewLine+
						" 3. For calls to any other country: Dial 011 + country code + city code + telephone number"+Environment.NewLine+
						" 4. To make another call do not hang up. Press ** "+Environment.NewLine+Environment.NewLine+
						"When using a toll free number from a pay phone a $ 0.65 per call surcharge will apply. Service fees may apply. A semi monthly fees of $ 0.59 may apply. Application of surcharges and fees will have the effect of reducing total minutes actually received on the card from the minutes announced. Calls placed to mobile telephones may be billed at a higher rate. Calls from payphones are charged at a higher rate per minute. Cards are not returnable or exchangeable and have no cash redemption value. Prices and fees are subject to change without notice. Call time is deducted in three-minute increments. Card expires 3 months after first use. ";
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewSTINewEra));
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your  STI  New Era  PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			this.logo.Location = new System.Drawing.Point(392, 16);
			this.logo.Size = new System.Drawing.Size(128, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(496, 224);
			this.label1.TabIndex = 31;
			// 
			// PinCardViewSTINewEra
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
			this.Name = "PinCardViewSTINewEra";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
