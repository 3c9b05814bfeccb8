/*
 * Displays a PIN card control supplied by the caller and prints it. The constructor builds the
 * layout, then docks the given card to fill pnlCardView. Printing takes two steps: btnPrint_Click
 * captures the card with TakeMyPicture, then PrintDocument.Print raises PrintPage, which draws the
 * image returned by GetMyPicture.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WW;
using QUAVIRA.CellularPinProvider;
using System.Drawing.Printing;

namespace WirelessClient.Manage.Sales.WirelessPrePaid
{
	public class WirelessPrePaidCardView : WirelessBaseForm
	{
		#region Members
		private aPinCardViewTemplateControl aPinCard;
		private System.Windows.Forms.Panel pnlButton;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Panel pnlCardView;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.ComponentModel.IContainer components;

		#endregion Members

		#region Constructors

		public WirelessPrePaidCardView(ApplicationClient applicationClient, aPinCardViewTemplateControl aPinCard)
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;

			InitializeComponent();

			// The card is attached only after InitializeComponent, because pnlCardView does not
			// exist until that call creates it.
			this.aPinCard = aPinCard;
			this.aPinCard.Dock = DockStyle.Fill;
			this.pnlCardView.Controls.Add(this.aPinCard);
		}

		#endregion Constructors

		#region Methods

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WirelessPrePaidCardView));
			this.pnlButton = new System.Windows.Forms.Panel();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnPrint = new System.Windows.Forms.Button();
			this.pnlCardView = new System.Windows.Forms.Panel();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.pnlButton.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButton
			// 
			this.pnlButton.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlButton.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnClose,
																					this.btnPrint});
			this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButton.Location = new System.Drawing.Point(0, 357);
			this.pnlButton.Name = "pnlButton";
			this.pnlButton.Size = new System.Drawing.Size(544, 40);
			this.pnlButton.TabIndex = 2;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnClose.Location = new System.Drawing.Point(448, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnPrint.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.Location = new System.Drawing.Point(336, 8);
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(96, 24);
			this.btnPrint.TabIndex = 0;
			this.btnPrint.Text = "Print";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// pnlCardView
			// 
			this.pnlCardView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlCardView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCardView.Name = "pnlCardView";
			this.pnlCardView.Size = new System.Drawing.Size(544, 357);
			this.pnlCardView.TabIndex = 3;
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// WirelessPrePaidCardView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(544, 397);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																			this.pnlCardView,
																			this.pnlButton});
			this.Name = "WirelessPrePaidCardView";
			this.Text = "Wireless Pre-Paid Card";
			this.Load += new System.EventHandler(this.WirelessPrePaidCardView_Load);
			this.pnlButton.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void WirelessPrePaidCardView_Load(object sender, System.EventArgs e)
		{
		}

		#endregion Methods

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// The captured image is drawn with its top-left corner at point (100, 50) of the print
			// graphics.
			e.Graphics.DrawImage(this.aPinCard.GetMyPicture(),100,50);
		}

		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The picture must be taken before Print, because PrintPage only reads it back
				// through GetMyPicture.
				this.aPinCard.TakeMyPicture();
				this.printDocument1.Print();
			}
			catch(Exception e1)
			{
				// A failure in capture or printing is logged, and the form remains open.
				ApplicationClient.WriteExceptionToLog(e1);
			}
		}
	}
}
