/*
 * A fixed-size Windows Forms dialog for counting cash. It has one row for each denomination:
 * banknotes from $100 to $5, a $2 row on its own panel, and coins from $1 to 1¢. Each row pairs a
 * count editor with a read-only currency total, and a read-only grand total sits at the bottom.
 * The form holds no counting logic of its own. On Load it registers named services against itself
 * and invokes "Initialize" through that collection. The count and total controls are public, so
 * code that is given the form can reach them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Client.POSClosing.Denomination;
using ValnoLia.Contract.POSClosing;
using ValnoLia.Documents.UI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.POSClosing
{
    internal class DenominationCountScreen : ValnoLia.Documents.UI.Core.FormBase
    {
        /// <summary>
        /// Stays null until the Load handler runs InitializeServices.
        /// </summary>
        private ServiceCollection _services;
        /// <summary>
        /// Set only by the constructor that takes a DenominationCollection, and only outside design
        /// mode.
        /// </summary>
        private DenominationCollection _document;
        
        /// <summary>
        /// Every count editor takes whole numbers from 0 to 99999 through a five-digit mask. Every
        /// per-row total is disabled, read-only and masked as {currency:9.2} with a minimum of 0.
        /// </summary>
        public UltraNumericEditor numericOne;
        public UltraCurrencyEditor currencyOneTotal;

        public UltraNumericEditor numericTwo;
        public UltraCurrencyEditor currencyTwoTotal;        
        /// <summary>
        /// Docked as its own 28-pixel strip between the banknote panel and the coin panel, which is
        /// why the $2 controls are kept apart from both.
        /// </summary>
        public Panel panelToonie;

        public UltraNumericEditor numericFive;         
        public UltraCurrencyEditor currencyFiveTotal;         
        public UltraCurrencyEditor currencyOneCentTotal;
        public UltraNumericEditor numericOneCent; 	
        public UltraCurrencyEditor currencyFiveCentTotal;
        public UltraNumericEditor numericFiveCent;         
        public UltraCurrencyEditor currencyTenCentTotal;
        public UltraNumericEditor numericTenCent;        
        public UltraCurrencyEditor currencyTwentyFiveCentTotal;
        public UltraNumericEditor numericTwentyFiveCent;        
        public UltraCurrencyEditor currencyFiftyCentsTotal;
        public UltraNumericEditor numericFiftyCents;         
        public UltraCurrencyEditor currencyTenTotal;
        public UltraNumericEditor numericTen;         
        public UltraCurrencyEditor currencyTwentyTotal;
        public UltraNumericEditor numericTwenty;         
        public UltraCurrencyEditor currencyFiftyTotal;
        public UltraNumericEditor numericFifty;         
        public UltraCurrencyEditor currencyHundredTotal;
        public UltraNumericEditor numericHundred;
        /// <summary>
        /// The grand total uses the same read-only currency mask as the row totals, but in bold.
        /// </summary>
        public UltraCurrencyEditor currencyTotal;
        private IContainer components;
        private UltraLabel labelLine;
        private Panel panelBottom;
        private UltraLabel labelFiveIs;
        private UltraLabel labelTenIs;
        private UltraLabel labelTwentyIs;
        private UltraLabel labelFiftyIs;
        private UltraLabel labelHundredIs;
        private UltraLabel labelTotalCaption;
        private UltraLabel labelCoinsLine;
        private UltraLabel labelBanknoteCaption;
        private UltraLabel labelBanknoteLine;
        private UltraLabel labelCoinsTitle;
        private UltraLabel labelOneCentIs;
        private UltraLabel labelOneCentMultiply;
        private UltraLabel labelHundred;
        private UltraLabel labelFiveCentIs;
        private UltraLabel labelFiveCentMultiply;
        private UltraLabel labelFifty;
        private UltraLabel labelTenCentIs;
        private UltraLabel labelTenCentMultyply;
        private UltraLabel labelTwenty;
        private UltraLabel labelTwentyFiveCentIs;
        private UltraLabel labelTwentyFiveCentMultiply;
        private UltraLabel labelTen;
        private UltraLabel labelFiftyCentsIs;
        private UltraLabel labelFiftyCentsMultiply;
        private UltraLabel labelFive;
        private UltraLabel labelOneIs;
        private UltraLabel labelOneMultiply;
        private UltraLabel labelOne;
        private UltraLabel labelFiveMultiply;
        private UltraLabel labelFiftyCents;
        private UltraLabel labelTenMultiply;
        private UltraLabel labelTwentyFiveCent;
        private UltraLabel labelTwentyMultiply;
        private UltraLabel labelTenCent;
        private UltraLabel labelFiftyMultiply;
        private UltraLabel labelFiveCent;
        private UltraLabel labelHundredMultiply;
        private UltraLabel labelOneCent;
        /// <summary>
        /// Unlike buttonCancel, which sets DialogResult.Cancel in InitializeComponent, this button
        /// has no DialogResult, so clicking it does not close the dialog by itself.
        /// </summary>
        public Infragistics.Win.Misc.UltraButton buttonOK;
        public Infragistics.Win.Misc.UltraButton buttonCancel;
        /// <summary>
        /// TabStop is false, so tabbing through the count editors skips this button.
        /// </summary>
        public Infragistics.Win.Misc.UltraButton buttonClear;
        private Panel panelTop;
        private UltraLabel labelTwoIs;
        private UltraLabel labelTwoMultiply;
        private UltraLabel labelTwo;        			
        private Panel panelDock;
        private UltraPanel panelOkCancel;                              
        
        private void DenominationCountScreen_Load(object sender, System.EventArgs e)
        {
            // Registration must happen first, because the indexer below looks up "Initialize" in
            // the collection it builds. Only the Initialize call is inside the try, so an
            // exception thrown while registering escapes this handler.
            this.InitializeServices();
            try
            {
                this._services["Initialize"].Invoke();
            }
            catch (Exception ex)
            {
                // Initialization failures are passed to the workspace handler instead of being
                // rethrown, so the form still loads.
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }          

        }

        /// <summary>
        /// Subscribed to Shown in InitializeComponent, but it does no work.
        /// </summary>
        private void DenominationCountScreen_Shown(object sender, System.EventArgs e)
        {            
        }
        #region private void InitializeServices()
        private void InitializeServices()
        {
            // The form passes itself to the collection so that each service is tied to this
            // instance.
            _services = new ServiceCollection(this);

            _services.Add("Initialize", new InitializerService());            
            _services.Add("EditHighlighter", new EditHighlighterService());            
            _services.Add("Tabber", new TabberService());
            _services.Add("Clear", new ClearService());
            _services.Add("OK", new OKService());
            _services.Add("Cancel", new CancelService());            
            
        }
        #endregion

        /// <summary>
        /// Returns whatever the constructor stored, or null if the form was built without a
        /// document.
        /// </summary>
        public DenominationCollection Document
        {
            get
            {
                return this._document;
            }
        }      
      
        public DenominationCountScreen()
        {
            InitializeComponent();
            // Outside design mode the parameterless constructor always throws, so callers must use
            // the overload that takes a document.
            if (!base.DesignMode)
            {
                throw new InvalidOperationException("Don't use default ctor!");                 
            }
        }
        public DenominationCountScreen(DenominationCollection document)
        {
            InitializeComponent();
            // In design mode the document is not kept, so Document returns null there.
            if (!base.DesignMode)
            {
                this._document = document;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Components are released only on an explicit Dispose, not during finalization,
                // and the base class disposes last.
                if ((components != null))
                {
                    components.Dispose();
                }         
            }
            base.Dispose(disposing);
        }
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonClear = new Infragistics.Win.Misc.UltraButton();
            this.labelTotalCaption = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelCoinsLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCoinsTitle = new Infragistics.Win.Misc.UltraLabel();
            this.labelOneCentIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelOneCentMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyOneCentTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericOneCent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelFiveCentIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiveCentMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyFiveCentTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericFiveCent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelTenCentIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelTenCentMultyply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTenCentTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericTenCent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelTwentyFiveCentIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelTwentyFiveCentMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTwentyFiveCentTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericTwentyFiveCent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelFiftyCentsIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiftyCentsMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyFiftyCentsTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericFiftyCents = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelOneIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelOneMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyOneTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericOne = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelOne = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiftyCents = new Infragistics.Win.Misc.UltraLabel();
            this.labelTwentyFiveCent = new Infragistics.Win.Misc.UltraLabel();
            this.labelTenCent = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiveCent = new Infragistics.Win.Misc.UltraLabel();
            this.labelOneCent = new Infragistics.Win.Misc.UltraLabel();
            this.panelOkCancel = new Infragistics.Win.Misc.UltraPanel();
            this.labelFiveIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelTenIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelTwentyIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiftyIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelHundredIs = new Infragistics.Win.Misc.UltraLabel();
            this.labelBanknoteCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelBanknoteLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelHundred = new Infragistics.Win.Misc.UltraLabel();
            this.labelFifty = new Infragistics.Win.Misc.UltraLabel();
            this.labelTwenty = new Infragistics.Win.Misc.UltraLabel();
            this.labelTen = new Infragistics.Win.Misc.UltraLabel();
            this.labelFive = new Infragistics.Win.Misc.UltraLabel();
            this.labelFiveMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyFiveTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericFive = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelTenMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTenTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericTen = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelTwentyMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyTwentyTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericTwenty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelFiftyMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyFiftyTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericFifty = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelHundredMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.currencyHundredTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.numericHundred = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelToonie = new System.Windows.Forms.Panel();
            this.labelTwoIs = new Infragistics.Win.Misc.UltraLabel();
            this.numericTwo = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.currencyTwoTotal = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.labelTwoMultiply = new Infragistics.Win.Misc.UltraLabel();
            this.labelTwo = new Infragistics.Win.Misc.UltraLabel();
            this.panelDock = new System.Windows.Forms.Panel();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyOneCentTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOneCent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiveCentTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFiveCent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTenCentTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTenCent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwentyFiveCentTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwentyFiveCent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiftyCentsTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFiftyCents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyOneTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOne)).BeginInit();
            this.panelOkCancel.ClientArea.SuspendLayout();
            this.panelOkCancel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiveTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTenTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwentyTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwenty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiftyTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFifty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyHundredTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHundred)).BeginInit();
            this.panelTop.SuspendLayout();
            this.panelToonie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwoTotal)).BeginInit();
            this.panelDock.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXP;
            this.buttonOK.Location = new System.Drawing.Point(95, 9);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "&OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXP;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(176, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "&Cancel";
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Inset;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 0);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(265, 2);
            this.labelLine.TabIndex = 1;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonClear);
            this.panelBottom.Controls.Add(this.labelTotalCaption);
            this.panelBottom.Controls.Add(this.currencyTotal);
            this.panelBottom.Controls.Add(this.labelCoinsLine);
            this.panelBottom.Controls.Add(this.labelCoinsTitle);
            this.panelBottom.Controls.Add(this.labelOneCentIs);
            this.panelBottom.Controls.Add(this.labelOneCentMultiply);
            this.panelBottom.Controls.Add(this.currencyOneCentTotal);
            this.panelBottom.Controls.Add(this.numericOneCent);
            this.panelBottom.Controls.Add(this.labelFiveCentIs);
            this.panelBottom.Controls.Add(this.labelFiveCentMultiply);
            this.panelBottom.Controls.Add(this.currencyFiveCentTotal);
            this.panelBottom.Controls.Add(this.numericFiveCent);
            this.panelBottom.Controls.Add(this.labelTenCentIs);
            this.panelBottom.Controls.Add(this.labelTenCentMultyply);
            this.panelBottom.Controls.Add(this.currencyTenCentTotal);
            this.panelBottom.Controls.Add(this.numericTenCent);
            this.panelBottom.Controls.Add(this.labelTwentyFiveCentIs);
            this.panelBottom.Controls.Add(this.labelTwentyFiveCentMultiply);
            this.panelBottom.Controls.Add(this.currencyTwentyFiveCentTotal);
            this.panelBottom.Controls.Add(this.numericTwentyFiveCent);
            this.panelBottom.Controls.Add(this.labelFiftyCentsIs);
            this.panelBottom.Controls.Add(this.labelFiftyCentsMultiply);
            this.panelBottom.Controls.Add(this.currencyFiftyCentsTotal);
            this.panelBottom.Controls.Add(this.numericFiftyCents);
            this.panelBottom.Controls.Add(this.labelOneIs);
            this.panelBottom.Controls.Add(this.labelOneMultiply);
            this.panelBottom.Controls.Add(this.currencyOneTotal);
            this.panelBottom.Controls.Add(this.numericOne);
            this.panelBottom.Controls.Add(this.labelOne);
            this.panelBottom.Controls.Add(this.labelFiftyCents);
            this.panelBottom.Controls.Add(this.labelTwentyFiveCent);
            this.panelBottom.Controls.Add(this.labelTenCent);
            this.panelBottom.Controls.Add(this.labelFiveCent);
            this.panelBottom.Controls.Add(this.labelOneCent);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBottom.Location = new System.Drawing.Point(0, 188);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(265, 246);
            this.panelBottom.TabIndex = 3;
            // 
            // buttonClear
            // 
            this.buttonClear.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXP;
            this.buttonClear.Location = new System.Drawing.Point(15, 206);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 23);
            this.buttonClear.TabIndex = 58;
            this.buttonClear.TabStop = false;
            this.buttonClear.Text = "&Clear";
            this.buttonClear.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelTotalCaption
            // 
            this.labelTotalCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTotalCaption.Location = new System.Drawing.Point(109, 211);
            this.labelTotalCaption.Name = "labelTotalCaption";
            this.labelTotalCaption.Size = new System.Drawing.Size(37, 15);
            this.labelTotalCaption.TabIndex = 59;
            this.labelTotalCaption.Text = "Total:";
            // 
            // currencyTotal
            // 
            this.currencyTotal.AlwaysInEditMode = true;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance1.ForeColor = System.Drawing.SystemColors.WindowText;
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
            this.currencyTotal.Appearance = appearance1;
            this.currencyTotal.BackColor = System.Drawing.Color.White;
            this.currencyTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTotal.Enabled = false;
            this.currencyTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.currencyTotal.Location = new System.Drawing.Point(152, 208);
            this.currencyTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTotal.MaskInput = "{currency:9.2}";
            this.currencyTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTotal.Name = "currencyTotal";
            this.currencyTotal.ReadOnly = true;
            this.currencyTotal.Size = new System.Drawing.Size(92, 18);
            this.currencyTotal.TabIndex = 60;
            this.currencyTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTotal.Value = ((decimal)(new decimal(new int[] {
                            124357,
                            0,
                            0,
                            131072})));
            // 
            // labelCoinsLine
            // 
            this.labelCoinsLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Inset;
            this.labelCoinsLine.Location = new System.Drawing.Point(40, 41);
            this.labelCoinsLine.Name = "labelCoinsLine";
            this.labelCoinsLine.Size = new System.Drawing.Size(219, 2);
            this.labelCoinsLine.TabIndex = 32;
            // 
            // labelCoinsTitle
            // 
            appearance2.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelCoinsTitle.Appearance = appearance2;
            this.labelCoinsTitle.Location = new System.Drawing.Point(2, 34);
            this.labelCoinsTitle.Name = "labelCoinsTitle";
            this.labelCoinsTitle.Size = new System.Drawing.Size(31, 15);
            this.labelCoinsTitle.TabIndex = 31;
            this.labelCoinsTitle.Text = "Coins";
            // 
            // labelOneCentIs
            // 
            this.labelOneCentIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOneCentIs.Location = new System.Drawing.Point(133, 174);
            this.labelOneCentIs.Name = "labelOneCentIs";
            this.labelOneCentIs.Size = new System.Drawing.Size(10, 15);
            this.labelOneCentIs.TabIndex = 56;
            this.labelOneCentIs.Text = "=";
            // 
            // labelOneCentMultiply
            // 
            this.labelOneCentMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOneCentMultiply.Location = new System.Drawing.Point(55, 177);
            this.labelOneCentMultiply.Name = "labelOneCentMultiply";
            this.labelOneCentMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelOneCentMultiply.TabIndex = 54;
            this.labelOneCentMultiply.Text = "*";
            // 
            // currencyOneCentTotal
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance3.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyOneCentTotal.Appearance = appearance3;
            this.currencyOneCentTotal.BackColor = System.Drawing.Color.White;
            this.currencyOneCentTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyOneCentTotal.Enabled = false;
            this.currencyOneCentTotal.Location = new System.Drawing.Point(150, 170);
            this.currencyOneCentTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyOneCentTotal.MaskInput = "{currency:9.2}";
            this.currencyOneCentTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyOneCentTotal.Name = "currencyOneCentTotal";
            this.currencyOneCentTotal.ReadOnly = true;
            this.currencyOneCentTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyOneCentTotal.TabIndex = 57;
            this.currencyOneCentTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyOneCentTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyOneCentTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericOneCent
            // 
            this.numericOneCent.Location = new System.Drawing.Point(73, 170);
            this.numericOneCent.MaskInput = "nnnnn";
            this.numericOneCent.MaxValue = ((System.Nullable<int>)(99999));
            this.numericOneCent.MinValue = ((System.Nullable<int>)(0));
            this.numericOneCent.Name = "numericOneCent";
            this.numericOneCent.Size = new System.Drawing.Size(55, 21);
            this.numericOneCent.TabIndex = 55;
            // 
            // labelFiveCentIs
            // 
            this.labelFiveCentIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiveCentIs.Location = new System.Drawing.Point(133, 146);
            this.labelFiveCentIs.Name = "labelFiveCentIs";
            this.labelFiveCentIs.Size = new System.Drawing.Size(10, 15);
            this.labelFiveCentIs.TabIndex = 51;
            this.labelFiveCentIs.Text = "=";
            // 
            // labelFiveCentMultiply
            // 
            this.labelFiveCentMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiveCentMultiply.Location = new System.Drawing.Point(55, 149);
            this.labelFiveCentMultiply.Name = "labelFiveCentMultiply";
            this.labelFiveCentMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelFiveCentMultiply.TabIndex = 49;
            this.labelFiveCentMultiply.Text = "*";
            // 
            // currencyFiveCentTotal
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyFiveCentTotal.Appearance = appearance4;
            this.currencyFiveCentTotal.BackColor = System.Drawing.Color.White;
            this.currencyFiveCentTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyFiveCentTotal.Enabled = false;
            this.currencyFiveCentTotal.Location = new System.Drawing.Point(150, 142);
            this.currencyFiveCentTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyFiveCentTotal.MaskInput = "{currency:9.2}";
            this.currencyFiveCentTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyFiveCentTotal.Name = "currencyFiveCentTotal";
            this.currencyFiveCentTotal.ReadOnly = true;
            this.currencyFiveCentTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyFiveCentTotal.TabIndex = 52;
            this.currencyFiveCentTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyFiveCentTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyFiveCentTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericFiveCent
            // 
            this.numericFiveCent.Location = new System.Drawing.Point(73, 142);
            this.numericFiveCent.MaskInput = "nnnnn";
            this.numericFiveCent.MaxValue = ((System.Nullable<int>)(99999));
            this.numericFiveCent.MinValue = ((System.Nullable<int>)(0));
            this.numericFiveCent.Name = "numericFiveCent";
            this.numericFiveCent.Size = new System.Drawing.Size(55, 21);
            this.numericFiveCent.TabIndex = 50;
            // 
            // labelTenCentIs
            // 
            this.labelTenCentIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTenCentIs.Location = new System.Drawing.Point(133, 118);
            this.labelTenCentIs.Name = "labelTenCentIs";
            this.labelTenCentIs.Size = new System.Drawing.Size(10, 15);
            this.labelTenCentIs.TabIndex = 46;
            this.labelTenCentIs.Text = "=";
            // 
            // labelTenCentMultyply
            // 
            this.labelTenCentMultyply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTenCentMultyply.Location = new System.Drawing.Point(55, 121);
            this.labelTenCentMultyply.Name = "labelTenCentMultyply";
            this.labelTenCentMultyply.Size = new System.Drawing.Size(10, 15);
            this.labelTenCentMultyply.TabIndex = 44;
            this.labelTenCentMultyply.Text = "*";
            // 
            // currencyTenCentTotal
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance5.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyTenCentTotal.Appearance = appearance5;
            this.currencyTenCentTotal.BackColor = System.Drawing.Color.White;
            this.currencyTenCentTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTenCentTotal.Enabled = false;
            this.currencyTenCentTotal.Location = new System.Drawing.Point(150, 114);
            this.currencyTenCentTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTenCentTotal.MaskInput = "{currency:9.2}";
            this.currencyTenCentTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTenCentTotal.Name = "currencyTenCentTotal";
            this.currencyTenCentTotal.ReadOnly = true;
            this.currencyTenCentTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyTenCentTotal.TabIndex = 47;
            this.currencyTenCentTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTenCentTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTenCentTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericTenCent
            // 
            this.numericTenCent.Location = new System.Drawing.Point(73, 114);
            this.numericTenCent.MaskInput = "nnnnn";
            this.numericTenCent.MaxValue = ((System.Nullable<int>)(99999));
            this.numericTenCent.MinValue = ((System.Nullable<int>)(0));
            this.numericTenCent.Name = "numericTenCent";
            this.numericTenCent.Size = new System.Drawing.Size(55, 21);
            this.numericTenCent.TabIndex = 45;
            // 
            // labelTwentyFiveCentIs
            // 
            this.labelTwentyFiveCentIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwentyFiveCentIs.Location = new System.Drawing.Point(133, 90);
            this.labelTwentyFiveCentIs.Name = "labelTwentyFiveCentIs";
            this.labelTwentyFiveCentIs.Size = new System.Drawing.Size(10, 15);
            this.labelTwentyFiveCentIs.TabIndex = 41;
            this.labelTwentyFiveCentIs.Text = "=";
            // 
            // labelTwentyFiveCentMultiply
            // 
            this.labelTwentyFiveCentMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwentyFiveCentMultiply.Location = new System.Drawing.Point(55, 93);
            this.labelTwentyFiveCentMultiply.Name = "labelTwentyFiveCentMultiply";
            this.labelTwentyFiveCentMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelTwentyFiveCentMultiply.TabIndex = 39;
            this.labelTwentyFiveCentMultiply.Text = "*";
            // 
            // currencyTwentyFiveCentTotal
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance6.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyTwentyFiveCentTotal.Appearance = appearance6;
            this.currencyTwentyFiveCentTotal.BackColor = System.Drawing.Color.White;
            this.currencyTwentyFiveCentTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTwentyFiveCentTotal.Enabled = false;
            this.currencyTwentyFiveCentTotal.Location = new System.Drawing.Point(150, 86);
            this.currencyTwentyFiveCentTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTwentyFiveCentTotal.MaskInput = "{currency:9.2}";
            this.currencyTwentyFiveCentTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTwentyFiveCentTotal.Name = "currencyTwentyFiveCentTotal";
            this.currencyTwentyFiveCentTotal.ReadOnly = true;
            this.currencyTwentyFiveCentTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyTwentyFiveCentTotal.TabIndex = 42;
            this.currencyTwentyFiveCentTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTwentyFiveCentTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTwentyFiveCentTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericTwentyFiveCent
            // 
            this.numericTwentyFiveCent.Location = new System.Drawing.Point(73, 86);
            this.numericTwentyFiveCent.MaskInput = "nnnnn";
            this.numericTwentyFiveCent.MaxValue = ((System.Nullable<int>)(99999));
            this.numericTwentyFiveCent.MinValue = ((System.Nullable<int>)(0));
            this.numericTwentyFiveCent.Name = "numericTwentyFiveCent";
            this.numericTwentyFiveCent.Size = new System.Drawing.Size(55, 21);
            this.numericTwentyFiveCent.TabIndex = 40;
            // 
            // labelFiftyCentsIs
            // 
            this.labelFiftyCentsIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiftyCentsIs.Location = new System.Drawing.Point(133, 62);
            this.labelFiftyCentsIs.Name = "labelFiftyCentsIs";
            this.labelFiftyCentsIs.Size = new System.Drawing.Size(10, 15);
            this.labelFiftyCentsIs.TabIndex = 36;
            this.labelFiftyCentsIs.Text = "=";
            // 
            // labelFiftyCentsMultiply
            // 
            this.labelFiftyCentsMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiftyCentsMultiply.Location = new System.Drawing.Point(55, 65);
            this.labelFiftyCentsMultiply.Name = "labelFiftyCentsMultiply";
            this.labelFiftyCentsMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelFiftyCentsMultiply.TabIndex = 34;
            this.labelFiftyCentsMultiply.Text = "*";
            // 
            // currencyFiftyCentsTotal
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance7.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyFiftyCentsTotal.Appearance = appearance7;
            this.currencyFiftyCentsTotal.BackColor = System.Drawing.Color.White;
            this.currencyFiftyCentsTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyFiftyCentsTotal.Enabled = false;
            this.currencyFiftyCentsTotal.Location = new System.Drawing.Point(150, 58);
            this.currencyFiftyCentsTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyFiftyCentsTotal.MaskInput = "{currency:9.2}";
            this.currencyFiftyCentsTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyFiftyCentsTotal.Name = "currencyFiftyCentsTotal";
            this.currencyFiftyCentsTotal.ReadOnly = true;
            this.currencyFiftyCentsTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyFiftyCentsTotal.TabIndex = 37;
            this.currencyFiftyCentsTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyFiftyCentsTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyFiftyCentsTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericFiftyCents
            // 
            this.numericFiftyCents.Location = new System.Drawing.Point(73, 58);
            this.numericFiftyCents.MaskInput = "nnnnn";
            this.numericFiftyCents.MaxValue = ((System.Nullable<int>)(99999));
            this.numericFiftyCents.MinValue = ((System.Nullable<int>)(0));
            this.numericFiftyCents.Name = "numericFiftyCents";
            this.numericFiftyCents.Size = new System.Drawing.Size(55, 21);
            this.numericFiftyCents.TabIndex = 35;
            // 
            // labelOneIs
            // 
            this.labelOneIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOneIs.Location = new System.Drawing.Point(133, 12);
            this.labelOneIs.Name = "labelOneIs";
            this.labelOneIs.Size = new System.Drawing.Size(10, 15);
            this.labelOneIs.TabIndex = 29;
            this.labelOneIs.Text = "=";
            // 
            // labelOneMultiply
            // 
            this.labelOneMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelOneMultiply.Location = new System.Drawing.Point(55, 15);
            this.labelOneMultiply.Name = "labelOneMultiply";
            this.labelOneMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelOneMultiply.TabIndex = 27;
            this.labelOneMultiply.Text = "*";
            // 
            // currencyOneTotal
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyOneTotal.Appearance = appearance8;
            this.currencyOneTotal.BackColor = System.Drawing.Color.White;
            this.currencyOneTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyOneTotal.Enabled = false;
            this.currencyOneTotal.Location = new System.Drawing.Point(150, 8);
            this.currencyOneTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyOneTotal.MaskInput = "{currency:9.2}";
            this.currencyOneTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyOneTotal.Name = "currencyOneTotal";
            this.currencyOneTotal.ReadOnly = true;
            this.currencyOneTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyOneTotal.TabIndex = 30;
            this.currencyOneTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyOneTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyOneTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericOne
            // 
            this.numericOne.Location = new System.Drawing.Point(73, 8);
            this.numericOne.MaskInput = "nnnnn";
            this.numericOne.MaxValue = ((System.Nullable<int>)(99999));
            this.numericOne.MinValue = ((System.Nullable<int>)(0));
            this.numericOne.Name = "numericOne";
            this.numericOne.Size = new System.Drawing.Size(55, 21);
            this.numericOne.TabIndex = 28;
            // 
            // labelOne
            // 
            this.labelOne.Location = new System.Drawing.Point(15, 14);
            this.labelOne.Name = "labelOne";
            this.labelOne.Size = new System.Drawing.Size(37, 15);
            this.labelOne.TabIndex = 26;
            this.labelOne.Text = "$1";
            // 
            // labelFiftyCents
            // 
            this.labelFiftyCents.Location = new System.Drawing.Point(15, 63);
            this.labelFiftyCents.Name = "labelFiftyCents";
            this.labelFiftyCents.Size = new System.Drawing.Size(37, 15);
            this.labelFiftyCents.TabIndex = 33;
            this.labelFiftyCents.Text = "50¢";
            // 
            // labelTwentyFiveCent
            // 
            this.labelTwentyFiveCent.Location = new System.Drawing.Point(15, 90);
            this.labelTwentyFiveCent.Name = "labelTwentyFiveCent";
            this.labelTwentyFiveCent.Size = new System.Drawing.Size(37, 15);
            this.labelTwentyFiveCent.TabIndex = 38;
            this.labelTwentyFiveCent.Text = "25¢";
            // 
            // labelTenCent
            // 
            this.labelTenCent.Location = new System.Drawing.Point(15, 119);
            this.labelTenCent.Name = "labelTenCent";
            this.labelTenCent.Size = new System.Drawing.Size(37, 15);
            this.labelTenCent.TabIndex = 43;
            this.labelTenCent.Text = "10¢";
            // 
            // labelFiveCent
            // 
            this.labelFiveCent.Location = new System.Drawing.Point(15, 147);
            this.labelFiveCent.Name = "labelFiveCent";
            this.labelFiveCent.Size = new System.Drawing.Size(37, 15);
            this.labelFiveCent.TabIndex = 48;
            this.labelFiveCent.Text = "5¢";
            // 
            // labelOneCent
            // 
            this.labelOneCent.Location = new System.Drawing.Point(15, 173);
            this.labelOneCent.Name = "labelOneCent";
            this.labelOneCent.Size = new System.Drawing.Size(37, 15);
            this.labelOneCent.TabIndex = 53;
            this.labelOneCent.Text = "1¢";
            // 
            // panelOkCancel
            // 
            // 
            // panelOkCancel.ClientArea
            // 
            this.panelOkCancel.ClientArea.Controls.Add(this.buttonCancel);
            this.panelOkCancel.ClientArea.Controls.Add(this.labelLine);
            this.panelOkCancel.ClientArea.Controls.Add(this.buttonOK);
            this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOkCancel.Location = new System.Drawing.Point(0, 436);
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new System.Drawing.Size(265, 42);
            this.panelOkCancel.TabIndex = 61;
            // 
            // labelFiveIs
            // 
            this.labelFiveIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiveIs.Location = new System.Drawing.Point(133, 142);
            this.labelFiveIs.Name = "labelFiveIs";
            this.labelFiveIs.Size = new System.Drawing.Size(10, 15);
            this.labelFiveIs.TabIndex = 24;
            this.labelFiveIs.Text = "=";
            // 
            // labelTenIs
            // 
            this.labelTenIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTenIs.Location = new System.Drawing.Point(133, 114);
            this.labelTenIs.Name = "labelTenIs";
            this.labelTenIs.Size = new System.Drawing.Size(10, 15);
            this.labelTenIs.TabIndex = 19;
            this.labelTenIs.Text = "=";
            // 
            // labelTwentyIs
            // 
            this.labelTwentyIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwentyIs.Location = new System.Drawing.Point(133, 86);
            this.labelTwentyIs.Name = "labelTwentyIs";
            this.labelTwentyIs.Size = new System.Drawing.Size(10, 15);
            this.labelTwentyIs.TabIndex = 14;
            this.labelTwentyIs.Text = "=";
            // 
            // labelFiftyIs
            // 
            this.labelFiftyIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiftyIs.Location = new System.Drawing.Point(133, 58);
            this.labelFiftyIs.Name = "labelFiftyIs";
            this.labelFiftyIs.Size = new System.Drawing.Size(10, 15);
            this.labelFiftyIs.TabIndex = 9;
            this.labelFiftyIs.Text = "=";
            // 
            // labelHundredIs
            // 
            this.labelHundredIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHundredIs.Location = new System.Drawing.Point(133, 30);
            this.labelHundredIs.Name = "labelHundredIs";
            this.labelHundredIs.Size = new System.Drawing.Size(10, 15);
            this.labelHundredIs.TabIndex = 4;
            this.labelHundredIs.Text = "=";
            // 
            // labelBanknoteCaption
            // 
            appearance9.ForeColor = System.Drawing.Color.RoyalBlue;
            this.labelBanknoteCaption.Appearance = appearance9;
            this.labelBanknoteCaption.Location = new System.Drawing.Point(2, 3);
            this.labelBanknoteCaption.Name = "labelBanknoteCaption";
            this.labelBanknoteCaption.Size = new System.Drawing.Size(56, 15);
            this.labelBanknoteCaption.TabIndex = 0;
            this.labelBanknoteCaption.Text = "Banknotes";
            // 
            // labelBanknoteLine
            // 
            this.labelBanknoteLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Inset;
            this.labelBanknoteLine.Location = new System.Drawing.Point(63, 10);
            this.labelBanknoteLine.Name = "labelBanknoteLine";
            this.labelBanknoteLine.Size = new System.Drawing.Size(192, 2);
            this.labelBanknoteLine.TabIndex = 69;
            // 
            // labelHundred
            // 
            this.labelHundred.Location = new System.Drawing.Point(15, 31);
            this.labelHundred.Name = "labelHundred";
            this.labelHundred.Size = new System.Drawing.Size(37, 15);
            this.labelHundred.TabIndex = 1;
            this.labelHundred.Text = "$100";
            // 
            // labelFifty
            // 
            this.labelFifty.Location = new System.Drawing.Point(15, 59);
            this.labelFifty.Name = "labelFifty";
            this.labelFifty.Size = new System.Drawing.Size(37, 15);
            this.labelFifty.TabIndex = 6;
            this.labelFifty.Text = "$50";
            // 
            // labelTwenty
            // 
            this.labelTwenty.Location = new System.Drawing.Point(15, 87);
            this.labelTwenty.Name = "labelTwenty";
            this.labelTwenty.Size = new System.Drawing.Size(37, 15);
            this.labelTwenty.TabIndex = 11;
            this.labelTwenty.Text = "$20";
            // 
            // labelTen
            // 
            this.labelTen.Location = new System.Drawing.Point(15, 115);
            this.labelTen.Name = "labelTen";
            this.labelTen.Size = new System.Drawing.Size(37, 15);
            this.labelTen.TabIndex = 16;
            this.labelTen.Text = "$10";
            // 
            // labelFive
            // 
            this.labelFive.Location = new System.Drawing.Point(15, 145);
            this.labelFive.Name = "labelFive";
            this.labelFive.Size = new System.Drawing.Size(37, 15);
            this.labelFive.TabIndex = 21;
            this.labelFive.Text = "$5";
            // 
            // labelFiveMultiply
            // 
            this.labelFiveMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiveMultiply.Location = new System.Drawing.Point(55, 148);
            this.labelFiveMultiply.Name = "labelFiveMultiply";
            this.labelFiveMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelFiveMultiply.TabIndex = 22;
            this.labelFiveMultiply.Text = "*";
            // 
            // currencyFiveTotal
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyFiveTotal.Appearance = appearance10;
            this.currencyFiveTotal.BackColor = System.Drawing.Color.White;
            this.currencyFiveTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyFiveTotal.Enabled = false;
            this.currencyFiveTotal.Location = new System.Drawing.Point(150, 139);
            this.currencyFiveTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyFiveTotal.MaskInput = "{currency:9.2}";
            this.currencyFiveTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyFiveTotal.Name = "currencyFiveTotal";
            this.currencyFiveTotal.ReadOnly = true;
            this.currencyFiveTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyFiveTotal.TabIndex = 25;
            this.currencyFiveTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyFiveTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyFiveTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericFive
            // 
            this.numericFive.Location = new System.Drawing.Point(73, 139);
            this.numericFive.MaskInput = "nnnnn";
            this.numericFive.MaxValue = ((System.Nullable<int>)(99999));
            this.numericFive.MinValue = ((System.Nullable<int>)(0));
            this.numericFive.Name = "numericFive";
            this.numericFive.Size = new System.Drawing.Size(55, 21);
            this.numericFive.TabIndex = 23;
            // 
            // labelTenMultiply
            // 
            this.labelTenMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTenMultiply.Location = new System.Drawing.Point(54, 118);
            this.labelTenMultiply.Name = "labelTenMultiply";
            this.labelTenMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelTenMultiply.TabIndex = 17;
            this.labelTenMultiply.Text = "*";
            // 
            // currencyTenTotal
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance11.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance11.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyTenTotal.Appearance = appearance11;
            this.currencyTenTotal.BackColor = System.Drawing.Color.White;
            this.currencyTenTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTenTotal.Enabled = false;
            this.currencyTenTotal.Location = new System.Drawing.Point(150, 111);
            this.currencyTenTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTenTotal.MaskInput = "{currency:9.2}";
            this.currencyTenTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTenTotal.Name = "currencyTenTotal";
            this.currencyTenTotal.ReadOnly = true;
            this.currencyTenTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyTenTotal.TabIndex = 20;
            this.currencyTenTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTenTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTenTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericTen
            // 
            this.numericTen.Location = new System.Drawing.Point(73, 111);
            this.numericTen.MaskInput = "nnnnn";
            this.numericTen.MaxValue = ((System.Nullable<int>)(99999));
            this.numericTen.MinValue = ((System.Nullable<int>)(0));
            this.numericTen.Name = "numericTen";
            this.numericTen.Size = new System.Drawing.Size(55, 21);
            this.numericTen.TabIndex = 18;
            // 
            // labelTwentyMultiply
            // 
            this.labelTwentyMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwentyMultiply.Location = new System.Drawing.Point(54, 90);
            this.labelTwentyMultiply.Name = "labelTwentyMultiply";
            this.labelTwentyMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelTwentyMultiply.TabIndex = 12;
            this.labelTwentyMultiply.Text = "*";
            // 
            // currencyTwentyTotal
            // 
            appearance12.BackColor = System.Drawing.Color.White;
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance12.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyTwentyTotal.Appearance = appearance12;
            this.currencyTwentyTotal.BackColor = System.Drawing.Color.White;
            this.currencyTwentyTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTwentyTotal.Enabled = false;
            this.currencyTwentyTotal.Location = new System.Drawing.Point(150, 83);
            this.currencyTwentyTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTwentyTotal.MaskInput = "{currency:9.2}";
            this.currencyTwentyTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTwentyTotal.Name = "currencyTwentyTotal";
            this.currencyTwentyTotal.ReadOnly = true;
            this.currencyTwentyTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyTwentyTotal.TabIndex = 15;
            this.currencyTwentyTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTwentyTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTwentyTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericTwenty
            // 
            this.numericTwenty.Location = new System.Drawing.Point(73, 83);
            this.numericTwenty.MaskInput = "nnnnn";
            this.numericTwenty.MaxValue = ((System.Nullable<int>)(99999));
            this.numericTwenty.MinValue = ((System.Nullable<int>)(0));
            this.numericTwenty.Name = "numericTwenty";
            this.numericTwenty.Size = new System.Drawing.Size(55, 21);
            this.numericTwenty.TabIndex = 13;
            // 
            // labelFiftyMultiply
            // 
            this.labelFiftyMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFiftyMultiply.Location = new System.Drawing.Point(54, 62);
            this.labelFiftyMultiply.Name = "labelFiftyMultiply";
            this.labelFiftyMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelFiftyMultiply.TabIndex = 7;
            this.labelFiftyMultiply.Text = "*";
            // 
            // currencyFiftyTotal
            // 
            appearance13.BackColor = System.Drawing.Color.White;
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance13.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyFiftyTotal.Appearance = appearance13;
            this.currencyFiftyTotal.BackColor = System.Drawing.Color.White;
            this.currencyFiftyTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyFiftyTotal.Enabled = false;
            this.currencyFiftyTotal.Location = new System.Drawing.Point(150, 55);
            this.currencyFiftyTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyFiftyTotal.MaskInput = "{currency:9.2}";
            this.currencyFiftyTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyFiftyTotal.Name = "currencyFiftyTotal";
            this.currencyFiftyTotal.ReadOnly = true;
            this.currencyFiftyTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyFiftyTotal.TabIndex = 10;
            this.currencyFiftyTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyFiftyTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyFiftyTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericFifty
            // 
            this.numericFifty.Location = new System.Drawing.Point(73, 55);
            this.numericFifty.MaskInput = "nnnnn";
            this.numericFifty.MaxValue = ((System.Nullable<int>)(99999));
            this.numericFifty.MinValue = ((System.Nullable<int>)(0));
            this.numericFifty.Name = "numericFifty";
            this.numericFifty.Size = new System.Drawing.Size(55, 21);
            this.numericFifty.TabIndex = 8;
            // 
            // labelHundredMultiply
            // 
            this.labelHundredMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHundredMultiply.Location = new System.Drawing.Point(54, 34);
            this.labelHundredMultiply.Name = "labelHundredMultiply";
            this.labelHundredMultiply.Size = new System.Drawing.Size(11, 15);
            this.labelHundredMultiply.TabIndex = 2;
            this.labelHundredMultiply.Text = "*";
            // 
            // currencyHundredTotal
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance14.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyHundredTotal.Appearance = appearance14;
            this.currencyHundredTotal.BackColor = System.Drawing.Color.White;
            this.currencyHundredTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyHundredTotal.Enabled = false;
            this.currencyHundredTotal.Location = new System.Drawing.Point(150, 27);
            this.currencyHundredTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyHundredTotal.MaskInput = "{currency:9.2}";
            this.currencyHundredTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyHundredTotal.Name = "currencyHundredTotal";
            this.currencyHundredTotal.ReadOnly = true;
            this.currencyHundredTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyHundredTotal.TabIndex = 5;
            this.currencyHundredTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyHundredTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyHundredTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // numericHundred
            // 
            this.numericHundred.Location = new System.Drawing.Point(73, 27);
            this.numericHundred.MaskInput = "nnnnn";
            this.numericHundred.MaxValue = ((System.Nullable<int>)(99999));
            this.numericHundred.MinValue = ((System.Nullable<int>)(0));
            this.numericHundred.Name = "numericHundred";
            this.numericHundred.Size = new System.Drawing.Size(55, 21);
            this.numericHundred.TabIndex = 3;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.labelFiveIs);
            this.panelTop.Controls.Add(this.labelFifty);
            this.panelTop.Controls.Add(this.labelTenIs);
            this.panelTop.Controls.Add(this.numericHundred);
            this.panelTop.Controls.Add(this.labelBanknoteCaption);
            this.panelTop.Controls.Add(this.labelBanknoteLine);
            this.panelTop.Controls.Add(this.labelTwentyIs);
            this.panelTop.Controls.Add(this.currencyHundredTotal);
            this.panelTop.Controls.Add(this.labelFiftyIs);
            this.panelTop.Controls.Add(this.labelHundredMultiply);
            this.panelTop.Controls.Add(this.labelHundredIs);
            this.panelTop.Controls.Add(this.numericFifty);
            this.panelTop.Controls.Add(this.currencyFiftyTotal);
            this.panelTop.Controls.Add(this.labelFiftyMultiply);
            this.panelTop.Controls.Add(this.numericTwenty);
            this.panelTop.Controls.Add(this.currencyTwentyTotal);
            this.panelTop.Controls.Add(this.labelTwentyMultiply);
            this.panelTop.Controls.Add(this.numericTen);
            this.panelTop.Controls.Add(this.currencyTenTotal);
            this.panelTop.Controls.Add(this.labelTenMultiply);
            this.panelTop.Controls.Add(this.numericFive);
            this.panelTop.Controls.Add(this.currencyFiveTotal);
            this.panelTop.Controls.Add(this.labelFiveMultiply);
            this.panelTop.Controls.Add(this.labelHundred);
            this.panelTop.Controls.Add(this.labelFive);
            this.panelTop.Controls.Add(this.labelTen);
            this.panelTop.Controls.Add(this.labelTwenty);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(265, 160);
            this.panelTop.TabIndex = 0;
            // 
            // panelToonie
            // 
            this.panelToonie.Controls.Add(this.labelTwoIs);
            this.panelToonie.Controls.Add(this.numericTwo);
            this.panelToonie.Controls.Add(this.currencyTwoTotal);
            this.panelToonie.Controls.Add(this.labelTwoMultiply);
            this.panelToonie.Controls.Add(this.labelTwo);
            this.panelToonie.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToonie.Location = new System.Drawing.Point(0, 160);
            this.panelToonie.Name = "panelToonie";
            this.panelToonie.Size = new System.Drawing.Size(265, 28);
            this.panelToonie.TabIndex = 1;
            // 
            // labelTwoIs
            // 
            this.labelTwoIs.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwoIs.Location = new System.Drawing.Point(133, 8);
            this.labelTwoIs.Name = "labelTwoIs";
            this.labelTwoIs.Size = new System.Drawing.Size(10, 15);
            this.labelTwoIs.TabIndex = 29;
            this.labelTwoIs.Text = "=";
            // 
            // numericTwo
            // 
            this.numericTwo.Location = new System.Drawing.Point(73, 7);
            this.numericTwo.MaskInput = "nnnnn";
            this.numericTwo.MaxValue = ((System.Nullable<int>)(99999));
            this.numericTwo.MinValue = ((System.Nullable<int>)(0));
            this.numericTwo.Name = "numericTwo";
            this.numericTwo.Size = new System.Drawing.Size(55, 21);
            this.numericTwo.TabIndex = 28;
            // 
            // currencyTwoTotal
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance15.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.currencyTwoTotal.Appearance = appearance15;
            this.currencyTwoTotal.BackColor = System.Drawing.Color.White;
            this.currencyTwoTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.currencyTwoTotal.Enabled = false;
            this.currencyTwoTotal.Location = new System.Drawing.Point(150, 7);
            this.currencyTwoTotal.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.currencyTwoTotal.MaskInput = "{currency:9.2}";
            this.currencyTwoTotal.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.currencyTwoTotal.Name = "currencyTwoTotal";
            this.currencyTwoTotal.ReadOnly = true;
            this.currencyTwoTotal.Size = new System.Drawing.Size(94, 17);
            this.currencyTwoTotal.TabIndex = 30;
            this.currencyTwoTotal.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.PrevNext;
            this.currencyTwoTotal.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.currencyTwoTotal.Value = ((decimal)(new decimal(new int[] {
                            50,
                            0,
                            0,
                            0})));
            // 
            // labelTwoMultiply
            // 
            this.labelTwoMultiply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTwoMultiply.Location = new System.Drawing.Point(55, 16);
            this.labelTwoMultiply.Name = "labelTwoMultiply";
            this.labelTwoMultiply.Size = new System.Drawing.Size(10, 15);
            this.labelTwoMultiply.TabIndex = 27;
            this.labelTwoMultiply.Text = "*";
            // 
            // labelTwo
            // 
            this.labelTwo.Location = new System.Drawing.Point(15, 13);
            this.labelTwo.Name = "labelTwo";
            this.labelTwo.Size = new System.Drawing.Size(37, 15);
            this.labelTwo.TabIndex = 26;
            this.labelTwo.Text = "$2";
            // 
            // panelDock
            // 
            this.panelDock.Controls.Add(this.panelOkCancel);
            this.panelDock.Controls.Add(this.panelBottom);
            this.panelDock.Controls.Add(this.panelToonie);
            this.panelDock.Controls.Add(this.panelTop);
            this.panelDock.Location = new System.Drawing.Point(0, 1);
            this.panelDock.Name = "panelDock";
            this.panelDock.Size = new System.Drawing.Size(265, 478);
            this.panelDock.TabIndex = 6;
            // 
            // DenominationCountScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(262, 480);
            this.Controls.Add(this.panelDock);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(270, 507);
            this.Name = "DenominationCountScreen";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Denomination Count";
            this.Load += new System.EventHandler(this.DenominationCountScreen_Load);
            this.Shown += new System.EventHandler(this.DenominationCountScreen_Shown);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyOneCentTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOneCent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiveCentTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFiveCent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTenCentTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTenCent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwentyFiveCentTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwentyFiveCent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiftyCentsTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFiftyCents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyOneTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericOne)).EndInit();
            this.panelOkCancel.ClientArea.ResumeLayout(false);
            this.panelOkCancel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiveTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTenTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwentyTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwenty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyFiftyTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericFifty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyHundredTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericHundred)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelToonie.ResumeLayout(false);
            this.panelToonie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currencyTwoTotal)).EndInit();
            this.panelDock.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
