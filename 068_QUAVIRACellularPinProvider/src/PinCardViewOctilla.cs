/*
 * Builds one carrier's PIN card on the shared base template. All of its content, including the
 * bold centred toll-free line and the dialing instructions, is fixed inside InitializeComponent,
 * so the constructor sets no text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewOctilla : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewOctilla()
		{
			// Creates label1 and label4, sets the title and loads the logo image from this class's
			// resources.
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewOctilla));
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Text = "Your Octilla PrePaid PIN #";
			// 
			// logo
			// 
			this.logo.Image = ((System.Drawing.Bitmap)(resources.GetObject("logo.Image")));
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(48, 128);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(448, 144);
			this.label4.TabIndex = 32;
			this.label4.Text = "DIALING INSTRUCTIONS\r\n\r\nFor International Calls: Dial 011, country code, city code and telephone number \r\n\r\nFor calls within the U.S., Canada or Caribbean: Dial 1+ area code and telephone number \r\n\r\nSpeed dial: dial your speed dial number followed by '#' \r\n\r\nMultiple calls: press '# #' to make another call  \r\n\r\nRedial: press '* #' ";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(30, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 17);
			this.label1.TabIndex = 33;
			this.label1.Text = "ONE NUMBER TO REMEMBER            800-OCTILLA         Toll-Free (800-628-4552) ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PinCardViewOctilla
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.label4,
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
																		  this.lblTitle});
			this.Name = "PinCardViewOctilla";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
