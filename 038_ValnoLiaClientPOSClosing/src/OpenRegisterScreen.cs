using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.Open;
using ValnoLia.Contract.POSClosing;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.POSClosing
{
    /// <summary>
    /// The opening count of a register: the counted cash (typed or taken from the denomination
    /// count), the float adjustment and notes against the system amount. Its behaviour lives in
    /// the services of ValnoLia.Client.POSClosing.Open, built on Load.
    /// </summary>
    internal class OpenRegisterScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        private ServiceCollection _services;
        private OpenRegisterDocument _document;
        private bool _isStarter;

        public UltraCurrencyEditor currencyManualCount;
        public UltraCurrencyEditor currencySystemCount;
        /// <summary>
        /// Shown in place of currencySystemCount when the user may not see the system amount.
        /// </summary>
        public UltraCurrencyEditor currencySystemCountBlind;
        public UltraCurrencyEditor currencyFloatAdj;
        public UltraCurrencyEditor currencyTotal;
        public UltraTextEditor textCurrencyLabel;
        public UltraTextEditor textNotes;
        public UltraLabel labelVarianceBlindMask;
        public PictureBox pictureBoxCashVariance;
        public ErrorLineControl labelErrorLine;
        public UltraButton btnDenomination;
        public UltraButton btReopenRegister;
        public UltraButton buttonOK;
        public UltraButton buttonCancel;
        private UltraLabel labelManualCount;
        private UltraLabel labelSystemCount;
        private UltraLabel labelVariance;
        private UltraLabel labelFloatAdj;
        private UltraLabel labelTotal;
        private UltraLabel labelNotes;
        private Panel panelButtons;
        private IContainer components;

        private void OpenRegisterScreen_Load(object sender, EventArgs e)
        {
            this.InitializeServices();
            try
            {
                this._services["Initialize"].Invoke();
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
        }

        #region private void InitializeServices()
        /// <summary>
        /// Each key is the name other code uses to reach a service.
        /// </summary>
        private void InitializeServices()
        {
            _services = new ServiceCollection(this);

            _services.Add("Initialize", new InitializerService());
            _services.Add("EditHighlighter", new EditHighlighterService());
            _services.Add("Tabber", new TabberService());
            _services.Add("VarianceColorer", new VarianceColorer());
            _services.Add("FloatValidatorCancel", new FloatValidatorCancelService());
            _services.Add("Denomination", new DenominationService());
            _services.Add("BlindAmounts", new BlindAmountsService());
            _services.Add("Reopen", new ReopenService());
            _services.Add("OK", new OKService());
            _services.Add("Cancel", new CancelService());
        }
        #endregion

        /// <summary>
        /// The opening document given to the constructor; null when the designer built the form.
        /// </summary>
        public OpenRegisterDocument Document
        {
            get { return this._document; }
        }

        /// <summary>
        /// True when the user holds the right to reopen the register (M010A002S001F002F001).
        /// </summary>
        public bool IsStarter
        {
            get { return this._isStarter; }
        }

        public OpenRegisterScreen()
        {
            InitializeComponent();
            if (!base.DesignMode)
            {
                throw new InvalidOperationException("Don't use default ctor!");
            }
        }

        public OpenRegisterScreen(OpenRegisterDocument document, bool isStarter)
        {
            InitializeComponent();
            if (!base.DesignMode)
            {
                this._document = document;
                this._isStarter = isStarter;
                this.btReopenRegister.Visible = isStarter;
            }
        }

        /// <summary>
        /// Variance and Total are computed by the document and raise no change, so their editors
        /// read them again whenever a count is committed.
        /// </summary>
        private void Count_Validated(object sender, EventArgs e)
        {
            foreach (Binding binding in this.textCurrencyLabel.DataBindings)
            {
                binding.ReadValue();
            }
            foreach (Binding binding in this.currencyTotal.DataBindings)
            {
                binding.ReadValue();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelManualCount = new Infragistics.Win.Misc.UltraLabel();
            this.currencyManualCount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.btnDenomination = new Infragistics.Win.Misc.UltraButton();
            this.labelSystemCount = new Infragistics.Win.Misc.UltraLabel();
            this.currencySystemCount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.currencySystemCountBlind = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelVariance = new Infragistics.Win.Misc.UltraLabel();
            this.textCurrencyLabel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelVarianceBlindMask = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxCashVariance = new System.Windows.Forms.PictureBox();
            this.labelFloatAdj = new Infragistics.Win.Misc.UltraLabel();
            this.currencyFloatAdj = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelErrorLine = new ValnoLia.Client.POSClosing.ErrorLineControl();
            this.labelTotal = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelNotes = new Infragistics.Win.Misc.UltraLabel();
            this.textNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.btReopenRegister = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.currencyManualCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencySystemCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencySystemCountBlind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrencyLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCashVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFloatAdj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNotes)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelManualCount
            // 
            this.labelManualCount.Location = new System.Drawing.Point(12, 15);
            this.labelManualCount.Name = "labelManualCount";
            this.labelManualCount.Size = new System.Drawing.Size(120, 17);
            this.labelManualCount.TabIndex = 0;
            this.labelManualCount.Text = "Counted Amount:";
            // 
            // currencyManualCount
            // 
            this.currencyManualCount.Location = new System.Drawing.Point(140, 12);
            this.currencyManualCount.MaskInput = "{currency:9.2}";
            this.currencyManualCount.Name = "currencyManualCount";
            this.currencyManualCount.Size = new System.Drawing.Size(110, 21);
            this.currencyManualCount.TabIndex = 1;
            this.currencyManualCount.Validated += new System.EventHandler(this.Count_Validated);
            // 
            // btnDenomination
            // 
            this.btnDenomination.Location = new System.Drawing.Point(256, 11);
            this.btnDenomination.Name = "btnDenomination";
            this.btnDenomination.Size = new System.Drawing.Size(28, 23);
            this.btnDenomination.TabIndex = 2;
            this.btnDenomination.Text = "...";
            // 
            // labelSystemCount
            // 
            this.labelSystemCount.Location = new System.Drawing.Point(12, 44);
            this.labelSystemCount.Name = "labelSystemCount";
            this.labelSystemCount.Size = new System.Drawing.Size(120, 17);
            this.labelSystemCount.TabIndex = 3;
            this.labelSystemCount.Text = "System Amount:";
            // 
            // currencySystemCount
            // 
            this.currencySystemCount.Location = new System.Drawing.Point(140, 41);
            this.currencySystemCount.MaskInput = "{currency:9.2}";
            this.currencySystemCount.Name = "currencySystemCount";
            this.currencySystemCount.ReadOnly = true;
            this.currencySystemCount.Size = new System.Drawing.Size(110, 21);
            this.currencySystemCount.TabIndex = 4;
            this.currencySystemCount.TabStop = false;
            // 
            // currencySystemCountBlind
            // 
            this.currencySystemCountBlind.Location = new System.Drawing.Point(140, 41);
            this.currencySystemCountBlind.Name = "currencySystemCountBlind";
            this.currencySystemCountBlind.ReadOnly = true;
            this.currencySystemCountBlind.Size = new System.Drawing.Size(110, 21);
            this.currencySystemCountBlind.TabIndex = 5;
            this.currencySystemCountBlind.TabStop = false;
            this.currencySystemCountBlind.Visible = false;
            // 
            // labelVariance
            // 
            this.labelVariance.Location = new System.Drawing.Point(12, 73);
            this.labelVariance.Name = "labelVariance";
            this.labelVariance.Size = new System.Drawing.Size(120, 17);
            this.labelVariance.TabIndex = 6;
            this.labelVariance.Text = "Variance:";
            // 
            // textCurrencyLabel
            // 
            this.textCurrencyLabel.Location = new System.Drawing.Point(140, 70);
            this.textCurrencyLabel.Name = "textCurrencyLabel";
            this.textCurrencyLabel.ReadOnly = true;
            this.textCurrencyLabel.Size = new System.Drawing.Size(110, 21);
            this.textCurrencyLabel.TabIndex = 7;
            this.textCurrencyLabel.TabStop = false;
            // 
            // labelVarianceBlindMask
            // 
            this.labelVarianceBlindMask.Location = new System.Drawing.Point(140, 73);
            this.labelVarianceBlindMask.Name = "labelVarianceBlindMask";
            this.labelVarianceBlindMask.Size = new System.Drawing.Size(110, 17);
            this.labelVarianceBlindMask.TabIndex = 8;
            this.labelVarianceBlindMask.Visible = false;
            // 
            // pictureBoxCashVariance
            // 
            this.pictureBoxCashVariance.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBoxCashVariance.Location = new System.Drawing.Point(256, 70);
            this.pictureBoxCashVariance.Name = "pictureBoxCashVariance";
            this.pictureBoxCashVariance.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxCashVariance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCashVariance.TabIndex = 9;
            this.pictureBoxCashVariance.TabStop = false;
            this.pictureBoxCashVariance.Visible = false;
            // 
            // labelFloatAdj
            // 
            this.labelFloatAdj.Location = new System.Drawing.Point(12, 102);
            this.labelFloatAdj.Name = "labelFloatAdj";
            this.labelFloatAdj.Size = new System.Drawing.Size(120, 17);
            this.labelFloatAdj.TabIndex = 10;
            this.labelFloatAdj.Text = "Float Adjustment:";
            // 
            // currencyFloatAdj
            // 
            this.currencyFloatAdj.Location = new System.Drawing.Point(140, 99);
            this.currencyFloatAdj.MaskInput = "{currency:-9.2}";
            this.currencyFloatAdj.Name = "currencyFloatAdj";
            this.currencyFloatAdj.Size = new System.Drawing.Size(110, 21);
            this.currencyFloatAdj.TabIndex = 11;
            this.currencyFloatAdj.Validated += new System.EventHandler(this.Count_Validated);
            // 
            // labelErrorLine
            // 
            this.labelErrorLine.Location = new System.Drawing.Point(140, 121);
            this.labelErrorLine.Name = "labelErrorLine";
            this.labelErrorLine.Size = new System.Drawing.Size(110, 3);
            this.labelErrorLine.TabIndex = 12;
            this.labelErrorLine.TabStop = false;
            this.labelErrorLine.Visible = false;
            // 
            // labelTotal
            // 
            this.labelTotal.Location = new System.Drawing.Point(12, 133);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(120, 17);
            this.labelTotal.TabIndex = 13;
            this.labelTotal.Text = "Total:";
            // 
            // currencyTotal
            // 
            this.currencyTotal.Location = new System.Drawing.Point(140, 130);
            this.currencyTotal.MaskInput = "{currency:-9.2}";
            this.currencyTotal.Name = "currencyTotal";
            this.currencyTotal.ReadOnly = true;
            this.currencyTotal.Size = new System.Drawing.Size(110, 21);
            this.currencyTotal.TabIndex = 14;
            this.currencyTotal.TabStop = false;
            // 
            // labelNotes
            // 
            this.labelNotes.Location = new System.Drawing.Point(12, 162);
            this.labelNotes.Name = "labelNotes";
            this.labelNotes.Size = new System.Drawing.Size(120, 17);
            this.labelNotes.TabIndex = 15;
            this.labelNotes.Text = "Notes:";
            // 
            // textNotes
            // 
            this.textNotes.Location = new System.Drawing.Point(12, 182);
            this.textNotes.MaxLength = 255;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.Size = new System.Drawing.Size(272, 60);
            this.textNotes.TabIndex = 16;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btReopenRegister);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 252);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(296, 36);
            this.panelButtons.TabIndex = 17;
            // 
            // btReopenRegister
            // 
            this.btReopenRegister.Location = new System.Drawing.Point(12, 6);
            this.btReopenRegister.Name = "btReopenRegister";
            this.btReopenRegister.Size = new System.Drawing.Size(80, 23);
            this.btReopenRegister.TabIndex = 2;
            this.btReopenRegister.Text = "&Reopen";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(128, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(209, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            // 
            // OpenRegisterScreen
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(296, 288);
            this.Controls.Add(this.labelManualCount);
            this.Controls.Add(this.currencyManualCount);
            this.Controls.Add(this.btnDenomination);
            this.Controls.Add(this.labelSystemCount);
            this.Controls.Add(this.currencySystemCount);
            this.Controls.Add(this.currencySystemCountBlind);
            this.Controls.Add(this.labelVariance);
            this.Controls.Add(this.textCurrencyLabel);
            this.Controls.Add(this.labelVarianceBlindMask);
            this.Controls.Add(this.pictureBoxCashVariance);
            this.Controls.Add(this.labelFloatAdj);
            this.Controls.Add(this.currencyFloatAdj);
            this.Controls.Add(this.labelErrorLine);
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.currencyTotal);
            this.Controls.Add(this.labelNotes);
            this.Controls.Add(this.textNotes);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenRegisterScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open Register";
            this.Load += new System.EventHandler(this.OpenRegisterScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.currencyManualCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencySystemCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencySystemCountBlind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textCurrencyLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCashVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFloatAdj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNotes)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
