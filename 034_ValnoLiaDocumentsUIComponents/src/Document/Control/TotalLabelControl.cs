/*
 * Shows a document's money amounts (additional amount, sub total, restocking fee, sales tax,
 * shipping cost and total) as currency labels. OnBindDocument ties each decimal property to a
 * member of DataProvider.Document, and each property setter stores the value and rewrites its
 * label's text. The Show, Enable and Caption properties act directly on the designer's panels and
 * labels, so they work before or after binding. The additional amount, sub total, sales tax and
 * total setters check a permission item on every set and show a mask instead of the number when it
 * is not Allow; the restocking fee and shipping cost setters always show the number.
 */
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Win;
using Infragistics.Win.Misc;
using ValnoLia.Documents.UI.Core;
                using System.ComponentModel;
                using System.Diagnostics.CodeAnalysis;
                using ValnoLia.Documents.UI.Dictionaries;
                using ValnoLia.Documents.Client.Common;
                using Infragistics.Win.UltraWinStatusBar;

namespace ValnoLia.Documents.UI.Components.Document.Control
{
	public partial class TotalLabelControl : DocumentControlBase
	{
        /// <summary>
        /// These fields hold the last value each setter received, even while its label shows the
        /// mask, so the getters return the real amount either way.
        /// </summary>
        private decimal additionalAmount;
        private decimal subTotal;
        private decimal restockingFee;
        private decimal salesTax;
        private decimal shippingCost;
        private decimal totalAmount;
        /// <summary>
        /// Written in place of the formatted amount when the permission check fails; all four
        /// checked setters use this one constant, so masked labels look alike.
        /// </summary>
        private const string HiddenAmountText = "$●●●●●●.●●";
        /// <summary>
        /// Name of the document member bound to AdditionalAmount; it starts empty, so a host must
        /// set AddionalAmountDataMember before OnBindDocument runs for that binding to use a real
        /// member.
        /// </summary>
        private string addionalAmountDataMember = string.Empty;

        /// <summary>
        /// Standart Contructor
        /// </summary>
        public TotalLabelControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        
        /// <summary>
        /// Each binding sits in its own try block so one failure, such as a document lacking that
        /// member, skips only that amount; its label then keeps the designer text "$0.00". Adding a
        /// binding reads the document value at once, which runs the property setter and fills the
        /// label.
        /// </summary>
        public override void OnBindDocument()
        {
            // At design time no document is provided, so binding is skipped entirely.
            if (DesignMode)
            {
                return;
            }

			try
			{
                DataBindings.Add("AdditionalAmount", DataProvider.Document, AddionalAmountDataMember);
			}
			catch { }
			try
			{
                DataBindings.Add("SubTotal", DataProvider.Document, "SubTotalAmount");
			}
			catch { }
			try
			{
                DataBindings.Add("SalesTax", DataProvider.Document, "SalesTax");
			}
			catch { }
			try
			{
                // The restocking fee is bound only for a ReturnDocument; for any other document
                // TotalRestockingFee is never set from data and its label stays at "$0.00".
                if (DataProvider.Document is ValnoLia.Documents.Processes.ReturnToVendor.ReturnDocument)
                {
                    DataBindings.Add("TotalRestockingFee", DataProvider.Document, "DocumentRestockingFee");
                }
			}
			catch { }
			try
			{
                // The shipping binding is added before the type check, so it holds for every
                // document, and an exception from the check below leaves the binding in place.
                DataBindings.Add("ShippingCost", DataProvider.Document, "ShippingCost");
                if (DataProvider.Document is ValnoLia.Documents.WirelessDocument)
                {
                    ValnoLia.Documents.WirelessDocument wirelessDoc = DataProvider.Document as ValnoLia.Documents.WirelessDocument;
                    // Only for this document type ID is the shipping caption turned blue and given
                    // a tooltip from the localized string with that key; other types keep the
                    // default caption look.
                    if (10 == wirelessDoc.DocumentTypeID)
                    {
                        this.labelShippingCost.ForeColor = Color.Blue;
                        this.toolTip.SetToolTip(this.labelShippingCost, base.GetLocalizedString("ShippingCostNotIncludedInTotalWords"));
                    }
                }
			}
			catch { }
			try
			{
                DataBindings.Add("TotalAmount", DataProvider.Document, "TotalAmount");
			}
			catch { }
            // Mono's binding reads the document again on a "{member}Changed" event alone, not on its PropertyChanged:
            // the amounts follow the document, so a validation writes back its own totals, not the ones bound first.
            if (DataProvider.Document is INotifyPropertyChanged document)
                document.PropertyChanged += (sender, e) => { foreach (Binding binding in DataBindings) binding.ReadValue(); };
		}

        /// <summary>
        /// Get/set Additional Amount data memnber to bind to
        /// </summary>
        [Category("Wireless:Binding"),
            Description("Additional Amount data memnber to bind to"),
            DefaultValue(typeof(string), "AdditioanlFieldName")]
        public string AddionalAmountDataMember
        {
            get { return addionalAmountDataMember; }
            set { addionalAmountDataMember = value; }
        }

        /// <summary>
        /// Get/set Additional Amount
        /// </summary>
        [Bindable(false)]
        public decimal AdditionalAmount
        {
            get { return this.additionalAmount; }
            // The permission is asked again on every set, so a change in permission shows on the
            // next value. "{0:C}" uses the current culture's currency format; under en-US, 1234.5
            // becomes "$1,234.50" and -5 becomes "($5.00)".
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                this.additionalAmount = value;
                if (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Allow)
                {
                    this.labelAdditionalAmount.Text = string.Format("{0:C}", this.additionalAmount);
                }
                else
                {
                    this.labelAdditionalAmount.Text = TotalLabelControl.HiddenAmountText;
                }
            }
        }

        /// <summary>
        /// Get/set Sub Total
        /// </summary>
        [Bindable(false)]
        public decimal SubTotal
        {
            get { return this.subTotal; }
            // Same pattern as AdditionalAmount: skip at design time, store, then show the
            // formatted value or the mask depending on the permission.
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                this.subTotal = value;
                if (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Allow)
                {
                    this.labelSubTotalAmount.Text = string.Format("{0:C}", this.subTotal);
                }
                else
                {
                    this.labelSubTotalAmount.Text = TotalLabelControl.HiddenAmountText;
                }
            }
        }

        /// <summary>
        /// Get/set Sales Tax
        /// </summary>
        [Bindable(false)]
        public decimal SalesTax
        {
            get { return this.salesTax; }
            // Same store-then-format pattern, with the sales tax label as target.
            set
            {
                if (this.DesignMode)
                {
                    return;
                }
                this.salesTax = value;
                if (WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Allow)
                {
                    this.labelSalesTaxAmount.Text = string.Format("{0:C}", this.salesTax);
                }
                else
                {
                    this.labelSalesTaxAmount.Text = TotalLabelControl.HiddenAmountText;
                }
            }
        }

        /// <summary>
        /// Get/set Restocking Fee Total
        /// </summary>
        [Bindable(false)]
        public decimal TotalRestockingFee
        {
            get { return this.restockingFee; }
            // No design-mode or permission check here: the value is stored and formatted for every
            // caller.
            set 
            { 
                this.restockingFee = value;
                this.labelRestockingFeeAmount.Text = string.Format("{0:C}", this.restockingFee); 
            }
        }

        /// <summary>
        /// Get/set Shipping Cost
        /// </summary>
        [Bindable(false)]
        public decimal ShippingCost
        {
            get { return this.shippingCost; }
            // Like TotalRestockingFee, the shipping amount is always shown unmasked; under en-US,
            // 12.5 displays as "$12.50".
            set 
            { 
                this.shippingCost = value;
                this.labelShippingCostAmount.Text = string.Format("{0:C}", this.shippingCost);
            }
        }

        /// <summary>
        /// Get/set Total Amount
        /// </summary>
        [Bindable(false)]
        public decimal TotalAmount
        {
            get { return totalAmount; }
            set 
            {
                if (this.DesignMode)
                {
                    return;
                }
                // Permission is read before storing, but the outcome matches the other setters:
                // the value is stored either way and only the label text differs.
                bool allow = WirelessClient.ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Allow ? true : false;
                totalAmount = value;
                if (allow)
                {
                    this.labelTotalAmount.Text = string.Format("{0:C}", this.totalAmount);
                }
                else
                {
                    this.labelTotalAmount.Text = TotalLabelControl.HiddenAmountText;
                }
            }
        }

        /// <summary>
        /// Show/hide Additional Amount panel
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Additional Amount panel"),
        DefaultValue(typeof(bool), "false")]
        public bool ShowAddionalAmount
        {
            // The designer starts this panel hidden, so the additional amount shows only once a
            // caller sets this to true. As with any WinForms Visible getter, reading it gives
            // false while the control itself is not shown.
            get { return this.panelAdditional.Visible; }
            set { this.panelAdditional.Visible = value; }
        }

        /// <summary>
        /// Show/hide Sub Total
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Shipping Cost"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowSubTotal
        {
            // The flow panel lays out only visible panels and runs right to left, so hiding one
            // lets the panels to its left close up toward the right edge.
            get { return this.panelSubTotal.Visible; }
            set { this.panelSubTotal.Visible = value; }
        }

        /// <summary>
        /// Show/hide Sales Tax
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Sales Tax"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowSalesTax
        {
            get { return this.panelSalesTax.Visible; }
            set { this.panelSalesTax.Visible = value; }
        }

        /// <summary>
        /// Show/hide Restocking Fee Total
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Restocking Fee Total"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowTotalRestockingFee
        {
            get { return this.panelRestockingFee.Visible; }
            set { this.panelRestockingFee.Visible = value; }
        }

        /// <summary>
        /// Show/hide Shipping Cost
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Shipping Cost"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowShippingCost
        {
            get { return this.panelShippingCost.Visible; }
            set { this.panelShippingCost.Visible = value; }
        }

        /// <summary>
        /// Show/hide Total Amount
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide Total Amount"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowTotalAmount
        {
            get { return this.labelTotalAmount.Visible; }
            set
            {
                // Caption and amount are toggled together; the getter reads only the amount label,
                // so setting labelTotal's visibility elsewhere is not reflected here.
                this.labelTotalAmount.Visible = value;
                this.labelTotal.Visible = value;
            }
        }

        /// <summary>
        /// Show/hide top border line
        /// </summary>
        [Category("Wireless"),
        Description("Show/hide top border line"),
        DefaultValue(typeof(bool), "true")]
        public bool ShowTopLine
        {
            // The top line is docked to the top edge, so hiding it does not move the other
            // controls.
            get { return this.labelTopLine.Visible; }
            set { this.labelTopLine.Visible = value; }
        }

        /// <summary>
        /// Enable/disable Additional Amount panel
        /// </summary>
        [Category("Wireless"),
        Description("Enable/disable Additional Amount panel"),
        DefaultValue(typeof(bool), "true")]
        public bool EnableAddionalAmount
        {
            get { return this.panelAdditional.Enabled; }
            set
            {
                this.panelAdditional.Enabled = value;
                // The border colour is read back from panelAdditional.Enabled, not from value, so
                // the colour matches the panel's actual state. labelAdditionalAmount has its own
                // Appearance instance from the designer, so no other label's border changes.
                this.labelAdditionalAmount.Appearance.BorderColor = this.panelAdditional.Enabled ?
                    SystemColors.ControlDarkDark : SystemColors.GrayText;
            }
        }

        /// <summary>
        /// Additional Amount field caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Additional Amount field caption"),
        DefaultValue(typeof(string), "Additional Amount")]
        public string AdditionalAmountCaption
        {
            // Caption properties write straight to the label text, so a caption set here is
            // replaced if other code sets that label's text later.
            get { return this.labelAdditional.Text; }
            set { this.labelAdditional.Text = value; }
        }

        /// <summary>
        /// Sub Total field caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Sub Total field caption"),
        DefaultValue(typeof(string), "Sub Total")]
        public string SubTotalCaption
        {
            get { return this.labelSubTotal.Text; }
            set { this.labelSubTotal.Text = value; }
        }

        /// <summary>
        /// Sales Tax field caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Sales Tax field caption"),
        DefaultValue(typeof(string), "Sales Tax")]
        public string SalesTaxCaption
        {
            get { return this.labelSalesTax.Text; }
            set { this.labelSalesTax.Text = value; }
        }

        /// <summary>
        /// Total Restocking Fee caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Restocking Fee Total field caption"),
        DefaultValue(typeof(string), "Restocking Fee Total")]
        public string TotalRestockingFeeCaption
        {
            get { return this.labelRestockingFee.Text; }
            set { this.labelRestockingFee.Text = value; }
        }

        /// <summary>
        /// Shipping Cost field caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Shipping Cost field caption"),
        DefaultValue(typeof(string), "Shipping Cost")]
        public string ShippingCostCaption
        {
            get { return this.labelShippingCost.Text; }
            set { this.labelShippingCost.Text = value; }
        }

        /// <summary>
        /// Total Amount field caption
        /// </summary>
        [Category("Wireless:Captions"),
        Description("Total Amount field caption"),
        DefaultValue(typeof(string), "Total Amount")]
        public string TotalAmountCaption
        {
            get { return this.labelTotal.Text; }
            set { this.labelTotal.Text = value; }
        }

        /// <summary>
        /// Additional caption Label Control
        /// </summary>
        public UltraLabel AdditionalCaptionLabelControl
        {
            // Exposes the additional caption label itself so callers can change its text, font or
            // tooltip beyond what AdditionalAmountCaption offers.
            get { return labelAdditional; }
        }

        /// <summary>
        /// Move ShippingCost panel to the start of flow layout
        /// </summary>
        public void SetShippingCostOnLeft()
        {
            // Layout is suspended so the clear and five adds cause one layout pass instead of one
            // per change.
            this.flowLayoutPanel.SuspendLayout();
            // Clear detaches the panels without disposing them; they are re-added right away, so
            // their visibility, captions and values carry over.
            this.flowLayoutPanel.Controls.Clear();
            // With RightToLeft flow the first control added sits at the right edge. The designer
            // adds shipping first (rightmost) and additional last (leftmost); this order reverses
            // that, putting additional at the right and shipping at the left end.
            this.flowLayoutPanel.Controls.Add(this.panelAdditional);
            this.flowLayoutPanel.Controls.Add(this.panelSubTotal);
            this.flowLayoutPanel.Controls.Add(this.panelRestockingFee);
            this.flowLayoutPanel.Controls.Add(this.panelSalesTax);
            this.flowLayoutPanel.Controls.Add(this.panelShippingCost);
            this.flowLayoutPanel.ResumeLayout();
        }
    }
}
