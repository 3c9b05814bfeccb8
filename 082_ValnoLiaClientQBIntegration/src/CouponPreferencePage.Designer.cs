namespace ValnoLia.Client.QBIntegration {
    partial class CouponPreferencePage {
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ConfigAccounts", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInherited");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemAccountName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountTypeName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AccountNumberWithName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InheritedAccount");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
			Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgCouponAccounts = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.configAccountsSchema = new ValnoLia.Contract.QBIntegration.ConfigAccountsSchema();
			this.txtAccountEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCouponAccounts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.configAccountsSchema)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgCouponAccounts);
			this.groupBox1.Location = new System.Drawing.Point(7, 7);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(524, 183);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Default Accounts";
			// 
			// dgCouponAccounts
			// 
			this.dgCouponAccounts.DataMember = "ConfigAccounts";
			this.dgCouponAccounts.DataSource = this.configAccountsSchema;
			appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
			appearance1.ForeColorDisabled = System.Drawing.Color.Black;
			this.dgCouponAccounts.DisplayLayout.Appearance = appearance1;
			this.dgCouponAccounts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn2.Header.VisiblePosition = 0;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.Width = 57;
			ultraGridColumn1.Header.VisiblePosition = 1;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Width = 49;
			ultraGridColumn4.Header.VisiblePosition = 2;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn4.Width = 52;
			ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.Header.Caption = "System Account";
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn5.Width = 172;
			ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn6.Header.Caption = "Account Type";
			ultraGridColumn6.Header.VisiblePosition = 4;
			ultraGridColumn6.Width = 148;
			ultraGridColumn7.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
			ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn7.Header.VisiblePosition = 5;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn7.Width = 95;
			ultraGridColumn3.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnCellActivate;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
			ultraGridColumn3.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			ultraGridColumn3.EditorComponent = this.txtAccountEditor;
			ultraGridColumn3.Header.Caption = "Account";
			ultraGridColumn3.Header.VisiblePosition = 6;
			ultraGridColumn3.Width = 196;
			ultraGridColumn8.Header.VisiblePosition = 7;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn8.Width = 80;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn2,
            ultraGridColumn1,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn3,
            ultraGridColumn8});
			this.dgCouponAccounts.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.dgCouponAccounts.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgCouponAccounts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.dgCouponAccounts.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.dgCouponAccounts.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.dgCouponAccounts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.dgCouponAccounts.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
			this.dgCouponAccounts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
			this.dgCouponAccounts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.dgCouponAccounts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.dgCouponAccounts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.dgCouponAccounts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCouponAccounts.Location = new System.Drawing.Point(3, 16);
			this.dgCouponAccounts.Name = "dgCouponAccounts";
			this.dgCouponAccounts.Size = new System.Drawing.Size(518, 164);
			this.dgCouponAccounts.TabIndex = 1;
			// 
			// configAccountsSchema
			// 
			this.configAccountsSchema.DataSetName = "ConfigAccountsSchema";
			this.configAccountsSchema.Locale = new System.Globalization.CultureInfo("");
			this.configAccountsSchema.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// txtAccountEditor
			// 
			editorButton2.Key = "Select";
			editorButton2.Text = "...";
			editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
			editorButton1.Key = "Delete";
			editorButton1.Text = "X";
			this.txtAccountEditor.ButtonsRight.Add(editorButton2);
			this.txtAccountEditor.ButtonsRight.Add(editorButton1);
			this.txtAccountEditor.Location = new System.Drawing.Point(230, 110);
			this.txtAccountEditor.Name = "txtAccountEditor";
			this.txtAccountEditor.Size = new System.Drawing.Size(124, 21);
			this.txtAccountEditor.TabIndex = 4;
			this.txtAccountEditor.Visible = false;
			// 
			// CouponPreferencePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtAccountEditor);
			this.Controls.Add(this.groupBox1);
			this.Name = "CouponPreferencePage";
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCouponAccounts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.configAccountsSchema)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountEditor)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgCouponAccounts;
        private Contract.QBIntegration.ConfigAccountsSchema configAccountsSchema;
        private System.Collections.Generic.List<int> sysAccountsID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtAccountEditor;
    }
}
