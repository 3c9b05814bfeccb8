/*
 * A fixed, topmost dialog without control box or taskbar entry that shows an image and a
 * please-wait message. It has no button or code of its own that closes it, so the code that opens
 * it has to close it.
 */
using MelreVex.Wireless.Client;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WirelessClient.Dialogs
{
	/// <summary>
	/// Summary description for DialogRequestWait.
	/// </summary>
	public class WaitRequestDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lbDialogMessage;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public WaitRequestDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
            {
                if (components != null)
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
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(WaitRequestDialog));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbDialogMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(manager.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lbDialogMessage
            // 
            this.lbDialogMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbDialogMessage.Location = new System.Drawing.Point(40, 0);
            this.lbDialogMessage.Name = "lbDialogMessage";
            this.lbDialogMessage.Size = new System.Drawing.Size(242, 32);
            this.lbDialogMessage.TabIndex = 2;
            this.lbDialogMessage.Text = "Please wait , data request processing ...";
            this.lbDialogMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WaitRequestDialog
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Slider;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(282, 32);
            this.ControlBox = false;
            this.Controls.Add(this.lbDialogMessage);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitRequestDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wait";
            this.TopMost = true;
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// keyData holds the key code plus modifier flags, and masking with Keys.KeyCode isolates
        /// the key. Alt+F4 (F4 combined with Alt) therefore returns true as handled and is not
        /// passed on, so it does not close the dialog.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData & Keys.KeyCode) == Keys.F4 && (keyData & Keys.Alt) == Keys.Alt)
                return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }
	}
}
