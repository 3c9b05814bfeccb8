namespace ValnoLia.Documents.UI.Components.Document.ReturnToVendor.Forms
{
    public class SetValueForm : ValnoLia.Localization.LocalizationFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraButton btnOK;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor currencyEditor;
        private System.Windows.Forms.ComboBox cmbStatus;

        public SetValueForm()
        {
            InitializeComponent();
            currencyEditor.ValueObject = null;
        }

        private void FillStatuses()
        {
            System.Collections.Generic.List<Dictionaries.DictionaryItem> list = new System.Collections.Generic.List<Dictionaries.DictionaryItem>();
            list.Add(new Dictionaries.DictionaryItem(-1, string.Empty));
            list.Add(new Dictionaries.DictionaryItem(ValnoLia.Documents.DocumentStatus.Open, GetLocalizedString("OpenWord")));
            list.Add(new Dictionaries.DictionaryItem(ValnoLia.Documents.DocumentStatus.Closed, GetLocalizedString("ClosedWord")));
            cmbStatus.DataSource = list;
            cmbStatus.DisplayMember = "Name";
            cmbStatus.ValueMember = "ID";
            cmbStatus.SelectedIndex = 0;
        }

        private void SetValueForm_Load(object sender, System.EventArgs e)
        {
            FillStatuses();
        }

        internal int StatusID
        {
            get { return System.Convert.ToInt32(cmbStatus.SelectedValue); }
        }

        internal decimal? PaymentCredit
        {
            get
            {
                if (currencyEditor.ValueObject == null) return null;
                return currencyEditor.Value;
            }
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.Windows.Forms.GroupBox grpControls = new System.Windows.Forms.GroupBox();
            Infragistics.Win.Misc.UltraLabel ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            Infragistics.Win.Misc.UltraLabel labelStatus = new Infragistics.Win.Misc.UltraLabel();
            this.currencyEditor = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.btnOK = new Infragistics.Win.Misc.UltraButton();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            grpControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // grpControls
            // 
            grpControls.Controls.Add(ultraLabel1);
            grpControls.Controls.Add(this.cmbStatus);
            grpControls.Controls.Add(labelStatus);
            grpControls.Controls.Add(this.currencyEditor);
            grpControls.Location = new System.Drawing.Point(13, 13);
            grpControls.Name = "grpControls";
            grpControls.Size = new System.Drawing.Size(254, 126);
            grpControls.TabIndex = 0;
            grpControls.TabStop = false;
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            ultraLabel1.Appearance = appearance1;
            ultraLabel1.Location = new System.Drawing.Point(20, 42);
            ultraLabel1.Name = "ultraLabel1";
            ultraLabel1.Size = new System.Drawing.Size(70, 14);
            ultraLabel1.TabIndex = 47;
            ultraLabel1.Text = "&Pmnt/Credit";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Location = new System.Drawing.Point(98, 86);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(121, 21);
            this.cmbStatus.TabIndex = 46;
            // 
            // labelStatus
            // 
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            labelStatus.Appearance = appearance2;
            labelStatus.Location = new System.Drawing.Point(35, 89);
            labelStatus.Name = "labelStatus";
            labelStatus.Size = new System.Drawing.Size(55, 14);
            labelStatus.TabIndex = 45;
            labelStatus.Text = "Stat&us";
            // 
            // currencyEditor
            // 
            this.currencyEditor.Location = new System.Drawing.Point(98, 38);
            this.currencyEditor.Name = "currencyEditor";
            this.currencyEditor.Size = new System.Drawing.Size(120, 21);
            this.currencyEditor.TabIndex = 39;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(101, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 23);
            this.btnOK.TabIndex = 22;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(191, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            // 
            // SetValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 181);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(grpControls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetValueForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Value";
            this.Load += new System.EventHandler(this.SetValueForm_Load);
            grpControls.ResumeLayout(false);
            grpControls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyEditor)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
