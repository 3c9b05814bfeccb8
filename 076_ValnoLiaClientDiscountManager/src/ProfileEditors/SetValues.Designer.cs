using System.Windows.Forms;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    partial class SetValues
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.cmbFields = new System.Windows.Forms.ComboBox();
            this.lblSelect = new Infragistics.Win.Misc.UltraLabel();
            this.pnlSetValue = new System.Windows.Forms.Panel();
            this.txtValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.bvlLine = new Infragistics.Win.Misc.UltraLabel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.cmbValueType = new System.Windows.Forms.ComboBox();
            this.cmbIncrementType = new System.Windows.Forms.ComboBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlSelect.SuspendLayout();
            this.pnlSetValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.cmbFields);
            this.pnlSelect.Controls.Add(this.lblSelect);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(344, 52);
            this.pnlSelect.TabIndex = 7;
            // 
            // cmbFields
            // 
            this.cmbFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFields.FormattingEnabled = true;
            this.cmbFields.Items.AddRange(new object[] {
            "Margin %",
            "Margin $",
            "Discount %",
            "Discount $",
            "Min Price"});
            this.cmbFields.Location = new System.Drawing.Point(85, 17);
            this.cmbFields.Name = "cmbFields";
            this.cmbFields.Size = new System.Drawing.Size(246, 21);
            this.cmbFields.TabIndex = 12;
            this.cmbFields.SelectedIndexChanged += new System.EventHandler(this.cmbFields_SelectedIndexChanged);
            // 
            // lblSelect
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.lblSelect.Appearance = appearance2;
            this.lblSelect.Location = new System.Drawing.Point(5, 21);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(74, 14);
            this.lblSelect.TabIndex = 11;
            this.lblSelect.Text = "Select:";
            // 
            // pnlSetValue
            // 
            this.pnlSetValue.Controls.Add(this.txtValue);
            this.pnlSetValue.Controls.Add(this.bvlLine);
            this.pnlSetValue.Controls.Add(this.btnCancel);
            this.pnlSetValue.Controls.Add(this.btnOK);
            this.pnlSetValue.Controls.Add(this.cmbValueType);
            this.pnlSetValue.Controls.Add(this.cmbIncrementType);
            this.pnlSetValue.Controls.Add(this.ultraLabel1);
            this.pnlSetValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSetValue.Location = new System.Drawing.Point(0, 52);
            this.pnlSetValue.Name = "pnlSetValue";
            this.pnlSetValue.Size = new System.Drawing.Size(344, 94);
            this.pnlSetValue.TabIndex = 8;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(216, 16);
			this.txtValue.MaskInput = "{double:6.2}";
            this.txtValue.MinValue = 0;
            this.txtValue.Name = "txtValue";
            this.txtValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.txtValue.Size = new System.Drawing.Size(65, 21);
            this.txtValue.TabIndex = 24;
            // 
            // bvlLine
            // 
            this.bvlLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlLine.Location = new System.Drawing.Point(2, 48);
            this.bvlLine.Name = "bvlLine";
            this.bvlLine.Size = new System.Drawing.Size(339, 2);
            this.bvlLine.TabIndex = 23;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(253, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(157, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbValueType
            // 
            this.cmbValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbValueType.FormattingEnabled = true;
            this.cmbValueType.Items.AddRange(new object[] {
            "%",
            "$"});
            this.cmbValueType.Location = new System.Drawing.Point(287, 16);
            this.cmbValueType.Name = "cmbValueType";
            this.cmbValueType.Size = new System.Drawing.Size(44, 21);
            this.cmbValueType.TabIndex = 20;
            // 
            // cmbIncrementType
            // 
            this.cmbIncrementType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIncrementType.FormattingEnabled = true;
            this.cmbIncrementType.Items.AddRange(new object[] {
            "= (SET)",
            "-  (SUB)",
            "+ (ADD)"});
            this.cmbIncrementType.Location = new System.Drawing.Point(85, 16);
            this.cmbIncrementType.Name = "cmbIncrementType";
            this.cmbIncrementType.Size = new System.Drawing.Size(125, 21);
            this.cmbIncrementType.TabIndex = 18;
            // 
            // ultraLabel1
            // 
            appearance4.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance4;
            this.ultraLabel1.Location = new System.Drawing.Point(5, 19);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(74, 14);
            this.ultraLabel1.TabIndex = 17;
            this.ultraLabel1.Text = "Set Value:";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // SetValues
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(344, 146);
            this.Controls.Add(this.pnlSetValue);
            this.Controls.Add(this.pnlSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetValues";
            this.ShowInTaskbar = false;
            this.Text = "Set Value";
            this.Controls.SetChildIndex(this.pnlSelect, 0);
            this.Controls.SetChildIndex(this.pnlSetValue, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSetValue.ResumeLayout(false);
            this.pnlSetValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel pnlSelect;
        private ComboBox cmbFields;
        private Infragistics.Win.Misc.UltraLabel lblSelect;
        private Panel pnlSetValue;
        private ComboBox cmbValueType;
        private ComboBox cmbIncrementType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraLabel bvlLine;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtValue;
        private ErrorProvider errorProvider;
    }
}
