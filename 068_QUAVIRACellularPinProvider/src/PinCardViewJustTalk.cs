/*
 * Builds one carrier's printable PIN card from the shared labels and logo of the base template
 * control, and adds its own instruction label. The constructor first runs InitializeComponent,
 * which creates label1 and label7, sets the card title and loads this class's logo image from its
 * own resources. It then replaces label1's short heading with the full multi-line loading steps
 * and terms. Dispose releases the components container, when one exists, before the base control's
 * resources.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewJustTalk : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		/// <summary>
		/// Holds the loading steps and terms, placed at (24, 72) and sized 496 by 240 pixels below
		/// the title area.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private System.ComponentModel.Container components;

		public PinCardViewJustTalk()
		{
			// Must stay first, because label1 is null until InitializeComponent creates it, so
			// setting its text earlier would throw NullReferenceException. The short heading set
			// in there is overwritten just below.
			InitializeComponent();
			// Environment.NewLine breaks the lines. The label does not grow, so text past its 496
			// by 240 area is cut off, and longer text needs a larger size.
			label1.Text="How to Load your PIN:"+ Environment.NewLine+
				"1) Dial 1-866-522-2190" + Environment.NewLine+
				"2) Press 1 for an Existing Customer." + Environment.NewLine+
				"3) Enter Your 10-Digit Prepaid Wireless Local Phone Number" + Environment.NewLine+
				"(NOT your Personal Toll-Free Number if you have one)" + Environment.NewLine+
				"4) Press 1 to Add Airtime. " + Environment.NewLine+
				"5) Press 1 to Transfer Time from a Prepaid Card. " + Environment.NewLine+
				"6) Please Enter Your 4-Digit Personal Identification Number. (Number is 1212)" + Environment.NewLine+
				"7) Enter 866-522-2190 (this is your toll free number on the back of the card)" + Environment.NewLine+
				"8) Scratch Off and enter your new 10 Digit PIN #." + Environment.NewLine+
				"9) Wait and Then Press 1 to Confirm. " + Environment.NewLine + Environment.NewLine+
				"Any questions? Please call our Customer Service: 1-866-441-2355 " + Environment.NewLine + Environment.NewLine+
				"The purchase and use of JusTalk prepaid wireless PIN's are subject to Terms and conditions of service included in the box. Prepaid wirelessPIN's are not refundable and have no cash redemption value. Airtime rate plans and charges are subject to change without prior notice."+Environment.NewLine+
				"The JusTalk name, logo and related trademarks, service marks,and taglines owned by Cellcom Tech, Inc., are registered and/or used in the U.S. and many foreign countries. All Rights Reserved.";
			}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose call, where disposing is
			// true; from a finalizer only the base call runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs last in every case, so the base control cleans up after this class's container.
			base.Dispose( disposing );
		}
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewJustTalk));
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label12
			// 
			this.label12.Name = "label12";
			// 
			// label11
			// 
			this.label11.Name = "label11";
			// 
			// label10
			// 
			this.label10.Name = "label10";
			// 
			// lblControl
			// 
			this.lblControl.Name = "lblControl";
			// 
			// lblDateIssued
			// 
			this.lblDateIssued.Name = "lblDateIssued";
			// 
			// lblAmount
			// 
			this.lblAmount.Name = "lblAmount";
			// 
			// lblPin
			// 
			this.lblPin.Name = "lblPin";
			// 
			// label13
			// 
			this.label13.Name = "label13";
			// 
			// lblTitle
			// 
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Text = "Your JustTalk PrePaid PIN #";
			// 
			// lblControlText
			// 
			this.lblControlText.Name = "lblControlText";
			// 
			// lblDateIssuedText
			// 
			this.lblDateIssuedText.Name = "lblDateIssuedText";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Image)(resources.GetObject("logo.Image")));
			this.logo.Name = "logo";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 72);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(496, 240);
			this.label1.TabIndex = 0;
			this.label1.Text = "How to Load your PIN:";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.TabIndex = 30;
			// 
			// PinCardViewJustTalk
			// 
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label1);
			this.Name = "PinCardViewJustTalk";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.lblPin, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.logo, 0);
			this.Controls.SetChildIndex(this.lblAmount, 0);
			this.Controls.SetChildIndex(this.lblControl, 0);
			this.Controls.SetChildIndex(this.lblDateIssued, 0);
			this.Controls.SetChildIndex(this.lblControlText, 0);
			this.Controls.SetChildIndex(this.lblDateIssuedText, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
