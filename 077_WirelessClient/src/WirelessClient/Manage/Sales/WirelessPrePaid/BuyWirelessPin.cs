/*
 * Lets a user pick a carrier and a prepaid product, checks the amount and phone number for one
 * product category, and hands the chosen item to a cash register form. On load, the product list
 * is fetched through TransportFacade and merged into the shared application dataset, and the
 * carrier list is built from it. Choosing a carrier rebuilds the product list through a filtered
 * DataView, and choosing a product shows or hides the amount and phone fields. Submitting checks
 * permission, validates input, opens or reuses a cash register, adds the item, then closes the
 * form. Index 0 of both combo boxes holds a placeholder, and the handlers test for it.
 */
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Wireless.Service.Facade.Extensions.AlreRen;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WW.Common.Data;
using WW.Controls;
using WirelessClient.CommonLibrary.Permissions;
using SystemCategory = ValnoLia.Documents.UI.Dictionaries.DictionarySource.SystemCategory;

namespace WirelessClient.Manage.Sales.WirelessPrePaid
{
    public class BuyWirelessPin : WirelessBaseForm
    {
        #region DataMembers & constructors

        /// <summary>
        /// View over es_ePinsProductList, created in onGetproductResponse; the carrier handler
        /// later changes its filter and sort, so it must exist before a carrier is chosen.
        /// </summary>
        private DataView dvProducts;
        private XmlDocument xmlDocumentMobileResponse;
        private OnScreenFunctionPermissionManager osfpmManager;
        /// <summary>
        /// Either passed in by the caller or created on submit; it is reused only while its form is
        /// still visible.
        /// </summary>
        private ICashRegister _cashRegister;
        /// <summary>
        /// Runs the other constructor first, so the permission check and control setup happen
        /// before the register is stored.
        /// </summary>
        public BuyWirelessPin(ApplicationClient applicationClient, ICashRegister cashRegister)
            : this(applicationClient)
        {
            _cashRegister = cashRegister;
        }

        public BuyWirelessPin(ApplicationClient applicationClient)
        {
            this.applicationClient = applicationClient;
            this.MdiParent = applicationClient;
            // This signature is the key that the permission check in btnSubmit_Click tests again.
            Signature = "M010A005S001";
            // Make sure the user has permission to access this feature
            if (isAccessAllowed() != wscommon.Accessible.ALLOWED)
                return;
            InitializeComponent();
            xmlDocumentMobileResponse = new XmlDocument();
            osfpmManager = new OnScreenFunctionPermissionManager(applicationClient.MyPermissionManager);
        }

        #endregion DataMembers & constructors

        #region Components
        private DropDownBox cbxCarrier;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxStrores;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cbxProduct;
        private System.Windows.Forms.Label lblCarrier;
        private Infragistics.Win.Misc.UltraButton btnClose;
        private Infragistics.Win.Misc.UltraButton btnSubmit;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblState;
        private Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCurrencyEditor uceAmount;
        private Label lblAmount;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePhoneNumber;
        private Label lblPhoneNumber;
        private CheckBox chkInternationalPhone;
        private UltraPanel ultraPanel1;
        #endregion
        #region Protected methods
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Protected methods
        #region designer init component
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyWirelessPin));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.cbxCarrier = new WW.Controls.DropDownBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxStrores = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cbxProduct = new System.Windows.Forms.ComboBox();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.btnClose = new Infragistics.Win.Misc.UltraButton();
            this.btnSubmit = new Infragistics.Win.Misc.UltraButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uceAmount = new Infragistics.Win.UltraWinEditors.UltraCurrencyEditor();
            this.lblAmount = new System.Windows.Forms.Label();
            this.umePhoneNumber = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.chkInternationalPhone = new System.Windows.Forms.CheckBox();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAmount)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(59, 345);
            // 
            // cbxCarrier
            // 
            this.cbxCarrier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCarrier.ItemHeight = 13;
            this.cbxCarrier.Location = new System.Drawing.Point(123, 63);
            this.cbxCarrier.Name = "cbxCarrier";
            this.cbxCarrier.SelectedKey = 0;
            this.cbxCarrier.Size = new System.Drawing.Size(162, 21);
            this.cbxCarrier.TabIndex = 1;
            this.cbxCarrier.SelectedIndexChanged += new System.EventHandler(this.cbxCarrier_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(62, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 21);
            this.label2.TabIndex = 6;
            this.label2.Text = "Note (Optional) :";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(48, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "Buying for store :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // cbxStrores
            // 
            this.cbxStrores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStrores.ItemHeight = 13;
            this.cbxStrores.Location = new System.Drawing.Point(167, 12);
            this.cbxStrores.Name = "cbxStrores";
            this.cbxStrores.Size = new System.Drawing.Size(118, 21);
            this.cbxStrores.TabIndex = 5;
            this.cbxStrores.Visible = false;
            // 
            // lblProduct
            // 
            this.lblProduct.BackColor = System.Drawing.Color.Transparent;
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(7, 93);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(112, 16);
            this.lblProduct.TabIndex = 2;
            this.lblProduct.Text = "&Product :";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxProduct
            // 
            this.cbxProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProduct.ItemHeight = 13;
            this.cbxProduct.Location = new System.Drawing.Point(123, 91);
            this.cbxProduct.Name = "cbxProduct";
            this.cbxProduct.Size = new System.Drawing.Size(162, 21);
            this.cbxProduct.TabIndex = 3;
            this.cbxProduct.SelectedIndexChanged += new System.EventHandler(this.cbxProduct_SelectedIndexChanged);
            // 
            // lblCarrier
            // 
            this.lblCarrier.BackColor = System.Drawing.Color.Transparent;
            this.lblCarrier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCarrier.Location = new System.Drawing.Point(7, 65);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(112, 16);
            this.lblCarrier.TabIndex = 0;
            this.lblCarrier.Text = "&Carrier :";
            this.lblCarrier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.Honeydew;
            this.lblState.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(167, 40);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(118, 20);
            this.lblState.TabIndex = 7;
            this.lblState.Text = "Loading products ...";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblState.Visible = false;
            // 
            // btnClose
            // 
            appearance1.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance1.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
            this.btnClose.Appearance = appearance1;
            this.btnClose.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(420, 301);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(84, 24);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.Appearance = appearance2;
            this.btnSubmit.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.btnSubmit.Location = new System.Drawing.Point(329, 301);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(84, 24);
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "&Buy ePin";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(190, 344);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(190, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 344);
            this.panel1.TabIndex = 6;
            // 
            // uceAmount
            // 
            this.uceAmount.Location = new System.Drawing.Point(125, 118);
            this.uceAmount.MaskInput = "{LOC}$nn.nn";
            this.uceAmount.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            this.uceAmount.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.uceAmount.Name = "uceAmount";
            this.uceAmount.Size = new System.Drawing.Size(84, 21);
            this.uceAmount.TabIndex = 10;
            this.uceAmount.Visible = false;
            // 
            // lblAmount
            // 
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(7, 120);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(112, 16);
            this.lblAmount.TabIndex = 11;
            this.lblAmount.Text = "&Amount :";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAmount.Visible = false;
            // 
            // umePhoneNumber
            // 
            this.umePhoneNumber.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.AnyEditorDisplayText;
            this.umePhoneNumber.InputMask = "(###) ###-####";
            this.umePhoneNumber.Location = new System.Drawing.Point(125, 145);
            this.umePhoneNumber.Name = "umePhoneNumber";
            this.umePhoneNumber.Size = new System.Drawing.Size(84, 20);
            this.umePhoneNumber.TabIndex = 12;
            this.umePhoneNumber.Text = "() -";
            this.umePhoneNumber.Visible = false;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNumber.Location = new System.Drawing.Point(7, 146);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(112, 16);
            this.lblPhoneNumber.TabIndex = 13;
            this.lblPhoneNumber.Text = "&Mobile Phone :";
            this.lblPhoneNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPhoneNumber.Visible = false;
            // 
            // chkInternationalPhone
            // 
            this.chkInternationalPhone.AutoSize = true;
            this.chkInternationalPhone.BackColor = System.Drawing.Color.Transparent;
            this.chkInternationalPhone.Location = new System.Drawing.Point(10, 170);
            this.chkInternationalPhone.Name = "chkInternationalPhone";
            this.chkInternationalPhone.Size = new System.Drawing.Size(158, 17);
            this.chkInternationalPhone.TabIndex = 14;
            this.chkInternationalPhone.Text = "International Phone Number";
            this.chkInternationalPhone.UseVisualStyleBackColor = false;
            this.chkInternationalPhone.CheckedChanged += new System.EventHandler(this.chkInternationalPhone_CheckedChanged);
            // 
            // ultraPanel1
            // 
            appearance3.BackColor = System.Drawing.SystemColors.Control;
            this.ultraPanel1.Appearance = appearance3;
            this.ultraPanel1.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.lblState);
            this.ultraPanel1.ClientArea.Controls.Add(this.chkInternationalPhone);
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblPhoneNumber);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbxCarrier);
            this.ultraPanel1.ClientArea.Controls.Add(this.umePhoneNumber);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCarrier);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblAmount);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbxProduct);
            this.ultraPanel1.ClientArea.Controls.Add(this.uceAmount);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblProduct);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbxStrores);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.Location = new System.Drawing.Point(204, 52);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(301, 198);
            this.ultraPanel1.TabIndex = 15;
            // 
            // BuyWirelessPin
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(517, 344);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(525, 371);
            this.Name = "BuyWirelessPin";
            this.Text = "Buy Wireless Pre-Paid e-Pins";
            this.Load += new System.EventHandler(this.BuyWirelessPin_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnSubmit, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.ultraPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uceAmount)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion designer init component
        #region Control load & event handlers

        private void BuyWirelessPin_Load(object sender, EventArgs e)
        {
            // The product list is fetched synchronously while the form loads, and the response
            // DataSet is disposed as soon as onGetproductResponse returns.
            using (DataSet resultDataSet = (DataSet)(DataSetResponse)TransportFacade.CallDac("Accounts.EPinList", null))
            {
                onGetproductResponse(resultDataSet);
            }
            return;
        }

        public void onGetproductResponse(DataSet resultDataSet)
        {
            try
            {
                // Clearing first means that after the merge the shared table holds only rows from
                // this response.
                ApplicationClient.dataset.es_ePinsProductList.Clear();

                CDataSetUtils.MergeColumnDataTypeAware(ApplicationClient.dataset, resultDataSet);

                dvProducts = new DataView(ApplicationClient.dataset.es_ePinsProductList);
                // Single quotes are doubled for the filter expression, so a carrier named O'Neil
                // becomes 'O''Neil' inside the quotes.
                dvProducts.RowFilter = "Carrier='" + cbxCarrier.Text.Replace("'", "''") + "'";
                dvProducts.Sort = "FaceValue";
                cbxProduct.Enabled = true;
                // Submit stays disabled until cbxProduct_SelectedIndexChanged sees a real product.
                btnSubmit.Enabled = false;
                // The placeholder is index 0, the carriers follow in name order.
                this.cbxCarrier.Items.Add(GetLocalizedString("SelectWord"));
                // An empty filter with sort "Carrier" returns every row in carrier order. The
                // Contains test keeps one entry per carrier, so rows A, A, B give the placeholder,
                // then A, then B.
                foreach (DataRow dr in ApplicationClient.dataset.es_ePinsProductList.Select("", "Carrier"))
                {
                    if (!cbxCarrier.Items.Contains(dr["Carrier"]))
                        cbxCarrier.Items.Add(dr["Carrier"]);
                }
                // Selecting the placeholder runs cbxCarrier_SelectedIndexChanged, which leaves the
                // product list holding only its placeholder.
                cbxCarrier.SelectedIndex = 0;

                List<MappedValue> items = new List<MappedValue>();
                // The placeholder carries -1 values, so it matches neither category tested in
                // submit or in the product handler.
                items.Add(new MappedValue("-1", GetLocalizedString("SelectWord"), -1));
                this.cbxProduct.DataSource = items;
                this.cbxProduct.DisplayMember = "Name";
                this.cbxProduct.ValueMember = "ID";

                osfpmManager.CheckManagedItemsPermissions();

            }
            catch
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            //Check if user has permission to perform this action
            if (isAccessAllowed(Signature, applicationClient.MyPermissionManager.DEFAULT_STORE) != wscommon.Accessible.ALLOWED)
            {
                // Permission is checked again at submit time, against the default store, even
                // though the constructor already checked it.
                MessageBox.Show(ResManager.GetString(ResourceMessage.ACCESS_DENIED_MSG), ResManager.DefaultMessageCaption,
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Index 0 is the placeholder, so the user must pick a real product.
            if (cbxProduct.SelectedValue == null || cbxProduct.SelectedIndex == 0)
            {
                //select product
                MessageBox.Show(GetLocalizedString("SelectProduct"), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            int productId = int.Parse(cbxProduct.SelectedValue.ToString());
            // Mask characters, spaces and a leading plus are stripped so only digits remain. For
            // example, "(555) 123-4567" becomes "5551234567", which is 10 characters.
            string sMobilePhone = umePhoneNumber.Text.Replace("(", "").Replace(")", "").Replace("_", "").Replace(" ", "").Replace("-", "").Replace("+", "");
            if (((MappedValue)this.cbxProduct.SelectedItem).SystemCategory == (int)SystemCategory.DataPrepaidBoostMobile)
            {
                //Check if amount is entered and it is between the right values
                if (uceAmount.ValueObject == null)
                {
                    MessageBox.Show(GetLocalizedString("FillAmount"), ResManager.DefaultMessageCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    uceAmount.Focus();
                    return;
                }

                // The allowed range is read from the product's display text, starting at the first
                // '$'. "Boost $10 - $50" yields the parts "$10 " and " $50", so min is 10 and max
                // is 50. "Boost $25" yields one part, so the amount must be exactly 25. Text
                // without '$' skips the range check entirely.
                string prod = cbxProduct.Text;

                int start = prod.IndexOf('$');
                if (-1 != start)
                {
                    prod = prod.Substring(start, prod.Length - start);
                    string[] limits = prod.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                    // A single part means a fixed price. With two or more parts, only the first
                    // two are read, as the minimum and maximum.
                    if (limits.Length == 1)
                    {
                        //Exact price
                        decimal exact = limits[0].Contains("$") ? decimal.Parse(limits[0].Remove(0, 1).Trim()) : decimal.Parse(limits[0].Trim());
                        if (uceAmount.Value != exact)
                        {
                            //Amount must be...
                            MessageBox.Show(string.Format(GetLocalizedString("AmountMustEqual"), exact), ResManager.DefaultMessageCaption,
                                MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            uceAmount.Focus();
                            return;
                        }
                    }
                    else
                    {
                        decimal min = limits[0].Contains("$") ? decimal.Parse(limits[0].Trim().Remove(0, 1).Trim()) : decimal.Parse(limits[0].Trim());
                        if (uceAmount.Value < min)
                        {
                            //Amount must be greater OR equal...
                            MessageBox.Show(string.Format(GetLocalizedString("AmountMustGreater"), min), ResManager.DefaultMessageCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            uceAmount.Focus();
                            return;
                        }
                        decimal max = limits[1].Contains("$") ? decimal.Parse(limits[1].Trim().Remove(0, 1).Trim(), WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo) : decimal.Parse(limits[1].Trim(), WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo);
                        if (uceAmount.Value > max)
                        {
                            //{0} Amount must be lower OR equal ...
                            MessageBox.Show(string.Format(GetLocalizedString("AmountMustLower"), max), ResManager.DefaultMessageCaption,
                                 MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            uceAmount.Focus();
                            return;
                        }
                    }
                }

                //Check if phone number is entered
                int minPhoneNumber = this.chkInternationalPhone.Checked ? 7 : 10;
                // The domestic mask needs all 10 digits, while an international number only needs
                // 7 after the plus sign is stripped.
                if (sMobilePhone.Length < minPhoneNumber)
                {
                    //Phone number is required
                    MessageBox.Show(GetLocalizedString("FillPhoneNumber"), ResManager.DefaultMessageCaption,
                        MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    umePhoneNumber.Focus();
                    return;
                }
            }

            //check if cashRegister already created
            if (this._cashRegister == null || !((Form)this._cashRegister).Visible)
            {
                //bring up a cashRegister
                using (CashRegisterProcessComponent crpc = new CashRegisterProcessComponent())
                {
                    // A new register is created only when none exists or its form is hidden. A
                    // null result from CallCashRegister ends the submit without adding anything.
                    _cashRegister = crpc.CallCashRegister(false);
                    if (_cashRegister == null)
                        return;
                }
                // The new register is opened in cash register mode, made a child of the main MDI
                // form, then shown and activated before the item is added.
                _cashRegister.Open(CashRegisterModeType.CashRegister);
                ((Form)this._cashRegister).MdiParent = ApplicationClient.ApplicationMainForm;
                this._cashRegister.ShowDocument();
                this._cashRegister.ActivateDocument();
            }
            try
            {
                // BeginUpdate and EndUpdate are paired in try/finally, so EndUpdate runs even if
                // adding the item throws.
                _cashRegister.BeginUpdate();
                // EPin products go to AddEPin. Every other category goes to AddBoostPrepaid with
                // the amount and digits-only phone, including products that skipped the amount
                // checks above.
                if (((MappedValue)this.cbxProduct.SelectedItem).SystemCategory == (int)SystemCategory.EPin)
                    _cashRegister.AddEPin(int.Parse(this.cbxProduct.SelectedValue.ToString()));
                else
                    _cashRegister.AddBoostPrepaid(int.Parse(this.cbxProduct.SelectedValue.ToString()), uceAmount.Value, sMobilePhone);
            }
            finally
            {
                _cashRegister.EndUpdate();
            }

            // The form closes only after the item has been added to the register.
            this.Close();
        }

        /// <summary>
        /// Rebuilds the product list for the chosen carrier and always keeps the placeholder at
        /// index 0. When the carrier placeholder is chosen, only the placeholder remains.
        /// </summary>
        private void cbxCarrier_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                btnSubmit.Enabled = false;
                List<MappedValue> items = new List<MappedValue>();
                items.Add(new MappedValue("-1", GetLocalizedString("SelectWord"), -1));
                if (cbxCarrier.SelectedIndex != 0)
                {
                    dvProducts.RowFilter = "Carrier='" + cbxCarrier.Text.Replace("'", "''") + "'";
                    // Products for a carrier are listed by name here, while the initial load
                    // sorted the view by FaceValue.
                    dvProducts.Sort = "Product";
                    foreach (DataRowView drv in dvProducts)
                    {
                        WirelessDataSet.es_ePinsProductListRow dr = drv.Row as WirelessDataSet.es_ePinsProductListRow;
                        items.Add(new MappedValue(dr.SKU, dr.Product, dr.SystemCategory));
                    }
                }
                this.cbxProduct.DataSource = items;
                this.cbxProduct.DisplayMember = "Name";
                this.cbxProduct.ValueMember = "ID";
                // Calling the product handler directly makes the field visibility and the submit
                // button match the new list, whatever events the DataSource change raised.
                this.cbxProduct_SelectedIndexChanged(cbxProduct, new EventArgs());
            }
            catch
            {
            }
        }

        private void cbxProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSubmit.Enabled = false;
            // The placeholder hides every Boost field and leaves submit disabled.
            if (cbxProduct.SelectedIndex == 0)
            {
                uceAmount.Visible = umePhoneNumber.Visible = lblPhoneNumber.Visible =
                    lblAmount.Visible = chkInternationalPhone.Visible = false;
                return;
            }
            btnSubmit.Enabled = true;
            // Unchecking here runs chkInternationalPhone_CheckedChanged when the box was checked,
            // which restores the domestic mask before the fields are shown.
            chkInternationalPhone.Checked = false;
            if (((MappedValue)this.cbxProduct.SelectedItem).SystemCategory == (int)SystemCategory.DataPrepaidBoostMobile)
            {
                // Clearing the amount and phone keeps values from a previously chosen product from
                // carrying over into validation.
                uceAmount.ValueObject = null;
                umePhoneNumber.Value = string.Empty;
                uceAmount.Visible = umePhoneNumber.Visible = lblPhoneNumber.Visible =
                    lblAmount.Visible = chkInternationalPhone.Visible = true;
            }
            else
                uceAmount.Visible = umePhoneNumber.Visible = lblPhoneNumber.Visible =
                    lblAmount.Visible = chkInternationalPhone.Visible = false;
        }

        private void chkInternationalPhone_CheckedChanged(object sender, EventArgs e)
        {
            // Switches the phone editor between an international mask with a plus prefix and the
            // domestic (###) ###-#### mask. It also widens the editor and turns off
            // CausesValidation for international numbers, then reverses both when the box is
            // unchecked.
            if (chkInternationalPhone.Checked)
            {
                umePhoneNumber.InputMask = "+#######99999999";
                umePhoneNumber.CausesValidation = false;
                umePhoneNumber.Size = new System.Drawing.Size(120, 20);
            }
            else
            {
                umePhoneNumber.InputMask = "(###) ###-####";
                umePhoneNumber.CausesValidation = true;
                umePhoneNumber.Size = new System.Drawing.Size(84, 20);
            }
        }
        #endregion Control load & event handlers
    }
}
