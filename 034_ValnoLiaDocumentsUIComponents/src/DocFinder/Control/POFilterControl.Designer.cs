namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
	partial class POFilterControl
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Stores participated in the processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Total amount based filter.\r\nThis is a lower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Keyword based filter: Title, Notes and Memo are used in searching documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo6 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vendors participated in processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document number to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("User who confirmed the creating documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Status of the document to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo11 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document type to look for", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Status of the document to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.labelReceiver = new Infragistics.Win.Misc.UltraLabel();
			this.comboEditorReceiver = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.currencyEditorAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labelAmount = new Infragistics.Win.Misc.UltraLabel();
			this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.textEditorKeyword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.labelKeyword = new Infragistics.Win.Misc.UltraLabel();
			this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.labelSender = new Infragistics.Win.Misc.UltraLabel();
			this.comboEditorSenders = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.textEditorDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.labelCreatedBy = new Infragistics.Win.Misc.UltraLabel();
			this.comboEditorCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.comboEditorStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.currencyEditorAmountTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
			this.labelAmountTo = new Infragistics.Win.Misc.UltraLabel();
			this.comboEditorDocTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelDocType = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.comboEditorEStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.labelEStatus = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorCreatedBy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorEStatus)).BeginInit();
			this.SuspendLayout();
			// 
			// labelReceiver
			// 
			appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelReceiver.Appearance = appearance1;
			this.labelReceiver.Location = new System.Drawing.Point(4, 67);
			this.labelReceiver.Name = "labelReceiver";
			this.labelReceiver.Size = new System.Drawing.Size(49, 14);
			this.labelReceiver.TabIndex = 4;
			this.labelReceiver.Text = "&Receiver";
			// 
			// comboEditorReceiver
			// 
			this.comboEditorReceiver.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorReceiver.Location = new System.Drawing.Point(59, 64);
			this.comboEditorReceiver.Name = "comboEditorReceiver";
			this.comboEditorReceiver.Size = new System.Drawing.Size(209, 21);
			this.comboEditorReceiver.TabIndex = 5;
			ultraToolTipInfo1.ToolTipText = "Stores participated in the processing the documents";
			this.toolTipManager.SetUltraToolTip(this.comboEditorReceiver, ultraToolTipInfo1);
			// 
			// currencyEditorAmount
			// 
			this.currencyEditorAmount.Location = new System.Drawing.Point(334, 91);
			this.currencyEditorAmount.Name = "currencyEditorAmount";
			this.currencyEditorAmount.Size = new System.Drawing.Size(90, 21);
			this.currencyEditorAmount.TabIndex = 17;
			ultraToolTipInfo2.ToolTipText = "Total amount based filter.\r\nThis is a lower bound of the filter";
			this.toolTipManager.SetUltraToolTip(this.currencyEditorAmount, ultraToolTipInfo2);
			// 
			// labelAmount
			// 
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelAmount.Appearance = appearance2;
			this.labelAmount.Location = new System.Drawing.Point(285, 94);
			this.labelAmount.Name = "labelAmount";
			this.labelAmount.Size = new System.Drawing.Size(43, 14);
			this.labelAmount.TabIndex = 16;
			this.labelAmount.Text = "&Amount";
			// 
			// labelDateTo
			// 
			appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelDateTo.Appearance = appearance3;
			this.labelDateTo.Location = new System.Drawing.Point(430, 40);
			this.labelDateTo.Name = "labelDateTo";
			this.labelDateTo.Size = new System.Drawing.Size(17, 14);
			this.labelDateTo.TabIndex = 12;
			this.labelDateTo.Text = "To";
			// 
			// dateTimeEditorTo
			// 
			this.dateTimeEditorTo.Location = new System.Drawing.Point(453, 37);
			this.dateTimeEditorTo.Name = "dateTimeEditorTo";
			this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorTo.TabIndex = 13;
			ultraToolTipInfo3.ToolTipText = "Higher bound of the time based filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorTo, ultraToolTipInfo3);
			this.dateTimeEditorTo.Value = null;
			// 
			// textEditorKeyword
			// 
			this.textEditorKeyword.Location = new System.Drawing.Point(59, 10);
			this.textEditorKeyword.Name = "textEditorKeyword";
			this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
			this.textEditorKeyword.TabIndex = 7;
			ultraToolTipInfo4.ToolTipText = "Keyword based filter: Title, Tracking Number and Reference Number are used in searching documents";
			this.toolTipManager.SetUltraToolTip(this.textEditorKeyword, ultraToolTipInfo4);
			// 
			// labelKeyword
			// 
			appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelKeyword.Appearance = appearance4;
			this.labelKeyword.Location = new System.Drawing.Point(5, 15);
			this.labelKeyword.Name = "labelKeyword";
			this.labelKeyword.Size = new System.Drawing.Size(48, 14);
			this.labelKeyword.TabIndex = 6;
			this.labelKeyword.Text = "Key&word";
			// 
			// dateTimeEditorFrom
			// 
			this.dateTimeEditorFrom.Location = new System.Drawing.Point(334, 37);
			this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
			this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
			this.dateTimeEditorFrom.TabIndex = 11;
			ultraToolTipInfo5.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bound of the filter";
			this.toolTipManager.SetUltraToolTip(this.dateTimeEditorFrom, ultraToolTipInfo5);
			this.dateTimeEditorFrom.Value = null;
			// 
			// ultraLabel3
			// 
			appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel3.Appearance = appearance5;
			this.ultraLabel3.Location = new System.Drawing.Point(300, 40);
			this.ultraLabel3.Name = "ultraLabel3";
			this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
			this.ultraLabel3.TabIndex = 10;
			this.ultraLabel3.Text = "&Date";
			// 
			// labelSender
			// 
			appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
			appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelSender.Appearance = appearance6;
			this.labelSender.Location = new System.Drawing.Point(3, 40);
			this.labelSender.Name = "labelSender";
			this.labelSender.Size = new System.Drawing.Size(49, 14);
			this.labelSender.TabIndex = 2;
			this.labelSender.Text = "S&ender";
			// 
			// comboEditorSenders
			// 
			this.comboEditorSenders.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorSenders.Location = new System.Drawing.Point(59, 37);
			this.comboEditorSenders.Name = "comboEditorSenders";
			this.comboEditorSenders.Size = new System.Drawing.Size(209, 21);
			this.comboEditorSenders.TabIndex = 3;
			ultraToolTipInfo6.ToolTipText = "Vendors participated in processing the documents";
			this.toolTipManager.SetUltraToolTip(this.comboEditorSenders, ultraToolTipInfo6);
			// 
			// textEditorDocNum
			// 
			this.textEditorDocNum.Location = new System.Drawing.Point(334, 10);
			this.textEditorDocNum.Name = "textEditorDocNum";
			this.textEditorDocNum.Size = new System.Drawing.Size(209, 21);
			this.textEditorDocNum.TabIndex = 9;
			ultraToolTipInfo7.ToolTipText = "Document number to find";
			this.toolTipManager.SetUltraToolTip(this.textEditorDocNum, ultraToolTipInfo7);
			// 
			// ultraLabel6
			// 
			appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel6.Appearance = appearance7;
			this.ultraLabel6.Location = new System.Drawing.Point(274, 14);
			this.ultraLabel6.Name = "ultraLabel6";
			this.ultraLabel6.Size = new System.Drawing.Size(58, 14);
			this.ultraLabel6.TabIndex = 8;
			this.ultraLabel6.Text = "Doc. &Num.";
			// 
			// labelCreatedBy
			// 
			appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelCreatedBy.Appearance = appearance8;
			this.labelCreatedBy.Location = new System.Drawing.Point(273, 67);
			this.labelCreatedBy.Name = "labelCreatedBy";
			this.labelCreatedBy.Size = new System.Drawing.Size(59, 14);
			this.labelCreatedBy.TabIndex = 14;
			this.labelCreatedBy.Text = "&Created by";
			// 
			// comboEditorCreatedBy
			// 
			this.comboEditorCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorCreatedBy.Location = new System.Drawing.Point(334, 64);
			this.comboEditorCreatedBy.Name = "comboEditorCreatedBy";
			this.comboEditorCreatedBy.Size = new System.Drawing.Size(209, 21);
			this.comboEditorCreatedBy.TabIndex = 15;
			ultraToolTipInfo8.ToolTipText = "User who confirmed the creating documents";
			this.toolTipManager.SetUltraToolTip(this.comboEditorCreatedBy, ultraToolTipInfo8);
			// 
			// ultraLabel1
			// 
			appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.ultraLabel1.Appearance = appearance9;
			this.ultraLabel1.Location = new System.Drawing.Point(19, 94);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
			this.ultraLabel1.TabIndex = 0;
			this.ultraLabel1.Text = "Stat&us";
			// 
			// comboEditorStatus
			// 
			this.comboEditorStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorStatus.Location = new System.Drawing.Point(59, 91);
			this.comboEditorStatus.Name = "comboEditorStatus";
			this.comboEditorStatus.Size = new System.Drawing.Size(209, 21);
			this.comboEditorStatus.TabIndex = 1;
			ultraToolTipInfo9.ToolTipText = "Status of the document to find";
			this.toolTipManager.SetUltraToolTip(this.comboEditorStatus, ultraToolTipInfo9);
			// 
			// currencyEditorAmountTo
			// 
			this.currencyEditorAmountTo.Location = new System.Drawing.Point(453, 91);
			this.currencyEditorAmountTo.Name = "currencyEditorAmountTo";
			this.currencyEditorAmountTo.Size = new System.Drawing.Size(90, 21);
			this.currencyEditorAmountTo.TabIndex = 19;
			ultraToolTipInfo10.ToolTipText = "Higher bound of the filter";
			this.toolTipManager.SetUltraToolTip(this.currencyEditorAmountTo, ultraToolTipInfo10);
			// 
			// labelAmountTo
			// 
			appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelAmountTo.Appearance = appearance10;
			this.labelAmountTo.Location = new System.Drawing.Point(430, 94);
			this.labelAmountTo.Name = "labelAmountTo";
			this.labelAmountTo.Size = new System.Drawing.Size(17, 14);
			this.labelAmountTo.TabIndex = 18;
			this.labelAmountTo.Text = "T&o";
			// 
			// comboEditorDocTypes
			// 
			this.comboEditorDocTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			valueListItem1.DataValue = 0;
			valueListItem1.DisplayText = "Purchase Order";
			valueListItem2.DataValue = 1;
			valueListItem2.DisplayText = "Vendor Approval";
			valueListItem3.DataValue = 2;
			valueListItem3.DisplayText = "Receiving";
			valueListItem4.DataValue = 3;
			valueListItem4.DisplayText = "Bill";
			this.comboEditorDocTypes.Items.Add(valueListItem1);
			this.comboEditorDocTypes.Items.Add(valueListItem2);
			this.comboEditorDocTypes.Items.Add(valueListItem3);
			this.comboEditorDocTypes.Items.Add(valueListItem4);
			this.comboEditorDocTypes.Location = new System.Drawing.Point(66, 3);
			this.comboEditorDocTypes.Name = "comboEditorDocTypes";
			this.comboEditorDocTypes.Size = new System.Drawing.Size(160, 21);
			this.comboEditorDocTypes.TabIndex = 1;
			ultraToolTipInfo11.ToolTipText = "Document type to look for";
			this.toolTipManager.SetUltraToolTip(this.comboEditorDocTypes, ultraToolTipInfo11);
			this.comboEditorDocTypes.SelectionChanged += new System.EventHandler(this.comboEditorDocTypes_SelectionChanged);
			// 
			// labelDocType
			// 
			appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelDocType.Appearance = appearance11;
			this.labelDocType.Location = new System.Drawing.Point(4, 6);
			this.labelDocType.Name = "labelDocType";
			this.labelDocType.Size = new System.Drawing.Size(56, 14);
			this.labelDocType.TabIndex = 0;
			this.labelDocType.Text = "Doc. &Type";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.comboEditorEStatus);
			this.ultraGroupBox1.Controls.Add(this.labelEStatus);
			this.ultraGroupBox1.Controls.Add(this.comboEditorStatus);
			this.ultraGroupBox1.Controls.Add(this.comboEditorReceiver);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel6);
			this.ultraGroupBox1.Controls.Add(this.textEditorDocNum);
			this.ultraGroupBox1.Controls.Add(this.comboEditorSenders);
			this.ultraGroupBox1.Controls.Add(this.currencyEditorAmountTo);
			this.ultraGroupBox1.Controls.Add(this.labelSender);
			this.ultraGroupBox1.Controls.Add(this.labelAmountTo);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel3);
			this.ultraGroupBox1.Controls.Add(this.ultraLabel1);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorFrom);
			this.ultraGroupBox1.Controls.Add(this.labelKeyword);
			this.ultraGroupBox1.Controls.Add(this.labelCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.textEditorKeyword);
			this.ultraGroupBox1.Controls.Add(this.comboEditorCreatedBy);
			this.ultraGroupBox1.Controls.Add(this.dateTimeEditorTo);
			this.ultraGroupBox1.Controls.Add(this.labelReceiver);
			this.ultraGroupBox1.Controls.Add(this.labelDateTo);
			this.ultraGroupBox1.Controls.Add(this.currencyEditorAmount);
			this.ultraGroupBox1.Controls.Add(this.labelAmount);
			this.ultraGroupBox1.Location = new System.Drawing.Point(7, 28);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(556, 143);
			this.ultraGroupBox1.SupportThemes = false;
			this.ultraGroupBox1.TabIndex = 2;
			// 
			// toolTipManager
			// 
			this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
			// 
			// comboEditorEStatus
			// 
			this.comboEditorEStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboEditorEStatus.Location = new System.Drawing.Point(59, 116);
			this.comboEditorEStatus.Name = "comboEditorEStatus";
			this.comboEditorEStatus.Size = new System.Drawing.Size(209, 21);
			this.comboEditorEStatus.TabIndex = 21;
			ultraToolTipInfo12.ToolTipText = "Status of the document to find";
			this.toolTipManager.SetUltraToolTip(this.comboEditorEStatus, ultraToolTipInfo12);
			// 
			// labelEStatus
			// 
			appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.labelEStatus.Appearance = appearance12;
			this.labelEStatus.Location = new System.Drawing.Point(6, 121);
			this.labelEStatus.Name = "labelEStatus";
			this.labelEStatus.Size = new System.Drawing.Size(49, 14);
			this.labelEStatus.TabIndex = 20;
			this.labelEStatus.Text = "E-Stat&us";
			// 
			// POFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.labelDocType);
			this.Controls.Add(this.comboEditorDocTypes);
			this.Name = "POFilterControl";
			this.Size = new System.Drawing.Size(689, 174);
			this.Load += new System.EventHandler(this.POFilterControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorCreatedBy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.ultraGroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboEditorEStatus)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Infragistics.Win.Misc.UltraLabel labelReceiver;
		public Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorReceiver;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmount;
		private Infragistics.Win.Misc.UltraLabel labelAmount;
		private Infragistics.Win.Misc.UltraLabel labelDateTo;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
		private Infragistics.Win.Misc.UltraLabel labelKeyword;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel labelSender;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorSenders;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorDocNum;
		private Infragistics.Win.Misc.UltraLabel ultraLabel6;
		private Infragistics.Win.Misc.UltraLabel labelCreatedBy;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorCreatedBy;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStatus;
		private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmountTo;
		private Infragistics.Win.Misc.UltraLabel labelAmountTo;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorDocTypes;
		private Infragistics.Win.Misc.UltraLabel labelDocType;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorEStatus;
		private Infragistics.Win.Misc.UltraLabel labelEStatus;
	}
}
