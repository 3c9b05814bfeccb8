using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoLia.Client.Opos
{
    public partial class VoidOrRefundPaxTransaction
    {
        private global::System.ComponentModel.IContainer components;

        #region Overrides
        [DebuggerStepThrough]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Overrides

        #region Windows Form Designer generated code

        private Label lbCardNumber;
        private Label lbAmount;
        private Label lbCardType;
        private Label lbCardNamberValue;
        private Label lbAmountValue;
        private Label lbCardTypeValue;
        private Button btnVoid;
        private Button btnRefund;
        private Button btnCancel;
        private Label lbMain;
        private Label label1;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502")]
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoidOrRefundPaxTransaction));
            this.lbCardNumber = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.lbCardType = new System.Windows.Forms.Label();
            this.lbCardNamberValue = new System.Windows.Forms.Label();
            this.lbAmountValue = new System.Windows.Forms.Label();
            this.lbCardTypeValue = new System.Windows.Forms.Label();
            this.btnVoid = new System.Windows.Forms.Button();
            this.btnRefund = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbMain = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(4, 189);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(2);
            this.btnAccept.Size = new System.Drawing.Size(198, 26);
            // 
            // lbCardNumber
            // 
            this.lbCardNumber.AutoSize = true;
            this.lbCardNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCardNumber.Location = new System.Drawing.Point(249, 137);
            this.lbCardNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCardNumber.Name = "lbCardNumber";
            this.lbCardNumber.Size = new System.Drawing.Size(84, 13);
            this.lbCardNumber.TabIndex = 1;
            this.lbCardNumber.Text = "Card Number:";
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbAmount.Location = new System.Drawing.Point(249, 150);
            this.lbAmount.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(57, 13);
            this.lbAmount.TabIndex = 2;
            this.lbAmount.Text = "Amount :";
            // 
            // lbCardType
            // 
            this.lbCardType.AutoSize = true;
            this.lbCardType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbCardType.Location = new System.Drawing.Point(249, 163);
            this.lbCardType.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCardType.Name = "lbCardType";
            this.lbCardType.Size = new System.Drawing.Size(73, 13);
            this.lbCardType.TabIndex = 3;
            this.lbCardType.Text = "Card Type :";
            // 
            // lbCardNamberValue
            // 
            this.lbCardNamberValue.AutoSize = true;
            this.lbCardNamberValue.Location = new System.Drawing.Point(337, 137);
            this.lbCardNamberValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCardNamberValue.Name = "lbCardNamberValue";
            this.lbCardNamberValue.Size = new System.Drawing.Size(35, 13);
            this.lbCardNamberValue.TabIndex = 4;
            this.lbCardNamberValue.Text = "label1";
            // 
            // lbAmountValue
            // 
            this.lbAmountValue.AutoSize = true;
            this.lbAmountValue.Location = new System.Drawing.Point(337, 152);
            this.lbAmountValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbAmountValue.Name = "lbAmountValue";
            this.lbAmountValue.Size = new System.Drawing.Size(35, 13);
            this.lbAmountValue.TabIndex = 5;
            this.lbAmountValue.Text = "label2";
            // 
            // lbCardTypeValue
            // 
            this.lbCardTypeValue.AutoSize = true;
            this.lbCardTypeValue.Location = new System.Drawing.Point(337, 165);
            this.lbCardTypeValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbCardTypeValue.Name = "lbCardTypeValue";
            this.lbCardTypeValue.Size = new System.Drawing.Size(35, 13);
            this.lbCardTypeValue.TabIndex = 6;
            this.lbCardTypeValue.Text = "label3";
            // 
            // btnVoid
            // 
            this.btnVoid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnVoid.Location = new System.Drawing.Point(219, 197);
            this.btnVoid.Margin = new System.Windows.Forms.Padding(2);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(91, 27);
            this.btnVoid.TabIndex = 7;
            this.btnVoid.Text = "Void";
            this.btnVoid.UseVisualStyleBackColor = true;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // btnRefund
            // 
            this.btnRefund.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRefund.Location = new System.Drawing.Point(219, 197);
            this.btnRefund.Margin = new System.Windows.Forms.Padding(2);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Size = new System.Drawing.Size(91, 27);
            this.btnRefund.TabIndex = 8;
            this.btnRefund.Text = "Refund";
            this.btnRefund.UseVisualStyleBackColor = true;
            this.btnRefund.Click += new System.EventHandler(this.btnRefund_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Location = new System.Drawing.Point(324, 197);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lbMain
            // 
            this.lbMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbMain.Location = new System.Drawing.Point(1, 28);
            this.lbMain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbMain.Name = "lbMain";
            this.lbMain.Size = new System.Drawing.Size(633, 101);
            this.lbMain.TabIndex = 10;
            this.lbMain.Text = resources.GetString("lbMain.Text");
            this.lbMain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(633, 28);
            this.label1.TabIndex = 11;
            this.label1.Text = "ATTENTION!";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VoidOrRefundPaxTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 232);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbMain);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefund);
            this.Controls.Add(this.btnVoid);
            this.Controls.Add(this.lbCardTypeValue);
            this.Controls.Add(this.lbAmountValue);
            this.Controls.Add(this.lbCardNamberValue);
            this.Controls.Add(this.lbCardType);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.lbCardNumber);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximumSize = new System.Drawing.Size(649, 271);
            this.MinimumSize = new System.Drawing.Size(649, 271);
            this.Name = "VoidOrRefundPaxTransaction";
            this.Text = "Payment Cancellation Screen";
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.lbCardNumber, 0);
            this.Controls.SetChildIndex(this.lbAmount, 0);
            this.Controls.SetChildIndex(this.lbCardType, 0);
            this.Controls.SetChildIndex(this.lbCardNamberValue, 0);
            this.Controls.SetChildIndex(this.lbAmountValue, 0);
            this.Controls.SetChildIndex(this.lbCardTypeValue, 0);
            this.Controls.SetChildIndex(this.btnVoid, 0);
            this.Controls.SetChildIndex(this.btnRefund, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.lbMain, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code
    }
}
