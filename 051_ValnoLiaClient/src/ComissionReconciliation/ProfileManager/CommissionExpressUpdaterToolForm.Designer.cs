namespace ValnoLia.Client.ComissionReconciliation.ProfileManager
{
	partial class CommissionExpressUpdaterToolForm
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
			if(disposing && (components != null))
			{
				components.Dispose();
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
            System.Windows.Forms.Label lblButton;
            System.Windows.Forms.Label lblLeft;
            System.Windows.Forms.Label lblSearchCriteria;
            System.Windows.Forms.Label bvmRigth;
            System.Windows.Forms.Label lblCommItems;
            System.Windows.Forms.Label lblMarket;
            System.Windows.Forms.Label lblTo;
            System.Windows.Forms.Label lblFrom;
            System.Windows.Forms.Label lblMiddle;
            System.Windows.Forms.Label lblCommissionTypes;
            System.Windows.Forms.Label lblContractType;
            System.Windows.Forms.Label lblContractTerm;
            System.Windows.Forms.GroupBox grpFees;
            lblCommissionTypes = new System.Windows.Forms.Label();
            this.cmbCommItems = new System.Windows.Forms.ComboBox();
            this.lblServPlanGroup = new System.Windows.Forms.Label();
            this.cmbMarkets = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbPlanGroup = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.cmbServicePlan = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            this.lblServicePlan = new System.Windows.Forms.Label();
            this.cmbContractType = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            lblContractType = new System.Windows.Forms.Label();
            this.cmbContractTerm = new ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl();
            lblContractTerm = new System.Windows.Forms.Label();
            grpFees = new System.Windows.Forms.GroupBox();
            this.uceTo = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.uceFrom = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cmbCommissionTypes = new System.Windows.Forms.ComboBox();
            this.cmbOperations = new System.Windows.Forms.ComboBox();
            this.uceValue = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            lblButton = new System.Windows.Forms.Label();
            lblLeft = new System.Windows.Forms.Label();
            lblSearchCriteria = new System.Windows.Forms.Label();
            bvmRigth = new System.Windows.Forms.Label();
            lblCommItems = new System.Windows.Forms.Label();
            lblMarket = new System.Windows.Forms.Label();
            lblTo = new System.Windows.Forms.Label();
            lblFrom = new System.Windows.Forms.Label();
            lblMiddle = new System.Windows.Forms.Label();
            grpFees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceValue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblButton
            // 
            lblButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblButton.Location = new System.Drawing.Point(2, 272);
            lblButton.Name = "bvlButton";
            lblButton.Size = new System.Drawing.Size(456, 2);
            lblButton.TabIndex = 0;
            // 
            // lblLeft
            // 
            lblLeft.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLeft.Location = new System.Drawing.Point(2, 13);
            lblLeft.Name = "bvlLeft";
            lblLeft.Size = new System.Drawing.Size(26, 2);
            lblLeft.TabIndex = 3;
            // 
            // lblSearchCriteria
            // 
            lblSearchCriteria.AutoSize = true;
            lblSearchCriteria.Location = new System.Drawing.Point(36, 6);
            lblSearchCriteria.Name = "lblSearchCriteria";
            lblSearchCriteria.Size = new System.Drawing.Size(76, 13);
            lblSearchCriteria.TabIndex = 4;
            lblSearchCriteria.Text = "Search Criteria";
            // 
            // bvmRigth
            // 
            bvmRigth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            bvmRigth.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            bvmRigth.Location = new System.Drawing.Point(120, 13);
            bvmRigth.Name = "bvlRigth";
            bvmRigth.Size = new System.Drawing.Size(338, 2);
            bvmRigth.TabIndex = 5;
            // 
            // lblCommItems
            // 
            lblCommItems.AutoSize = true;
            lblCommItems.Location = new System.Drawing.Point(17, 31);
            lblCommItems.Name = "lblCommItems";
            lblCommItems.Size = new System.Drawing.Size(88, 13);
            lblCommItems.TabIndex = 6;
            lblCommItems.Text = "Commission Item:";
            // 
            // lblMarket
            // 
            lblMarket.AutoSize = true;
            lblMarket.Location = new System.Drawing.Point(62, 60);
            lblMarket.Name = "lblMarket";
            lblMarket.Size = new System.Drawing.Size(43, 13);
            lblMarket.TabIndex = 8;
            lblMarket.Text = "Market:";
            // 
            // lblTo
            // 
            lblTo.AutoSize = true;
            lblTo.Location = new System.Drawing.Point(178, 24);
            lblTo.Name = "lblTo";
            lblTo.Size = new System.Drawing.Size(19, 13);
            lblTo.TabIndex = 2;
            lblTo.Text = "to:";
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Location = new System.Drawing.Point(20, 24);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(30, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "from:";
            // 
            // lblMiddle
            // 
            lblMiddle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblMiddle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMiddle.Location = new System.Drawing.Point(2, 231);
            lblMiddle.Name = "bvlMiddle";
            lblMiddle.Size = new System.Drawing.Size(456, 2);
            lblMiddle.TabIndex = 19;
            // 
            // lblCommissionTypes
            // 
            lblCommissionTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            lblCommissionTypes.AutoSize = true;
            lblCommissionTypes.Location = new System.Drawing.Point(31, 245);
            lblCommissionTypes.Name = "lblCommissionTypes";
            lblCommissionTypes.Size = new System.Drawing.Size(92, 13);
            lblCommissionTypes.TabIndex = 20;
            lblCommissionTypes.Text = "Commission Type:";
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Location = new System.Drawing.Point(298, 281);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(383, 281);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cmbCommItems
            // 
            this.cmbCommItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommItems.FormattingEnabled = true;
            this.cmbCommItems.Location = new System.Drawing.Point(107, 26);
            this.cmbCommItems.Name = "cmbCommItems";
            this.cmbCommItems.Size = new System.Drawing.Size(342, 21);
            this.cmbCommItems.TabIndex = 7;
            this.cmbCommItems.SelectedIndexChanged += new System.EventHandler(this.cmbCommItems_SelectedIndexChanged);
            // 
            // lblServPlanGroup
            // 
            this.lblServPlanGroup.AutoSize = true;
            this.lblServPlanGroup.Location = new System.Drawing.Point(3, 88);
            this.lblServPlanGroup.Name = "lblServPlanGroup";
            this.lblServPlanGroup.Size = new System.Drawing.Size(102, 13);
            this.lblServPlanGroup.TabIndex = 10;
            this.lblServPlanGroup.Text = "Service Plan Group:";
            // 
            // cmbMarkets
            // 
            this.cmbMarkets.AllButtonEnable = true;
            this.cmbMarkets.AllButtonVisible = false;
            this.cmbMarkets.BackColor = System.Drawing.SystemColors.Control;
            this.cmbMarkets.Caption = "Market";
            this.cmbMarkets.DataMember = "";
            this.cmbMarkets.DataSource = null;
            this.cmbMarkets.EnabledSelectAllButton = true;
            this.cmbMarkets.Location = new System.Drawing.Point(107, 55);
            this.cmbMarkets.MaxCheckedItems = 0;
            this.cmbMarkets.Name = "cmbMarkets";
            this.cmbMarkets.ShowToolTip = false;
            this.cmbMarkets.Size = new System.Drawing.Size(210, 20);
            this.cmbMarkets.TabIndex = 9;
            this.cmbMarkets.ItemChecked += new ValnoLia.Client.ComissionReconciliation.Controls.ItemCheckedHandler(this.cmbMarkets_ItemChecked);
            // 
            // cmbPlanGroup
            // 
            this.cmbPlanGroup.AllButtonEnable = true;
            this.cmbPlanGroup.AllButtonVisible = false;
            this.cmbPlanGroup.BackColor = System.Drawing.SystemColors.Control;
            this.cmbPlanGroup.Caption = "Plan Group";
            this.cmbPlanGroup.DataMember = "";
            this.cmbPlanGroup.DataSource = null;
            this.cmbPlanGroup.EnabledSelectAllButton = true;
            this.cmbPlanGroup.Location = new System.Drawing.Point(107, 83);
            this.cmbPlanGroup.MaxCheckedItems = 0;
            this.cmbPlanGroup.Name = "cmbPlanGroup";
            this.cmbPlanGroup.ShowToolTip = false;
            this.cmbPlanGroup.Size = new System.Drawing.Size(342, 20);
            this.cmbPlanGroup.TabIndex = 11;
            this.cmbPlanGroup.ItemChecked += new ValnoLia.Client.ComissionReconciliation.Controls.ItemCheckedHandler(this.cmbPlanGroup_ItemChecked);
            // 
            // cmbServicePlan
            // 
            this.cmbServicePlan.AllButtonEnable = true;
            this.cmbServicePlan.AllButtonVisible = false;
            this.cmbServicePlan.BackColor = System.Drawing.SystemColors.Control;
            this.cmbServicePlan.Caption = "Plans";
            this.cmbServicePlan.DataMember = "";
            this.cmbServicePlan.DataSource = null;
            this.cmbServicePlan.EnabledSelectAllButton = true;
            this.cmbServicePlan.Location = new System.Drawing.Point(107, 111);
            this.cmbServicePlan.MaxCheckedItems = 0;
            this.cmbServicePlan.Name = "cmbServicePlan";
            this.cmbServicePlan.ShowToolTip = false;
            this.cmbServicePlan.Size = new System.Drawing.Size(342, 20);
            this.cmbServicePlan.TabIndex = 13;
            // 
            // lblServicePlan
            // 
            this.lblServicePlan.Location = new System.Drawing.Point(27, 116);
            this.lblServicePlan.Name = "lblServicePlan";
            this.lblServicePlan.Size = new System.Drawing.Size(75, 13);
            this.lblServicePlan.TabIndex = 12;
            this.lblServicePlan.Text = "Service Plan:";
            this.lblServicePlan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbContractType
            // 
            this.cmbContractType.AllButtonEnable = true;
            this.cmbContractType.AllButtonVisible = false;
            this.cmbContractType.BackColor = System.Drawing.SystemColors.Control;
            this.cmbContractType.Caption = "Types";
            this.cmbContractType.DataMember = "";
            this.cmbContractType.DataSource = null;
            this.cmbContractType.EnabledSelectAllButton = true;
            this.cmbContractType.Location = new System.Drawing.Point(107, 139);
            this.cmbContractType.MaxCheckedItems = 0;
            this.cmbContractType.Name = "cmbContractType";
            this.cmbContractType.ShowToolTip = false;
            this.cmbContractType.Size = new System.Drawing.Size(127, 20);
            this.cmbContractType.TabIndex = 15;
            // 
            // lblContractType
            // 
            lblContractType.AutoSize = true;
            lblContractType.Location = new System.Drawing.Point(28, 144);
            lblContractType.Name = "lblContractTypes";
            lblContractType.Size = new System.Drawing.Size(77, 13);
            lblContractType.TabIndex = 14;
            lblContractType.Text = "Contract Type:";
            // 
            // cmbContractTerm
            // 
            this.cmbContractTerm.AllButtonEnable = true;
            this.cmbContractTerm.AllButtonVisible = false;
            this.cmbContractTerm.BackColor = System.Drawing.SystemColors.Control;
            this.cmbContractTerm.Caption = "Terms";
            this.cmbContractTerm.DataMember = "";
            this.cmbContractTerm.DataSource = null;
            this.cmbContractTerm.EnabledSelectAllButton = true;
            this.cmbContractTerm.Location = new System.Drawing.Point(322, 139);
            this.cmbContractTerm.MaxCheckedItems = 0;
            this.cmbContractTerm.Name = "cmbContractTerm";
            this.cmbContractTerm.ShowToolTip = false;
            this.cmbContractTerm.Size = new System.Drawing.Size(127, 20);
            this.cmbContractTerm.TabIndex = 17;
            // 
            // lblContractTerm
            // 
            lblContractTerm.AutoSize = true;
            lblContractTerm.Location = new System.Drawing.Point(243, 144);
            lblContractTerm.Name = "lblContractTerms";
            lblContractTerm.Size = new System.Drawing.Size(77, 13);
            lblContractTerm.TabIndex = 16;
            lblContractTerm.Text = "Contract Term:";
            // 
            // grpFees
            // 
            grpFees.Controls.Add(this.uceTo);
            grpFees.Controls.Add(lblTo);
            grpFees.Controls.Add(this.uceFrom);
            grpFees.Controls.Add(lblFrom);
            grpFees.Location = new System.Drawing.Point(107, 168);
            grpFees.Name = "grpFees";
            grpFees.Size = new System.Drawing.Size(342, 55);
            grpFees.TabIndex = 18;
            grpFees.TabStop = false;
            grpFees.Text = "Monthly Fee";
            // 
            // uceTo
            // 
            this.uceTo.Location = new System.Drawing.Point(203, 19);
            this.uceTo.Name = "uceTo";
            this.uceTo.MaskInput = "nnnnnnnnn.nn";
            this.uceTo.Size = new System.Drawing.Size(120, 21);
            this.uceTo.TabIndex = 3;
            // 
            // uceFrom
            // 
            this.uceFrom.Location = new System.Drawing.Point(57, 19);
            this.uceFrom.Name = "uceFrom";
            this.uceFrom.MaskInput = "nnnnnnnnn.nn";
            this.uceFrom.Size = new System.Drawing.Size(118, 21);
            this.uceFrom.TabIndex = 1;
            // 
            // cmbCommissionTypes
            // 
            this.cmbCommissionTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbCommissionTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCommissionTypes.FormattingEnabled = true;
            this.cmbCommissionTypes.Location = new System.Drawing.Point(130, 242);
            this.cmbCommissionTypes.Name = "cmbCommissionTypes";
            this.cmbCommissionTypes.Size = new System.Drawing.Size(148, 21);
            this.cmbCommissionTypes.TabIndex = 21;
            // 
            // cmbOperations
            // 
            this.cmbOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbOperations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOperations.FormattingEnabled = true;
            this.cmbOperations.Location = new System.Drawing.Point(282, 242);
            this.cmbOperations.Name = "cmbOperations";
            this.cmbOperations.Size = new System.Drawing.Size(63, 21);
            this.cmbOperations.TabIndex = 22;
            // 
            // uceValue
            // 
            this.uceValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uceValue.Location = new System.Drawing.Point(349, 242);
            this.uceValue.Name = "uceValue";
            this.uceValue.MaskInput = "nnnnnnnnn.nn";
            this.uceValue.Size = new System.Drawing.Size(105, 21);
            this.uceValue.TabIndex = 23;
            // 
            // CommissionExpressUpdaterToolForm
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(460, 310);
            this.Controls.Add(this.uceValue);
            this.Controls.Add(this.cmbOperations);
            this.Controls.Add(this.cmbCommissionTypes);
            this.Controls.Add(lblCommissionTypes);
            this.Controls.Add(lblMiddle);
            this.Controls.Add(grpFees);
            this.Controls.Add(this.cmbContractTerm);
            this.Controls.Add(lblContractTerm);
            this.Controls.Add(this.cmbContractType);
            this.Controls.Add(lblContractType);
            this.Controls.Add(this.cmbServicePlan);
            this.Controls.Add(this.lblServicePlan);
            this.Controls.Add(this.cmbPlanGroup);
            this.Controls.Add(this.lblServPlanGroup);
            this.Controls.Add(this.cmbMarkets);
            this.Controls.Add(lblMarket);
            this.Controls.Add(this.cmbCommItems);
            this.Controls.Add(lblCommItems);
            this.Controls.Add(bvmRigth);
            this.Controls.Add(lblSearchCriteria);
            this.Controls.Add(lblLeft);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(lblButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommissionExpressUpdaterToolForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Commission \"Express\" Updater Tool";
            grpFees.ResumeLayout(false);
            grpFees.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uceTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cmbCommItems;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbMarkets;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbPlanGroup;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbServicePlan;
        private System.Windows.Forms.Label lblServPlanGroup;
        private System.Windows.Forms.Label lblServicePlan;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractType;
        private ValnoLia.Client.ComissionReconciliation.Controls.ComboGridControl cmbContractTerm;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceFrom;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceTo;
        private System.Windows.Forms.ComboBox cmbCommissionTypes;
        private System.Windows.Forms.ComboBox cmbOperations;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceValue;
	}
}
