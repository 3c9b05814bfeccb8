/*
 * Shows the result of a successful fingerprint identification. The constructor lays out the labels
 * first, then appends quoted values to their captions: the employee's name, the store name, and
 * three fields split from the punch result string.
 */
namespace WirelessClient.Manage.Employee.FingerprintIdentificationForm
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FingerprintIdentSuccessResultControl : UserControl
    {
        private IContainer components;
        private Label lblEmplHeader;
        private Label lblTimeHeader;
        private Label lblOperPerHeader;
        private Label lblStoreHeader;
        private PictureBox pictureBox1;
        private Label lblTimeZoneHeader;

        public FingerprintIdentSuccessResultControl(MelreVex.Wireless.Business.User user, string storeName, string punchResult)
        {
            this.InitializeComponent();

            // The fields are read as operation, time and time zone; fewer than three makes the
            // indexing below throw.
            string[] punchResultArr = punchResult.Split(new string[] { "||" }, System.StringSplitOptions.None);

            this.lblEmplHeader.Text += "  \"" + user.FirstName + " " + user.LastName + "\"";
            this.lblStoreHeader.Text += "  \"" + storeName + "\"";
            if (!string.IsNullOrEmpty(punchResultArr[1]))
            {
                // Drops the first 11 characters of the time field. A 20-character field keeps its
                // last 9; a non-empty field shorter than 11 throws.
                this.lblTimeHeader.Text += "  \"" + punchResultArr[1].Substring(11, punchResultArr[1].Length - 11) + "\"";
            }

            if (!string.IsNullOrEmpty(punchResultArr[2]))
            {
                // Likewise drops the first 16 characters of the time zone field.
                this.lblTimeZoneHeader.Text += "  \"" + punchResultArr[2].Substring(16, punchResultArr[2].Length - 16) + "\"";
            }

            if (!string.IsNullOrEmpty(punchResultArr[0]))
            {
                this.lblOperPerHeader.Text += "  \"" + punchResultArr[0] + "\"";
            }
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
            this.lblEmplHeader = new System.Windows.Forms.Label();
            this.lblTimeHeader = new System.Windows.Forms.Label();
            this.lblOperPerHeader = new System.Windows.Forms.Label();
            this.lblStoreHeader = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTimeZoneHeader = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // lblEmplHeader
            this.lblEmplHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblEmplHeader.Location = new System.Drawing.Point(76, 14);
            this.lblEmplHeader.Name = "lblEmplHeader";
            this.lblEmplHeader.Size = new System.Drawing.Size(235, 16);
            this.lblEmplHeader.TabIndex = 0;
            this.lblEmplHeader.Text = "Employee:";
            // lblTimeHeader
            this.lblTimeHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeHeader.Location = new System.Drawing.Point(76, 80);
            this.lblTimeHeader.Name = "lblTimeHeader";
            this.lblTimeHeader.Size = new System.Drawing.Size(235, 16);
            this.lblTimeHeader.TabIndex = 1;
            this.lblTimeHeader.Text = "Time:";
            // lblOperPerHeader
            this.lblOperPerHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblOperPerHeader.Location = new System.Drawing.Point(76, 58);
            this.lblOperPerHeader.Name = "lblOperPerHeader";
            this.lblOperPerHeader.Size = new System.Drawing.Size(235, 16);
            this.lblOperPerHeader.TabIndex = 2;
            this.lblOperPerHeader.Text = "Operation performed:";
            // lblStoreHeader
            this.lblStoreHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStoreHeader.Location = new System.Drawing.Point(76, 36);
            this.lblStoreHeader.Name = "lblStoreHeader";
            this.lblStoreHeader.Size = new System.Drawing.Size(235, 16);
            this.lblStoreHeader.TabIndex = 3;
            this.lblStoreHeader.Text = "Store:";
            // pictureBox1
            this.pictureBox1.Image = global::WirelessClient.Properties.Resources.Identified;
            this.pictureBox1.Location = new System.Drawing.Point(13, 23);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 61);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // lblTimeZoneHeader
            this.lblTimeZoneHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTimeZoneHeader.Location = new System.Drawing.Point(76, 102);
            this.lblTimeZoneHeader.Name = "lblTimeZoneHeader";
            this.lblTimeZoneHeader.Size = new System.Drawing.Size(235, 54);
            this.lblTimeZoneHeader.TabIndex = 9;
            this.lblTimeZoneHeader.Text = "Time Zone:";
            // FingerprintIdentSuccessResultControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTimeZoneHeader);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lblStoreHeader);
            this.Controls.Add(this.lblOperPerHeader);
            this.Controls.Add(this.lblTimeHeader);
            this.Controls.Add(this.lblEmplHeader);
            this.Location = new System.Drawing.Point(10, 30);
            this.Name = "FingerprintIdentSuccessResultControl";
            this.Size = new System.Drawing.Size(314, 160);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
