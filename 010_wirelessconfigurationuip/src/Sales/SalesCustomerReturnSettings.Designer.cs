namespace wireless.configuration.uip.Sales
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using cfg.uip.common;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using ValnoLia.Contract.Extensions.Configuration;
    using System.Reflection;

    public partial class SalesCustomerReturnSettings : ConfigurationPropertyPage, ISalesCustomerReturnPage
    {
        [Import]
        private ISalesCustomerReturnExtension Extension { get; set; }

        private CompositionContainer _container;        

        public SalesCustomerReturnSettings()
        {
            this.Compose();

            this.InitializeComponent();

            if (null != this.Extension)
            {
                this.Extension.Adaptation(this);
            }
        }

        private void Compose()
        {
            if (System.IO.File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new CompositionBatch();

                batch.AddPart(this);

                _container = new CompositionContainer(catalog);

                _container.Compose(batch);
            }
        }


        /// <summary>
        /// Initialize the control.
        /// </summary>
        /// <param name="environment">Configuration environment.</param>
        public override void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
        {
            base.Init(environment);

            try
            {
                base.ConfigurationContext.AddBinding(this.checkAllowReturnNoReceipt, "Checked", "Sales.AllowReturnNoReceipt");
                base.ConfigurationContext.AddBinding(this.checkAllowRefundsUsingCash, "Checked", "Sales.AllowRefundsUsingCash");
                base.ConfigurationContext.AddBinding(this.checkAllowRefundsUsingStoreAccount, "Checked", "Sales.AllowRefundsUsingStoreAccount");
                base.ConfigurationContext.AddBinding(this.checkAllowOtherCompanyReturn, "Checked", "Sales.AllowOtherCompanyReturn");
                base.ConfigurationContext.AddBinding(this.checkAllowOtherShopReturn, "Checked", "Sales.AllowOtherShopReturn");

                MelreVex.Wireless.Windows.Controls.ComboItem[] comboSources = new MelreVex.Wireless.Windows.Controls.ComboItem[] {
                    new MelreVex.Wireless.Windows.Controls.ComboItem("Warn and allow process", base.GetLocalizedString("Warn and allow process")),
                    new MelreVex.Wireless.Windows.Controls.ComboItem("Warn and deny process", base.GetLocalizedString("Warn and deny process")),
                    new MelreVex.Wireless.Windows.Controls.ComboItem("Not warn and not process", base.GetLocalizedString("Not warn and not process"))
                };

                this.comboSources.AddRange(comboSources);

                this.comboBox1.DataSource = this.comboSources;

                this.comboBox1.DisplayMember = "Value";

                this.comboBox1.ValueMember = "Key";

                base.ConfigurationContext.AddBinding(this.comboBox1, "SelectedValue", "Sales.Action");

                base.ConfigurationContext.AddBinding(this.checkEsnExchangePriceReal, "Checked", "Sales.EsnExchangePriceReal");

                base.ConfigurationContext.AddBinding(this.checkCancelDateBiggerToday, "Checked", "Sales.CancelDateBiggerToday");
                
                base.ConfigurationContext.AddBinding(this.checkFRU, "Checked", "Sales.FRUServiceEnable");

                for (int i = 1; i <= 100; i++)
                {
                    this.comboFRUDays.Items.Add(i);
                }

                base.ConfigurationContext.AddBinding(this.comboFRUDays, "Value", "Sales.FRUDays");

                base.ConfigurationContext.AddBinding(this.labelProductId, "Text", "Sales.FRUServiceChargeID");

                base.ConfigurationContext.AddBinding(this.textEditorProduct, "Text", "Sales.FRUServiceChargeName");

                base.ConfigurationContext.AddBinding(this.chkPolicyActive, "Checked", "SalesPolicy.ReturnPolicyEnable");

                base.ConfigurationContext.AddBinding(this.txtPolicyDays, "Value", "SalesPolicy.ReturnPolicyDays");
            }
            catch (System.Exception ex)
            {
                // The bindings after the failing one are never added, so the page is disabled
                // rather than showing controls whose edits would not be saved.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
            }

            base.ConfigurationContext.Refresh();

            base.Environment.ActiveContextChanged += new EventHandler(Environment_ActiveContextChanged);
        }

        private void textEditorProduct_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            switch (e.Button.Key)
            {
                case "Choose":
                    var product = System.Type
                        .GetType("ValnoLia.Client.TradeIn.Facade, ValnoLia.Client.TradeIn")
                        .GetMethod("GetProductFromProgramManager").Invoke(null, null) as MelreVex.Business.Ps_ProductsItem;

                    if (null != product)
                    {
                        this.labelProductId.Text = Convert.ToString(product.ID);

                        this.textEditorProduct.Text = Convert.ToString(product.ID) + "; " + product.ShortDescription;
                    }
                    break;
                case "Delete":
                    this.labelProductId.Text = "-1";

                    this.textEditorProduct.Text = string.Empty;
                    break;
            }
        }


        private void checkFRU_CheckedChanged(object sender, EventArgs e)
        {
            this.labelFRUDays.Enabled = this.labelFRUDaysLegend.Enabled = 
            this.labelServiceChangeTitle.Enabled = this.textEditorProduct.Enabled = 
            this.labelProductId.Enabled = this.comboFRUDays.Enabled = this.checkFRU.Checked;
        }

        /// <summary>
        /// Determines if some data can be saved.
        /// </summary>
        public override AllowSaveStatus CanBeSave()
        {
            if (this.checkFRU.Checked && this.labelProductId.Text == "-1")
            {
                MessageBox.Show(base.GetLocalizedString("SelectFRUService"),
                    MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);

                return new AllowSaveStatus(false, base.GetLocalizedString("SelectFRUService"));
            }

            return base.CanBeSave();
        }

        private void Environment_ActiveContextChanged(object sender, EventArgs e)
        {
            int idOrg = base.Environment.ActiveContext.ContextIdentity;

            this.lblPolicyPeriod.Enabled = this.lblDays.Enabled =
            this.txtPolicyDays.Enabled = this.chkPolicyActive.Enabled =
            (idOrg == 0);

            if (idOrg != 0)
            {
                chkPolicyActive.Checked = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("SalesPolicy.ReturnPolicyEnable");
                txtPolicyDays.Value = MelreVex.Wireless.Client.Config.GetConfigurationParameter("SalesPolicy.ReturnPolicyDays").ToString();
            }
        }

        private void chkPolicyActive_CheckedChanged(object sender, EventArgs e)
        {
            this.lblPolicyPeriod.Enabled = this.txtPolicyDays.Enabled = this.lblDays.Enabled = chkPolicyActive.Checked && chkPolicyActive.Enabled;
        }

        #region ISalesCustomerReturnPage Members

        Control ISalesCustomerReturnPage.CheckboxSourcesEsnExchangePrice
        {
            get { return this.checkEsnExchangePriceReal; }
        }

        Control ISalesCustomerReturnPage.FRUGroupBox
        {
            get { return this.groupFRU; }
        }

        Control ISalesCustomerReturnPage.ReturnPolicyGroupBox
        {
            get { return this.grpPolicy; }
        }

        #endregion


        private void checkAllowReturnNoReceipt_CheckedChanged(object sender, EventArgs e)
        {
            checkAllowRefundsUsingCash.Enabled = checkAllowRefundsUsingStoreAccount.Enabled = checkAllowReturnNoReceipt.Checked;
        }

        #region Windows Form Designer generated code


        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox grpPolicy;

        private System.Windows.Forms.CheckBox checkAllowReturnNoReceipt;

        private System.Windows.Forms.GroupBox groupBox2;

        private System.Windows.Forms.ComboBox comboBox1;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.CheckBox checkAllowOtherCompanyReturn;

        private System.Windows.Forms.CheckBox checkAllowOtherShopReturn;

        private System.Windows.Forms.CheckBox checkCancelDateBiggerToday;

        private System.Windows.Forms.CheckBox checkEsnExchangePriceReal;

        private System.Windows.Forms.GroupBox groupFRU;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkFRU;

        private Infragistics.Win.Misc.UltraLabel labelServiceChangeTitle;

        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorProduct;

        private Infragistics.Win.Misc.UltraLabel labelFRUDays;

        private Infragistics.Win.Misc.UltraLabel labelFRUDaysLegend;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor comboFRUDays;

        private System.Windows.Forms.Label labelProductId;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPolicyActive;

        private Infragistics.Win.Misc.UltraLabel lblPolicyPeriod;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtPolicyDays;

        private Infragistics.Win.Misc.UltraLabel lblDays;

        private System.Collections.ArrayList comboSources = new System.Collections.ArrayList();
        private System.Windows.Forms.CheckBox checkAllowRefundsUsingCash;
        private System.Windows.Forms.CheckBox checkAllowRefundsUsingStoreAccount;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {            
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("Choose");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton20 = new Infragistics.Win.UltraWinEditors.EditorButton("Delete");
            this.lblDays = new Infragistics.Win.Misc.UltraLabel();
            this.txtPolicyDays = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPolicyPeriod = new Infragistics.Win.Misc.UltraLabel();
            this.chkPolicyActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkAllowReturnNoReceipt = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.checkAllowOtherCompanyReturn = new System.Windows.Forms.CheckBox();
            this.checkAllowOtherShopReturn = new System.Windows.Forms.CheckBox();
            this.checkCancelDateBiggerToday = new System.Windows.Forms.CheckBox();
            this.checkEsnExchangePriceReal = new System.Windows.Forms.CheckBox();
            this.groupFRU = new System.Windows.Forms.GroupBox();
            this.labelProductId = new System.Windows.Forms.Label();
            this.labelFRUDaysLegend = new Infragistics.Win.Misc.UltraLabel();
            this.comboFRUDays = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.labelFRUDays = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorProduct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelServiceChangeTitle = new Infragistics.Win.Misc.UltraLabel();
            this.checkFRU = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.checkAllowRefundsUsingCash = new CheckBox();
            this.checkAllowRefundsUsingStoreAccount = new CheckBox();
            this.grpPolicy = new System.Windows.Forms.GroupBox();
            this.grpPolicy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPolicyActive)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupFRU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFRUDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFRU)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDays
            // 
            this.lblDays.Location = new System.Drawing.Point(152, 47);
            this.lblDays.AutoSize = true;
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(36, 14);
            this.lblDays.TabIndex = 3;
            this.lblDays.Text = "(days)";

            this.txtPolicyDays.Location = new System.Drawing.Point(96, 43);
            this.txtPolicyDays.MaskInput = "nnn";
            this.txtPolicyDays.MaxValue = 999;
            this.txtPolicyDays.MinValue = 0;
            this.txtPolicyDays.Name = "txtPolicyDays";
            this.txtPolicyDays.Size = new System.Drawing.Size(50, 21);
            this.txtPolicyDays.TabIndex = 2;

            this.lblPolicyPeriod.AutoSize = true;
            this.lblPolicyPeriod.Location = new System.Drawing.Point(11, 47);
            this.lblPolicyPeriod.AutoSize = true;
            this.lblPolicyPeriod.Name = "lblPolicyPeriod";
            this.lblPolicyPeriod.Size = new System.Drawing.Size(72, 14);
            this.lblPolicyPeriod.TabIndex = 1;
            this.lblPolicyPeriod.Text = "Policy period:";

            this.chkPolicyActive.Location = new System.Drawing.Point(11, 20);
            this.chkPolicyActive.Name = "chkPolicyActive";
            this.chkPolicyActive.Size = new System.Drawing.Size(195, 20);
            this.chkPolicyActive.TabIndex = 0;
            this.chkPolicyActive.Text = "Policy active";
            this.chkPolicyActive.CheckedChanged += new System.EventHandler(this.chkPolicyActive_CheckedChanged);
            // 
            // checkAllowReturnNoReceipt
            // 
            this.checkAllowReturnNoReceipt.AutoSize = true;
            this.checkAllowReturnNoReceipt.Location = new System.Drawing.Point(63, 81);
            this.checkAllowReturnNoReceipt.Name = "checkAllowReturnNoReceipt";
            this.checkAllowReturnNoReceipt.Size = new System.Drawing.Size(199, 17);
            this.checkAllowReturnNoReceipt.TabIndex = 3;
            this.checkAllowReturnNoReceipt.Text = "Allow customer return without &receipt";
            this.checkAllowReturnNoReceipt.CheckedChanged += new EventHandler(checkAllowReturnNoReceipt_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(476, 72);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Customer Return of serial items options";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Location = new System.Drawing.Point(60, 40);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(408, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Action :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "labelPosMode";
            this.label1.Size = new System.Drawing.Size(438, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "If a serial items is returned, but was never sold, give the following options at " +
                "the point of sale";
            // 
            // checkAllowOtherCompanyReturn
            // 
            this.checkAllowOtherCompanyReturn.AutoSize = true;
            this.checkAllowOtherCompanyReturn.Location = new System.Drawing.Point(278, 81);
            this.checkAllowOtherCompanyReturn.Name = "checkAllowOtherCompanyReturn";
            this.checkAllowOtherCompanyReturn.Size = new System.Drawing.Size(193, 17);
            this.checkAllowOtherCompanyReturn.TabIndex = 5;
            this.checkAllowOtherCompanyReturn.Text = "Allow return other &company\'s goods";
            this.checkAllowOtherCompanyReturn.Visible = false;
            // 
            // checkAllowOtherShopReturn
            // 
            this.checkAllowOtherShopReturn.AutoSize = true;
            this.checkAllowOtherShopReturn.Location = new System.Drawing.Point(63, 150);
            this.checkAllowOtherShopReturn.Name = "checkAllowOtherShopReturn";
            this.checkAllowOtherShopReturn.Size = new System.Drawing.Size(204, 17);
            this.checkAllowOtherShopReturn.TabIndex = 6;
            this.checkAllowOtherShopReturn.Text = "Allow return of items from other stores ";
            // 
            // checkCancelDateBiggerToday
            // 
            this.checkCancelDateBiggerToday.AutoSize = true;
            this.checkCancelDateBiggerToday.Location = new System.Drawing.Point(63, 173);
            this.checkCancelDateBiggerToday.Name = "checkCancelDateBiggerToday";
            this.checkCancelDateBiggerToday.Size = new System.Drawing.Size(235, 17);
            this.checkCancelDateBiggerToday.TabIndex = 7;
            this.checkCancelDateBiggerToday.Text = "Allow to enter cancel date as the future date";
            // 
            // checkEsnExchangePriceReal
            // 
            this.checkEsnExchangePriceReal.AutoSize = true;
            this.checkEsnExchangePriceReal.Location = new System.Drawing.Point(63, 196);
            this.checkEsnExchangePriceReal.Name = "checkEsnExchangePriceReal";
            this.checkEsnExchangePriceReal.Size = new System.Drawing.Size(459, 17);
            this.checkEsnExchangePriceReal.TabIndex = 8;
            this.checkEsnExchangePriceReal.Text = "Phone Serial # exchange - if the original phone is not returning, sell new phone " +
                "at retail price";
            // 
            // groupFRU
            // 
            this.groupFRU.Controls.Add(this.labelProductId);
            this.groupFRU.Controls.Add(this.labelFRUDaysLegend);
            this.groupFRU.Controls.Add(this.comboFRUDays);
            this.groupFRU.Controls.Add(this.labelFRUDays);
            this.groupFRU.Controls.Add(this.textEditorProduct);
            this.groupFRU.Controls.Add(this.labelServiceChangeTitle);
            this.groupFRU.Controls.Add(this.checkFRU);
            this.groupFRU.Location = new System.Drawing.Point(3, 225);
            this.groupFRU.Name = "groupFRU";
            this.groupFRU.Size = new System.Drawing.Size(476, 105);
            this.groupFRU.TabIndex = 8;
            this.groupFRU.TabStop = false;
            this.groupFRU.Text = "FRU";
            // 
            // labelProductId
            // 
            this.labelProductId.AutoSize = true;
            this.labelProductId.Enabled = false;
            this.labelProductId.Location = new System.Drawing.Point(331, 74);
            this.labelProductId.Name = "labelProductId";
            this.labelProductId.Size = new System.Drawing.Size(16, 13);
            this.labelProductId.TabIndex = 9;
            this.labelProductId.Text = "...";
            this.labelProductId.Visible = false;
            // 
            // labelFRUDaysLegend
            // 
            this.labelFRUDaysLegend.AutoSize = true;
            this.labelFRUDaysLegend.Enabled = false;
            this.labelFRUDaysLegend.Location = new System.Drawing.Point(273, 73);
            this.labelFRUDaysLegend.Name = "labelFRUDaysLegend";
            this.labelFRUDaysLegend.Size = new System.Drawing.Size(36, 14);
            this.labelFRUDaysLegend.TabIndex = 8;
            this.labelFRUDaysLegend.Text = "(days)";
            // 
            // comboFRUDays
            // 
            this.comboFRUDays.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.comboFRUDays.Enabled = false;
            this.comboFRUDays.Location = new System.Drawing.Point(210, 70);
            this.comboFRUDays.Name = "comboFRUDays";
            this.comboFRUDays.Size = new System.Drawing.Size(62, 21);
            this.comboFRUDays.TabIndex = 7;
            // 
            // labelFRUDays
            // 
            this.labelFRUDays.AutoSize = true;
            this.labelFRUDays.Enabled = false;
            this.labelFRUDays.Location = new System.Drawing.Point(8, 73);
            this.labelFRUDays.Name = "labelFRUDays";
            this.labelFRUDays.Size = new System.Drawing.Size(197, 14);
            this.labelFRUDays.TabIndex = 6;
            this.labelFRUDays.Text = "Apply charge when account life is over";
            // 
            // textEditorProduct
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.textEditorProduct.Appearance = appearance1;
            editorButton2.Key = "Choose";
            editorButton2.Text = "...";
            editorButton20.Key = "Delete";
            editorButton20.Text = "X";
            this.textEditorProduct.ButtonsRight.Add(editorButton2);
            this.textEditorProduct.ButtonsRight.Add(editorButton20);
            this.textEditorProduct.Enabled = false;
            this.textEditorProduct.Location = new System.Drawing.Point(121, 43);
            this.textEditorProduct.Name = "textEditorProduct";
            this.textEditorProduct.ReadOnly = true;
            this.textEditorProduct.Size = new System.Drawing.Size(285, 21);
            this.textEditorProduct.TabIndex = 5;
            this.textEditorProduct.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.textEditorProduct_EditorButtonClick);
            // 
            // labelServiceChangeTitle
            // 
            this.labelServiceChangeTitle.AutoSize = true;
            this.labelServiceChangeTitle.Enabled = false;
            this.labelServiceChangeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.labelServiceChangeTitle.Location = new System.Drawing.Point(8, 46);
            this.labelServiceChangeTitle.Name = "labelServiceChangeTitle";
            this.labelServiceChangeTitle.Size = new System.Drawing.Size(107, 14);
            this.labelServiceChangeTitle.TabIndex = 4;
            this.labelServiceChangeTitle.Text = "FRU service charge:";
            // 
            // checkFRU
            // 
            this.checkFRU.Location = new System.Drawing.Point(11, 20);
            this.checkFRU.Name = "checkFRU";
            this.checkFRU.Size = new System.Drawing.Size(196, 20);
            this.checkFRU.TabIndex = 1;
            this.checkFRU.Text = "Enable service";
            this.checkFRU.CheckedChanged += new System.EventHandler(this.checkFRU_CheckedChanged);            

            this.grpPolicy.Controls.Add(this.lblDays);
            this.grpPolicy.Controls.Add(this.txtPolicyDays);
            this.grpPolicy.Controls.Add(this.lblPolicyPeriod);
            this.grpPolicy.Controls.Add(this.chkPolicyActive);
            this.grpPolicy.Location = new System.Drawing.Point(3, 337);
            this.grpPolicy.Name = "grpPolicy";
            this.grpPolicy.Size = new System.Drawing.Size(476, 76);
            this.grpPolicy.TabIndex = 9;
            this.grpPolicy.TabStop = false;
            this.grpPolicy.Text = "Return policy defaults for new products added";
            // 
            // checkAllowRefundsUsingCash
            // 
            this.checkAllowRefundsUsingCash.AutoSize = true;
            this.checkAllowRefundsUsingCash.Location = new System.Drawing.Point(99, 104);
            this.checkAllowRefundsUsingCash.Name = "checkAllowRefundsUsingCash";
            this.checkAllowRefundsUsingCash.Size = new System.Drawing.Size(144, 17);
            this.checkAllowRefundsUsingCash.TabIndex = 10;
            this.checkAllowRefundsUsingCash.Text = "Allow refunds using Cash";
            // 
            // checkAllowRefundsUsingStoreAccount
            // 
            this.checkAllowRefundsUsingStoreAccount.AutoSize = true;
            this.checkAllowRefundsUsingStoreAccount.Location = new System.Drawing.Point(99, 127);
            this.checkAllowRefundsUsingStoreAccount.Name = "checkAllowRefundsUsingStoreAccount";
            this.checkAllowRefundsUsingStoreAccount.Size = new System.Drawing.Size(188, 17);
            this.checkAllowRefundsUsingStoreAccount.TabIndex = 11;
            this.checkAllowRefundsUsingStoreAccount.Text = "Allow refunds using Store Account";
            // 
            // SalesCustomerReturnSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkAllowRefundsUsingStoreAccount);
            this.Controls.Add(this.checkAllowRefundsUsingCash);
            this.Controls.Add(this.grpPolicy);
            this.Controls.Add(this.groupFRU);
            this.Controls.Add(this.checkEsnExchangePriceReal);
            this.Controls.Add(this.checkCancelDateBiggerToday);
            this.Controls.Add(this.checkAllowOtherShopReturn);
            this.Controls.Add(this.checkAllowOtherCompanyReturn);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.checkAllowReturnNoReceipt);
            this.Name = "SalesCustomerReturnSettings";
            this.Size = new System.Drawing.Size(500, 488);
            ((System.ComponentModel.ISupportInitialize)(this.txtPolicyDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPolicyActive)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupFRU.ResumeLayout(false);
            this.groupFRU.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFRUDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkFRU)).EndInit();
            this.grpPolicy.ResumeLayout(false);
            this.grpPolicy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
