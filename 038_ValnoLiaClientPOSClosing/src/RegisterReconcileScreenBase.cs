using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Client.POSClosing
{
    /// <summary>
    /// The layout the close and edit register screens share: who opened and closes the batch, the
    /// reconciliation grid of counted against system amounts per payment type, the coupons, the
    /// deposit totals and notes. The screens bind it to their document through their services.
    /// </summary>
    internal class RegisterReconcileScreenBase : ValnoLia.Documents.UI.Core.FormBase
    {
        public UltraLabel labelLocation;
        public UltraLabel labelPOS;
        public UltraLabel labelOpenedBy;
        public UltraLabel labelOpenedOn;
        public UltraLabel labelClosingBy;
        public UltraLabel labelClosingOn;
        public UltraGrid gridReconcilation;
        public UltraGrid gridCoupons;
        public UltraCurrencyEditor currencyManualTotal;
        public UltraCurrencyEditor currencySystemTotal;
        public UltraCurrencyEditor currencyVarianceTotal;
        /// <summary>
        /// Shown in place of currencySystemTotal and currencyVarianceTotal when the user may not
        /// see the system amounts.
        /// </summary>
        public UltraLabel labelSystemCountBlind;
        public UltraLabel labelVarianceTotalBlind;
        public PictureBox pictureBoxCashVariance;
        public UltraCurrencyEditor currencyCashCount;
        public UltraCurrencyEditor currencyCashDeposit;
        public UltraCurrencyEditor currencyCashFloat;
        public UltraCurrencyEditor currencyCheckDeposit;
        public UltraCurrencyEditor currencyTotalDeposit;
        public UltraTextEditor textNotes;
        public UltraButton buttonXReport;
        public UltraButton buttonOK;
        public UltraButton buttonCancel;
        private UltraLabel captionLocation;
        private UltraLabel captionPOS;
        private UltraLabel captionOpenedBy;
        private UltraLabel captionOpenedOn;
        private UltraLabel captionClosingBy;
        private UltraLabel captionClosingOn;
        private UltraLabel captionTotals;
        private UltraLabel captionCoupons;
        private UltraLabel captionCashCount;
        private UltraLabel captionCashDeposit;
        private UltraLabel captionCashFloat;
        private UltraLabel captionCheckDeposit;
        private UltraLabel captionTotalDeposit;
        private UltraLabel captionNotes;
        private Panel panelButtons;
        private IContainer components;

        public RegisterReconcileScreenBase()
        {
            InitializeComponent();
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

        private static UltraLabel NewLabel(string name, string text, int x, int y, int width)
        {
            UltraLabel label = new UltraLabel();
            label.Location = new Point(x, y);
            label.Name = name;
            label.Size = new Size(width, 17);
            label.Text = text;
            return label;
        }

        private static UltraCurrencyEditor NewAmount(string name, int x, int y)
        {
            UltraCurrencyEditor editor = new UltraCurrencyEditor();
            ((ISupportInitialize)editor).BeginInit();
            editor.Location = new Point(x, y);
            editor.MaskInput = "{currency:-9.2}";
            editor.Name = name;
            editor.ReadOnly = true;
            editor.Size = new Size(100, 21);
            editor.TabStop = false;
            ((ISupportInitialize)editor).EndInit();
            return editor;
        }

        private static UltraGridColumn NewColumn(string key, string caption, int position, bool hidden)
        {
            UltraGridColumn column = new UltraGridColumn(key);
            column.Header.Caption = caption;
            column.Header.VisiblePosition = position;
            column.Hidden = hidden;
            column.CellActivation = Activation.NoEdit;
            return column;
        }

        private void InitializeComponent()
        {
            // The reconcile band: ID, ManualCount, SystemCount come first (the cash row's counted
            // cell is Cells[1]); the blind columns are unbound and show the mask instead of the
            // system amounts.
            UltraGridBand bandReconciles = new UltraGridBand("ReconcileCollection", -1);
            UltraGridColumn columnManualCount = NewColumn("ManualCount", "Counted", 1, false);
            columnManualCount.CellActivation = Activation.AllowEdit;
            columnManualCount.MaskInput = "$nnnnnnnnn.nn";
            UltraGridColumn columnSystemCountBlind = NewColumn("SystemCountBlind", "System", 3, true);
            columnSystemCountBlind.DataType = typeof(string);
            UltraGridColumn columnVarianceBlind = NewColumn("VarianceBlind", "Variance", 5, true);
            columnVarianceBlind.DataType = typeof(string);
            bandReconciles.Columns.AddRange(new object[] {
                NewColumn("ID", "ID", 6, true),
                columnManualCount,
                NewColumn("SystemCount", "System", 2, false),
                NewColumn("PaymentName", "Payment Type", 0, false),
                NewColumn("IsExternal", "External", 7, true),
                NewColumn("IsSystem", "System Payment", 8, true),
                NewColumn("Variance", "Variance", 4, false),
                columnSystemCountBlind,
                columnVarianceBlind});

            this.components = new System.ComponentModel.Container();
            this.captionLocation = NewLabel("captionLocation", "Location:", 12, 12, 80);
            this.labelLocation = NewLabel("labelLocation", string.Empty, 95, 12, 150);
            this.captionPOS = NewLabel("captionPOS", "Register:", 12, 32, 80);
            this.labelPOS = NewLabel("labelPOS", string.Empty, 95, 32, 150);
            this.captionOpenedBy = NewLabel("captionOpenedBy", "Opened by:", 260, 12, 80);
            this.labelOpenedBy = NewLabel("labelOpenedBy", string.Empty, 345, 12, 120);
            this.captionOpenedOn = NewLabel("captionOpenedOn", "Opened on:", 260, 32, 80);
            this.labelOpenedOn = NewLabel("labelOpenedOn", string.Empty, 345, 32, 120);
            this.captionClosingBy = NewLabel("captionClosingBy", "Closing by:", 475, 12, 80);
            this.labelClosingBy = NewLabel("labelClosingBy", string.Empty, 560, 12, 120);
            this.captionClosingOn = NewLabel("captionClosingOn", "Closing on:", 475, 32, 80);
            this.labelClosingOn = NewLabel("labelClosingOn", string.Empty, 560, 32, 120);
            this.gridReconcilation = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.captionTotals = NewLabel("captionTotals", "Totals:", 12, 268, 80);
            this.currencyManualTotal = NewAmount("currencyManualTotal", 140, 265);
            this.currencySystemTotal = NewAmount("currencySystemTotal", 250, 265);
            this.labelSystemCountBlind = NewLabel("labelSystemCountBlind", string.Empty, 250, 268, 100);
            this.currencyVarianceTotal = NewAmount("currencyVarianceTotal", 360, 265);
            this.labelVarianceTotalBlind = NewLabel("labelVarianceTotalBlind", string.Empty, 360, 268, 100);
            this.pictureBoxCashVariance = new System.Windows.Forms.PictureBox();
            this.captionCoupons = NewLabel("captionCoupons", "Coupons:", 12, 296, 80);
            this.gridCoupons = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.captionCashCount = NewLabel("captionCashCount", "Cash Count:", 500, 296, 95);
            this.currencyCashCount = NewAmount("currencyCashCount", 600, 293);
            this.captionCashFloat = NewLabel("captionCashFloat", "Cash Float:", 500, 323, 95);
            this.currencyCashFloat = NewAmount("currencyCashFloat", 600, 320);
            this.captionCashDeposit = NewLabel("captionCashDeposit", "Cash Deposit:", 500, 350, 95);
            this.currencyCashDeposit = NewAmount("currencyCashDeposit", 600, 347);
            this.captionCheckDeposit = NewLabel("captionCheckDeposit", "Check Deposit:", 500, 377, 95);
            this.currencyCheckDeposit = NewAmount("currencyCheckDeposit", 600, 374);
            this.captionTotalDeposit = NewLabel("captionTotalDeposit", "Total Deposit:", 500, 404, 95);
            this.currencyTotalDeposit = NewAmount("currencyTotalDeposit", 600, 401);
            this.captionNotes = NewLabel("captionNotes", "Notes:", 12, 432, 80);
            this.textNotes = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonXReport = new Infragistics.Win.Misc.UltraButton();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridReconcilation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoupons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCashVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNotes)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridReconcilation
            // 
            this.gridReconcilation.DisplayLayout.BandsSerializer.Add(bandReconciles);
            this.gridReconcilation.Location = new System.Drawing.Point(12, 58);
            this.gridReconcilation.Name = "gridReconcilation";
            this.gridReconcilation.Size = new System.Drawing.Size(688, 200);
            this.gridReconcilation.TabIndex = 0;
            // 
            // pictureBoxCashVariance
            // 
            this.pictureBoxCashVariance.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pictureBoxCashVariance.Location = new System.Drawing.Point(466, 265);
            this.pictureBoxCashVariance.Name = "pictureBoxCashVariance";
            this.pictureBoxCashVariance.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxCashVariance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCashVariance.TabStop = false;
            this.pictureBoxCashVariance.Visible = false;
            // 
            // gridCoupons
            // 
            this.gridCoupons.Location = new System.Drawing.Point(12, 316);
            this.gridCoupons.Name = "gridCoupons";
            this.gridCoupons.Size = new System.Drawing.Size(470, 108);
            this.gridCoupons.TabIndex = 1;
            // 
            // textNotes
            // 
            this.textNotes.Location = new System.Drawing.Point(12, 452);
            this.textNotes.MaxLength = 255;
            this.textNotes.Multiline = true;
            this.textNotes.Name = "textNotes";
            this.textNotes.Size = new System.Drawing.Size(688, 50);
            this.textNotes.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonXReport);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(712, 36);
            this.panelButtons.TabIndex = 3;
            // 
            // buttonXReport
            // 
            this.buttonXReport.Location = new System.Drawing.Point(12, 6);
            this.buttonXReport.Name = "buttonXReport";
            this.buttonXReport.Size = new System.Drawing.Size(90, 23);
            this.buttonXReport.TabIndex = 2;
            this.buttonXReport.Text = "&Z-Report";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(544, 6);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.CausesValidation = false;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(625, 6);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            // 
            // RegisterReconcileScreenBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(712, 546);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.captionLocation, this.labelLocation, this.captionPOS, this.labelPOS,
                this.captionOpenedBy, this.labelOpenedBy, this.captionOpenedOn, this.labelOpenedOn,
                this.captionClosingBy, this.labelClosingBy, this.captionClosingOn, this.labelClosingOn,
                this.gridReconcilation, this.captionTotals, this.currencyManualTotal,
                this.currencySystemTotal, this.labelSystemCountBlind, this.currencyVarianceTotal,
                this.labelVarianceTotalBlind, this.pictureBoxCashVariance, this.captionCoupons,
                this.gridCoupons, this.captionCashCount, this.currencyCashCount,
                this.captionCashFloat, this.currencyCashFloat, this.captionCashDeposit,
                this.currencyCashDeposit, this.captionCheckDeposit, this.currencyCheckDeposit,
                this.captionTotalDeposit, this.currencyTotalDeposit, this.captionNotes,
                this.textNotes, this.panelButtons});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterReconcileScreenBase";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.gridReconcilation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoupons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCashVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textNotes)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
