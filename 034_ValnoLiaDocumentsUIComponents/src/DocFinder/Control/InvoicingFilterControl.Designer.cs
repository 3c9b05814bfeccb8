#pragma warning disable
namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    partial class InvoicingFilterControl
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
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo7 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Total amount based filter.\r\nThis is a lower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo8 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo9 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Keyword based filter: Title, Tracking Number and Reference Number are used in " +
                    "searching documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo10 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the l" +
                    "ower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vendors participated in processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document number to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Status of the document to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo22 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo24 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document type to look for", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo25 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the l" +
                    "ower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo26 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton teCustomerEditorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("Select");
            Infragistics.Win.UltraWinEditors.EditorButton teCustomerEditorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Clear");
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
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.currencyEditorAmountTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelAmountTo = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorDocTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelDocType = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeEditorDueDateFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dateTimeEditorDueDateTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lblCustomer = new Infragistics.Win.Misc.UltraLabel();
            this.teCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDueDateFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDueDateTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer)).BeginInit();
            this.SuspendLayout();
            // 
            // currencyEditorAmount
            // 
            this.currencyEditorAmount.Location = new System.Drawing.Point(338, 91);
            this.currencyEditorAmount.Name = "currencyEditorAmount";
            this.currencyEditorAmount.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmount.TabIndex = 17;
            ultraToolTipInfo7.ToolTipText = "Total amount based filter.\r\nThis is a lower bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.currencyEditorAmount, ultraToolTipInfo7);
            // 
            // labelAmount
            // 
            appearance21.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmount.Appearance = appearance21;
            this.labelAmount.Location = new System.Drawing.Point(288, 94);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(43, 14);
            this.labelAmount.TabIndex = 16;
            this.labelAmount.Text = "&Amount";
            // 
            // labelDateTo
            // 
            appearance22.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDateTo.Appearance = appearance22;
            this.labelDateTo.Location = new System.Drawing.Point(433, 40);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelDateTo.TabIndex = 12;
            this.labelDateTo.Text = "To";
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.Location = new System.Drawing.Point(456, 37);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorTo.TabIndex = 13;
            ultraToolTipInfo8.ToolTipText = "Higher bound of the time based filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorTo, ultraToolTipInfo8);
            this.dateTimeEditorTo.Value = null;
            // 
            // textEditorKeyword
            // 
            this.textEditorKeyword.Location = new System.Drawing.Point(61, 10);
            this.textEditorKeyword.Name = "textEditorKeyword";
            this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
            this.textEditorKeyword.TabIndex = 7;
            ultraToolTipInfo9.ToolTipText = "Keyword based filter: Title, Tracking Number and Reference Number are used in se" +
                "arching documents";
            this.toolTipManager.SetUltraToolTip(this.textEditorKeyword, ultraToolTipInfo9);
            // 
            // labelKeyword
            // 
            appearance23.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelKeyword.Appearance = appearance23;
            this.labelKeyword.Location = new System.Drawing.Point(8, 15);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new System.Drawing.Size(48, 14);
            this.labelKeyword.TabIndex = 6;
            this.labelKeyword.Text = "Key&word";
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(338, 37);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorFrom.TabIndex = 11;
            ultraToolTipInfo10.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lo" +
                "wer bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorFrom, ultraToolTipInfo10);
            this.dateTimeEditorFrom.Value = null;
            // 
            // ultraLabel3
            // 
            appearance26.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance26;
            this.ultraLabel3.Location = new System.Drawing.Point(277, 40);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(51, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "&Doc Date";
            // 
            // labelSender
            // 
            appearance27.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance27.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelSender.Appearance = appearance27;
            this.labelSender.Location = new System.Drawing.Point(6, 67);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(49, 14);
            this.labelSender.TabIndex = 2;
            this.labelSender.Text = "S&tore";
            // 
            // comboEditorSenders
            // 
            this.comboEditorSenders.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorSenders.Location = new System.Drawing.Point(61, 63);
            this.comboEditorSenders.Name = "comboEditorSenders";
            this.comboEditorSenders.Size = new System.Drawing.Size(209, 21);
            this.comboEditorSenders.TabIndex = 3;
            ultraToolTipInfo15.ToolTipText = "Vendors participated in processing the documents";
            this.toolTipManager.SetUltraToolTip(this.comboEditorSenders, ultraToolTipInfo15);
            // 
            // textEditorDocNum
            // 
            this.textEditorDocNum.Location = new System.Drawing.Point(337, 10);
            this.textEditorDocNum.Name = "textEditorDocNum";
            this.textEditorDocNum.Size = new System.Drawing.Size(209, 21);
            this.textEditorDocNum.TabIndex = 9;
            ultraToolTipInfo16.ToolTipText = "Document number to find";
            this.toolTipManager.SetUltraToolTip(this.textEditorDocNum, ultraToolTipInfo16);
            // 
            // ultraLabel6
            // 
            appearance34.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel6.Appearance = appearance34;
            this.ultraLabel6.Location = new System.Drawing.Point(277, 14);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Doc. &Num.";
            // 
            // ultraLabel1
            // 
            appearance37.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance37;
            this.ultraLabel1.Location = new System.Drawing.Point(22, 94);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Stat&us";
            // 
            // comboEditorStatus
            // 
            this.comboEditorStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorStatus.Location = new System.Drawing.Point(61, 91);
            this.comboEditorStatus.Name = "comboEditorStatus";
            this.comboEditorStatus.Size = new System.Drawing.Size(209, 21);
            this.comboEditorStatus.TabIndex = 1;
            ultraToolTipInfo20.ToolTipText = "Status of the document to find";
            this.toolTipManager.SetUltraToolTip(this.comboEditorStatus, ultraToolTipInfo20);
            // 
            // currencyEditorAmountTo
            // 
            this.currencyEditorAmountTo.Location = new System.Drawing.Point(456, 91);
            this.currencyEditorAmountTo.Name = "currencyEditorAmountTo";
            this.currencyEditorAmountTo.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmountTo.TabIndex = 19;
            ultraToolTipInfo22.ToolTipText = "Higher bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.currencyEditorAmountTo, ultraToolTipInfo22);
            // 
            // labelAmountTo
            // 
            appearance38.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmountTo.Appearance = appearance38;
            this.labelAmountTo.Location = new System.Drawing.Point(433, 94);
            this.labelAmountTo.Name = "labelAmountTo";
            this.labelAmountTo.Size = new System.Drawing.Size(17, 14);
            this.labelAmountTo.TabIndex = 18;
            this.labelAmountTo.Text = "T&o";
            // 
            // comboEditorDocTypes
            // 
            this.comboEditorDocTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = 24;
            valueListItem1.DisplayText = "Sales Order";
            this.comboEditorDocTypes.Items.Add(valueListItem1);
            this.comboEditorDocTypes.Location = new System.Drawing.Point(66, 3);
            this.comboEditorDocTypes.Name = "comboEditorDocTypes";
            this.comboEditorDocTypes.Size = new System.Drawing.Size(160, 21);
            this.comboEditorDocTypes.TabIndex = 1;
            ultraToolTipInfo24.ToolTipText = "Document type to look for";
            this.toolTipManager.SetUltraToolTip(this.comboEditorDocTypes, ultraToolTipInfo24);
            comboEditorDocTypes.SelectionChanged += new System.EventHandler(comboEditorDocTypes_SelectionChanged);
            // 
            // labelDocType
            // 
            appearance44.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDocType.Appearance = appearance44;
            this.labelDocType.Location = new System.Drawing.Point(4, 6);
            this.labelDocType.Name = "labelDocType";
            this.labelDocType.Size = new System.Drawing.Size(56, 14);
            this.labelDocType.TabIndex = 0;
            this.labelDocType.Text = "Doc. &Type";
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.ultraLabel2);
            this.ultraGroupBox1.Controls.Add(this.dateTimeEditorDueDateFrom);
            this.ultraGroupBox1.Controls.Add(this.dateTimeEditorDueDateTo);
            this.ultraGroupBox1.Controls.Add(this.ultraLabel4);
            this.ultraGroupBox1.Controls.Add(this.lblCustomer);
            this.ultraGroupBox1.Controls.Add(this.teCustomer);
            this.ultraGroupBox1.Controls.Add(this.comboEditorStatus);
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
            this.ultraGroupBox1.Controls.Add(this.textEditorKeyword);
            this.ultraGroupBox1.Controls.Add(this.dateTimeEditorTo);
            this.ultraGroupBox1.Controls.Add(this.labelDateTo);
            this.ultraGroupBox1.Controls.Add(this.currencyEditorAmount);
            this.ultraGroupBox1.Controls.Add(this.labelAmount);
            this.ultraGroupBox1.Location = new System.Drawing.Point(7, 28);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(556, 125);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // ultraLabel2
            // 
            appearance46.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel2.Appearance = appearance46;
            this.ultraLabel2.Location = new System.Drawing.Point(277, 66);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(55, 14);
            this.ultraLabel2.TabIndex = 28;
            this.ultraLabel2.Text = "Due Date";
            // 
            // dateTimeEditorDueDateFrom
            // 
            this.dateTimeEditorDueDateFrom.Location = new System.Drawing.Point(338, 63);
            this.dateTimeEditorDueDateFrom.Name = "dateTimeEditorDueDateFrom";
            this.dateTimeEditorDueDateFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorDueDateFrom.TabIndex = 29;
            ultraToolTipInfo25.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lo" +
                "wer bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorDueDateFrom, ultraToolTipInfo25);
            this.dateTimeEditorDueDateFrom.Value = null;
            // 
            // dateTimeEditorDueDateTo
            // 
            this.dateTimeEditorDueDateTo.Location = new System.Drawing.Point(456, 63);
            this.dateTimeEditorDueDateTo.Name = "dateTimeEditorDueDateTo";
            this.dateTimeEditorDueDateTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorDueDateTo.TabIndex = 31;
            ultraToolTipInfo26.ToolTipText = "Higher bound of the time based filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorDueDateTo, ultraToolTipInfo26);
            this.dateTimeEditorDueDateTo.Value = null;
            // 
            // ultraLabel4
            // 
            appearance47.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel4.Appearance = appearance47;
            this.ultraLabel4.Location = new System.Drawing.Point(433, 66);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(17, 14);
            this.ultraLabel4.TabIndex = 30;
            this.ultraLabel4.Text = "To";
            // 
            // lblCustomer
            // 
            appearance48.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblCustomer.Appearance = appearance48;
            this.lblCustomer.Location = new System.Drawing.Point(3, 39);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(53, 14);
            this.lblCustomer.TabIndex = 27;
            this.lblCustomer.Text = "&Customer";
            // 
            // teCustomer
            // 
            teCustomerEditorButton1.Key = "Select";
            teCustomerEditorButton1.Text = "...";
            teCustomerEditorButton2.Key = "Clear";
            teCustomerEditorButton2.Text = "X";
            this.teCustomer.ButtonsRight.Add(teCustomerEditorButton1);
            this.teCustomer.ButtonsRight.Add(teCustomerEditorButton2);
            this.teCustomer.Location = new System.Drawing.Point(62, 37);
            this.teCustomer.Name = "teCustomer";
            this.teCustomer.ReadOnly = true;
            this.teCustomer.Size = new System.Drawing.Size(209, 21);
            this.teCustomer.TabIndex = 26;
            teCustomer.EditorButtonClick += teCustomer_EditorButtonClick;
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.BalloonTip;
            // 
            // InvoicingFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.labelDocType);
            this.Controls.Add(this.comboEditorDocTypes);
            this.Name = "InvoicingFilterControl";
            this.Size = new System.Drawing.Size(689, 174);
            this.Load += new System.EventHandler(POFilterControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDueDateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorDueDateTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teCustomer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStatus;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmountTo;
        private Infragistics.Win.Misc.UltraLabel labelAmountTo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorDocTypes;
        private Infragistics.Win.Misc.UltraLabel labelDocType;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Infragistics.Win.Misc.UltraLabel lblCustomer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor teCustomer;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorDueDateFrom;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorDueDateTo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;


    }
}
#pragma warning restore
