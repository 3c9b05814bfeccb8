namespace ValnoLia.Documents.UI.Components.Document.PO {
    partial class CashRegisterZReportScreen_OLD {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cbxCashRegister = new WW.Controls.DropDownBox();
            this.cbxStore = new WW.Controls.DropDownBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.txtDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblStore = new System.Windows.Forms.Label();
            this.cbxCashRegister_bad = new WW.Controls.DropDownBox();
            this.cbxStore_bad = new WW.Controls.DropDownBox();
            this.cbxUserStores = new WW.Controls.DropDownBox();
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).BeginInit();
            this.tcToolBar.SuspendLayout();
            this.tpcsMain.SuspendLayout();
            this.tpcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).BeginInit();
            this.tcAdvToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // tcToolBar
            // 
            this.tcToolBar.Size = new System.Drawing.Size(798, 73);
            this.tcToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tpcsMain
            // 
            this.tpcsMain.Size = new System.Drawing.Size(798, 73);
            // 
            // tpcMain
            // 
            this.tpcMain.Controls.Add(this.cbxCashRegister);
            this.tpcMain.Controls.Add(this.cbxStore);
            this.tpcMain.Controls.Add(this.label1);
            this.tpcMain.Controls.Add(this.txtDateTo);
            this.tpcMain.Controls.Add(this.txtDateFrom);
            this.tpcMain.Controls.Add(this.lblTo);
            this.tpcMain.Controls.Add(this.lblFrom);
            this.tpcMain.Controls.Add(this.lblStore);
            this.tpcMain.Size = new System.Drawing.Size(798, 73);
            // 
            // repViwer
            // 
            this.repViwer.LocalReport.EnableHyperlinks = true;
            this.repViwer.LocalReport.ReportEmbeddedResource = "";
            this.repViwer.Location = new System.Drawing.Point(0, 97);
            this.repViwer.Size = new System.Drawing.Size(802, 573);
            // 
            // egbParameters
            // 
            this.egbParameters.ExpandedSize = new System.Drawing.Size(802, 97);
            this.egbParameters.Size = new System.Drawing.Size(802, 97);
            // 
            // btnGetReport
            // 
            this.btnGetReport.Location = new System.Drawing.Point(690, 21);
            // 
            // egbFilter
            // 
            this.egbFilter.Expanded = false;
            this.egbFilter.ExpandedSize = new System.Drawing.Size(289, 670);
            this.egbFilter.Size = new System.Drawing.Size(22, 670);
            // 
            // tcAdvToolBar
            // 
            this.tcAdvToolBar.TabPageMargins.ForceSerialization = true;
            // 
            // tcFilter
            // 
            this.tcFilter.TabPageMargins.ForceSerialization = true;
            // 
            // cbxCashRegister
            // 
            this.cbxCashRegister.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCashRegister.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCashRegister.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxCashRegister.Location = new System.Drawing.Point(104, 44);
            this.cbxCashRegister.Name = "cbxCashRegister";
            this.cbxCashRegister.SelectedKey = 0;
            this.cbxCashRegister.Size = new System.Drawing.Size(140, 21);
            this.cbxCashRegister.TabIndex = 50;
            // 
            // cbxStore
            // 
            this.cbxStore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStore.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxStore.Location = new System.Drawing.Point(104, 16);
            this.cbxStore.Name = "cbxStore";
            this.cbxStore.SelectedKey = 0;
            this.cbxStore.Size = new System.Drawing.Size(140, 21);
            this.cbxStore.TabIndex = 49;
            this.cbxStore.SelectedIndexChanged += new System.EventHandler(this.cbxStore_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(12, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 16);
            this.label1.TabIndex = 48;
            this.label1.Text = "Cash Register";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateTo
            // 
            this.txtDateTo.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.txtDateTo.Location = new System.Drawing.Point(404, 44);
            this.txtDateTo.Name = "txtDateTo";
            this.txtDateTo.Size = new System.Drawing.Size(88, 21);
            this.txtDateTo.TabIndex = 45;
            this.txtDateTo.Value = null;
            // 
            // txtDateFrom
            // 
            this.txtDateFrom.DateTime = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.txtDateFrom.Location = new System.Drawing.Point(404, 16);
            this.txtDateFrom.Name = "txtDateFrom";
            this.txtDateFrom.Size = new System.Drawing.Size(88, 21);
            this.txtDateFrom.TabIndex = 44;
            this.txtDateFrom.Value = null;
            // 
            // lblTo
            // 
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Location = new System.Drawing.Point(324, 42);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(72, 24);
            this.lblTo.TabIndex = 43;
            this.lblTo.Text = "To Date";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFrom
            // 
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Location = new System.Drawing.Point(324, 14);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(72, 24);
            this.lblFrom.TabIndex = 42;
            this.lblFrom.Text = "From Date";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStore
            // 
            this.lblStore.BackColor = System.Drawing.Color.Transparent;
            this.lblStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStore.Location = new System.Drawing.Point(12, 18);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(80, 16);
            this.lblStore.TabIndex = 40;
            this.lblStore.Text = "Store";
            this.lblStore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxCashRegister_bad
            // 
            this.cbxCashRegister_bad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxCashRegister_bad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCashRegister_bad.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxCashRegister_bad.Location = new System.Drawing.Point(96, 40);
            this.cbxCashRegister_bad.Name = "cbxCashRegister_bad";
            this.cbxCashRegister_bad.SelectedKey = 0;
            this.cbxCashRegister_bad.Size = new System.Drawing.Size(176, 21);
            this.cbxCashRegister_bad.TabIndex = 47;
            // 
            // cbxStore_bad
            // 
            this.cbxStore_bad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxStore_bad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStore_bad.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxStore_bad.Location = new System.Drawing.Point(96, 16);
            this.cbxStore_bad.Name = "cbxStore_bad";
            this.cbxStore_bad.SelectedKey = 0;
            this.cbxStore_bad.Size = new System.Drawing.Size(176, 21);
            this.cbxStore_bad.TabIndex = 41;
            this.cbxStore_bad.SelectedIndexChanged += new System.EventHandler(this.cbxStore_SelectedIndexChanged);
            // 
            // cbxUserStores
            // 
            this.cbxUserStores.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxUserStores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxUserStores.Items.AddRange(new object[] {
            "Store",
            "Vendor",
            "Customer"});
            this.cbxUserStores.Location = new System.Drawing.Point(40, 22);
            this.cbxUserStores.Name = "cbxUserStores";
            this.cbxUserStores.SelectedKey = 0;
            this.cbxUserStores.Size = new System.Drawing.Size(123, 21);
            this.cbxUserStores.TabIndex = 23;
            // 
            // CashRegisterZReportScreen_OLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 670);
            this.MinimumSize = new System.Drawing.Size(630, 700);
            this.Name = "CashRegisterZReportScreen_OLD";
            this.Text = "Cash Register Z-report Old";
            this.Load += new System.EventHandler(this.CashRegisterZReportScreen_OLD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcToolBar)).EndInit();
            this.tcToolBar.ResumeLayout(false);
            this.tpcsMain.ResumeLayout(false);
            this.tpcMain.ResumeLayout(false);
            this.tpcMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbParameters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcAdvToolBar)).EndInit();
            this.tcAdvToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateFrom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
