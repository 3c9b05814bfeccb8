namespace ValnoLia.Client.ComissionReconciliation.PaymentManagement
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;

    public partial class ViewActivityLogScreen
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
                this.components.Dispose();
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
            System.Windows.Forms.TabControl tabGrids;
            System.Windows.Forms.TabPage tabStatusPage;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ActivationPaymentStatesHistory", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStateName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentStatus");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            System.Windows.Forms.TabPage tabPaymentsPage;
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ActivationPaymentHistory", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentAmount");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PaymentDate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Disput");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Note");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedTS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CreatedUser");
            tabGrids = new System.Windows.Forms.TabControl();
            tabStatusPage = new System.Windows.Forms.TabPage();
            this.dgStatus = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dsActivityLog = new ValnoLia.Contract.ComissionReconciliation.PaymentManagement.ViewActivityLogSchema();
            tabPaymentsPage = new System.Windows.Forms.TabPage();
            this.dgPayments = new Infragistics.Win.UltraWinGrid.UltraGrid();
            System.Windows.Forms.Button btnClose = new System.Windows.Forms.Button();
            tabGrids.SuspendLayout();
            tabStatusPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActivityLog)).BeginInit();
            tabPaymentsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).BeginInit();
            this.SuspendLayout();
            // 
            // tabGrids
            // 
            tabGrids.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            tabGrids.Controls.Add(tabStatusPage);
            tabGrids.Controls.Add(tabPaymentsPage);
            tabGrids.Location = new System.Drawing.Point(13, 10);
            tabGrids.Name = "tabGrids";
            tabGrids.SelectedIndex = 0;
            tabGrids.Size = new System.Drawing.Size(651, 310);
            tabGrids.TabIndex = 0;
            // 
            // tabStatusPage
            // 
            tabStatusPage.Controls.Add(this.dgStatus);
            tabStatusPage.Location = new System.Drawing.Point(4, 22);
            tabStatusPage.Name = "tabStatusPage";
            tabStatusPage.Padding = new System.Windows.Forms.Padding(10);
            tabStatusPage.Size = new System.Drawing.Size(643, 284);
            tabStatusPage.TabIndex = 0;
            tabStatusPage.Text = "Payment Status Log";
            tabStatusPage.UseVisualStyleBackColor = true;
            // 
            // dgStatus
            // 
            this.dgStatus.DataMember = "ActivationPaymentStatesHistory";
            this.dgStatus.DataSource = this.dsActivityLog;
            this.dgStatus.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.Caption = "Payment State";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 118;
            ultraGridColumn2.Header.Caption = "Payment Status";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 130;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 120;
            ultraGridColumn4.Header.Caption = "Time Stamp";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn4.Width = 119;
            ultraGridColumn5.Header.Caption = "User";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 115;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.dgStatus.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.dgStatus.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgStatus.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgStatus.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgStatus.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgStatus.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgStatus.DisplayLayout.Override.FilterRowSpacingAfter = 7;
            this.dgStatus.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgStatus.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgStatus.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStatus.Location = new System.Drawing.Point(10, 10);
            this.dgStatus.Name = "dgStatus";
            this.dgStatus.Size = new System.Drawing.Size(623, 264);
            this.dgStatus.TabIndex = 0;
            this.dgStatus.Text = "ultraGrid1";
            // 
            // dsActivityLog
            // 
            this.dsActivityLog.DataSetName = "ViewActivityLogSchema";
            this.dsActivityLog.Locale = new System.Globalization.CultureInfo("");
            this.dsActivityLog.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tabPaymentsPage
            // 
            tabPaymentsPage.Controls.Add(this.dgPayments);
            tabPaymentsPage.Location = new System.Drawing.Point(4, 22);
            tabPaymentsPage.Name = "tabPaymentsPage";
            tabPaymentsPage.Padding = new System.Windows.Forms.Padding(10);
            tabPaymentsPage.Size = new System.Drawing.Size(643, 284);
            tabPaymentsPage.TabIndex = 1;
            tabPaymentsPage.Text = "Payments Log";
            tabPaymentsPage.UseVisualStyleBackColor = true;
            // 
            // dgPayments
            // 
            this.dgPayments.DataMember = "ActivationPaymentHistory";
            this.dgPayments.DataSource = this.dsActivityLog;
            this.dgPayments.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn6.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            ultraGridColumn6.Format = "$###,##0.00";
            ultraGridColumn6.Header.Caption = "Payment Amount";
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Width = 100;
            ultraGridColumn7.Header.Caption = "Payment Date";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
            ultraGridColumn7.Width = 97;
            ultraGridColumn8.Header.Caption = "Dispute (Y/N)";
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.Width = 105;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.Width = 98;
            ultraGridColumn10.Header.Caption = "Time Stamp";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DateTime;
            ultraGridColumn10.Width = 101;
            ultraGridColumn11.Header.Caption = "User";
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Width = 101;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            this.dgPayments.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.dgPayments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.dgPayments.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.dgPayments.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.dgPayments.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.dgPayments.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.dgPayments.DisplayLayout.Override.FilterRowSpacingAfter = 7;
            this.dgPayments.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.dgPayments.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.dgPayments.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.dgPayments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPayments.Location = new System.Drawing.Point(10, 10);
            this.dgPayments.Name = "dgPayments";
            this.dgPayments.Size = new System.Drawing.Size(623, 264);
            this.dgPayments.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnClose.Image = ValnoLia.Client.ComissionReconciliation.Properties.Resources.exit;
            btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnClose.Location = new System.Drawing.Point(553, 330);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(112, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ViewActivityLogScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 365);
            this.Controls.Add(btnClose);
            this.Controls.Add(tabGrids);
            this.Name = "ViewActivityLogScreen";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commission Payments Activity Log";
            this.Load += new System.EventHandler(this.ViewActivityLogScreen_Load);
            tabGrids.ResumeLayout(false);
            tabStatusPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsActivityLog)).EndInit();
            tabPaymentsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgPayments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid dgStatus;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgPayments;
        private ValnoLia.Contract.ComissionReconciliation.PaymentManagement.ViewActivityLogSchema dsActivityLog;
    }
}
