/*
 * Shows an error message in a fixed-size dialog that is hosted as an MDI child of the application
 * client, with a button that grows the window to reveal a multiline details box. The constructor
 * builds the controls before it fills in the message label and the details text, so both strings
 * land in controls that already exist. The details button tracks its open or closed state only
 * through its own caption.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WW.Controls;
using ValnoLia.Client.Common;
using ValnoLia.Service.Contract;

using WirelessClient;
using Infragistics.Win.UltraWinGrid;
using System.Resources;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Common;

namespace WirelessClient
{
	/// <summary>
	/// Summary description for ApplicationErrorScreen.
	/// </summary>
    public class ApplicationErrorScreen : WirelessBaseForm
	{
		#region Private Variables
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Button btnDetails;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtDetails;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #endregion
        #region Constructor Methods
        public ApplicationErrorScreen( ApplicationClient applicationClient, string message, string details)
        {
            InitializeComponent();
            this.applicationClient = applicationClient;
            // Setting MdiParent requires applicationClient to be a form that is an MDI container,
            // or WinForms throws here.
            this.MdiParent = applicationClient;
            lblError.Text = message;
            txtDetails.Text = details;
        }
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
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ApplicationErrorScreen));
            this.lblError = new System.Windows.Forms.Label();
            this.btnDetails = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtDetails = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblError
            // 
            this.lblError.Location = new System.Drawing.Point(80, 11);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(303, 47);
            this.lblError.TabIndex = 0;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDetails
            // 
            this.btnDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnDetails.Image")));
            this.btnDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDetails.Location = new System.Drawing.Point(172, 79);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(115, 23);
            this.btnDetails.TabIndex = 1;
            this.btnDetails.Text = "Show Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(298, 79);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtDetails
            // 
            this.txtDetails.Location = new System.Drawing.Point(14, 120);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.Size = new System.Drawing.Size(365, 122);
            this.txtDetails.TabIndex = 3;
            this.txtDetails.Text = "";
            // 
            // label1
            // 
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 25);
            this.label1.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(3, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(392, 2);
            this.label2.TabIndex = 5;
            this.label2.Text = "label2";
            // 
            // ApplicationErrorScreen
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(393, 109);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.lblError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ApplicationErrorScreen";
            this.Text = "Application Error";
            this.ResumeLayout(false);

        }
		#endregion
        #endregion 
        #region Events
        private void btnDetails_Click(object sender, System.EventArgs e)
        {
            // The caption is the only state, so changing "Show Details" in the designer would
            // break this check. At a height of 280 the details box is fully visible, since it
            // starts at y 120 and ends at 242. At 137 the window cuts off just above it.
            if (btnDetails.Text == "Show Details")
            {
                btnDetails.Text = "Hide Details";
                this.Height = 280;
                txtDetails.Visible = true;
            }
            else
            {
                btnDetails.Text = "Show Details";
                this.Height = 137;
                txtDetails.Visible = false;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Closing the MDI child is the only way this dialog ends. Nothing is returned to the
            // caller.
            this.Close();
        }
        #endregion
    }
}
