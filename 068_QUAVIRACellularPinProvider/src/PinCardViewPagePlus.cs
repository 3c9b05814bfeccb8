/*
 * Builds one carrier's PIN card on the shared base template with two labels: label2 for account
 * setup, calling and refill steps, and label3 for the liability notice. InitializeComponent
 * creates both labels, sets the title and logo placement and loads the logo. The constructor then
 * fills label2, while label3's text is fixed in InitializeComponent.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewPagePlus : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		/// <summary>
		/// Arial 8.25 pt at (24, 96), sized 488 by 160, and its text is assigned only in the
		/// constructor.
		/// </summary>
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Sits at (24, 280), below label2, in a single strip 24 pixels high.
		/// </summary>
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.IContainer components;

		public PinCardViewPagePlus()
		{
			// Both labels are null before this call, so the label2 assignment must follow it.
			InitializeComponent();
			label2.Text = "To initialize you account (and make your first call): "+Environment.NewLine+
						"* Dial the area code and telephone number you want to call and press send. Follow the voice prompts. "+Environment.NewLine+
						"* The last 4 digits of your first pin will be your pass code. Please retain this Pass Code to replenish you account in the future."+Environment.NewLine+
						"* For customer service please call 1-877-359-6695."+Environment.NewLine+Environment.NewLine+
						"To Place Call:"+Environment.NewLine+
						"* Dial the area code and telephone number you want to call and press send."+Environment.NewLine+Environment.NewLine+
						"To Replenish Your Account:"+Environment.NewLine+
						"* Dial #REP (#737) or 1-877-359-6695 from your phone and follow the voice prompts.";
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewPagePlus));
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your PagePlus PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			this.logo.Location = new System.Drawing.Point(400, 24);
			this.logo.Size = new System.Drawing.Size(120, 64);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(24, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(488, 160);
			this.label2.TabIndex = 31;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 280);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(368, 24);
			this.label3.TabIndex = 32;
			this.label3.Text = @"Page Plus Cellular is not responsible for lost, stolen or misplaced cards. This card is non-transferable, non-refundable. ";
			// 
			// PinCardViewPagePlus
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblDateIssuedText,
																		  this.lblControlText,
																		  this.label13,
																		  this.logo,
																		  this.label12,
																		  this.label11,
																		  this.label10,
																		  this.lblControl,
																		  this.lblDateIssued,
																		  this.lblAmount,
																		  this.lblPin,
																		  this.lblTitle,
																		  this.label3,
																		  this.label2});
			this.Name = "PinCardViewPagePlus";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
