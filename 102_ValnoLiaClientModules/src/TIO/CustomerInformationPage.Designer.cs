namespace ValnoLia.Client.Modules.TIO
{
    partial class CustomerInformationPage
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
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Please enter amount to pay that \r\nis more or equal than product #902 Min Price.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            this.labelLastNameValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelPage = new Infragistics.Win.Misc.UltraLabel();
            this.groupBoxCustomer = new Infragistics.Win.Misc.UltraGroupBox();
            this.maskedEditMobilePhoneValue = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorAccountNoValue = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelAccountNum = new Infragistics.Win.Misc.UltraLabel();
            this.panelName = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.labelMIValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelSep1 = new Infragistics.Win.Misc.UltraLabel();
            this.labelFirstNameValue = new Infragistics.Win.Misc.UltraLabel();
            this.gbBillDate = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelBillDue = new Infragistics.Win.Misc.UltraLabel();
            this.labelBillDueValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelSubTitle = new Infragistics.Win.Misc.UltraLabel();
            this.labelTitle = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pictureBoxValidationAmount = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.gbCurAm = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelCurrentAmountDueValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelCurrentAmountDue = new Infragistics.Win.Misc.UltraLabel();
            this.gbPastAm = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelPastAmountDueValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelPastAmountDue = new Infragistics.Win.Misc.UltraLabel();
            this.gbTotalAm = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelTotalAmountDueValue = new Infragistics.Win.Misc.UltraLabel();
            this.labelTotalAmountDue = new Infragistics.Win.Misc.UltraLabel();
            this.gbFeeAm = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelTotalFeeAmount = new Infragistics.Win.Misc.UltraLabel();
            this.labelFee = new Infragistics.Win.Misc.UltraLabel();
            this.gbAmountPay = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelFeeComment = new Infragistics.Win.Misc.UltraLabel();
            this.currencyEditorAmountToPayValue = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelAmountToPay = new Infragistics.Win.Misc.UltraLabel();
            this.gbCustomerInform = new Infragistics.Win.Misc.UltraGroupBox();
            this.gbDueNowAmount = new Infragistics.Win.Misc.UltraGroupBox();
            this.lableDueNowAmount = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCustomer)).BeginInit();
            this.groupBoxCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorAccountNoValue)).BeginInit();
            this.panelName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbBillDate)).BeginInit();
            this.gbBillDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCurAm)).BeginInit();
            this.gbCurAm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPastAm)).BeginInit();
            this.gbPastAm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotalAm)).BeginInit();
            this.gbTotalAm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbFeeAm)).BeginInit();
            this.gbFeeAm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbAmountPay)).BeginInit();
            this.gbAmountPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountToPayValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCustomerInform)).BeginInit();
            this.gbCustomerInform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDueNowAmount)).BeginInit();
            this.gbDueNowAmount.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelLastNameValue
            // 
            appearance.FontData.BoldAsString = "True";
            appearance.FontData.Name = "Tahoma";
            this.labelLastNameValue.Appearance = appearance;
            this.labelLastNameValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLastNameValue.Location = new System.Drawing.Point(97, 3);
            this.labelLastNameValue.Name = "labelLastNameValue";
            this.labelLastNameValue.Padding = new System.Drawing.Size(2, 2);
            this.labelLastNameValue.Size = new System.Drawing.Size(68, 17);
            this.labelLastNameValue.TabIndex = 2;
            this.labelLastNameValue.Text = "Last Name";
            // 
            // labelPage
            // 
            appearance2.FontData.Name = "Arial";
            appearance2.FontData.SizeInPoints = 21F;
            this.labelPage.Appearance = appearance2;
            this.labelPage.Location = new System.Drawing.Point(3, 3);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(43, 35);
            this.labelPage.TabIndex = 0;
            this.labelPage.Text = "3).";
            this.labelPage.Visible = false;
            // 
            // groupBoxCustomer
            // 
            this.groupBoxCustomer.Controls.Add(this.maskedEditMobilePhoneValue);
            this.groupBoxCustomer.Controls.Add(this.ultraLabel2);
            this.groupBoxCustomer.Controls.Add(this.textEditorAccountNoValue);
            this.groupBoxCustomer.Controls.Add(this.labelAccountNum);
            this.groupBoxCustomer.Controls.Add(this.panelName);
            this.groupBoxCustomer.Location = new System.Drawing.Point(7, 9);
            this.groupBoxCustomer.Name = "groupBoxCustomer";
            this.groupBoxCustomer.Size = new System.Drawing.Size(466, 86);
            this.groupBoxCustomer.TabIndex = 1;
            this.groupBoxCustomer.Text = "Customer";
            // 
            // maskedEditMobilePhoneValue
            // 
            this.maskedEditMobilePhoneValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.maskedEditMobilePhoneValue.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.UseFormatMode;
            this.maskedEditMobilePhoneValue.InputMask = "(###) ###-####";
            this.maskedEditMobilePhoneValue.Location = new System.Drawing.Point(279, 52);
            this.maskedEditMobilePhoneValue.Name = "maskedEditMobilePhoneValue";
            this.maskedEditMobilePhoneValue.ReadOnly = true;
            this.maskedEditMobilePhoneValue.Size = new System.Drawing.Size(93, 20);
            this.maskedEditMobilePhoneValue.TabIndex = 4;
            this.maskedEditMobilePhoneValue.Text = "() -";
            this.maskedEditMobilePhoneValue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel2
            // 
            appearance3.TextVAlignAsString = "Middle";
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(195, 55);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(77, 14);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Mobile Phone:";
            // 
            // textEditorAccountNoValue
            // 
            this.textEditorAccountNoValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.textEditorAccountNoValue.Location = new System.Drawing.Point(89, 52);
            this.textEditorAccountNoValue.Name = "textEditorAccountNoValue";
            this.textEditorAccountNoValue.ReadOnly = true;
            this.textEditorAccountNoValue.Size = new System.Drawing.Size(98, 19);
            this.textEditorAccountNoValue.TabIndex = 2;
            this.textEditorAccountNoValue.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelAccountNum
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.labelAccountNum.Appearance = appearance4;
            this.labelAccountNum.Location = new System.Drawing.Point(16, 55);
            this.labelAccountNum.Name = "labelAccountNum";
            this.labelAccountNum.Size = new System.Drawing.Size(66, 14);
            this.labelAccountNum.TabIndex = 1;
            this.labelAccountNum.Text = "Account No.";
            // 
            // panelName
            // 
            this.panelName.Controls.Add(this.labelLastNameValue);
            this.panelName.Controls.Add(this.ultraLabel1);
            this.panelName.Controls.Add(this.labelMIValue);
            this.panelName.Controls.Add(this.labelSep1);
            this.panelName.Controls.Add(this.labelFirstNameValue);
            this.panelName.Location = new System.Drawing.Point(12, 23);
            this.panelName.Name = "panelName";
            this.panelName.Padding = new System.Windows.Forms.Padding(3);
            this.panelName.Size = new System.Drawing.Size(448, 23);
            this.panelName.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.BackColorInternal = System.Drawing.Color.Gainsboro;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraLabel1.Location = new System.Drawing.Point(96, 3);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(1, 17);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Visible = false;
            // 
            // labelMIValue
            // 
            appearance5.FontData.BoldAsString = "True";
            appearance5.FontData.Name = "Tahoma";
            this.labelMIValue.Appearance = appearance5;
            this.labelMIValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMIValue.Location = new System.Drawing.Point(74, 3);
            this.labelMIValue.Name = "labelMIValue";
            this.labelMIValue.Padding = new System.Drawing.Size(2, 2);
            this.labelMIValue.Size = new System.Drawing.Size(22, 17);
            this.labelMIValue.TabIndex = 1;
            this.labelMIValue.Text = "M.";
            this.labelMIValue.Visible = false;
            // 
            // labelSep1
            // 
            this.labelSep1.BackColorInternal = System.Drawing.Color.Gainsboro;
            this.labelSep1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSep1.Location = new System.Drawing.Point(73, 3);
            this.labelSep1.Name = "labelSep1";
            this.labelSep1.Size = new System.Drawing.Size(1, 17);
            this.labelSep1.TabIndex = 1;
            // 
            // labelFirstNameValue
            // 
            appearance6.FontData.BoldAsString = "True";
            appearance6.FontData.Name = "Tahoma";
            this.labelFirstNameValue.Appearance = appearance6;
            this.labelFirstNameValue.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFirstNameValue.Location = new System.Drawing.Point(3, 3);
            this.labelFirstNameValue.Name = "labelFirstNameValue";
            this.labelFirstNameValue.Padding = new System.Drawing.Size(2, 2);
            this.labelFirstNameValue.Size = new System.Drawing.Size(70, 17);
            this.labelFirstNameValue.TabIndex = 0;
            this.labelFirstNameValue.Text = "First Name";
            // 
            // gbBillDate
            // 
            this.gbBillDate.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbBillDate.Controls.Add(this.labelBillDue);
            this.gbBillDate.Controls.Add(this.labelBillDueValue);
            this.gbBillDate.Location = new System.Drawing.Point(20, 100);
            this.gbBillDate.Name = "gbBillDate";
            this.gbBillDate.Size = new System.Drawing.Size(186, 43);
            this.gbBillDate.TabIndex = 2;
            // 
            // labelBillDue
            // 
            appearance7.TextVAlignAsString = "Middle";
            this.labelBillDue.Appearance = appearance7;
            this.labelBillDue.Location = new System.Drawing.Point(4, 3);
            this.labelBillDue.Name = "labelBillDue";
            this.labelBillDue.Size = new System.Drawing.Size(46, 14);
            this.labelBillDue.TabIndex = 4;
            this.labelBillDue.Text = "Bill Due:";
            // 
            // labelBillDueValue
            // 
            appearance8.TextVAlignAsString = "Middle";
            this.labelBillDueValue.Appearance = appearance8;
            this.labelBillDueValue.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelBillDueValue.Location = new System.Drawing.Point(4, 20);
            this.labelBillDueValue.Name = "labelBillDueValue";
            this.labelBillDueValue.Padding = new System.Drawing.Size(2, 2);
            this.labelBillDueValue.Size = new System.Drawing.Size(170, 23);
            this.labelBillDueValue.TabIndex = 5;
            this.labelBillDueValue.Text = "12 November 2007";
            // 
            // labelSubTitle
            // 
            this.labelSubTitle.Location = new System.Drawing.Point(80, 36);
            this.labelSubTitle.Name = "labelSubTitle";
            this.labelSubTitle.Size = new System.Drawing.Size(260, 27);
            this.labelSubTitle.TabIndex = 2;
            this.labelSubTitle.Text = "Ensure that this is the customer you work with and provide with the amount to pay" +
                " ";
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTitle.Location = new System.Drawing.Point(51, 14);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(256, 16);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "Please enter the amount to pay.";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.BackColorInternal = System.Drawing.SystemColors.ControlDark;
            this.ultraLabel4.Location = new System.Drawing.Point(83, 283);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(458, 1);
            this.ultraLabel4.TabIndex = 14;
            // 
            // toolTipManager
            // 
            this.toolTipManager.ContainingControl = this;
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // pictureBoxValidationAmount
            // 
            this.pictureBoxValidationAmount.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidationAmount.Location = new System.Drawing.Point(301, 10);
            this.pictureBoxValidationAmount.Name = "pictureBoxValidationAmount";
            this.pictureBoxValidationAmount.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidationAmount.TabIndex = 19;
            ultraToolTipInfo1.ToolTipText = "Please enter amount to pay that \r\nis more or equal than product #902 Min Price.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidationAmount, ultraToolTipInfo1);
            this.pictureBoxValidationAmount.Visible = false;
            // 
            // gbCurAm
            // 
            this.gbCurAm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbCurAm.Controls.Add(this.labelCurrentAmountDueValue);
            this.gbCurAm.Controls.Add(this.labelCurrentAmountDue);
            this.gbCurAm.Location = new System.Drawing.Point(20, 149);
            this.gbCurAm.Name = "gbCurAm";
            this.gbCurAm.Size = new System.Drawing.Size(117, 43);
            this.gbCurAm.TabIndex = 3;
            // 
            // labelCurrentAmountDueValue
            // 
            appearance9.FontData.BoldAsString = "True";
            appearance9.FontData.Name = "Tahoma";
            appearance9.TextHAlignAsString = "Right";
            this.labelCurrentAmountDueValue.Appearance = appearance9;
            this.labelCurrentAmountDueValue.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelCurrentAmountDueValue.Location = new System.Drawing.Point(5, 19);
            this.labelCurrentAmountDueValue.Name = "labelCurrentAmountDueValue";
            this.labelCurrentAmountDueValue.Padding = new System.Drawing.Size(3, 3);
            this.labelCurrentAmountDueValue.Size = new System.Drawing.Size(110, 23);
            this.labelCurrentAmountDueValue.TabIndex = 9;
            this.labelCurrentAmountDueValue.Text = "$50.00";
            // 
            // labelCurrentAmountDue
            // 
            appearance10.TextVAlignAsString = "Middle";
            this.labelCurrentAmountDue.Appearance = appearance10;
            this.labelCurrentAmountDue.Location = new System.Drawing.Point(4, 3);
            this.labelCurrentAmountDue.Name = "labelCurrentAmountDue";
            this.labelCurrentAmountDue.Size = new System.Drawing.Size(111, 13);
            this.labelCurrentAmountDue.TabIndex = 8;
            this.labelCurrentAmountDue.Text = "Current Amount Due:";
            // 
            // gbPastAm
            // 
            this.gbPastAm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbPastAm.Controls.Add(this.labelPastAmountDueValue);
            this.gbPastAm.Controls.Add(this.labelPastAmountDue);
            this.gbPastAm.Location = new System.Drawing.Point(137, 150);
            this.gbPastAm.Name = "gbPastAm";
            this.gbPastAm.Size = new System.Drawing.Size(120, 43);
            this.gbPastAm.TabIndex = 4;
            // 
            // labelPastAmountDueValue
            // 
            appearance11.FontData.BoldAsString = "True";
            appearance11.FontData.Name = "Tahoma";
            appearance11.TextHAlignAsString = "Right";
            this.labelPastAmountDueValue.Appearance = appearance11;
            this.labelPastAmountDueValue.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelPastAmountDueValue.Location = new System.Drawing.Point(6, 19);
            this.labelPastAmountDueValue.Name = "labelPastAmountDueValue";
            this.labelPastAmountDueValue.Padding = new System.Drawing.Size(3, 3);
            this.labelPastAmountDueValue.Size = new System.Drawing.Size(104, 23);
            this.labelPastAmountDueValue.TabIndex = 27;
            this.labelPastAmountDueValue.Text = "$50.00";
            // 
            // labelPastAmountDue
            // 
            appearance12.TextVAlignAsString = "Middle";
            this.labelPastAmountDue.Appearance = appearance12;
            this.labelPastAmountDue.Location = new System.Drawing.Point(4, 3);
            this.labelPastAmountDue.Name = "labelPastAmountDue";
            this.labelPastAmountDue.Size = new System.Drawing.Size(96, 14);
            this.labelPastAmountDue.TabIndex = 26;
            this.labelPastAmountDue.Text = "Past Amount Due:";
            // 
            // gbTotalAm
            // 
            this.gbTotalAm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbTotalAm.Controls.Add(this.labelTotalAmountDueValue);
            this.gbTotalAm.Controls.Add(this.labelTotalAmountDue);
            this.gbTotalAm.Location = new System.Drawing.Point(249, 150);
            this.gbTotalAm.Name = "gbTotalAm";
            this.gbTotalAm.Size = new System.Drawing.Size(126, 43);
            this.gbTotalAm.TabIndex = 5;
            // 
            // labelTotalAmountDueValue
            // 
            appearance13.FontData.BoldAsString = "True";
            appearance13.FontData.Name = "Tahoma";
            appearance13.TextHAlignAsString = "Right";
            this.labelTotalAmountDueValue.Appearance = appearance13;
            this.labelTotalAmountDueValue.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelTotalAmountDueValue.Location = new System.Drawing.Point(8, 19);
            this.labelTotalAmountDueValue.Name = "labelTotalAmountDueValue";
            this.labelTotalAmountDueValue.Padding = new System.Drawing.Size(3, 3);
            this.labelTotalAmountDueValue.Size = new System.Drawing.Size(110, 23);
            this.labelTotalAmountDueValue.TabIndex = 13;
            this.labelTotalAmountDueValue.Text = "$50.00";
            // 
            // labelTotalAmountDue
            // 
            appearance14.TextVAlignAsString = "Middle";
            this.labelTotalAmountDue.Appearance = appearance14;
            this.labelTotalAmountDue.Location = new System.Drawing.Point(4, 3);
            this.labelTotalAmountDue.Name = "labelTotalAmountDue";
            this.labelTotalAmountDue.Size = new System.Drawing.Size(111, 14);
            this.labelTotalAmountDue.TabIndex = 12;
            this.labelTotalAmountDue.Text = "Total Amount Due:";
            // 
            // gbFeeAm
            // 
            this.gbFeeAm.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbFeeAm.Controls.Add(this.labelTotalFeeAmount);
            this.gbFeeAm.Controls.Add(this.labelFee);
            this.gbFeeAm.Location = new System.Drawing.Point(375, 151);
            this.gbFeeAm.Name = "gbFeeAm";
            this.gbFeeAm.Size = new System.Drawing.Size(124, 43);
            this.gbFeeAm.TabIndex = 6;
            // 
            // labelTotalFeeAmount
            // 
            appearance15.FontData.BoldAsString = "True";
            appearance15.FontData.Name = "Tahoma";
            appearance15.TextHAlignAsString = "Right";
            this.labelTotalFeeAmount.Appearance = appearance15;
            this.labelTotalFeeAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelTotalFeeAmount.Location = new System.Drawing.Point(6, 19);
            this.labelTotalFeeAmount.Name = "labelTotalFeeAmount";
            this.labelTotalFeeAmount.Padding = new System.Drawing.Size(3, 3);
            this.labelTotalFeeAmount.Size = new System.Drawing.Size(110, 23);
            this.labelTotalFeeAmount.TabIndex = 15;
            this.labelTotalFeeAmount.Text = "$50.00";
            // 
            // labelFee
            // 
            appearance16.TextVAlignAsString = "Middle";
            this.labelFee.Appearance = appearance16;
            this.labelFee.Location = new System.Drawing.Point(4, 3);
            this.labelFee.Name = "labelFee";
            this.labelFee.Size = new System.Drawing.Size(111, 14);
            this.labelFee.TabIndex = 14;
            this.labelFee.Text = "TIO Fee Amount:";
            // 
            // gbAmountPay
            // 
            this.gbAmountPay.Controls.Add(this.labelFeeComment);
            this.gbAmountPay.Controls.Add(this.currencyEditorAmountToPayValue);
            this.gbAmountPay.Controls.Add(this.labelAmountToPay);
            this.gbAmountPay.Controls.Add(this.pictureBoxValidationAmount);
            this.gbAmountPay.Location = new System.Drawing.Point(141, 207);
            this.gbAmountPay.Name = "gbAmountPay";
            this.gbAmountPay.Size = new System.Drawing.Size(248, 43);
            this.gbAmountPay.TabIndex = 8;
            // 
            // labelFeeComment
            // 
            this.labelFeeComment.Location = new System.Drawing.Point(122, 26);
            this.labelFeeComment.Name = "labelFeeComment";
            this.labelFeeComment.Size = new System.Drawing.Size(116, 14);
            this.labelFeeComment.TabIndex = 20;
            this.labelFeeComment.Text = "(including fee amount)";
            // 
            // currencyEditorAmountToPayValue
            // 
            this.currencyEditorAmountToPayValue.CausesValidation = false;
            this.currencyEditorAmountToPayValue.Location = new System.Drawing.Point(6, 19);
            this.currencyEditorAmountToPayValue.MaskInput = "{currency:9.2}";
            this.currencyEditorAmountToPayValue.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyEditorAmountToPayValue.Name = "currencyEditorAmountToPayValue";
            this.currencyEditorAmountToPayValue.Size = new System.Drawing.Size(100, 21);
            this.currencyEditorAmountToPayValue.TabIndex = 18;
            // 
            // labelAmountToPay
            // 
            appearance17.TextVAlignAsString = "Middle";
            this.labelAmountToPay.Appearance = appearance17;
            this.labelAmountToPay.Location = new System.Drawing.Point(6, 3);
            this.labelAmountToPay.Name = "labelAmountToPay";
            this.labelAmountToPay.Size = new System.Drawing.Size(80, 14);
            this.labelAmountToPay.TabIndex = 19;
            this.labelAmountToPay.Text = "Amount to pay:";
            // 
            // gbCustomerInform
            // 
            this.gbCustomerInform.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbCustomerInform.Controls.Add(this.gbBillDate);
            this.gbCustomerInform.Controls.Add(this.gbDueNowAmount);
            this.gbCustomerInform.Controls.Add(this.gbAmountPay);
            this.gbCustomerInform.Controls.Add(this.gbFeeAm);
            this.gbCustomerInform.Controls.Add(this.gbTotalAm);
            this.gbCustomerInform.Controls.Add(this.gbPastAm);
            this.gbCustomerInform.Controls.Add(this.gbCurAm);
            this.gbCustomerInform.Controls.Add(this.groupBoxCustomer);
            this.gbCustomerInform.Location = new System.Drawing.Point(76, 83);
            this.gbCustomerInform.Name = "gbCustomerInform";
            this.gbCustomerInform.Size = new System.Drawing.Size(549, 277);
            this.gbCustomerInform.TabIndex = 25;
            // 
            // gbDueNowAmount
            // 
            this.gbDueNowAmount.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Office3Bold;
            this.gbDueNowAmount.Controls.Add(this.lableDueNowAmount);
            this.gbDueNowAmount.Controls.Add(this.ultraLabel6);
            this.gbDueNowAmount.Location = new System.Drawing.Point(7, 207);
            this.gbDueNowAmount.Name = "gbDueNowAmount";
            this.gbDueNowAmount.Size = new System.Drawing.Size(118, 43);
            this.gbDueNowAmount.TabIndex = 7;
            // 
            // lableDueNowAmount
            // 
            appearance18.FontData.BoldAsString = "True";
            appearance18.FontData.Name = "Tahoma";
            appearance18.TextHAlignAsString = "Right";
            this.lableDueNowAmount.Appearance = appearance18;
            this.lableDueNowAmount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.lableDueNowAmount.Location = new System.Drawing.Point(6, 19);
            this.lableDueNowAmount.Name = "lableDueNowAmount";
            this.lableDueNowAmount.Padding = new System.Drawing.Size(3, 3);
            this.lableDueNowAmount.Size = new System.Drawing.Size(100, 21);
            this.lableDueNowAmount.TabIndex = 28;
            this.lableDueNowAmount.Text = "$50.00";
            // 
            // ultraLabel6
            // 
            appearance19.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance19;
            this.ultraLabel6.Location = new System.Drawing.Point(4, 3);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(96, 14);
            this.ultraLabel6.TabIndex = 19;
            this.ultraLabel6.Text = "Due now amount:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(80, 69);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(175, 17);
            this.ultraLabel3.TabIndex = 26;
            this.ultraLabel3.Text = "Finish button to complete:";
            // 
            // CustomerInformationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.labelPage);
            this.Controls.Add(this.labelSubTitle);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.gbCustomerInform);
            this.Key = "CustomerInformation";
            this.Name = "CustomerInformationPage";
            this.Size = new System.Drawing.Size(700, 404);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxCustomer)).EndInit();
            this.groupBoxCustomer.ResumeLayout(false);
            this.groupBoxCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorAccountNoValue)).EndInit();
            this.panelName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbBillDate)).EndInit();
            this.gbBillDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCurAm)).EndInit();
            this.gbCurAm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbPastAm)).EndInit();
            this.gbPastAm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbTotalAm)).EndInit();
            this.gbTotalAm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbFeeAm)).EndInit();
            this.gbFeeAm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbAmountPay)).EndInit();
            this.gbAmountPay.ResumeLayout(false);
            this.gbAmountPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditorAmountToPayValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbCustomerInform)).EndInit();
            this.gbCustomerInform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDueNowAmount)).EndInit();
            this.gbDueNowAmount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel labelPage;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxCustomer;
        private Infragistics.Win.Misc.UltraLabel labelSubTitle;
        private Infragistics.Win.Misc.UltraLabel labelTitle;
        private System.Windows.Forms.Panel panelName;
        private Infragistics.Win.Misc.UltraLabel labelSep1;
        private Infragistics.Win.Misc.UltraLabel labelFirstNameValue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel labelMIValue;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorAccountNoValue;
        private Infragistics.Win.Misc.UltraLabel labelAccountNum;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEditMobilePhoneValue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel labelBillDue;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel labelBillDueValue;
        private Infragistics.Win.Misc.UltraLabel labelLastNameValue;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidationAmount;
        private Infragistics.Win.Misc.UltraGroupBox gbAmountPay;
        private Infragistics.Win.Misc.UltraGroupBox gbFeeAm;
        private Infragistics.Win.Misc.UltraGroupBox gbTotalAm;
        private Infragistics.Win.Misc.UltraGroupBox gbPastAm;
        private Infragistics.Win.Misc.UltraGroupBox gbCurAm;
        private Infragistics.Win.Misc.UltraLabel labelTotalAmountDueValue;
        private Infragistics.Win.Misc.UltraLabel labelTotalAmountDue;
        private Infragistics.Win.Misc.UltraLabel labelPastAmountDueValue;
        private Infragistics.Win.Misc.UltraLabel labelPastAmountDue;
        private Infragistics.Win.Misc.UltraLabel labelCurrentAmountDueValue;
        private Infragistics.Win.Misc.UltraLabel labelCurrentAmountDue;
        private Infragistics.Win.Misc.UltraLabel labelTotalFeeAmount;
        private Infragistics.Win.Misc.UltraLabel labelFee;
        private Infragistics.Win.Misc.UltraLabel labelFeeComment;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditorAmountToPayValue;
        private Infragistics.Win.Misc.UltraLabel labelAmountToPay;
        private Infragistics.Win.Misc.UltraGroupBox gbBillDate;
        private Infragistics.Win.Misc.UltraGroupBox gbCustomerInform;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraGroupBox gbDueNowAmount;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.Misc.UltraLabel lableDueNowAmount;
    }
}
