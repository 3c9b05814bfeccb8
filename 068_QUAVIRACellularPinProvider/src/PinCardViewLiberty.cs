/*
 * Builds one carrier's PIN card on the shared base template, with a single label holding
 * two-language instructions and terms. InitializeComponent creates label1, sets the title, turns
 * on AutoSize for the inherited amount label, places the logo at (392, 16) and loads its image
 * from this class's resources; the constructor then fills label1. Each SetChildIndex call in
 * InitializeComponent moves a control to index 0, so the last one moved, the logo, ends up drawn
 * above any control it overlaps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUAVIRA.CellularPinProvider
{
	public class PinCardViewLiberty : QUAVIRA.CellularPinProvider.aPinCardViewTemplateControl
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;

		public PinCardViewLiberty()
		{
			// label1 exists only after this call, so assigning its text any earlier would throw
			// NullReferenceException.
			InitializeComponent();
			// Blank lines separate the two language blocks, and all of it must fit the label's 464
			// by 224 area, since overflow is clipped.
			label1.Text=" English.  "+Environment.NewLine+Environment.NewLine+
						" 1. Call 1-800-311-2751 and follow directions. "+Environment.NewLine+
						" 2. Dial *1776 to get your minute balance. "+Environment.NewLine+Environment.NewLine+
						" No cash redemption value. Non-refundable.  "+Environment.NewLine+
						" Not responsible for lost or stolen pins. "+Environment.NewLine+
						" By using service, you agree to be bound by Liberty Wireless Terms and Conditions. "+Environment.NewLine+Environment.NewLine+
						" Spanish "+Environment.NewLine+Environment.NewLine+
						" 1. Llame al 1-800-311-2751 y siga las instrucciones.  "+Environment.NewLine+
						" 2. Marque *1776 para obtener balance de minutos.  "+Environment.NewLine+Environment.NewLine+
						" No puede cambiarse por dinero en efectivo. No reembolsable.  "+Environment.NewLine+
						" No nos responsabilizamos por tarjetas perdidas o robadas.   "+Environment.NewLine+
						" Al utilizar este servicio, usted acepta los términos y condiciones de Liberty Wireless. ";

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PinCardViewLiberty));
			this.label1 = new System.Windows.Forms.Label();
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
			this.lblAmount.AutoSize = true;
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(56, 42);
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
			this.lblTitle.Text = "Your Liberty PrePaid PIN #";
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
			this.logo.Location = new System.Drawing.Point(392, 16);
			this.logo.Name = "logo";
			this.logo.Size = new System.Drawing.Size(128, 48);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(40, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(464, 224);
			this.label1.TabIndex = 31;
			// 
			// PinCardViewLiberty
			// 
			this.Controls.Add(this.label1);
			this.Name = "PinCardViewLiberty";
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.lblPin, 0);
			this.Controls.SetChildIndex(this.lblAmount, 0);
			this.Controls.SetChildIndex(this.lblDateIssued, 0);
			this.Controls.SetChildIndex(this.lblControl, 0);
			this.Controls.SetChildIndex(this.label10, 0);
			this.Controls.SetChildIndex(this.label11, 0);
			this.Controls.SetChildIndex(this.label12, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.lblControlText, 0);
			this.Controls.SetChildIndex(this.lblDateIssuedText, 0);
			this.Controls.SetChildIndex(this.logo, 0);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
