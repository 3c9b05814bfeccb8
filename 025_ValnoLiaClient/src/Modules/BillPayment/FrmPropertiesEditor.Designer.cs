namespace ValnoLia.Client.Modules.BillPayment
{
    partial class FrmPropertiesEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbServices = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbProperties = new System.Windows.Forms.ComboBox();
            this.btSave = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chSave4Store = new System.Windows.Forms.CheckBox();
            this.btShowLog = new System.Windows.Forms.Button();
            this.chActive = new System.Windows.Forms.CheckBox();
            this.chInstalled = new System.Windows.Forms.CheckBox();
            this.btSetImg = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.edPropertyVal = new System.Windows.Forms.RichTextBox();
            this.edServiceCode = new System.Windows.Forms.TextBox();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "External Service";
            // 
            // cbServices
            // 
            this.cbServices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbServices.FormattingEnabled = true;
            this.cbServices.Location = new System.Drawing.Point(106, 16);
            this.cbServices.Name = "cbServices";
            this.cbServices.Size = new System.Drawing.Size(248, 21);
            this.cbServices.TabIndex = 1;
            this.cbServices.SelectedIndexChanged += new System.EventHandler(this.cbServices_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Property Name";
            // 
            // cbProperties
            // 
            this.cbProperties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProperties.FormattingEnabled = true;
            this.cbProperties.Location = new System.Drawing.Point(106, 45);
            this.cbProperties.Name = "cbProperties";
            this.cbProperties.Size = new System.Drawing.Size(167, 21);
            this.cbProperties.TabIndex = 3;
            this.cbProperties.SelectedIndexChanged += new System.EventHandler(this.cbProperties_SelectedIndexChanged);
            // 
            // btSave
            // 
            this.btSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSave.Location = new System.Drawing.Point(279, 45);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 5;
            this.btSave.Text = "Save";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.edServiceCode);
            this.panel2.Controls.Add(this.chSave4Store);
            this.panel2.Controls.Add(this.btShowLog);
            this.panel2.Controls.Add(this.btSave);
            this.panel2.Controls.Add(this.chActive);
            this.panel2.Controls.Add(this.chInstalled);
            this.panel2.Controls.Add(this.btSetImg);
            this.panel2.Controls.Add(this.cbServices);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbProperties);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(813, 73);
            this.panel2.TabIndex = 7;
            // 
            // chSave4Store
            // 
            this.chSave4Store.AutoSize = true;
            this.chSave4Store.Location = new System.Drawing.Point(371, 48);
            this.chSave4Store.Name = "chSave4Store";
            this.chSave4Store.Size = new System.Drawing.Size(97, 17);
            this.chSave4Store.TabIndex = 8;
            this.chSave4Store.Text = "Save For Store";
            this.chSave4Store.UseVisualStyleBackColor = true;
            // 
            // btShowLog
            // 
            this.btShowLog.Location = new System.Drawing.Point(701, 40);
            this.btShowLog.Name = "btShowLog";
            this.btShowLog.Size = new System.Drawing.Size(100, 23);
            this.btShowLog.TabIndex = 7;
            this.btShowLog.Text = "View Log";
            this.btShowLog.UseVisualStyleBackColor = true;
            this.btShowLog.Click += new System.EventHandler(this.btShowLog_Click);
            // 
            // chActive
            // 
            this.chActive.AutoSize = true;
            this.chActive.Location = new System.Drawing.Point(442, 18);
            this.chActive.Name = "chActive";
            this.chActive.Size = new System.Drawing.Size(56, 17);
            this.chActive.TabIndex = 6;
            this.chActive.Text = "Active";
            this.chActive.UseVisualStyleBackColor = true;
            // 
            // chInstalled
            // 
            this.chInstalled.AutoSize = true;
            this.chInstalled.Location = new System.Drawing.Point(371, 18);
            this.chInstalled.Name = "chInstalled";
            this.chInstalled.Size = new System.Drawing.Size(65, 17);
            this.chInstalled.TabIndex = 5;
            this.chInstalled.Text = "Installed";
            this.chInstalled.UseVisualStyleBackColor = true;
            // 
            // btSetImg
            // 
            this.btSetImg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btSetImg.Location = new System.Drawing.Point(513, 14);
            this.btSetImg.Name = "btSetImg";
            this.btSetImg.Size = new System.Drawing.Size(71, 23);
            this.btSetImg.TabIndex = 4;
            this.btSetImg.Text = "Set Image";
            this.btSetImg.UseVisualStyleBackColor = true;
            this.btSetImg.Click += new System.EventHandler(this.btSetImg_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // edPropertyVal
            // 
            this.edPropertyVal.AcceptsTab = true;
            this.edPropertyVal.AutoWordSelection = true;
            this.edPropertyVal.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.edPropertyVal.BulletIndent = 10;
            this.edPropertyVal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.edPropertyVal.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.edPropertyVal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.edPropertyVal.Location = new System.Drawing.Point(0, 73);
            this.edPropertyVal.Name = "edPropertyVal";
            this.edPropertyVal.ShowSelectionMargin = true;
            this.edPropertyVal.Size = new System.Drawing.Size(813, 356);
            this.edPropertyVal.TabIndex = 4;
            this.edPropertyVal.Text = "";
            // 
            // edServiceCode
            // 
            this.edServiceCode.Location = new System.Drawing.Point(540, 42);
            this.edServiceCode.Name = "edServiceCode";
            this.edServiceCode.Size = new System.Drawing.Size(155, 20);
            this.edServiceCode.TabIndex = 9;
            // 
            // FrmPropertiesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(813, 429);
            this.Controls.Add(this.edPropertyVal);
            this.Controls.Add(this.panel2);
            this.Name = "FrmPropertiesEditor";
            this.Text = "Properties Editor";
            this.Load += new System.EventHandler(this.FrmPropertiesEditor_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbServices;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbProperties;
        private System.Windows.Forms.RichTextBox edPropertyVal;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btSetImg;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.CheckBox chActive;
        private System.Windows.Forms.CheckBox chInstalled;
        private System.Windows.Forms.Button btShowLog;
        private System.Windows.Forms.CheckBox chSave4Store;
        private System.Windows.Forms.TextBox edServiceCode;
    }
}
