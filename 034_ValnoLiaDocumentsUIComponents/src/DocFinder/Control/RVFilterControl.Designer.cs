using System;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    partial class RVFilterControl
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
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo15 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Vendors participated in the processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo16 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Total amount based filter.\r\nThis is a lower bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo18 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound  of the time based filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo20 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Keyword based filter: Title, Tracking Number and Reference Number are used in searching documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo12 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bo" +
                    "und of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo14 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Stores participated in processing the documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo13 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document number to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo17 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("User who confirmed the creating documents", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo21 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Status of the document to find", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo19 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Higher bound of the filter", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo toolTipInfo22 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Document type to look for", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            this.SuspendLayout();
            // 
            // labelReceiver
            // 
            appearance8.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelReceiver.Appearance = appearance8;
            this.labelReceiver.Location = new System.Drawing.Point(4, 67);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(49, 14);
            this.labelReceiver.TabIndex = 4;
            this.labelReceiver.Text = "Receiver";
            // 
            // comboEditorReceiver
            // 
            this.comboEditorReceiver.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorReceiver.Location = new System.Drawing.Point(59, 64);
            this.comboEditorReceiver.Name = "comboEditorReceiver";
            this.comboEditorReceiver.Size = new System.Drawing.Size(209, 21);
            this.comboEditorReceiver.TabIndex = 5;
            toolTipInfo15.ToolTipText = "Vendors participated in the processing the documents";
            this.toolTipManager.SetUltraToolTip(this.comboEditorReceiver, toolTipInfo15);
            // 
            // currencyEditorAmount
            // 
            this.currencyEditorAmount.Location = new System.Drawing.Point(338, 90);
            this.currencyEditorAmount.Name = "currencyEditorAmount";
            this.currencyEditorAmount.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmount.TabIndex = 17;
            toolTipInfo16.ToolTipText = "Total amount based filter.\r\nThis is a lower bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.currencyEditorAmount, toolTipInfo16);
            // 
            // labelAmount
            // 
            appearance14.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmount.Appearance = appearance14;
            this.labelAmount.Location = new System.Drawing.Point(274, 94);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(62, 14);
            this.labelAmount.TabIndex = 16;
            this.labelAmount.Text = "Amount";
            // 
            // labelDateTo
            // 
            appearance19.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDateTo.Appearance = appearance19;
            this.labelDateTo.Location = new System.Drawing.Point(434, 40);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelDateTo.TabIndex = 12;
            this.labelDateTo.Text = "To";
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.Location = new System.Drawing.Point(457, 36);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorTo.TabIndex = 13;
            toolTipInfo18.ToolTipText = "Higher bound  of the time based filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorTo, toolTipInfo18);
            this.dateTimeEditorTo.Value = null;
            // 
            // textEditorKeyword
            // 
            this.textEditorKeyword.Location = new System.Drawing.Point(59, 10);
            this.textEditorKeyword.Name = "textEditorKeyword";
            this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
            this.textEditorKeyword.TabIndex = 7;
            toolTipInfo20.ToolTipText = "Keyword based filter: Title, Tracking Number and Reference Number are used in searching documents";
            this.toolTipManager.SetUltraToolTip(this.textEditorKeyword, toolTipInfo20);
            // 
            // labelKeyword
            // 
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelKeyword.Appearance = appearance6;
            this.labelKeyword.Location = new System.Drawing.Point(5, 14);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new System.Drawing.Size(48, 14);
            this.labelKeyword.TabIndex = 6;
            this.labelKeyword.Text = "Keyword";
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(338, 36);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorFrom.TabIndex = 11;
            toolTipInfo12.ToolTipText = "Choose a date if you need to have a date based fillter. \r\n\r\nThis date is the lower bo" +
                    "und of the filter";
            this.toolTipManager.SetUltraToolTip(this.dateTimeEditorFrom, toolTipInfo12);
            this.dateTimeEditorFrom.Value = null;
            // 
            // ultraLabel3
            // 
            appearance12.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance12;
            this.ultraLabel3.Location = new System.Drawing.Point(274, 40);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "Date";
            // 
            // labelSender
            // 
            appearance11.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelSender.Appearance = appearance11;
            this.labelSender.Location = new System.Drawing.Point(3, 40);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(49, 14);
            this.labelSender.TabIndex = 2;
            this.labelSender.Text = "Sender";
            // 
            // comboEditorSenders
            // 
            this.comboEditorSenders.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorSenders.Location = new System.Drawing.Point(59, 37);
            this.comboEditorSenders.Name = "comboEditorSenders";
            this.comboEditorSenders.Size = new System.Drawing.Size(209, 21);
            this.comboEditorSenders.TabIndex = 3;
            toolTipInfo14.ToolTipText = "Stores participated in processing the documents";
            this.toolTipManager.SetUltraToolTip(this.comboEditorSenders, toolTipInfo14);
            // 
            // textEditorDocNum
            // 
            this.textEditorDocNum.Location = new System.Drawing.Point(338, 9);
            this.textEditorDocNum.Name = "textEditorDocNum";
            this.textEditorDocNum.Size = new System.Drawing.Size(209, 21);
            this.textEditorDocNum.TabIndex = 9;
            toolTipInfo13.ToolTipText = "Document number to find";
            this.toolTipManager.SetUltraToolTip(this.textEditorDocNum, toolTipInfo13);
            // 
            // ultraLabel6
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel6.Appearance = appearance7;
            this.ultraLabel6.Location = new System.Drawing.Point(274, 14);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(62, 14);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Doc. Num.";
            // 
            // labelCreatedBy
            // 
            appearance10.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCreatedBy.Appearance = appearance10;
            this.labelCreatedBy.Location = new System.Drawing.Point(271, 66);
            this.labelCreatedBy.Name = "labelCreatedBy";
            this.labelCreatedBy.Size = new System.Drawing.Size(65, 14);
            this.labelCreatedBy.TabIndex = 14;
            this.labelCreatedBy.Text = "Confirmed";
            // 
            // comboEditorCreatedBy
            // 
            this.comboEditorCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorCreatedBy.Location = new System.Drawing.Point(338, 63);
            this.comboEditorCreatedBy.Name = "comboEditorCreatedBy";
            this.comboEditorCreatedBy.Size = new System.Drawing.Size(209, 21);
            this.comboEditorCreatedBy.TabIndex = 15;
            toolTipInfo17.ToolTipText = "User who confirmed the creating documents";
            this.toolTipManager.SetUltraToolTip(this.comboEditorCreatedBy, toolTipInfo17);
            // 
            // ultraLabel1
            // 
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance9;
            this.ultraLabel1.Location = new System.Drawing.Point(19, 94);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Status";
            // 
            // comboEditorStatus
            // 
            this.comboEditorStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorStatus.Location = new System.Drawing.Point(59, 91);
            this.comboEditorStatus.Name = "comboEditorStatus";
            this.comboEditorStatus.Size = new System.Drawing.Size(209, 21);
            this.comboEditorStatus.TabIndex = 1;
            toolTipInfo21.ToolTipText = "Status of the document to find";
            this.toolTipManager.SetUltraToolTip(this.comboEditorStatus, toolTipInfo21);
            // 
            // currencyEditorAmountTo
            // 
            this.currencyEditorAmountTo.Location = new System.Drawing.Point(457, 90);
            this.currencyEditorAmountTo.Name = "currencyEditorAmountTo";
            this.currencyEditorAmountTo.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmountTo.TabIndex = 19;
            toolTipInfo19.ToolTipText = "Higher bound of the filter";
            this.toolTipManager.SetUltraToolTip(this.currencyEditorAmountTo, toolTipInfo19);
            // 
            // labelAmountTo
            // 
            appearance13.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmountTo.Appearance = appearance13;
            this.labelAmountTo.Location = new System.Drawing.Point(434, 94);
            this.labelAmountTo.Name = "labelAmountTo";
            this.labelAmountTo.Size = new System.Drawing.Size(17, 14);
            this.labelAmountTo.TabIndex = 18;
            this.labelAmountTo.Text = "To";
            // 
            // comboEditorDocTypes
            // 
            this.comboEditorDocTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem10.DataValue = 8;
            valueListItem10.DisplayText = "Return Request";
            valueListItem13.DataValue = 9;
            valueListItem13.DisplayText = "Return Approval";
            valueListItem11.DataValue = 10;
            valueListItem11.DisplayText = "Return Shipping";
            valueListItem12.DataValue = 29;
            valueListItem12.DisplayText = "Return Payment";
            valueListItem9.DataValue = 27;
            valueListItem9.DisplayText = "Return Credit";
            valueListItem8.DataValue = 28;
            valueListItem8.DisplayText = "Return Exchange";
            valueListItem7.DataValue = 30;
            valueListItem7.DisplayText = "Return Repair";
            this.comboEditorDocTypes.Items.Add(valueListItem10);
            this.comboEditorDocTypes.Items.Add(valueListItem13);
            this.comboEditorDocTypes.Items.Add(valueListItem11);
            this.comboEditorDocTypes.Items.Add(valueListItem12);
            this.comboEditorDocTypes.Items.Add(valueListItem9);
            this.comboEditorDocTypes.Items.Add(valueListItem8);
            this.comboEditorDocTypes.Items.Add(valueListItem7);
            this.comboEditorDocTypes.Location = new System.Drawing.Point(66, 3);
            this.comboEditorDocTypes.Name = "comboEditorDocTypes";
            this.comboEditorDocTypes.Size = new System.Drawing.Size(160, 21);
            this.comboEditorDocTypes.TabIndex = 1;
            toolTipInfo22.ToolTipText = "Document type to look for";
            this.toolTipManager.SetUltraToolTip(this.comboEditorDocTypes, toolTipInfo22);
            this.comboEditorDocTypes.SelectionChanged += new System.EventHandler(this.comboEditorDocTypes_SelectionChanged);
            // 
            // labelDocType
            // 
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDocType.Appearance = appearance1;
            this.labelDocType.Location = new System.Drawing.Point(4, 6);
            this.labelDocType.Name = "labelDocType";
            this.labelDocType.Size = new System.Drawing.Size(56, 14);
            this.labelDocType.TabIndex = 0;
            this.labelDocType.Text = "Doc. Type";
            // 
            // ultraGroupBox1
            // 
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
            this.ultraGroupBox1.Size = new System.Drawing.Size(560, 121);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 2;
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // RVFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.labelDocType);
            this.Controls.Add(this.comboEditorDocTypes);
            this.Name = "RVFilterControl";
            this.Size = new System.Drawing.Size(689, 166);
            this.Load += new System.EventHandler(this.RVFilterControl_Load);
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
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private Infragistics.Win.Misc.UltraLabel labelReceiver;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorReceiver;
        private UltraCurrencyEditor currencyEditorAmount;
        private UltraLabel labelAmount;
        private UltraLabel labelDateTo;
        private UltraDateTimeEditor dateTimeEditorTo;
        private UltraLabel labelKeyword;
        private UltraDateTimeEditor dateTimeEditorFrom;
        private UltraLabel ultraLabel3;
        private UltraLabel labelSender;
        private UltraComboEditor comboEditorSenders;
        private UltraTextEditor textEditorDocNum;
        private UltraLabel ultraLabel6;
        private UltraLabel labelCreatedBy;
        private UltraComboEditor comboEditorCreatedBy;
        private UltraLabel ultraLabel1;
        private UltraComboEditor comboEditorStatus;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmountTo;
        private Infragistics.Win.Misc.UltraLabel labelAmountTo;
        private UltraComboEditor comboEditorDocTypes;
        private Infragistics.Win.Misc.UltraLabel labelDocType;
        private UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        #endregion
    }
}
