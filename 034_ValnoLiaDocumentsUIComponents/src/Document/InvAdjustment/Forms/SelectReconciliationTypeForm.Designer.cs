namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms
{
    partial class SelectReconciliationTypeForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.comboBoxReconciliationTypes = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.multiBins = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reconciliation Type";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(0, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(228, 13);
            this.label2.TabIndex = 26;
            this.label2.Text = "Please select Reconciliation Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(369, 77);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // comboBoxReconciliationTypes
            // 
            this.comboBoxReconciliationTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReconciliationTypes.FormattingEnabled = true;
            this.comboBoxReconciliationTypes.Location = new System.Drawing.Point(246, 9);
            this.comboBoxReconciliationTypes.Name = "comboBoxReconciliationTypes";
            this.comboBoxReconciliationTypes.Size = new System.Drawing.Size(199, 21);
            this.comboBoxReconciliationTypes.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(228, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "Please select Bins";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // multiBins
            // 
            this.multiBins.AllButtonEnable = true;
            this.multiBins.AllButtonVisible = false;
            this.multiBins.BackColor = System.Drawing.SystemColors.Control;
            this.multiBins.Caption = "";
            this.multiBins.DataMember = "";
            this.multiBins.DataSource = null;
            this.multiBins.EnabledSelectAllButton = true;
            this.multiBins.Location = new System.Drawing.Point(246, 49);
            this.multiBins.MaxCheckedItems = 0;
            this.multiBins.Name = "multiBins";
            this.multiBins.SelectedRecords = "";
            this.multiBins.ShowToolTip = false;
            this.multiBins.Size = new System.Drawing.Size(199, 22);
            this.multiBins.TabIndex = 29;
            // 
            // SelectReconciliationTypeForm
            // 
            this.AcceptButton = this.button2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.multiBins);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxReconciliationTypes);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectReconciliationTypeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reconciliation Area";
            this.ClientSize = new System.Drawing.Size(456, 105);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SelectReconciliationTypeForm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectReconciliationTypeForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ComboBox comboBoxReconciliationTypes;
        private System.Windows.Forms.Label label3;
        private ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl multiBins;
    }
}
