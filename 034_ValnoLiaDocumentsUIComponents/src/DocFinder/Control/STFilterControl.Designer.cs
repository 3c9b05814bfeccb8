using System;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    partial class STFilterControl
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.comboEditorStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.comboEditorReceiver = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorDocNum = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboEditorSenders = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.currencyEditorAmountTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelSender = new Infragistics.Win.Misc.UltraLabel();
            this.labelAmountTo = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.dateTimeEditorFrom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelKeyword = new Infragistics.Win.Misc.UltraLabel();
            this.labelCreatedBy = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorKeyword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.comboEditorCreatedBy = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dateTimeEditorTo = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelReceiver = new Infragistics.Win.Misc.UltraLabel();
            this.labelDateTo = new Infragistics.Win.Misc.UltraLabel();
            this.currencyEditorAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelAmount = new Infragistics.Win.Misc.UltraLabel();
            this.labelDocType = new Infragistics.Win.Misc.UltraLabel();
            this.comboEditorDocTypes = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorCreatedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).BeginInit();
            this.SuspendLayout();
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
            this.ultraGroupBox1.Size = new System.Drawing.Size(559, 121);
            this.ultraGroupBox1.SupportThemes = false;
            this.ultraGroupBox1.TabIndex = 5;
            // 
            // comboEditorStatus
            // 
            this.comboEditorStatus.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorStatus.Location = new System.Drawing.Point(59, 91);
            this.comboEditorStatus.Name = "comboEditorStatus";
            this.comboEditorStatus.Size = new System.Drawing.Size(209, 21);
            this.comboEditorStatus.TabIndex = 1;
            // 
            // comboEditorReceiver
            // 
            this.comboEditorReceiver.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorReceiver.Location = new System.Drawing.Point(59, 64);
            this.comboEditorReceiver.Name = "comboEditorReceiver";
            this.comboEditorReceiver.Size = new System.Drawing.Size(209, 21);
            this.comboEditorReceiver.TabIndex = 5;
            // 
            // ultraLabel6
            // 
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel6.Appearance = appearance1;
            this.ultraLabel6.Location = new System.Drawing.Point(274, 15);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(58, 14);
            this.ultraLabel6.TabIndex = 8;
            this.ultraLabel6.Text = "Doc. &Num.";
            // 
            // textEditorDocNum
            // 
            this.textEditorDocNum.Location = new System.Drawing.Point(334, 10);
            this.textEditorDocNum.Name = "textEditorDocNum";
            this.textEditorDocNum.Size = new System.Drawing.Size(209, 21);
            this.textEditorDocNum.TabIndex = 9;
            // 
            // comboEditorSenders
            // 
            this.comboEditorSenders.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorSenders.Location = new System.Drawing.Point(59, 37);
            this.comboEditorSenders.Name = "comboEditorSenders";
            this.comboEditorSenders.Size = new System.Drawing.Size(209, 21);
            this.comboEditorSenders.TabIndex = 3;
            // 
            // currencyEditorAmountTo
            // 
            this.currencyEditorAmountTo.Location = new System.Drawing.Point(453, 91);
            this.currencyEditorAmountTo.Name = "currencyEditorAmountTo";
            this.currencyEditorAmountTo.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmountTo.TabIndex = 19;
            this.currencyEditorAmountTo.Visible = false;
            // 
            // labelSender
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelSender.Appearance = appearance2;
            this.labelSender.Location = new System.Drawing.Point(3, 40);
            this.labelSender.Name = "labelSender";
            this.labelSender.Size = new System.Drawing.Size(54, 14);
            this.labelSender.TabIndex = 2;
            this.labelSender.Text = "S&ender";
            // 
            // labelAmountTo
            // 
            appearance9.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmountTo.Appearance = appearance9;
            this.labelAmountTo.Location = new System.Drawing.Point(434, 94);
            this.labelAmountTo.Name = "labelAmountTo";
            this.labelAmountTo.Size = new System.Drawing.Size(17, 14);
            this.labelAmountTo.TabIndex = 18;
            this.labelAmountTo.Text = "T&o";
            this.labelAmountTo.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance6.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel3.Appearance = appearance6;
            this.ultraLabel3.Location = new System.Drawing.Point(300, 41);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(28, 14);
            this.ultraLabel3.TabIndex = 10;
            this.ultraLabel3.Text = "&Date";
            // 
            // ultraLabel1
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.ultraLabel1.Appearance = appearance3;
            this.ultraLabel1.Location = new System.Drawing.Point(18, 94);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(36, 14);
            this.ultraLabel1.TabIndex = 0;
            this.ultraLabel1.Text = "Stat&us";
            // 
            // dateTimeEditorFrom
            // 
            this.dateTimeEditorFrom.Location = new System.Drawing.Point(334, 37);
            this.dateTimeEditorFrom.Name = "dateTimeEditorFrom";
            this.dateTimeEditorFrom.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorFrom.TabIndex = 11;
            this.dateTimeEditorFrom.Value = null;
            // 
            // labelKeyword
            // 
            appearance5.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelKeyword.Appearance = appearance5;
            this.labelKeyword.Location = new System.Drawing.Point(6, 14);
            this.labelKeyword.Name = "labelKeyword";
            this.labelKeyword.Size = new System.Drawing.Size(48, 14);
            this.labelKeyword.TabIndex = 6;
            this.labelKeyword.Text = "Key&word";
            // 
            // labelCreatedBy
            // 
            appearance4.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelCreatedBy.Appearance = appearance4;
            this.labelCreatedBy.Location = new System.Drawing.Point(273, 68);
            this.labelCreatedBy.Name = "labelCreatedBy";
            this.labelCreatedBy.Size = new System.Drawing.Size(59, 14);
            this.labelCreatedBy.TabIndex = 14;
            this.labelCreatedBy.Text = "&Created by";
            // 
            // textEditorKeyword
            // 
            this.textEditorKeyword.Location = new System.Drawing.Point(59, 10);
            this.textEditorKeyword.Name = "textEditorKeyword";
            this.textEditorKeyword.Size = new System.Drawing.Size(209, 21);
            this.textEditorKeyword.TabIndex = 7;
            // 
            // comboEditorCreatedBy
            // 
            this.comboEditorCreatedBy.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.comboEditorCreatedBy.Location = new System.Drawing.Point(334, 64);
            this.comboEditorCreatedBy.Name = "comboEditorCreatedBy";
            this.comboEditorCreatedBy.Size = new System.Drawing.Size(209, 21);
            this.comboEditorCreatedBy.TabIndex = 15;
            // 
            // dateTimeEditorTo
            // 
            this.dateTimeEditorTo.Location = new System.Drawing.Point(453, 37);
            this.dateTimeEditorTo.Name = "dateTimeEditorTo";
            this.dateTimeEditorTo.Size = new System.Drawing.Size(90, 21);
            this.dateTimeEditorTo.TabIndex = 13;
            this.dateTimeEditorTo.Value = null;
            // 
            // labelReceiver
            // 
            appearance7.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelReceiver.Appearance = appearance7;
            this.labelReceiver.Location = new System.Drawing.Point(4, 67);
            this.labelReceiver.Name = "labelReceiver";
            this.labelReceiver.Size = new System.Drawing.Size(54, 14);
            this.labelReceiver.TabIndex = 4;
            this.labelReceiver.Text = "&Receiver";
            // 
            // labelDateTo
            // 
            appearance8.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDateTo.Appearance = appearance8;
            this.labelDateTo.Location = new System.Drawing.Point(430, 41);
            this.labelDateTo.Name = "labelDateTo";
            this.labelDateTo.Size = new System.Drawing.Size(17, 14);
            this.labelDateTo.TabIndex = 12;
            this.labelDateTo.Text = "To";
            // 
            // currencyEditorAmount
            // 
            this.currencyEditorAmount.Location = new System.Drawing.Point(334, 91);
            this.currencyEditorAmount.Name = "currencyEditorAmount";
            this.currencyEditorAmount.Size = new System.Drawing.Size(90, 21);
            this.currencyEditorAmount.TabIndex = 17;
            this.currencyEditorAmount.Visible = false;
            // 
            // labelAmount
            // 
            appearance10.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelAmount.Appearance = appearance10;
            this.labelAmount.Location = new System.Drawing.Point(285, 95);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.Size = new System.Drawing.Size(43, 14);
            this.labelAmount.TabIndex = 16;
            this.labelAmount.Text = "&Amount";
            this.labelAmount.Visible = false;
            // 
            // labelDocType
            // 
            appearance11.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelDocType.Appearance = appearance11;
            this.labelDocType.Location = new System.Drawing.Point(4, 6);
            this.labelDocType.Name = "labelDocType";
            this.labelDocType.Size = new System.Drawing.Size(56, 14);
            this.labelDocType.TabIndex = 3;
            this.labelDocType.Text = "Doc. &Type";
            // 
            // comboEditorDocTypes
            // 
            this.comboEditorDocTypes.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem3.DataValue = 20;
            valueListItem3.DisplayText = "Request";
            valueListItem4.DataValue = 21;
            valueListItem4.DisplayText = "Approval";
            valueListItem1.DataValue = 22;
            valueListItem1.DisplayText = "Shipping";
            valueListItem2.DataValue = 23;
            valueListItem2.DisplayText = "Receiving";
            this.comboEditorDocTypes.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem1,
            valueListItem2});
            this.comboEditorDocTypes.Location = new System.Drawing.Point(66, 3);
            this.comboEditorDocTypes.Name = "comboEditorDocTypes";
            this.comboEditorDocTypes.Size = new System.Drawing.Size(160, 21);
            this.comboEditorDocTypes.TabIndex = 4;
            this.comboEditorDocTypes.SelectionChanged += new System.EventHandler(this.comboEditorDocTypes_SelectionChanged);
            // 
            // STFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.labelDocType);
            this.Controls.Add(this.comboEditorDocTypes);
            this.Name = "STFilterControl";
            this.Size = new System.Drawing.Size(689, 166);
            this.Load += new System.EventHandler(this.STFilterControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorReceiver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorSenders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorKeyword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorCreatedBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeEditorTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboEditorDocTypes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorStatus;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorReceiver;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorDocNum;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorSenders;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmountTo;
        private Infragistics.Win.Misc.UltraLabel labelSender;
        private Infragistics.Win.Misc.UltraLabel labelAmountTo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorFrom;
        private Infragistics.Win.Misc.UltraLabel labelKeyword;
        private Infragistics.Win.Misc.UltraLabel labelCreatedBy;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorCreatedBy;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeEditorTo;
        private Infragistics.Win.Misc.UltraLabel labelReceiver;
        private Infragistics.Win.Misc.UltraLabel labelDateTo;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmount;
        private Infragistics.Win.Misc.UltraLabel labelAmount;
        private Infragistics.Win.Misc.UltraLabel labelDocType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboEditorDocTypes;
    }
}
