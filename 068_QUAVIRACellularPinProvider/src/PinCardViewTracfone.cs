/*
 * Builds one carrier's PIN card on the shared base template by adding a 464 by 208 label at (40,
 * 88) with step-by-step airtime loading instructions. InitializeComponent also turns on AutoSize
 * for the inherited amount label, so its 56 by 39 size is only a starting value that its text
 * replaces. It then retitles the card and loads the logo from this class's resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewTracfone : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewTracfone()
		{
			// Must run before the label1 assignment below, since label1 is created here.
			InitializeComponent();
			// The continuation lines start with extra spaces so that the two steps split over two
			// lines line up under their bullet text.
			label1.Text = " * Dial 1-800-867-7183.  "+Environment.NewLine+
						" * For English press 1, Spanish press 2. "+Environment.NewLine+
						" * Select '2' to add airtime to your Tracfone. "+Environment.NewLine+
						" * Press '1' to enter the Automated System.  "+Environment.NewLine+
						" * Power your Tracfone On. "+Environment.NewLine+
						" * Enter your 11-digit ESN/SN Number. Press #. "+Environment.NewLine+
						" * Enter 15-digit Airtime Pin Number. Press #. "+Environment.NewLine+
						" * You will hear 'your Pin denomination.'  "+Environment.NewLine+
						" * The automated system will provide detailed instructions  "+Environment.NewLine+
						"   on how to program the airtime to your Tracfone Handset.  "+Environment.NewLine+
						" * Once programming is completed,   "+Environment.NewLine+
						"   Power your handset Off and On to verify the minutes added. ";
		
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewTracfone));
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblAmount
			// 
			this.lblAmount.AutoSize = true;
			this.lblAmount.Size = new System.Drawing.Size(56, 39);
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your Tracfone PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			this.logo.Location = new System.Drawing.Point(392, 16);
			this.logo.Size = new System.Drawing.Size(128, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 88);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 208);
			this.label1.TabIndex = 31;
			// 
			// PinCardViewTracfone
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
			this.Name = "PinCardViewTracfone";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
