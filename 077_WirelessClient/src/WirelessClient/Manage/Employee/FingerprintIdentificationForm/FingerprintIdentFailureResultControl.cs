namespace WirelessClient.Manage.Employee.FingerprintIdentificationForm
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Shown in the punch screen when a finger was not identified or the punch failed; the
    /// message (which can be empty) says why.
    /// </summary>
    public class FingerprintIdentFailureResultControl : UserControl
    {
        private IContainer components;
        private Label lblFailureHeader;
        private Label lblMessage;
        private PictureBox pictureBox1;

        public FingerprintIdentFailureResultControl(string message)
        {
            this.InitializeComponent();
            this.lblMessage.Text = message ?? string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFailureHeader = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // lblFailureHeader
            this.lblFailureHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFailureHeader.Location = new System.Drawing.Point(76, 14);
            this.lblFailureHeader.Name = "lblFailureHeader";
            this.lblFailureHeader.Size = new System.Drawing.Size(235, 16);
            this.lblFailureHeader.TabIndex = 0;
            this.lblFailureHeader.Text = "The employee was not identified.";
            // lblMessage
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblMessage.Location = new System.Drawing.Point(76, 36);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(235, 120);
            this.lblMessage.TabIndex = 1;
            // pictureBox1
            this.pictureBox1.Image = global::WirelessClient.Properties.Resources.NotIdentified;
            this.pictureBox1.Location = new System.Drawing.Point(13, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 61);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // FingerprintIdentFailureResultControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblFailureHeader);
            this.Location = new System.Drawing.Point(10, 30);
            this.Name = "FingerprintIdentFailureResultControl";
            this.Size = new System.Drawing.Size(314, 160);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
