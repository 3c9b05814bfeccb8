/*
 * Builds a point-of-sale header panel with a scan box, product and customer buttons, a breadcrumb
 * with one icon per sale mode, and tabbed customer, ship-to, bill-to and misc details. Most user
 * actions are not handled here; they are raised as events (scan, start over, sell, return, product
 * manager, operations, change customer) for the hosting form. The host reflects its own state back
 * through SaleModeTitle, SetSale and SetReturn. Choosing a customer fills a customer card laid
 * over the no-customer button, and balance and address changes keep that card current. The slip
 * built in the constructor points at the detail controls themselves, so anything reading it sees
 * live values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Windows.Controls;
using ValnoLia.Localization;
using MelreVex.UI.Scaling;
using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Documents.Sales;
using ValnoLia.Client.Coupons;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using System.Windows.Forms.VisualStyles;
using ValnoLia.UI.Controls.WorkSpaces;
using ValnoLia.Client.Opos;
using MelreVex.Wireless.Business;
using Infragistics.Win.UltraWinEditors;

#pragma warning disable 660
#pragma warning disable 661

namespace MelreVex.Wireless.Client.Sales
{
    public class CashRegisterInfoControlNewButtons : LocalizationUserControlBase, ICustomerInfo
    {
        /// <summary>
        /// Breadcrumb states. Each value has exactly one icon in _icons2mode, and SetMode shows
        /// only that icon.
        /// </summary>
        private enum POSModes
        {
            Sale,
            Exchange,
            ReturnWReceipt,
            ReturnWOReceipt
        }

        /// <summary>
        /// Control height recorded when the control loads.
        /// </summary>
        int _height = 0;
        Dictionary<POSModes, Control> _icons2mode;
        CustomerInfoSlip _slip;

        public CustomerInfoSlip Slip
        {
            get { return _slip; }
        }


        public event EventHandler OnScanned;
        public event EventHandler OnStartOver;
        public event EventHandler ReturnClick;
        public event EventHandler OnSellClicked;
        public event EventHandler OnReturnClicked;
        public event EventHandler OnProductManagerClicked;
        public event EventHandler OnOperationsClicked;
        public event EventHandler OnChangeCustomerClicked;

        /// <summary>
        /// Must be assigned before Operations is clicked, because that handler writes the dialog's
        /// result into Context.NextCommand.
        /// </summary>
        internal Context Context;

        public CashRegisterInfoControlNewButtons()
        {
            InitializeComponent();
            // The slip receives the same control instances that sit on the tabs, not copies of
            // their values, so edits on screen are visible through Slip.
            _slip = new CustomerInfoSlip();
            _slip.cbxReferrals = cbxReferrals;
            _slip.txtReference = txtReference;
            _slip.textNote = textNote;
            _slip.billToInfo = billToInfo;
            _slip.shipToInfo = shipToInfo;
            _slip.lblBalance = lblBalance;
            _slip.etb_Customer = etb_Customer;

            imageCustomer.Visible = false;
            etb_Customer.SelectedObjectChanged += delegate
            {
                // Leading and trailing commas are trimmed from the picker text, so ",Smith,"
                // becomes "Smith" on the card.
                imageCustomer.CustomerName = etb_Customer.Text.TrimStart(',').TrimEnd(',');

                var customer = this.etb_Customer.SelectedObject as Customer;

                // With the picker cleared, the card is hidden and the no-customer button under it
                // shows again.
                if (string.IsNullOrEmpty(etb_Customer.Text))
                {
                    imageCustomer.Visible = false;
                    return;
                }

                // With no Customer object, an empty string is passed, so the mask leaves it empty.
                imageCustomer.CustomerAddressLine1 = SetMaskToPhoneNumber(customer != null ? Convert.ToString((object)customer.PrimaryPhone) : string.Empty);
                imageCustomer.CustomerAddressLine2 = string.Empty;
                imageCustomer.Balance = this.lblBalance.Text;
                // The card covers the no-customer button; hidden, it missed the anchoring's moves.
                imageCustomer.Location = buttonNoCustomerSelected.Location;
                imageCustomer.Visible = true;
            };

            shipToInfo.txtAddressOne.TextChanged += new EventHandler(txtAddressOne_TextChanged);
            lblBalance.TextChanged += new EventHandler(lblBalance_TextChanged);
            
            // Double buffering together with UserPaint and AllPaintingInWmPaint lets the gradient
            // in OnPaintBackground paint without flicker.
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ContainerControl, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);

            // Every POSModes value needs an entry here, or SetMode will never show or hide that
            // mode's icon.
            _icons2mode = new Dictionary<POSModes, Control>();
            _icons2mode.Add(POSModes.Sale, pictureSale);
            _icons2mode.Add(POSModes.Exchange, pictureBoxExchange);
            _icons2mode.Add(POSModes.ReturnWReceipt, pictureReturnWReceipt);
            _icons2mode.Add(POSModes.ReturnWOReceipt, pictureReturnWOReceipt);

            ScalingUtil.ScaleControlFont(this);
        }


        /// <summary>
        /// Formats a 10-character value as a US-style number; "5551234567" becomes "(555)
        /// 123-4567". Any other length, such as a 7-digit number or an empty string, comes back
        /// unchanged. The argument must not be null, since Length is read first.
        /// </summary>
        private string SetMaskToPhoneNumber(string primaryPhone)
        {
            if (primaryPhone.Length == 10)
            {
                return "(" + primaryPhone.Substring(0, 3) + ") " + primaryPhone.Substring(3, 3) + "-" +
                    primaryPhone.Substring(6);
            }
            return primaryPhone;
        }

        /// <summary>
        /// Sets every mapped icon's visibility, so exactly one icon is left showing however many
        /// times this is called.
        /// </summary>
        private void SetMode(POSModes mode)
        {
            foreach (POSModes item in _icons2mode.Keys)
            {
                _icons2mode[item].Visible = (item == mode);
            }
        }

        /// <summary>
        /// Setting the title also picks the breadcrumb icon from the parent form's mode. The setter
        /// requires the control to already sit on a CashRegisterForm, because that form's Mode is
        /// read without a check.
        /// </summary>
        public string SaleModeTitle
        {
            get { return labelSaleMode.Text; }
            set
            {
                labelSaleMode.Text = value;

                CashRegisterForm parent = (FindForm() as CashRegisterForm);

                POSModes mode = POSModes.Sale;

                if (parent.Mode == CashRegisterModeType.Sale)
                    mode = POSModes.Sale;
                else if (parent.Mode == CashRegisterModeType.Exchange)
                    mode = POSModes.Exchange;
                else if (parent.Mode == CashRegisterModeType.Return)
                {
                    // A return shows the with-receipt icon only when the form reports an item
                    // taken from a receipt. Any mode not listed keeps the default Sale icon.
                    if (parent.ReturnHasItemFromReceipt)
                        mode = POSModes.ReturnWReceipt;
                    else
                        mode = POSModes.ReturnWOReceipt;
                }

                SetMode(mode);
            }
        }

        /// <summary>
        /// When the ship-to address changes, the card's first line is refreshed from the ship-to
        /// phone, not from the address text.
        /// </summary>
        private void txtAddressOne_TextChanged(object sender, EventArgs e)
        {
            imageCustomer.CustomerAddressLine1 = SetMaskToPhoneNumber(shipToInfo.PrimaryPhone);
        }

        /// <summary>
        /// Keeps the card's balance equal to the balance label whenever the label changes.
        /// </summary>
        private void lblBalance_TextChanged(object sender, EventArgs e)
        {
            imageCustomer.Balance = lblBalance.Text;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox7;
        private UltraTabControl tabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Label label4;
        /// <summary>
        /// These detail controls are public, and the constructor also hands them to the slip.
        /// </summary>
        public ComboBox cbxReferrals;
        public TextBox txtReference;
        private Label label2;
        public TextBox textNote;
        private Label label1;
        public BillShipToControl2 billToInfo;
        public BillShipToControl2 shipToInfo;
        public Label lblBalance;
        private TableLayoutPanel tableLayoutPanel;
        public EntityTextBox2 etb_Customer;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraPanel panelLeft;
        private UltraTabControl tabControlLeft;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraButton ultraButton1;
        private UltraButton buttonStartOver;
        private UltraLabel labelLine01;
        /// <summary>
        /// Public so the host can reach the scan box directly.
        /// </summary>
        public UltraTextEditor textEditorScanHere;
        private ImageButton buttonAddProduct;
        private ImageButton buttonLookupProduct;
        private UltraPictureBox pictureBoxLookup;
        private UltraLabel labelOR;
        private UltraLabel labelSalesCaption;
        private UltraLabel labelSalesLine;
        /// <summary>
        /// Shares location and size with buttonNoCustomerSelected, so while a customer is chosen
        /// this card hides that button.
        /// </summary>
        private CustomerButton imageCustomer;
        private UltraLabel labelCustomer;
        private UltraLabel ultraLabel2;
        private ImageButton buttonOperations;
        private ImageButton buttonHelp;
        private ImageButton buttonProduct;
        private CustomerButton buttonNoCustomerSelected;
        private UltraLabel labelPOSName;
        private UltraLabel labelRegisterName;
        private UltraLabel labelHomeArrow;
        private UltraLabel labelSaleMode;
        private UltraPanel panelPath;
        private UltraPictureBox pictureSale;
        private UltraPictureBox pictureReturnWOReceipt;
        private UltraPictureBox pictureReturnWReceipt;
        private UltraPictureBox pictureBoxExchange;
        /// <summary>
        /// Placeholder laid over the scan box. It shows only while the box is empty, and clicking
        /// it moves focus into the box.
        /// </summary>
        private UltraLabel labelTooltip;

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashRegisterInfoControlNewButtons));
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();

            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.cbxReferrals = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.shipToInfo = new ValnoLia.UI.Controls.WorkSpaces.BillShipToControl2();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.billToInfo = new ValnoLia.UI.Controls.WorkSpaces.BillShipToControl2();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.textNote = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.etb_Customer = new MelreVex.Wireless.Windows.Controls.EntityTextBox2();
            this.buttonStartOver = new Infragistics.Win.Misc.UltraButton();
            this.labelLine01 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.textEditorScanHere = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panelLeft = new Infragistics.Win.Misc.UltraPanel();
            this.tabControlLeft = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.labelSalesCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelSalesLine = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxLookup = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelOR = new Infragistics.Win.Misc.UltraLabel();
            this.labelCustomer = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.panelPath = new Infragistics.Win.Misc.UltraPanel();
            this.labelSaleMode = new Infragistics.Win.Misc.UltraLabel();
            this.pictureReturnWOReceipt = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureReturnWReceipt = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureBoxExchange = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.pictureSale = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.labelHomeArrow = new Infragistics.Win.Misc.UltraLabel();
            this.labelRegisterName = new Infragistics.Win.Misc.UltraLabel();
            this.labelPOSName = new Infragistics.Win.Misc.UltraLabel();
            this.labelTooltip = new Infragistics.Win.Misc.UltraLabel();
            this.buttonOperations = new ImageButton();
            this.buttonHelp = new ImageButton();
            this.buttonProduct = new ImageButton();
            this.imageCustomer = new CustomerButton();
            this.buttonLookupProduct = new ImageButton();
            this.buttonAddProduct = new ImageButton();
            this.buttonNoCustomerSelected = new CustomerButton();

            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorScanHere)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.ClientArea.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlLeft)).BeginInit();
            this.tabControlLeft.SuspendLayout();
            this.ultraTabSharedControlsPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPath)).BeginInit();
            this.panelPath.ClientArea.SuspendLayout();
            this.panelPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNoCustomerSelected)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox7);
            this.ultraTabPageControl3.Controls.Add(this.cbxReferrals);
            this.ultraTabPageControl3.Controls.Add(this.label4);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 19);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(490, 90);
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Gray;
            this.groupBox7.Controls.Add(this.lblBalance);
            this.groupBox7.Font = new System.Drawing.Font("Courier New", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.ForeColor = System.Drawing.Color.Honeydew;
            this.groupBox7.Location = new System.Drawing.Point(3, 39);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(226, 49);
            this.groupBox7.TabIndex = 1;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Account Balance";
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Black;
            this.lblBalance.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBalance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBalance.Location = new System.Drawing.Point(3, 18);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(220, 28);
            this.lblBalance.TabIndex = 0;
            this.lblBalance.Text = "$0.00";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxReferrals
            // 
            this.cbxReferrals.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxReferrals.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxReferrals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxReferrals.Location = new System.Drawing.Point(235, 58);
            this.cbxReferrals.Name = "cbxReferrals";
            this.cbxReferrals.Size = new System.Drawing.Size(237, 21);
            this.cbxReferrals.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(233, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Referral";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.shipToInfo);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(490, 90);
            // 
            // shipToInfo
            // 
            this.shipToInfo.AddressCity = "";
            this.shipToInfo.AddressStateName = "";
            this.shipToInfo.AddressStreetFirst = "";
            this.shipToInfo.AddressStreetSecond = "";
            this.shipToInfo.AddressZipCode = "";
            this.shipToInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shipToInfo.Location = new System.Drawing.Point(0, 2);
            this.shipToInfo.Name = "shipToInfo";
            this.shipToInfo.Size = new System.Drawing.Size(490, 88);
            this.shipToInfo.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.billToInfo);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(490, 90);
            // 
            // billToInfo
            // 
            this.billToInfo.AddressCity = "";
            this.billToInfo.AddressStateName = "";
            this.billToInfo.AddressStreetFirst = "";
            this.billToInfo.AddressStreetSecond = "";
            this.billToInfo.AddressZipCode = "";
            this.billToInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billToInfo.Location = new System.Drawing.Point(0, 2);
            this.billToInfo.Name = "billToInfo";
            this.billToInfo.Size = new System.Drawing.Size(490, 88);
            this.billToInfo.TabIndex = 1;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.textNote);
            this.ultraTabPageControl4.Controls.Add(this.label1);
            this.ultraTabPageControl4.Controls.Add(this.txtReference);
            this.ultraTabPageControl4.Controls.Add(this.label2);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(490, 90);
            // 
            // textNote
            // 
            this.textNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNote.Location = new System.Drawing.Point(7, 69);
            this.textNote.MaxLength = 256;
            this.textNote.Name = "textNote";
            this.textNote.Size = new System.Drawing.Size(652, 20);
            this.textNote.TabIndex = 76;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Note";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Location = new System.Drawing.Point(6, 28);
            this.txtReference.MaxLength = 256;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(409, 20);
            this.txtReference.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "Reference #";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.etb_Customer);
            this.ultraTabPageControl5.Controls.Add(this.buttonStartOver);
            this.ultraTabPageControl5.Controls.Add(this.labelLine01);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(506, 110);
            // 
            // etb_Customer
            // 
            this.etb_Customer.DisplayMask = "{DisplayName}";
            this.etb_Customer.EntityTypeName = "";
            this.etb_Customer.IdentificatorMember = "";
            this.etb_Customer.Location = new System.Drawing.Point(96, 58);
            this.etb_Customer.Name = "etb_Customer";
            this.etb_Customer.ReadOnly = false;
            this.etb_Customer.SearchPageAssemblyName = "ClientLibrary";
            this.etb_Customer.SearchPageTypeName = "WirelessClient.Manage.Accounts.AccountsManager";
            this.etb_Customer.SelectedObject = null;
            this.etb_Customer.ShowLargeSelector = false;
            this.etb_Customer.Size = new System.Drawing.Size(307, 35);
            this.etb_Customer.TabIndex = 0;
            // 
            // buttonStartOver
            // 
            this.buttonStartOver.AcceptsFocus = false;
            appearance8.BackColor = System.Drawing.Color.Gray;
            appearance8.ForeColor = System.Drawing.Color.White;
            this.buttonStartOver.Appearance = appearance8;
            this.buttonStartOver.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.buttonStartOver.Location = new System.Drawing.Point(141, 3);
            this.buttonStartOver.Name = "buttonStartOver";
            this.buttonStartOver.Size = new System.Drawing.Size(74, 25);
            this.buttonStartOver.TabIndex = 2;
            this.buttonStartOver.TabStop = false;
            this.buttonStartOver.Text = "Start Over";
            this.buttonStartOver.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.buttonStartOver.Click += new System.EventHandler(this.buttonStartOver_Click);
            // 
            // labelLine01
            // 
            appearance4.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.labelLine01.Appearance = appearance4;
            this.labelLine01.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelLine01.Location = new System.Drawing.Point(132, -2);
            this.labelLine01.Name = "labelLine01";
            this.labelLine01.Size = new System.Drawing.Size(1, 49);
            this.labelLine01.TabIndex = 0;
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ultraButton1);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(506, 110);
            // 
            // ultraButton1
            // 
            this.ultraButton1.AcceptsFocus = false;
            appearance3.BackColor = System.Drawing.Color.DarkBlue;
            appearance3.ForeColor = System.Drawing.Color.White;
            this.ultraButton1.Appearance = appearance3;
            this.ultraButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            this.ultraButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Location = new System.Drawing.Point(3, 3);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(121, 32);
            this.ultraButton1.TabIndex = 4;
            this.ultraButton1.TabStop = false;
            this.ultraButton1.Text = "&Return Product";
            this.ultraButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // textEditorScanHere
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.FontData.Name = "Arial";
            appearance1.FontData.SizeInPoints = 11F;
            this.textEditorScanHere.Appearance = appearance1;
            this.textEditorScanHere.BackColor = System.Drawing.Color.White;
            this.textEditorScanHere.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textEditorScanHere.Location = new System.Drawing.Point(28, 122);
            this.textEditorScanHere.Name = "textEditorScanHere";
            this.textEditorScanHere.Size = new System.Drawing.Size(195, 22);
            this.textEditorScanHere.TabIndex = 0;
            this.textEditorScanHere.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.textEditorScanHere.ValueChanged += new System.EventHandler(this.textEditorScanHere_ValueChanged);
            this.textEditorScanHere.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textEditorScanHere_KeyUp);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.69307F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.30693F));
            this.tableLayoutPanel.Controls.Add(this.tabControl, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.panelLeft, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 374);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1010, 113);
            this.tableLayoutPanel.TabIndex = 36;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            appearance5.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabControl.Appearance = appearance5;
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            this.tabControl.Controls.Add(this.ultraTabPageControl3);
            this.tabControl.Controls.Add(this.ultraTabPageControl4);
            this.tabControl.Location = new System.Drawing.Point(515, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(492, 110);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
            this.tabControl.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl3;
            ultraTab1.Text = "Customer";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Ship to";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Bill to";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Misc";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.tabControl.TabSize = new System.Drawing.Size(0, 18);
            this.tabControl.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(490, 90);
            // 
            // panelLeft
            // 
            this.panelLeft.ClientArea.Controls.Add(this.tabControlLeft);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Location = new System.Drawing.Point(3, 3);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(506, 110);
            this.panelLeft.TabIndex = 8;
            // 
            // tabControlLeft
            // 
            this.tabControlLeft.Controls.Add(this.ultraTabPageControl5);
            this.tabControlLeft.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabControlLeft.Controls.Add(this.ultraTabPageControl6);
            this.tabControlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLeft.Location = new System.Drawing.Point(0, 0);
            this.tabControlLeft.Name = "tabControlLeft";
            this.tabControlLeft.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonStartOver,
            this.labelLine01});
            this.tabControlLeft.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabControlLeft.Size = new System.Drawing.Size(506, 110);
            this.tabControlLeft.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabControlLeft.TabIndex = 0;
            ultraTab7.TabPage = this.ultraTabPageControl5;
            ultraTab7.Tag = "Sale";
            ultraTab7.Text = "Sale";
            ultraTab6.TabPage = this.ultraTabPageControl6;
            ultraTab6.Tag = "Return";
            ultraTab6.Text = "Return";
            this.tabControlLeft.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab6});
            this.tabControlLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Controls.Add(this.buttonStartOver);
            this.ultraTabSharedControlsPage2.Controls.Add(this.labelLine01);
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(506, 110);
            // 
            // labelSalesCaption
            // 
            appearance15.ForeColor = System.Drawing.Color.White;
            this.labelSalesCaption.Appearance = appearance15;
            this.labelSalesCaption.AutoSize = true;
            this.labelSalesCaption.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSalesCaption.Location = new System.Drawing.Point(13, 61);
            this.labelSalesCaption.Name = "labelSalesCaption";
            this.labelSalesCaption.Size = new System.Drawing.Size(129, 19);
            this.labelSalesCaption.TabIndex = 11;
            this.labelSalesCaption.Text = "Product / Service";
            // 
            // labelSalesLine
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.labelSalesLine.Appearance = appearance16;
            this.labelSalesLine.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSalesLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSalesLine.Location = new System.Drawing.Point(66, 70);
            this.labelSalesLine.Name = "labelSalesLine";
            this.labelSalesLine.Size = new System.Drawing.Size(418, 1);
            this.labelSalesLine.TabIndex = 12;
            // 
            // pictureBoxLookup
            // 
            this.pictureBoxLookup.AutoSize = true;
            this.pictureBoxLookup.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLookup.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxLookup.DefaultImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxLookup.DefaultImage")));
            this.pictureBoxLookup.Location = new System.Drawing.Point(22, 113);
            this.pictureBoxLookup.Name = "pictureBoxLookup";
            this.pictureBoxLookup.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.pictureBoxLookup.Size = new System.Drawing.Size(233, 38);
            this.pictureBoxLookup.TabIndex = 8;
            // 
            // labelOR
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.FontData.BoldAsString = "False";
            appearance10.FontData.Name = "Arial";
            appearance10.FontData.SizeInPoints = 10F;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(236)))), ((int)(((byte)(255)))));
            this.labelOR.Appearance = appearance10;
            this.labelOR.AutoSize = true;
            this.labelOR.Location = new System.Drawing.Point(282, 124);
            this.labelOR.Name = "labelOR";
            this.labelOR.Size = new System.Drawing.Size(40, 17);
            this.labelOR.TabIndex = 7;
            this.labelOR.Text = "– or –";
            // 
            // labelCustomer
            // 
            this.labelCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance11.ForeColor = System.Drawing.Color.White;
            this.labelCustomer.Appearance = appearance11;
            this.labelCustomer.AutoSize = true;
            this.labelCustomer.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCustomer.Location = new System.Drawing.Point(522, 59);
            this.labelCustomer.Name = "labelCustomer";
            this.labelCustomer.Size = new System.Drawing.Size(76, 19);
            this.labelCustomer.TabIndex = 13;
            this.labelCustomer.Text = "Customer";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance12.BackColor = System.Drawing.Color.White;
            this.ultraLabel2.Appearance = appearance12;
            this.ultraLabel2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraLabel2.Location = new System.Drawing.Point(563, 68);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(430, 1);
            this.ultraLabel2.TabIndex = 14;
            // 
            // panelPath
            // 
            appearance13.BackColor = System.Drawing.Color.Transparent;
            this.panelPath.Appearance = appearance13;
            this.panelPath.ClientArea.Controls.Add(this.labelSaleMode);
            this.panelPath.ClientArea.Controls.Add(this.pictureReturnWOReceipt);
            this.panelPath.ClientArea.Controls.Add(this.pictureReturnWReceipt);
            this.panelPath.ClientArea.Controls.Add(this.pictureBoxExchange);
            this.panelPath.ClientArea.Controls.Add(this.pictureSale);
            this.panelPath.ClientArea.Controls.Add(this.labelHomeArrow);
            this.panelPath.ClientArea.Controls.Add(this.labelRegisterName);
            this.panelPath.ClientArea.Controls.Add(this.labelPOSName);
            this.panelPath.Location = new System.Drawing.Point(13, 14);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(361, 41);
            this.panelPath.TabIndex = 12;
            // 
            // labelSaleMode
            // 
            appearance14.BackColor = System.Drawing.Color.Transparent;
            appearance14.FontData.BoldAsString = "True";
            appearance14.FontData.Name = "Arial";
            appearance14.FontData.SizeInPoints = 20F;
            appearance14.ForeColor = System.Drawing.Color.White;
            appearance14.TextVAlignAsString = "Middle";
            this.labelSaleMode.Appearance = appearance14;
            this.labelSaleMode.AutoSize = true;
            this.labelSaleMode.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSaleMode.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelSaleMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSaleMode.Location = new System.Drawing.Point(211, 0);
            this.labelSaleMode.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelSaleMode.Name = "labelSaleMode";
            this.labelSaleMode.Size = new System.Drawing.Size(66, 41);
            this.labelSaleMode.TabIndex = 3;
            this.labelSaleMode.Text = "Sale";
            // 
            // pictureReturnWOReceipt
            // 
            this.pictureReturnWOReceipt.AutoSize = true;
            this.pictureReturnWOReceipt.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureReturnWOReceipt.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureReturnWOReceipt.Image = ((object)(resources.GetObject("pictureReturnWOReceipt.Image")));
            this.pictureReturnWOReceipt.Location = new System.Drawing.Point(184, 0);
            this.pictureReturnWOReceipt.Name = "pictureReturnWOReceipt";
            this.pictureReturnWOReceipt.Size = new System.Drawing.Size(27, 41);
            this.pictureReturnWOReceipt.TabIndex = 40;
            this.pictureReturnWOReceipt.Visible = false;
            // 
            // pictureReturnWReceipt
            // 
            this.pictureReturnWReceipt.AutoSize = true;
            this.pictureReturnWReceipt.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureReturnWReceipt.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureReturnWReceipt.Image = ((object)(resources.GetObject("pictureReturnWReceipt.Image")));
            this.pictureReturnWReceipt.Location = new System.Drawing.Point(158, 0);
            this.pictureReturnWReceipt.Name = "pictureReturnWReceipt";
            this.pictureReturnWReceipt.Size = new System.Drawing.Size(26, 41);
            this.pictureReturnWReceipt.TabIndex = 39;
            this.pictureReturnWReceipt.Visible = false;
            // 
            // pictureBoxExchange
            // 
            this.pictureBoxExchange.AutoSize = true;
            this.pictureBoxExchange.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxExchange.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxExchange.Image = ((object)(resources.GetObject("pictureBoxExchange.Image")));
            this.pictureBoxExchange.Location = new System.Drawing.Point(133, 0);
            this.pictureBoxExchange.Name = "pictureBoxExchange";
            this.pictureBoxExchange.Size = new System.Drawing.Size(25, 41);
            this.pictureBoxExchange.TabIndex = 38;
            this.pictureBoxExchange.Visible = false;
            // 
            // pictureSale
            // 
            this.pictureSale.AutoSize = true;
            this.pictureSale.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureSale.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureSale.Image = ((object)(resources.GetObject("pictureSale.Image")));
            this.pictureSale.Location = new System.Drawing.Point(110, 0);
            this.pictureSale.Name = "pictureSale";
            this.pictureSale.Size = new System.Drawing.Size(23, 41);
            this.pictureSale.TabIndex = 37;
            // 
            // labelHomeArrow
            // 
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.Name = "Arial";
            appearance6.FontData.SizeInPoints = 13F;
            appearance6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(126)))), ((int)(((byte)(162)))));
            appearance6.TextVAlignAsString = "Middle";
            this.labelHomeArrow.Appearance = appearance6;
            this.labelHomeArrow.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHomeArrow.Location = new System.Drawing.Point(99, 0);
            this.labelHomeArrow.Name = "labelHomeArrow";
            this.labelHomeArrow.Size = new System.Drawing.Size(11, 41);
            this.labelHomeArrow.TabIndex = 2;
            this.labelHomeArrow.Text = "»";
            this.labelHomeArrow.Visible = false;
            // 
            // labelRegisterName
            // 
            appearance17.BackColor = System.Drawing.Color.Transparent;
            appearance17.FontData.BoldAsString = "True";
            appearance17.FontData.Name = "Arial";
            appearance17.FontData.SizeInPoints = 10F;
            appearance17.ForeColor = System.Drawing.Color.White;
            appearance17.TextVAlignAsString = "Middle";
            this.labelRegisterName.Appearance = appearance17;
            this.labelRegisterName.AutoSize = true;
            this.labelRegisterName.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this.labelRegisterName.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.None;
            this.labelRegisterName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRegisterName.Location = new System.Drawing.Point(56, 0);
            this.labelRegisterName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelRegisterName.Name = "labelRegisterName";
            this.labelRegisterName.Size = new System.Drawing.Size(43, 41);
            this.labelRegisterName.TabIndex = 1;
            this.labelRegisterName.Text = "Home";
            this.labelRegisterName.Visible = false;
            // 
            // labelPOSName
            // 
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.Name = "Arial";
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.ForeColor = System.Drawing.Color.White;
            appearance2.TextVAlignAsString = "Middle";
            this.labelPOSName.Appearance = appearance2;
            this.labelPOSName.AutoSize = true;
            this.labelPOSName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPOSName.Location = new System.Drawing.Point(0, 0);
            this.labelPOSName.Name = "labelPOSName";
            this.labelPOSName.Size = new System.Drawing.Size(56, 41);
            this.labelPOSName.TabIndex = 0;
            this.labelPOSName.Text = "Register";
            this.labelPOSName.Visible = false;
            // 
            // labelTooltip
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            appearance9.ForeColor = System.Drawing.Color.Gray;
            this.labelTooltip.Appearance = appearance9;
            this.labelTooltip.AutoSize = true;
            this.labelTooltip.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.labelTooltip.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTooltip.Location = new System.Drawing.Point(33, 123);
            this.labelTooltip.Name = "labelTooltip";
            this.labelTooltip.Size = new System.Drawing.Size(156, 19);
            this.labelTooltip.TabIndex = 37;
            this.labelTooltip.Text = "<Scan product here>";
            this.labelTooltip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.labelTooltip_MouseClick);
            // 
            // buttonOperations
            // 
            this.buttonOperations.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOperations.BackColor = System.Drawing.Color.Transparent;
            this.buttonOperations.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOperations.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.DownImage")));
            this.buttonOperations.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.HoverImage")));
            this.buttonOperations.Location = new System.Drawing.Point(664, 7);
            this.buttonOperations.Name = "buttonOperations";
            this.buttonOperations.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonOperations.NormalImage")));
            this.buttonOperations.Size = new System.Drawing.Size(122, 29);
            this.buttonOperations.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonOperations.TabIndex = 10;
            this.buttonOperations.TabStop = false;
            this.buttonOperations.Click += new System.EventHandler(this.buttonOperations_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHelp.BackColor = System.Drawing.Color.Transparent;
            this.buttonHelp.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonHelp.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.DownImage")));
            this.buttonHelp.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.HoverImage")));
            this.buttonHelp.Location = new System.Drawing.Point(901, 7);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonHelp.NormalImage")));
            this.buttonHelp.Size = new System.Drawing.Size(102, 29);
            this.buttonHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonHelp.TabIndex = 9;
            this.buttonHelp.TabStop = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonProduct
            // 
            this.buttonProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonProduct.BackColor = System.Drawing.Color.Transparent;
            this.buttonProduct.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonProduct.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonProduct.DownImage")));
            this.buttonProduct.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonProduct.HoverImage")));
            this.buttonProduct.Location = new System.Drawing.Point(792, 7);
            this.buttonProduct.Name = "buttonProduct";
            this.buttonProduct.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonProduct.NormalImage")));
            this.buttonProduct.Size = new System.Drawing.Size(103, 29);
            this.buttonProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonProduct.TabIndex = 8;
            this.buttonProduct.TabStop = false;
            this.buttonProduct.Click += new System.EventHandler(this.buttonProduct_Click);
            // 
            // imageCustomer
            // 
            this.imageCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageCustomer.BackColor = System.Drawing.Color.Transparent;
            this.imageCustomer.Balance = null;
            this.imageCustomer.CustomerAddressLine1 = null;
            this.imageCustomer.CustomerAddressLine2 = null;
            this.imageCustomer.CustomerName = null;
            this.imageCustomer.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageCustomer.DownImage = ((System.Drawing.Image)(resources.GetObject("imageCustomer.DownImage")));
            this.imageCustomer.HoverImage = ((System.Drawing.Image)(resources.GetObject("imageCustomer.HoverImage")));
            this.imageCustomer.Location = new System.Drawing.Point(536, 92);
            this.imageCustomer.Name = "imageCustomer";
            this.imageCustomer.NormalImage = ((System.Drawing.Image)(resources.GetObject("imageCustomer.NormalImage")));
            this.imageCustomer.Size = new System.Drawing.Size(430, 77);
            this.imageCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageCustomer.TabIndex = 6;
            this.imageCustomer.TabStop = false;
            this.imageCustomer.Click += new System.EventHandler(this.imageCustomer_Click);
            // 
            // buttonLookupProduct
            // 
            this.buttonLookupProduct.BackColor = System.Drawing.Color.White;
            this.buttonLookupProduct.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLookupProduct.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupProduct.DownImage")));
            this.buttonLookupProduct.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupProduct.HoverImage")));
            this.buttonLookupProduct.Location = new System.Drawing.Point(227, 123);
            this.buttonLookupProduct.Name = "buttonLookupProduct";
            this.buttonLookupProduct.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookupProduct.NormalImage")));
            this.buttonLookupProduct.Size = new System.Drawing.Size(19, 18);
            this.buttonLookupProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookupProduct.TabIndex = 9;
            this.buttonLookupProduct.TabStop = false;
            this.buttonLookupProduct.Click += new System.EventHandler(this.buttonLookupProduct_Click);
            // 
            // buttonAddProduct
            // 
            this.buttonAddProduct.BackColor = System.Drawing.Color.Transparent;
            this.buttonAddProduct.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonAddProduct.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonAddProduct.DownImage")));
            this.buttonAddProduct.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonAddProduct.HoverImage")));
            this.buttonAddProduct.Location = new System.Drawing.Point(345, 113);
            this.buttonAddProduct.Name = "buttonAddProduct";
            this.buttonAddProduct.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonAddProduct.NormalImage")));
            this.buttonAddProduct.Size = new System.Drawing.Size(127, 38);
            this.buttonAddProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonAddProduct.TabIndex = 6;
            this.buttonAddProduct.TabStop = false;
            this.buttonAddProduct.Click += new System.EventHandler(this.buttonSale_Click);
            // 
            // buttonNoCustomerSelected
            // 
            this.buttonNoCustomerSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNoCustomerSelected.BackColor = System.Drawing.Color.Transparent;
            this.buttonNoCustomerSelected.Balance = null;
            this.buttonNoCustomerSelected.CustomerAddressLine1 = null;
            this.buttonNoCustomerSelected.CustomerAddressLine2 = null;
            this.buttonNoCustomerSelected.CustomerName = null;
            this.buttonNoCustomerSelected.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonNoCustomerSelected.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonNoCustomerSelected.DownImage")));
            this.buttonNoCustomerSelected.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonNoCustomerSelected.HoverImage")));
            this.buttonNoCustomerSelected.Location = new System.Drawing.Point(536, 92);
            this.buttonNoCustomerSelected.Name = "buttonNoCustomerSelected";
            this.buttonNoCustomerSelected.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonNoCustomerSelected.NormalImage")));
            this.buttonNoCustomerSelected.Size = new System.Drawing.Size(430, 77);
            this.buttonNoCustomerSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonNoCustomerSelected.TabIndex = 7;
            this.buttonNoCustomerSelected.TabStop = false;
            this.buttonNoCustomerSelected.Click += new System.EventHandler(this.buttonNoCustomerSelected_Click);
            // 
            // CashRegisterInfoControlNewButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelTooltip);
            this.Controls.Add(this.buttonOperations);
            this.Controls.Add(this.panelPath);
            this.Controls.Add(this.buttonHelp);
            this.Controls.Add(this.buttonProduct);
            this.Controls.Add(this.imageCustomer);
            this.Controls.Add(this.labelCustomer);
            this.Controls.Add(this.textEditorScanHere);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.labelSalesCaption);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.buttonLookupProduct);
            this.Controls.Add(this.buttonAddProduct);
            this.Controls.Add(this.labelSalesLine);
            this.Controls.Add(this.labelOR);
            this.Controls.Add(this.pictureBoxLookup);
            this.Controls.Add(this.buttonNoCustomerSelected);
            this.Name = "CashRegisterInfoControlNewButtons";
            this.Size = new System.Drawing.Size(1010, 382);
            this.Load += new System.EventHandler(this.CashRegisterInfoControl_Load);
            this.ultraTabPageControl3.ResumeLayout(false);
            this.ultraTabPageControl3.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl4.ResumeLayout(false);
            this.ultraTabPageControl4.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditorScanHere)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.panelLeft.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlLeft)).EndInit();
            this.tabControlLeft.ResumeLayout(false);
            this.ultraTabSharedControlsPage2.ResumeLayout(false);
            this.panelPath.ClientArea.ResumeLayout(false);
            this.panelPath.ClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelPath)).EndInit();
            this.panelPath.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.buttonOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookupProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonAddProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonNoCustomerSelected)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Stores the loaded height and puts the Config.CRRN value into the register label.
        /// </summary>
        private void CashRegisterInfoControl_Load(object sender, EventArgs e)
        {
            _height = this.Height;

            labelRegisterName.Text = Config.CRRN;

            FindForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// KeyValue 13 is Enter. An Enter on an empty box is ignored.
        /// </summary>
        private void textEditorScanHere_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 13 && textEditorScanHere.Text.Length > 0)
            {
                string data = textEditorScanHere.Text;
                // The box is cleared and pending messages are pumped before OnScanned runs, so the
                // emptied box repaints and is ready for the next scan. Subscribers receive the
                // scanned text as the sender.
                textEditorScanHere.Text = string.Empty;
                Application.DoEvents();

                if (OnScanned != null)
                    OnScanned(data, null);
            }
        }

        /// <summary>
        /// These click handlers pass null for both sender and args, so subscribers must not rely on
        /// either.
        /// </summary>
        private void buttonStartOver_Click(object sender, EventArgs e)
        {
            if (OnStartOver != null)
                OnStartOver(null, null);
        }

        private void buttonSale_Click(object sender, EventArgs e)
        {
            if (OnSellClicked != null)
                OnSellClicked(null, null);
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            if (OnReturnClicked != null)
                OnReturnClicked(null, null);
        }

        /// <summary>
        /// Tab 0 is the Sale tab and tab 1 the Return tab, following the order the tabs are added
        /// to tabControlLeft.
        /// </summary>
        internal void SetSale()
        {
            this.tabControlLeft.SelectedTab = tabControlLeft.Tabs[0];
        }

        internal void SetReturn()
        {
            this.tabControlLeft.SelectedTab = tabControlLeft.Tabs[1];
        }

        /// <summary>
        /// Both customer buttons share one flow, so the empty-state button behaves like the card.
        /// </summary>
        private void buttonNoCustomerSelected_Click(object sender, EventArgs e)
        {
            imageCustomer_Click(null, null);
        }

        private void buttonOperations_Click(object sender, EventArgs e)
        {
            // The dialog's result is stored before OnOperationsClicked fires, so subscribers can
            // read Context.NextCommand.
            Context.NextCommand = DialogsFacade.ShowMaintenanceDialog(Context);
            if (OnOperationsClicked != null)
                OnOperationsClicked(null, null);
        }

        private void buttonProduct_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowLookupDialog();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            DialogsFacade.ShowHelp();
        }

        private void buttonLookupProduct_Click(object sender, EventArgs e)
        {
            if (OnProductManagerClicked != null)
                OnProductManagerClicked(null, null);
        }


        /// <summary>
        /// Checks run in order and the first match wins. A disabled picker shows a message. With no
        /// customer chosen, the entity selector opens. If a subscriber handles change requests, it
        /// gets the click. Only then is the operations dialog shown.
        /// </summary>
        private void imageCustomer_Click(object sender, EventArgs e)
        {

            if (!etb_Customer.Enabled)
            {
                MessageBox.Show(GetLocalizedString("YouCanNotChangePOSCustomer"), ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption);
                return;
            }


            if (etb_Customer.SelectedObject == null)
            {
                etb_Customer.btSelectEntity_Click(null, null);
                return;
            }

            if (OnChangeCustomerClicked != null)
            {
                OnChangeCustomerClicked(this, EventArgs.Empty);
                return;
            }

            CustomerOperationsForm form = new CustomerOperationsForm();
            form.ShowDialog();
            switch (form.Asked)
            {
                case CustomerOperationsForm.Result.New:
                    etb_Customer.btAddNew_Click(null, null);
                    break;
                case CustomerOperationsForm.Result.Existing:
                    etb_Customer.btSelectEntity_Click(null, null);
                    break;
                case CustomerOperationsForm.Result.Remove:
                    etb_Customer.btClear_Click(null, null);
                    // The card is hidden here as well as cleared, so the no-customer button shows
                    // again.
                    imageCustomer.Visible = false;
                    break;
            }
            form.Dispose();

        }

        /// <summary>
        /// Runs the same dialog flow as the last step of imageCustomer_Click but skips its enabled,
        /// empty and subscriber checks. A result that is not New, Existing or Remove changes
        /// nothing, and the form is disposed in every case.
        /// </summary>
        public void InitiateCustomerChangeClick()
        {
            CustomerOperationsForm form = new CustomerOperationsForm();
            form.ShowDialog();
            switch (form.Asked)
            {
                case CustomerOperationsForm.Result.New:
                    etb_Customer.btAddNew_Click(null, null);
                    break;
                case CustomerOperationsForm.Result.Existing:
                    etb_Customer.btSelectEntity_Click(null, null);
                    break;
                case CustomerOperationsForm.Result.Remove:
                    etb_Customer.btClear_Click(null, null);
                    imageCustomer.Visible = false;
                    break;
            }
            form.Dispose();

        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The background gradient is drawn over the whole client area, so a resize must
            // repaint all of it rather than only the newly exposed strip.
            Invalidate();
        }

        /// <summary>
        /// Moves the control horizontally relative to the panel's middle and keeps its Y. With
        /// Width 1010 and shift -215, X becomes 505 - 215 = 290.
        /// </summary>
        private void ProcessCenter(Control control, int shift)
        {
            Point center = new Point(Width / 2 + shift, control.Location.Y);
            control.Location = center;
        }

        /// <summary>
        /// Positions both axes relative to the panel's middle. With Height 382 and shifty 10, Y
        /// becomes 191 + 10 = 201.
        /// </summary>
        private void ProcessCenter(Control control, int shiftx, int shifty)
        {
            Point center = new Point(Width / 2 + shiftx, Height / 2 + shifty);
            control.Location = center;
        }

        /// <summary>
        /// The base background is not painted; the gradient fills the full control rectangle
        /// instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            PaintHelper.DrawPOSGradient(e.Graphics, rect);
        }

        private void textEditorScanHere_ValueChanged(object sender, EventArgs e)
        {
            labelTooltip.Visible = string.IsNullOrEmpty(textEditorScanHere.Text);
        }

        private void labelTooltip_MouseClick(object sender, MouseEventArgs e)
        {
            textEditorScanHere.Focus();
        }
    }
}
