/*
 * A WinForms user control that shows a customer picker, the account balance, ship-to and bill-to
 * address tabs, and referral, reference and note fields inside a collapsible group box. The
 * constructor builds the child controls, then passes references to several of them to a
 * CustomerInfoSlip exposed through Slip, so outside code reaches the fields through that object.
 * On Load the control records its full height and localizes the tab captions. Collapsing the group
 * box shrinks the control to the box's height, and expanding restores the recorded height.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Windows.Forms;
using ValnoLia.UI.Controls.WorkSpaces;
using ValnoLia.Localization;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Cash Register: Displays pertinent Customer billing and shipping information.
    /// </summary>
    public class CashRegisterInfoControl : LocalizationUserControlBase, ICustomerInfo
    {
        /// <summary>
        /// Height captured at Load and restored each time the group box expands.
        /// </summary>
        private int _height = 0;
        private CustomerInfoSlip _slip = null;

        private System.ComponentModel.IContainer components = null;
        public UltraExpandableGroupBox expandableGroupBox;
        private UltraExpandableGroupBoxPanel expandableGroupBoxPanel;
        private GroupBox groupBox7;
        private UltraTabControl tabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox groupBoxAdditional;
        private Label label4;
        public ComboBox cbxReferrals;
        public TextBox txtReference;
        private Label label2;
        public TextBox textNote;
        private Label label1;
        public BillShipToControl2 billToInfo;
        public BillShipToControl2 shipToInfo;
        public Label lblBalance;
        private TableLayoutPanel tableLayoutPanel;
        public MelreVex.Wireless.Windows.Controls.EntityTextBox2 etb_Customer;

        public CashRegisterInfoControl()
        {
            InitializeComponent();

            // The slip receives the control instances themselves, so this must follow
            // InitializeComponent, before which these fields are still null.
            _slip = new CustomerInfoSlip();
            _slip.cbxReferrals = this.cbxReferrals;
            _slip.txtReference = this.txtReference;
            _slip.textNote = this.textNote;
            _slip.billToInfo = this.billToInfo;
            _slip.shipToInfo = this.shipToInfo;
            _slip.lblBalance = this.lblBalance;
            _slip.etb_Customer = this.etb_Customer;
        }

        private void CashRegisterInfoControl_Load(object sender, EventArgs e)
        {
            _height = Height;

            // Index 0 is the ship-to page and 1 the bill-to page, matching the order of
            // Tabs.AddRange in InitializeComponent.
            tabControl.Tabs[0].Text = GetLocalizedString("ShipToWords");
            tabControl.Tabs[1].Text = GetLocalizedString("BillToWords");
        }

        private void expandableGroupBox_ExpandedStateChanged(object sender, EventArgs e)
        {
            if (expandableGroupBox.Expanded)
            {
                Height = _height;
                expandableGroupBox.Text = GetLocalizedString("HideCustomerWords");
            }
            else
            {
                // Collapsed state: the control takes the group box's current height instead of the
                // stored full height.
                Height = expandableGroupBox.Height;
                expandableGroupBox.Text = GetLocalizedString("ShowCustomerWords");
                // A chosen customer description such as "A1" is appended to the caption as "
                // [A1]"; if it is empty, the caption is left unchanged.
                if (!string.IsNullOrEmpty(etb_Customer.txtEntityDescription2.Text))
                {
                    expandableGroupBox.Text += string.Format(" [{0}]", etb_Customer.txtEntityDescription2.Text);
                }
            }
        }

        public CustomerInfoSlip Slip
        {
            get { return _slip; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on each container, configures every child, then resumes layout in
        /// matching order.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraTab ultraTab1 = new UltraTab();
            UltraTab ultraTab2 = new UltraTab();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.shipToInfo = new BillShipToControl2();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.billToInfo = new BillShipToControl2();
            this.expandableGroupBox = new UltraExpandableGroupBox();
            this.expandableGroupBoxPanel = new UltraExpandableGroupBoxPanel();
            this.etb_Customer = new MelreVex.Wireless.Windows.Controls.EntityTextBox2();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.tabControl = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.groupBoxAdditional = new UltraGroupBox();
            this.textNote = new TextBox();
            this.label1 = new Label();
            this.txtReference = new TextBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.cbxReferrals = new ComboBox();
            this.groupBox7 = new GroupBox();
            this.lblBalance = new Label();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.expandableGroupBox)).BeginInit();
            this.expandableGroupBox.SuspendLayout();
            this.expandableGroupBoxPanel.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAdditional)).BeginInit();
            this.groupBoxAdditional.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.shipToInfo);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 19);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Padding = new Padding(0, 2, 0, 0);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(395, 68);
            // 
            // shipToInfo
            // 
            this.shipToInfo.AddressCity = "";
            this.shipToInfo.AddressStateName = "  ";
            this.shipToInfo.AddressStreetFirst = "";
            this.shipToInfo.AddressStreetSecond = "";
            this.shipToInfo.AddressZipCode = "";
            this.shipToInfo.Dock = DockStyle.Fill;
            this.shipToInfo.Location = new System.Drawing.Point(0, 2);
            this.shipToInfo.Name = "shipToInfo";
            this.shipToInfo.Size = new System.Drawing.Size(395, 66);
            this.shipToInfo.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.billToInfo);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Padding = new Padding(0, 2, 0, 0);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(395, 68);
            // 
            // billToInfo
            // 
            this.billToInfo.AddressCity = "";
            this.billToInfo.AddressStateName = "  ";
            this.billToInfo.AddressStreetFirst = "";
            this.billToInfo.AddressStreetSecond = "";
            this.billToInfo.AddressZipCode = "";
            this.billToInfo.Dock = DockStyle.Fill;
            this.billToInfo.Location = new System.Drawing.Point(0, 2);
            this.billToInfo.Name = "billToInfo";
            this.billToInfo.Size = new System.Drawing.Size(395, 66);
            this.billToInfo.TabIndex = 1;
            // 
            // expandableGroupBox
            // 
            this.expandableGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.expandableGroupBox.Controls.Add(this.expandableGroupBoxPanel);
            this.expandableGroupBox.Dock = DockStyle.Fill;
            this.expandableGroupBox.ExpandedSize = new System.Drawing.Size(1010, 113);
            this.expandableGroupBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.expandableGroupBox.Location = new System.Drawing.Point(0, 0);
            this.expandableGroupBox.Margin = new Padding(0);
            this.expandableGroupBox.Name = "expandableGroupBox";
            this.expandableGroupBox.Size = new System.Drawing.Size(1010, 113);
            this.expandableGroupBox.SupportThemes = false;
            this.expandableGroupBox.TabIndex = 0;
            this.expandableGroupBox.Text = "Hide Customer (F7)";
            this.expandableGroupBox.ExpandedStateChanged += new EventHandler(this.expandableGroupBox_ExpandedStateChanged);
            // 
            // expandableGroupBoxPanel
            // 
            this.expandableGroupBoxPanel.Controls.Add(this.etb_Customer);
            this.expandableGroupBoxPanel.Controls.Add(this.tableLayoutPanel);
            this.expandableGroupBoxPanel.Controls.Add(this.groupBox7);
            this.expandableGroupBoxPanel.Dock = DockStyle.Fill;
            this.expandableGroupBoxPanel.Location = new System.Drawing.Point(3, 19);
            this.expandableGroupBoxPanel.Margin = new Padding(0);
            this.expandableGroupBoxPanel.Name = "expandableGroupBoxPanel";
            this.expandableGroupBoxPanel.Size = new System.Drawing.Size(1004, 91);
            this.expandableGroupBoxPanel.TabIndex = 0;
            // 
            // etb_Customer
            // 
            this.etb_Customer.DisplayMask = "{DisplayName}";
            this.etb_Customer.EntityTypeName = "";
            this.etb_Customer.IdentificatorMember = "";
            this.etb_Customer.Location = new System.Drawing.Point(5, 4);
            this.etb_Customer.Name = "etb_Customer";
            this.etb_Customer.ReadOnly = false;
            this.etb_Customer.SearchPageAssemblyName = "ClientLibrary";
            this.etb_Customer.SearchPageTypeName = "WirelessClient.Manage.Accounts.AccountsManager";
            this.etb_Customer.SelectedObject = null;
            this.etb_Customer.ShowLargeSelector = false;
            this.etb_Customer.Size = new System.Drawing.Size(307, 35);
            this.etb_Customer.TabIndex = 8;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60.44776F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 39.55224F));
            this.tableLayoutPanel.Controls.Add(this.groupBoxAdditional, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(332, -3);
            this.tableLayoutPanel.Margin = new Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 96F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(670, 95);
            this.tableLayoutPanel.TabIndex = 36;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabControl.Appearance = appearance1;
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.ultraTabPageControl1);
            this.tabControl.Controls.Add(this.ultraTabPageControl2);
            this.tabControl.Location = new System.Drawing.Point(3, 3);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(399, 89);
            this.tabControl.Style = UltraTabControlStyle.PropertyPage;
            this.tabControl.SupportThemes = false;
            this.tabControl.TabIndex = 7;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Ship to";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Bill to";
            this.tabControl.Tabs.AddRange(new UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControl.TabSize = new System.Drawing.Size(0, 18);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(395, 68);
            // 
            // groupBoxAdditional
            // 
            this.groupBoxAdditional.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxAdditional.Controls.Add(this.textNote);
            this.groupBoxAdditional.Controls.Add(this.label1);
            this.groupBoxAdditional.Controls.Add(this.txtReference);
            this.groupBoxAdditional.Controls.Add(this.label2);
            this.groupBoxAdditional.Controls.Add(this.label4);
            this.groupBoxAdditional.Controls.Add(this.cbxReferrals);
            this.groupBoxAdditional.Location = new System.Drawing.Point(408, 3);
            this.groupBoxAdditional.Name = "groupBoxAdditional";
            this.groupBoxAdditional.Size = new System.Drawing.Size(259, 90);
            this.groupBoxAdditional.SupportThemes = false;
            this.groupBoxAdditional.TabIndex = 8;
            this.groupBoxAdditional.Text = "Additional Information";
            // 
            // textNote
            // 
            this.textNote.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.textNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textNote.Location = new System.Drawing.Point(93, 68);
            this.textNote.MaxLength = 256;
            this.textNote.Name = "textNote";
            this.textNote.Size = new System.Drawing.Size(160, 20);
            this.textNote.TabIndex = 76;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 71);
            this.label1.Name = "labelPosMode";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "Note";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtReference
            // 
            this.txtReference.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.txtReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Location = new System.Drawing.Point(93, 46);
            this.txtReference.MaxLength = 256;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(160, 20);
            this.txtReference.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 75;
            this.label2.Text = "Reference #";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 73;
            this.label4.Text = "Referral";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxReferrals
            // 
            this.cbxReferrals.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.cbxReferrals.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxReferrals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxReferrals.Location = new System.Drawing.Point(93, 23);
            this.cbxReferrals.Name = "cbxReferrals";
            this.cbxReferrals.Size = new System.Drawing.Size(160, 21);
            this.cbxReferrals.TabIndex = 72;
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Gray;
            this.groupBox7.Controls.Add(this.lblBalance);
            this.groupBox7.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox7.ForeColor = System.Drawing.Color.Honeydew;
            this.groupBox7.Location = new System.Drawing.Point(5, 41);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(307, 49);
            this.groupBox7.TabIndex = 6;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Account Balance";
            // 
            // lblBalance
            // 
            this.lblBalance.BackColor = System.Drawing.Color.Black;
            this.lblBalance.BorderStyle = BorderStyle.Fixed3D;
            this.lblBalance.Dock = DockStyle.Fill;
            this.lblBalance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblBalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblBalance.Location = new System.Drawing.Point(3, 18);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(301, 28);
            this.lblBalance.TabIndex = 35;
            this.lblBalance.Text = "$0.00";
            this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CashRegisterInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.expandableGroupBox);
            this.Name = "CashRegisterInfoControl";
            this.Size = new System.Drawing.Size(1010, 113);
            this.Load += new EventHandler(this.CashRegisterInfoControl_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.expandableGroupBox)).EndInit();
            this.expandableGroupBox.ResumeLayout(false);
            this.expandableGroupBoxPanel.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAdditional)).EndInit();
            this.groupBoxAdditional.ResumeLayout(false);
            this.groupBoxAdditional.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
