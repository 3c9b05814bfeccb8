/*
 * A modal, read-only dialog that shows an error text. Callers use the static helper, which
 * requires an owner form, shows the dialog and disposes it once it closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using WirelessClient;

namespace ValnoLia.Client.ImportSlip
{
	internal class ErrorReportForm : WirelessBaseForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.TextBox txtError;
		private System.Windows.Forms.Label bvlSeparator;
		private System.Windows.Forms.Label lblError;

        internal static void ShowErrorReport(Form parent, string errorText)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent", "Please specify parent form.");
            }
            using (ErrorReportForm viewer = new ErrorReportForm())
            {
                viewer.txtError.Text = errorText;
                viewer.ShowDialog(parent);
            }
        }
        
        internal ErrorReportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            Icon = ApplicationClient.ApplicationMainForm.Icon;
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are released only on explicit disposal; the base form
			// then frees its own resources.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        
		private void InitializeComponent()
		{
            this.btnOK = new System.Windows.Forms.Button();
            this.txtError = new System.Windows.Forms.TextBox();
            this.bvlSeparator = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(206, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // txtError
            // 
            this.txtError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtError.Location = new System.Drawing.Point(11, 30);
            this.txtError.Multiline = true;
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtError.Size = new System.Drawing.Size(270, 216);
            this.txtError.TabIndex = 1;
            // 
            // bvlSeparator
            // 
            this.bvlSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bvlSeparator.Location = new System.Drawing.Point(11, 257);
            this.bvlSeparator.Name = "bvlSeparator";
            this.bvlSeparator.Size = new System.Drawing.Size(270, 2);
            this.bvlSeparator.TabIndex = 2;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Location = new System.Drawing.Point(11, 11);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(29, 13);
            this.lblError.TabIndex = 3;
            this.lblError.Text = "Error";
            // 
            // ErrorReportForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 301);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.bvlSeparator);
            this.Controls.Add(this.txtError);
            this.Controls.Add(this.btnOK);
            this.Name = "ErrorReportForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Error Report";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
