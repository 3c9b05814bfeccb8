namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    partial class SMFilterControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document number to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vendors participated in processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("User who confirmed the creating documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bo" +
					"und of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Keyword based filter: Title, Tracking Number and Reference Number are used in sear" +
					"ching documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.lblDocNum = new Infragistics.Win.Misc.UltraLabel();
			this.teDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.uceStore = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelStore = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.lblCreatedBy = new Infragistics.Win.Misc.UltraLabel();
			this.uceCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblKeyword = new Infragistics.Win.Misc.UltraLabel();
			this.textEditorKeyword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.teDocNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceStore)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceCreatedBy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDocNum
			// 
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblDocNum.Appearance = appearance1;
			this.lblDocNum.Location = new System.Drawing.Point(281, 13);
			this.lblDocNum.Name = "lblDocNum";
			this.lblDocNum.Size = new System.Drawing.Size(58, 14);
			this.lblDocNum.TabIndex = 6;
			this.lblDocNum.Text = "Doc. &Num.";
			// 
			// teDocNum
			// 
			this.teDocNum.Location = new System.Drawing.Point(345, 10);
			this.teDocNum.Name = "teDocNum";
			this.teDocNum.Size = new System.Drawing.Size(209, 21);
			this.teDocNum.TabIndex = 7;
			ultraToolTipInfo1.ToolTipText = "Document number to find";
			this.toolTipManager.SetUltraToolTip(this.teDocNum, ultraToolTipInfo1);
			// 
			// uceStore
			// 
			this.uceStore.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.uceStore.Location = new System.Drawing.Point(66, 64);
			this.uceStore.Name = "uceStore";
			this.uceStore.Size = new System.Drawing.Size(209, 21);
			this.uceStore.TabIndex = 1;
			ultraToolTipInfo2.ToolTipText = "Vendors participated in processing the documents";
			this.toolTipManager.SetUltraToolTip(this.uceStore, ultraToolTipInfo2);
			// 
			// labelStore
			// 
			appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelStore.Appearance = appearance2;
			this.labelStore.Location = new System.Drawing.Point(11, 68);
			this.labelStore.Name = "labelStore";
			this.labelStore.Size = new System.Drawing.Size(49, 14);
			this.labelStore.TabIndex = 0;
			this.labelStore.Text = "&Store";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.lblCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.uceCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.lblDocNum);
			this.ultraGroupBox1.Controls.Add(this.teDocNum);
			this.ultraGroupBox1.Controls.Add(this.uceStore);
			this.ultraGroupBox1.Controls.Add(this.labelStore);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorFrom);
			this.ultraGroupBox1.Controls.Add(this.lblKeyword);
			this.ultraGroupBox1.Controls.Add(this.textEditorKeyword);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorTo);
			this.ultraGroupBox1.Controls.Add(this.labelDateTo);
			this.ultraGroupBox1.Location = new System.Drawing.Point(3, 3);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(574, 94);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 0;
			// 
			// lblCreatedBy
			// 
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblCreatedBy.Appearance = appearance4;
			this.lblCreatedBy.Location = new System.Drawing.Point(2, 41);
			this.lblCreatedBy.Name = "lblCreatedBy";
			this.lblCreatedBy.Size = new System.Drawing.Size(59, 14);
			this.lblCreatedBy.TabIndex = 2;
			this.lblCreatedBy.Text = "&Created by";
			// 
			// uceCreatedBy
			// 
			this.uceCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.uceCreatedBy.Location = new System.Drawing.Point(66, 37);
			this.uceCreatedBy.Name = "uceCreatedBy";
			this.uceCreatedBy.Size = new System.Drawing.Size(209, 21);
			this.uceCreatedBy.TabIndex = 3;
			ultraToolTipInfo3.ToolTipText = "User who confirmed the creating documents";
			this.toolTipManager.SetUltraToolTip(this.uceCreatedBy, ultraToolTipInfo3);
			// 
			// ultraLabel3
			// 
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.Location = new System.Drawing.Point(311, 40);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
			this.ultraLabel3.TabIndex = 8;
			this.ultraLabel3.Text = "&Date";
			// 
			// dateTimeEditorFrom
			// 
			this.dateTimeEditorFrom.Location = new System.Drawing.Point(345, 37);
			this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
			this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorFrom.TabIndex = 9;
			ultraToolTipInfo4.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bo" +
    "und of the filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorFrom, ultraToolTipInfo4);
			this.dateTimeEditorFrom.Value = null;
			// 
			// lblKeyword
			// 
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblKeyword.Appearance = appearance6;
			this.lblKeyword.Location = new System.Drawing.Point(13, 14);
			this.lblKeyword.Name = "lblKeyword";
			this.lblKeyword.Size = new System.Drawing.Size(48, 14);
			this.lblKeyword.TabIndex = 4;
			this.lblKeyword.Text = "Key&word";
			// 
			// textEditorKeyword
			// 
			this.textEditorKeyword.Location = new System.Drawing.Point(66, 10);
			this.textEditorKeyword.Name = "teKeyword";
			this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
			this.textEditorKeyword.TabIndex = 5;
			ultraToolTipInfo5.ToolTipText = "Keyword based filter: Title, Notes and Memo are used in searching documents";
			this.toolTipManager.SetUltraToolTip(this.textEditorKeyword, ultraToolTipInfo5);
			// 
			// dateTimeEditorTo
			// 
			this.dateTimeEditorTo.Location = new System.Drawing.Point(464, 37);
			this.dateTimeEditorTo.Name = "dateTimeEditorTo";
			this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorTo.TabIndex = 11;
			ultraToolTipInfo6.ToolTipText = "Higher bound of the time based filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorTo, ultraToolTipInfo6);
			this.dateTimeEditorTo.Value = null;
			// 
			// labelDateTo
			// 
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelDateTo.Appearance = appearance3;
			this.labelDateTo.Location = new System.Drawing.Point(441, 40);
			this.labelDateTo.Name = "labelDateTo";
			this.labelDateTo.Size = new System.Drawing.Size(17, 14);
			this.labelDateTo.TabIndex = 10;
			this.labelDateTo.Text = "To";
			// 
			// toolTipManager
			// 
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
			// 
			// SMFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Name = "SMFilterControl";
			this.Size = new System.Drawing.Size(580, 103);
			this.Load += new System.EventHandler(this.SMFilterControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.teDocNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceStore)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceCreatedBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private Infragistics.Win.Misc.UltraLabel lblDocNum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor teDocNum;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor uceStore;
        private Infragistics.Win.Misc.UltraLabel labelStore;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
        private Infragistics.Win.Misc.UltraLabel lblKeyword;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
        private Infragistics.Win.Misc.UltraLabel labelDateTo;
		private Infragistics.Win.Misc.UltraLabel lblCreatedBy;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceCreatedBy;
    }
}
