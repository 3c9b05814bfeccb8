/*
 * Builds one carrier's PIN card on the shared base template, where a 368 by 200 label at (88, 96)
 * carries the numbered loading steps and airtime terms. InitializeComponent creates that label,
 * retitles the card and loads a Bitmap logo from this class's resources. It then registers every
 * inherited and local control in a single AddRange call, and the order of that list decides
 * stacking where controls overlap. The constructor fills the label's text afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewLocus : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewLocus()
		{
			// Creates label1. The text assignment below would throw NullReferenceException if it
			// were moved above this call.
			InitializeComponent();
			// Lines are joined with Environment.NewLine. Text beyond the label's 200-pixel height
			// is cut off rather than enlarging the control, so new lines need a matching size
			// change.
			label1.Text = " 1. Dial 1-888-525-4581 from any phone.  "+Environment.NewLine+
						" 2. Choose the Language option. "+Environment.NewLine+
						" 3. Enter your 10-Digit wireless phone number. "+Environment.NewLine+
						" 4. Press 1 at the Main Menu to add your prepay pin. "+Environment.NewLine+
						" 5. Enter your 4-Digit personal Identification number.  "+Environment.NewLine+
						" 6. Enter 888-525-4581 when prompted for toll free number. "+Environment.NewLine+
						" 7. Enter your 10-Digit prepay pin. "+Environment.NewLine+
						" \t8. Press 1 to Confirm. "+Environment.NewLine+Environment.NewLine+
						" For Customer Service dial 1-800-547-9701. "+Environment.NewLine+Environment.NewLine+
						" Airtime Expires 90 days after replenishment."+Environment.NewLine+
						" Call Plus Wireless is not responsible for lost or stolen card. "+Environment.NewLine+
						" Any existing balance will be carried over to the new expiration date "+Environment.NewLine+
						" if the new pin is added before the current balance expires.  "+Environment.NewLine+
						" Airtime is non-refundable and non-transferable.  ";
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewLocus));
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your  Locus  PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			this.logo.Location = new System.Drawing.Point(392, 16);
			this.logo.Size = new System.Drawing.Size(128, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(88, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 200);
			this.label1.TabIndex = 31;
			// 
			// PinCardViewLocus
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
			this.Name = "PinCardViewLocus";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
